// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.DomainServices.OnlineTreeService;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Welrator.Lang.Common.Toolbox;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.PLInterface;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Welrator.Lang.Types.DOLExternal
{
    public partial interface ICoreExtensionDlcFacade
    {
        dynamic GetWorkingContext(params object[] args);
    }

    public partial class OnlineObjectData
    {
    }

    public partial class ProjectStateHelper
    {
        public static bool IsFromReferenceProject(params object[] args) => false;
    }
}
