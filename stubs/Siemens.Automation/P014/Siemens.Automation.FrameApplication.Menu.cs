// Stand-in (part 014): engineering host framework; only the members part 014 calls.
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.DomainModel;
using Siemens.Automation.FrameApplication.MetaData.MenuToolbar;
using Siemens.Automation.ObjectFrame;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Automation.FrameApplication.Menu
{
    public partial class DynamicCommandMenuItemParams
    {
        public DynamicCommandMenuItemParams(params object[] args) { }
        public DynamicCommandMenuItemParams() { }
        public dynamic NormalIcon { get; set; }
        public dynamic HelpId { get; set; }
        public dynamic Position { get; set; }
    }

    public partial class DynamicPopUpGroupMenuItemParams
    {
        public DynamicPopUpGroupMenuItemParams(params object[] args) { }
        public DynamicPopUpGroupMenuItemParams() { }
        public dynamic NormalIcon { get; set; }
    }

    public partial interface IDynamicGroupMenuItemStructure
    {
        dynamic AddDynamicPopUpGroupMenuItem(params object[] args);
        dynamic AddDynamicCommandMenuItem(params object[] args);
        dynamic CommandObjects { get; set; }
    }

    public partial interface IDynamicMenuExtension
    {
    }

    public partial class ResourceElementDescription
    {
        public ResourceElementDescription(params object[] args) { }
        public ResourceElementDescription() { }
    }
}
