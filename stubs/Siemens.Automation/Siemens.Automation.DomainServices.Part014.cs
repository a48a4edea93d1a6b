// Stand-in (part 014): engineering host framework; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.ClipboardService;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.CommonServices.GenericBrowser.Extensions;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.CommonServices.Notification;
using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Automation.Diagnostics;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices.OnlineTreeService;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.NameService;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Automation.Umac.BL.AccessControl.Authorization.AccessControlProvider;
using Siemens.Automation.UserProjectManagement.BL.PrimaryProject;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Automation.DomainServices
{
    public partial class CardReaderSlotOpenException : System.Exception
    {
        public dynamic ErrorCode { get; set; }
    }

    public partial interface IBLTag
    {
        dynamic IsSystemDefined { get; set; }
        dynamic Name { get; set; }
        dynamic DataTypeName { get; set; }
        dynamic DataType { get; set; }
        dynamic Target { get; set; }
        dynamic TagTable { get; set; }
        dynamic Value { get; set; }
        dynamic LogicalAddress { get; set; }
        dynamic HmiStructureTypeRelevant { get; set; }
        dynamic HmiVisible { get; set; }
        dynamic HmiReadOnly { get; set; }
        dynamic CommentObject { get; set; }
        dynamic GetCoreObject(params object[] args);
        dynamic DefaultValue { get; set; }
    }

    public partial interface IOfflineOnlineLinkService
    {
        dynamic GetOnlineObject(params object[] args);
    }

    public partial interface IOnlineNotification
    {
        void GoingOnline(ICoreObjectCollection targetList);
        void GoneOnline(ICoreObject target);
        bool CanGoOffline(ICoreObject target);
        void GoingOffline(ICoreObjectCollection targetList);
        OnlineUpdatePriority GetUpdatePriority(ICoreObject target);
    }

    public partial interface IOnlineOfflineChanges
    {
    }

    public partial interface IOnlineOfflineLinkChange
    {
    }

    public partial interface IOnlineOfflineLinkChangedNotificationService
    {
        IOnlineOfflineNotificationId Subscribe( ICoreObject coreObject, Action<IOnlineOfflineChanges> handler);
        void Unsubscribe(IOnlineOfflineNotificationId notificationId);
    }

    public partial interface IOnlineOfflineNotificationId
    {
    }

    public partial class OnlineException : System.Exception
    {
        public dynamic ErrorServiceID { get; set; }
        public dynamic ErrorCode { get; set; }
    }
}
