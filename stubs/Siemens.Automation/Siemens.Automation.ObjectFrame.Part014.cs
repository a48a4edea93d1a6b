// Stand-in (part 014): engineering host framework; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;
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
using Siemens.Automation.Diagnostics;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainObject;
using Siemens.Automation.DomainServices;
using Siemens.Automation.DomainServices.FolderService;
using Siemens.Automation.DomainServices.OnlineTreeService;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.NameService;
using Siemens.Automation.ObjectFrame.Notification;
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
using System.IO;
using System.Linq;

namespace Siemens.Automation.ObjectFrame
{
    public partial class CoreObject
    {
        public static dynamic IsInstanceOf { get; set; }
    }

    public partial class CoreTextAttribute : System.Attribute
    {
        public dynamic this[object key] { get => null; set { } }
    }

    public partial interface IAttributeSet
    {
    }

    public partial interface ICoreAttributes
    {
        dynamic Protection { get; set; }
        dynamic IsUndeletable { get; set; }
        dynamic Environment { get; set; }
        dynamic Name { get; set; }
        dynamic IsReadOnly { get; set; }
    }

    public partial interface ICoreContext
    {
        dynamic GetNotificationService(params object[] args);
    }

    public partial interface ICoreObject : global::Siemens.Automation.Basics.Browsing.IBrowsable
    {
        T TryLoadDlc<T>(params object[] args);
        T AccessService<T>(params object[] args);
        T GetLogicObject<T>(params object[] args);
        dynamic IsTypeInstanceCoreObject(params object[] args);
        T GetService<T>(params object[] args);
        dynamic TryGetService(params object[] args);
        T GetPropertyValue<T>(params object[] args);
        dynamic GetContainingProgramUnit(params object[] args);
        global::Siemens.Automation.ObjectFrame.ICoreObject GetVersionObjectForCoreObjectInLibrary(params object[] args);
        global::System.Version GetVersionNumber();
        dynamic GetVisiblePartOfMonoMasterCopy(params object[] args);
        /// <summary>The objects linked by the relation given by its id (as a relation's Id is read).</summary>
        global::Siemens.Automation.ObjectFrame.ICoreObjectCollection GetLinkedObjects(object relation, global::Siemens.Automation.ObjectFrame.GetLinkedObjectsFlags flags);
        T LoadDlc<T>(params object[] args);
        dynamic IsFailsafeObject(params object[] args);
        dynamic GetCoreService(params object[] args);
        dynamic GetFingerprintContainer(params object[] args);
        dynamic GetCoreSubtype(params object[] args);
        dynamic SetAttributes(params object[] args);
        dynamic IsControllerTarget(params object[] args);
        T GetUnitService<T>(params object[] args);
        dynamic GetSourceOfIDB(params object[] args);
        dynamic GetMainVisiblePartOfVersionCoreObject(params object[] args);
        dynamic GetBrowsableType(params object[] args);
        dynamic GetMasterCopyOfVisiblePart(params object[] args);
        dynamic GetIepclFolder(params object[] args);
        dynamic GetChildren(params object[] args);
        object GetService(Type serviceType);
    }

    public partial interface ICoreObjectCollection
    {
    }

    public partial interface ICorePersistence
    {
        dynamic IsReadOnly { get; set; }
    }

    public partial interface ICreateParams
    {
    }

    public partial interface ICustomObjectInitializer
    {
    }

    public partial interface IIECPLSystemfolderServiceInternal
    {
        dynamic IsApplicationResourcefolder(params object[] args);
        dynamic GetSystemfolder(params object[] args);
    }

    public partial interface ISplOnlineStateChangedProvider
    {
        dynamic GetTargetDetailedOnlineState(params object[] args);
        dynamic RegisterForOnlineStateChanged(params object[] args);
        dynamic UnRegisterForOnlineStateChanged(params object[] args);
    }

    public partial class ObjectId
    {
    }
}
