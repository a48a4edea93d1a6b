// Stand-in for the engineering host framework (Siemens.Automation.Basics.DataBinding): the core extension facade that hands out the notification service of an object's store.
using System;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Automation.ObjectFrame.Private;

namespace Siemens.Automation.Basics.DataBinding
{
    /// <summary>The notification service of the store (project or library) an object lives in; none for an object outside a store.</summary>
    public sealed partial class StandInCoreExtensionFacade
    {
        public static object Create() { return StandInProxy.Create<ICoreExtensionNotificationFacade>(new StandInCoreExtensionFacade()); }

        public INotificationService GetNotificationService(ICoreObject coreObject)
        {
            var store = coreObject.Persistence as IServiceProvider;
            return store == null ? null : store.GetService(typeof(INotificationService)) as INotificationService;
        }
    }
}
