// Stand-in (part 014): engineering host framework; only the members part 014 calls.
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.Diagnosis;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.Basics.Unification;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.ClipboardService;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.CommonServices.GenericBrowser.Extensions;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.CommonServices.Library.Utilities;
using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainObject;
using Siemens.Automation.DomainServices;
using Siemens.Automation.DomainServices.FolderService;
using Siemens.Automation.DomainServices.OnlineTreeService;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.NameService;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Automation.ObjectFrame.Relations;
using Siemens.Automation.Platform.BrowseContext;
using Siemens.Automation.Platform.BrowseContext.Infrastructure;
using Siemens.Automation.Umac.BL.AccessControl.Authorization.AccessControlProvider;
using Siemens.Automation.Umac.Permission;
using Siemens.Automation.UserProjectManagement.BL.PrimaryProject;
using Siemens.Automation.UserProjectManagement.BrowseContext;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Siemens.Automation.Basics
{
    public partial class CommandResult
    {
    }

    public partial class DlcManagerException : System.Exception
    {
    }

    public partial interface ICommand
    {
        dynamic CommandObjects { get; set; }
        string CommandID { get; set; }
        dynamic CommandResult { get; set; }
    }

    public partial interface ICommandProcessor
    {
        void UpdateUI(ICommandUIUpdate updateUI, ICommand command);
    }

    public partial interface ICommandTarget
    {
        string CreateMacro(ICommand command);
        void GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText);
        TargetUndoBehavior GetUndoBehavior(ICommand command);
        bool IsResponsible(ICommand command);
        bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUi);
    }

    public partial interface ICommandUIUpdate
    {
        bool Checked { get; set; }
        bool Enabled { get; set; }
        Icon Icon { get; set; }
        bool RadioChecked { get; set; }
        MultiLanguageString Text { get; set; }
        bool Visible { get; set; }
    }

    public partial interface IDlc
    {
    }

    public partial interface IWelratorStorage
    {
        dynamic TopType { get; set; }
        dynamic AccessModifier { get; set; }
        dynamic BaseAccessObjects { get; set; }
        dynamic AbsDispString { get; set; }
        dynamic IdentManager { get; set; }
        dynamic Section { get; set; }
    }

    public partial interface IWorkingContext
    {
        dynamic FingerprintContainerDiscoveryService(params object[] args);
        dynamic IsOpennessModeActive(params object[] args);
        dynamic IsDetaching { get; set; }
        dynamic IsDetached { get; set; }
        dynamic ParentWorkingContext { get; set; }
    }

    public partial class MultiLanguageString
    {
    }

    public partial class NameObjectCollection
    {
        /// <summary>The names of the values stored.</summary>
        public new dynamic Keys { get { return new System.Collections.Generic.List<string>(base.Keys); } set { } }
        /// <summary>The values in the order they were added (also those added by Add).</summary>
        public dynamic AllValues { get { return System.Linq.Enumerable.ToArray(Values); } set { } }
        public NameObjectCollection(params object[] args) { }
        public NameObjectCollection() { }
        public bool Contains(string name) => name != null && ContainsKey(name);
    }
}
