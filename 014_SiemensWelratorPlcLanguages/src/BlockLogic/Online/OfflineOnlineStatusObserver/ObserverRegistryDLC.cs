/*
 * Keeps one observer registry per registration context and reports which blocks are registered
 * there. GetRegistry creates a registry for a context on first request, but only while this
 * component is attached. RegisterObservedObject adds a core object to that registry and returns a
 * token whose Unregister removes it again. RegisteredBlocks reads each object's block type and
 * number when it is enumerated, so an object that is deleted, is a TRef or lacks block source data
 * shows up as a (0, 0) pair. Detach drops every registry.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online.OfflineOnlineStatusObserver
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Lang.Model.Blocks;
    using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
    using Siemens.Welrator.PlcLanguages.Utilities;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

    /// <summary>
    /// Supports registration of ICoreObjects which may not known to their context so far (i.e. highest ancestor does not have a parent or context, yet).
    /// </summary>
    internal class ObserverRegistryDLC : DlcBase, IObserverRegistryHost
    {
        /// <summary>
        /// Collects all registered observers
        /// </summary>
        private readonly IDictionary<RegistrationContext, OfflineOnlineStatusObserversHost> offlineOnlineStatusObserversHostList = new Dictionary<RegistrationContext, OfflineOnlineStatusObserversHost>();

        #region IObserverRegistryHost members

        IObserverRegistry IObserverRegistryHost.GetRegistry(RegistrationContext registryContext)
        {
            // Returning null while detached keeps a new registry from being created after Detach
            // has cleared the dictionary, so callers must handle null.
            if (!this.IsAttached)
            {
                return null;
            }

            OfflineOnlineStatusObserversHost offlineOnlineStatusObserversHost = null;
            // Later calls with an equal context return the same host, so registrations for that
            // context accumulate in one list. RegistrationContext has no Equals override, so keys
            // compare by default struct equality over its core context GUID, working context and
            // target id.
            if (!offlineOnlineStatusObserversHostList.TryGetValue(registryContext, out offlineOnlineStatusObserversHost))
            {
                offlineOnlineStatusObserversHost = new OfflineOnlineStatusObserversHost();
                offlineOnlineStatusObserversHostList.Add(registryContext, offlineOnlineStatusObserversHost);
            }

            return offlineOnlineStatusObserversHost;
        }

        /// <summary>
        /// Unlike GetRegistry, this neither checks IsAttached nor creates a host, and an unknown
        /// context yields an empty sequence.
        /// </summary>
        IEnumerable<KeyValuePair<BlockClass, int>> IObserverRegistryHost.RegisteredBlocks(RegistrationContext targetContext)
        {
            OfflineOnlineStatusObserversHost offlineOnlineStatusObserversHost = null;
            if (!offlineOnlineStatusObserversHostList.TryGetValue(targetContext, out offlineOnlineStatusObserversHost))
            {
                yield break;
            }

            // Distinct collapses duplicate pairs into one, for example two entries for the same
            // block, or several entries that fell back to (0, 0). ToList snapshots the pairs
            // before anything is yielded, so unregistering an entry during enumeration does not
            // disturb the loop.
            foreach (KeyValuePair<BlockClass, int> item in offlineOnlineStatusObserversHost.RegisteredBlocks().Distinct().ToList())
            {
                yield return item;
            }
        }

        #endregion

        protected override void Detach()
        {
            // Clearing first drops the references to every host and its entries before the base
            // detach runs.
            this.offlineOnlineStatusObserversHostList.Clear();

            base.Detach();
        }    
        
        /// <summary>
        /// Implements the <see cref="IObserverRegistry"/> interface.
        /// </summary>
        private class OfflineOnlineStatusObserversHost : IObserverRegistry
        {
            /// <summary>
            /// Holds possible core-objects, which might exist in the future.
            /// </summary>
            private readonly IList<ObservedEntry> registeredObservers = new List<ObservedEntry>();

            /// <summary>
            /// Initializes a new instance of the <see cref="OfflineOnlineStatusObserversHost"/> class.
            /// </summary>
            internal OfflineOnlineStatusObserversHost()
            {
            }

            #region IObserverRegistry members

            IObserverRegistration IObserverRegistry.RegisterObservedObject(ICoreObject coreObject)
            {
                // The entry gets this host's UnregisterEntry as its callback, so the returned
                // token removes itself from this list. Registering the same core object twice
                // creates two independent entries.
                ObservedEntry observerRegistration = new ObservedEntry(coreObject, this.UnregisterEntry);
                this.registeredObservers.Add(observerRegistration);

                return observerRegistration;
            }

            internal IEnumerable<KeyValuePair<BlockClass, int>> RegisteredBlocks()
            {
                foreach (var observedEntry in this.registeredObservers)
                {
                    yield return observedEntry.ObjectData;
                }
            }
            #endregion

            /// <summary>
            /// Removal is by reference, because ObservedEntry does not override Equals, and
            /// removing an entry that is already gone does nothing.
            /// </summary>
            private void UnregisterEntry(ObservedEntry entryToUnregister)
            {
                this.registeredObservers.Remove(entryToUnregister);
            }

            /// <summary>
            /// Registration token
            /// </summary>
            private class ObservedEntry : IObserverRegistration
            {
                /// <summary>
                /// Anticipated CoreObject
                /// </summary>
                private readonly ICoreObject coreObject;

                /// <summary>
                /// Not readonly, because Unregister clears it so that the callback runs at most
                /// once.
                /// </summary>
                private Action<ObservedEntry> unregister;

                /// <summary>
                /// Initializes a new instance of the <see cref="OfflineOnlineStatusObserversHost.ObservedEntry"/> class.
                /// </summary>
                internal ObservedEntry(ICoreObject coreObject, Action<ObservedEntry> unregister)
                {
                    this.coreObject = coreObject;
                    this.unregister = unregister;
                }

                void IObserverRegistration.Unregister()
                {
                    // Copying and clearing before the call means a second Unregister, even one
                    // made from inside the callback, finds null and does nothing.
                    var action = this.unregister;
                    this.unregister = null;

                    if (action != null)
                    {
                        action(this);
                    }
                }

                internal KeyValuePair<BlockClass, int> ObjectData
                {
                    get
                    {
                        // This is checked before any attribute set is read, so deleted or TRef
                        // objects report block class 0 and number 0.
                        if (coreObject.IsDeleted || coreObject.IsTRef)
                        {
                            return new KeyValuePair<BlockClass, int>(0, 0);
                        }

                        // Block type and number come from the IGeneralBlockSourceData attribute
                        // set, and objects without it also fall back to (0, 0).
                        var generalBlockSourceData = (IGeneralBlockSourceData)coreObject.GetAttributeSet(typeof(IGeneralBlockSourceData));
                        if (generalBlockSourceData != null)
                        {
                            return new KeyValuePair<BlockClass, int>(generalBlockSourceData.BlockType, generalBlockSourceData.Number);
                        }

                        return new KeyValuePair<BlockClass, int>(0, 0);
                    }
                }
            }
        }
    }
}
