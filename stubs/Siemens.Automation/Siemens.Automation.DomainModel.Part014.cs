// Stand-in (part 014): engineering host framework; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.ActionPackage;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.CommonServices.Diff.Utilities;
using Siemens.Automation.CommonServices.GenericBrowser.Extensions;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.CommonServices.Notification;
using Siemens.Automation.CommonServices.ReleaseManagement;
using Siemens.Automation.Diagnostics;
using Siemens.Automation.DomainModel.Units;
using Siemens.Automation.DomainServices;
using Siemens.Automation.DomainServices.FolderService;
using Siemens.Automation.DomainServices.OnlineTreeService;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.AttributeId;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Filter;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Automation.Platform.BrowseContext;
using Siemens.Automation.Platform.BrowseContext.Infrastructure;
using Siemens.Automation.ProjectManager.StructuredContent.Folder;
using Siemens.Automation.ReleaseManagement;
using Siemens.Automation.Umac.Permission;
using Siemens.Automation.UserProjectManagement.BrowseContext;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Automation.DomainModel
{
    public partial class BaseUnitData
    {
        public static dynamic FullName { get; set; }
    }

    public partial class ControllerEventData
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = new global::Siemens.Automation.ObjectFrame.Meta.TypeId(0x01400065);
        public static dynamic Handler { get; set; }
    }

    public partial class ControllerTargetData
    {
        public static global::Siemens.Automation.ObjectFrame.Meta.RelationId Folders { get; set; }
        public static dynamic FullName { get; set; }
    }

    public partial class CoreLibraryObject
    {
        /// <summary>The relation of a library object (master copy) to the objects it shows (its visible parts).</summary>
        public static dynamic VisibleParts { get; set; } = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1017);
    }

    /// <summary>The kind of a library root, one object a kind.</summary>
    public partial class CoreLibraryRootType
    {
        public static dynamic Instance { get; set; } = new CoreLibraryRootType();
        public static dynamic TypeIdent { get; set; } = new CoreLibraryRootType();
        public static dynamic TypeGuid { get; set; } = new CoreLibraryRootType();
        public static dynamic Global { get; set; } = new CoreLibraryRootType();
    }

    public partial class EAMTZTagData
    {
    }

    public partial class EAMTZTagTableData
    {
    }

    public partial class FolderData
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = new global::Siemens.Automation.ObjectFrame.Meta.TypeId(0x01400066);
    }

    public static partial class FolderParentData
    {
        public static global::Siemens.Automation.ObjectFrame.Meta.RelationId Folders { get; set; }
    }

    public partial interface ICoreLibAttributes
    {
    }

    public partial interface ISummaryState
    {
        event EventHandler<EventArgs> SummaryStateChanged;
        SummaryState GetSummaryState();
        SummaryStateType SummaryStateType { get; }
    }

    public partial interface ITagAddress
    {
        dynamic AddressMode { get; set; }
        dynamic Part1 { get; set; }
        dynamic Part2 { get; set; }
        dynamic Part3 { get; set; }
        dynamic Part4 { get; set; }
        dynamic Part5 { get; set; }
        dynamic Part6 { get; set; }
        dynamic Part7 { get; set; }
        dynamic Part8 { get; set; }
        dynamic Part9 { get; set; }
        dynamic Part10 { get; set; }
    }

    public partial class LibraryMasterCopyData
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = new global::Siemens.Automation.ObjectFrame.Meta.TypeId(0x01400067);
    }

    public partial class LibraryTypeData
    {
        /// <summary>The relation of a program object to the library type version it is an instance of.</summary>
        public static dynamic IsInstanceOf { get; set; } = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1016);
    }

    public partial class OfflineOnlineStatusEventArgs : System.EventArgs
    {
        public dynamic StatusDetails { get; set; }
        public OfflineOnlineStatusEventArgs(params object[] args) { }
        public OfflineOnlineStatusEventArgs() { }
    }

    public partial class OnlineControllerTargetData
    {
    }

    /// <summary>The state an online tree node shows: its main state with an overlay.</summary>
    public partial struct SummaryState
    {
        public MainState MainState { get; set; }
        public OverlayState OverlayState { get; set; }
    }

    public partial class TagTableData
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = new global::Siemens.Automation.ObjectFrame.Meta.TypeId(0x01400068);
    }

    public partial class WelratorConstantTagData
    {
    }
}
