/*
 * Supplies software summary states for devices and their controller targets. On Attach, it queries
 * every program blocks folder and records two maps: folder to device (the folder's grandparent)
 * and device to controller target (the folder's parent). Targets disabled by the target cache
 * filter are skipped. Folder create and delete notifications are only queued; IsResponsible
 * applies the queue and then rebuilds the answered type names from the mapped targets and their
 * parents. GetSummaryState hands out an OnlineTreeSoftwareSummaryState that watches the controller
 * target, found directly or through the device map.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.CommonServices.GenericBrowser.Extensions;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices.OnlineTreeService;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Filter;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.Lang.Online.Adapters.Support;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.Lang.Toolbox.Extensions;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    sealed class OnlineTreeSummaryStateProvider : DlcBase, ISummaryStateProvider
    {
        /// <summary>
        /// Decides whether a controller target is left out of the maps. It can be replaced through
        /// the TargetCacheFilter setter.
        /// </summary>
        public interface ITargetCacheFilterService
        {
            bool SummaryStateDeactivatedForControllerTargetWithinDeviceData(ICoreObject controllerTarget);
        }

        private sealed class TargetCacheFilterService : ITargetCacheFilterService
        {
            private readonly ICfcPlusFilterExtended m_CfcPlusFilter;

            public TargetCacheFilterService(ICfcPlusFilterExtended cfcPlusFilter)
            {
                if (cfcPlusFilter == null)
                {
                    throw new ArgumentNullException("cfcPlusFilter");
                }
                m_CfcPlusFilter = cfcPlusFilter;
            }

            public bool SummaryStateDeactivatedForControllerTargetWithinDeviceData(ICoreObject controllerTarget)
            {
                return m_CfcPlusFilter.IsTargetDisabled(controllerTarget);
            }
        }

        private ICoreContext m_CoreContext;

        /// <summary>
        /// Type names that IsResponsible answers true for: those of every mapped controller target
        /// and of its parent, without duplicates.
        /// </summary>
        private List<string> m_BrowsableTypeNames;

        /// <summary>
        /// Device id to the controller target that holds that device's program blocks folder.
        /// </summary>
        private PEDictionary<ObjectId, ICoreObject> m_DeviceToControllerTarget;

        /// <summary>
        /// Program blocks folder id to device id, used to find the device entry to drop when the
        /// folder is deleted.
        /// </summary>
        private PEDictionary<ObjectId, ObjectId> m_ProgramToDevice;

        private INotificationService m_NotificationService;

        private NotificationId m_NotificationIdWrite;

        private NotificationId m_NotificationIdUpdateBL;

        /// <summary>
        /// Folder changes collected by notifications and applied on the next IsResponsible call. A
        /// later notification for the same id overwrites the earlier entry.
        /// </summary>
        private PEDictionary<ObjectId, IObjectChanges> m_ChangeList;

        private ITargetCacheFilterService m_TargetCacheFilterService;

        internal ITargetCacheFilterService TargetCacheFilter
        {
            private get
            {
                ITargetCacheFilterService result;
                // Unless a filter was set beforehand, the default is created on first read from
                // the ICfcPlusFilter DLC of the working context.
                if ((result = m_TargetCacheFilterService) == null)
                {
                    result = (m_TargetCacheFilterService = new TargetCacheFilterService(WorkingContextExtensionFacade.Instance.LoadDlc<ICfcPlusFilterExtended>(base.WorkingContext, "Siemens.Welrator.Lang.Online.RequiredServices.ICfcPlusFilter")));
                }

                return result;
            }
            set
            {
                m_TargetCacheFilterService = value;
            }
        }

        protected override void Attach()
        {
            base.Attach();
            // Attach must run before GetSummaryState or IsResponsible, because it creates the maps
            // those methods read.
            InitializeOnlineTreeSummaryStateProvider();
        }

        protected override void Detach()
        {
            base.Detach();
            // Only subscriptions holding a valid id are released; the maps are left as they are.
            if (m_NotificationService != null)
            {
                if (m_NotificationIdWrite != NotificationId.InvalidId)
                {
                    m_NotificationService.UnsubscribeNotification(m_NotificationIdWrite);
                }

                if (m_NotificationIdUpdateBL != NotificationId.InvalidId)
                {
                    m_NotificationService.UnsubscribeNotification(m_NotificationIdUpdateBL);
                }
            }
        }

        private void InitializeOnlineTreeSummaryStateProvider()
        {
            m_BrowsableTypeNames = new List<string>();
            m_DeviceToControllerTarget = new PEDictionary<ObjectId, ICoreObject>();
            m_ProgramToDevice = new PEDictionary<ObjectId, ObjectId>();
            m_ChangeList = new PEDictionary<ObjectId, IObjectChanges>();
            m_CoreContext = GetCoreContext(base.WorkingContext);
            m_NotificationService = (INotificationService)m_CoreContext.Persistence.GetService(typeof(INotificationService));
            SubscripeToNotificationService();
            UpdateResponseDeviceLists();
        }

        public ISummaryState GetSummaryState(SummaryStateType summaryStateType, IBrowsable browsable)
        {
            // Only software summary states are served. Null tells the caller that this provider
            // has none for the object.
            if (summaryStateType != SummaryStateType.Software)
            {
                return null;
            }

            ICoreObject coreObject = null;
            // A device's controller target comes from the map, so a device without a recorded
            // folder, or with a filtered target, gets no state. A controller target node is used
            // directly, even if it is not mapped.
            if (browsable is ICoreObject && IBrowsableTypeInfoExtender.IsTypeOf(browsable.GetBrowsableType(), DeviceData.FullName))
            {
                m_DeviceToControllerTarget.TryGetValue(((ICoreObject)browsable).Id, out coreObject);
            }
            else if (IBrowsableTypeInfoExtender.IsTypeOf(browsable.GetBrowsableType(), ControllerTargetData.FullName))
            {
                coreObject = (browsable as ICoreObject);
            }

            if (coreObject == null)
            {
                return null;
            }

            // A device node therefore shows the online compare state of its controller target.
            return new OnlineTreeSoftwareSummaryState(summaryStateType, coreObject as IBrowsable);
        }

        public bool IsResponsible(SummaryStateType summaryStateType, IBrowsableTypeInfo browsableTypeInfo)
        {
            if (summaryStateType != SummaryStateType.Software)
            {
                return false;
            }

            // Pending folder changes are applied before the type names are rebuilt from the maps.
            if (m_ChangeList.Count > 0)
            {
                UpdateResponseDeviceChanges();
            }
            UpdateBrowsableTypeNames();
            // Null type info yields false. Example: one mapped controller target whose parent is a
            // device gives two names, so both node types are answered true.
            return browsableTypeInfo != null && m_BrowsableTypeNames.Contains(browsableTypeInfo.TypeName);
        }

        private static ICoreContext GetCoreContext(IWorkingContext workingContext)
        {
            ICoreContext obj = (ICoreContext)workingContext.DlcManager.Load("Siemens.Automation.ObjectFrame.CoreContext");
            if (obj == null)
            {
                throw new DlcManagerException("Could not load DLC Siemens.Automation.ObjectFrame.CoreContext");
            }
            return obj;
        }

        private void UpdateResponseDeviceLists()
        {
            m_BrowsableTypeNames.Clear();
            m_DeviceToControllerTarget.Clear();
            m_ProgramToDevice.Clear();
            // Selects every object derived from FolderData whose subtype is ProgramBlocksFolder.
            string text = "USING Siemens.Automation.ObjectFrame USING Siemens.Automation.DomainModel SELECT OBJECTS FROM DERIVED(TYPES(FolderData)) WHERE ICoreAttributes.Subtype = 'ProgramBlocksFolder'";
            IQueryExpression queryExpression = m_CoreContext.CreateQuery(text);
            using (ICoreObjectCollection coreObjectCollection = m_CoreContext.GetCoreObjectCollection(queryExpression, CollectionFlag.None))
            {
                foreach (ICoreObject programFolder in coreObjectCollection)
                {
                    AddDeviceControllerProgramFolderRelation(programFolder);
                }
            }
        }

        private void UpdateBrowsableTypeNames()
        {
            m_BrowsableTypeNames.Clear();
            foreach (ICoreObject value in m_DeviceToControllerTarget.Values)
            {
                if (!(value is IBrowsable))
                {
                    continue;
                }
                IBrowsableTypeInfo browsableType = (value as IBrowsable).GetBrowsableType();
                if (!m_BrowsableTypeNames.Contains(browsableType.TypeName))
                {
                    m_BrowsableTypeNames.Add(browsableType.TypeName);
                }
                // The target's parent is the device, so device nodes are answered as well.
                ICoreObject parent = value.GetParent();
                if (parent is IBrowsable)
                {
                    browsableType = (parent as IBrowsable).GetBrowsableType();
                    if (!m_BrowsableTypeNames.Contains(browsableType.TypeName))
                    {
                        m_BrowsableTypeNames.Add(browsableType.TypeName);
                    }
                }
            }
        }

        private void UpdateResponseDeviceChanges()
        {
            // A created entry adds the relation and a deleted entry removes it. An entry flagged
            // both is added and then removed.
            foreach (KeyValuePair<ObjectId, IObjectChanges> item in m_ChangeList)
            {
                if (item.Value.IsCreated)
                {
                    AddDeviceControllerProgramFolderRelation(item.Key);
                }
                if (item.Value.IsDeleted)
                {
                    RemoveDeviceControllerProgramFolderRelation(item.Key);
                }
            }
            m_ChangeList.Clear();
        }

        private void AddDeviceControllerProgramFolderRelation(ObjectId changedObjectId)
        {
            ICoreObject coreObject = m_CoreContext.Persistence.ProjectContext.LookupInstance(changedObjectId);
            // Ids that no longer resolve, and folders of other subtypes, are ignored.
            if (coreObject == null || coreObject.GetCoreSubtype() != "ProgramBlocksFolder")
            {
                return;
            }
            AddDeviceControllerProgramFolderRelation(coreObject);
        }

        private void AddDeviceControllerProgramFolderRelation(ICoreObject programFolder)
        {
            // Expected layout is device, then controller target, then program blocks folder. A
            // non-browsable level along the way, or a filtered target, leaves the maps unchanged.
            ICoreObject parent = programFolder.GetParent();
            if (!(parent is IBrowsable))
            {
                return;
            }
            if (TargetCacheFilter.SummaryStateDeactivatedForControllerTargetWithinDeviceData(parent))
            {
                return;
            }
            ICoreObject grandParent = parent.GetParent();
            if (!(grandParent is IBrowsable))
            {
                return;
            }
            // Assigning by index replaces an existing entry, so adding the same folder again does
            // not fail.
            m_ProgramToDevice[programFolder.Id] = grandParent.Id;
            m_DeviceToControllerTarget[grandParent.Id] = parent;
        }

        private void RemoveDeviceControllerProgramFolderRelation(ObjectId changedObjectId)
        {
            ObjectId key;
            // Folders that were never recorded, such as those of another subtype or under a
            // filtered target, have no entry and are ignored.
            if (!m_ProgramToDevice.TryGetValue(changedObjectId, out key))
            {
                return;
            }
            m_ProgramToDevice.Remove(changedObjectId);
            // The device entry goes with the folder, so that device no longer gets a state.
            m_DeviceToControllerTarget.Remove(key);
        }

        private void SubscripeToNotificationService()
        {
            m_NotificationIdWrite = m_NotificationService.SubscribeNotification(NotificationType.Write, ModelChangeTypes.Any, FolderData.TypeId, OnFolderCreateOrDeleted);
            m_NotificationIdUpdateBL = m_NotificationService.SubscribeNotification(NotificationType.UpdateBlockList, ModelChangeTypes.Any, FolderData.TypeId, OnFolderCreateOrDeleted);
        }

        private void OnFolderCreateOrDeleted(NotificationType notificationType, ModelChangeTypes modelChangeTypes, IModelChanges modelChanges)
        {
            // The id matching the notification type is chosen, because changed objects are queried
            // per subscription id.
            NotificationId notificationId = m_NotificationIdWrite;
            if (notificationType == NotificationType.UpdateBlockList)
            {
                notificationId = m_NotificationIdUpdateBL;
            }
            foreach (ObjectId current in modelChanges.GetChangedObjects(notificationId))
            {
                IObjectChanges objectChanges = modelChanges.GetObjectChanges(current);
                // The change is only recorded here; the maps are updated on the next IsResponsible
                // call.
                m_ChangeList[current] = objectChanges;
            }
        }
    }
}
