// Stand-in (part 014): engineering host framework; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices.GenericBrowser.Extensions;
using Siemens.Automation.CommonServices.Notification;
using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.DomainServices.OnlineTreeService;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Filter;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.Umac.Internal.LoadModules;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Automation.ObjectFrame.Notification
{
    public partial interface IAttributeChange
    {
    }

    public partial interface IModelChanges
    {
    }

    public partial interface INotificationService
    {
    }

    public partial interface IObjectChanges
    {
        dynamic IsCreated { get; set; }
        dynamic IsLinksChanged { get; set; }
        IEnumerable<dynamic> GetChangedLinks(params object[] args);
    }

    public partial class NotificationId
    {
    }
}
