/*
 * Keeps, per destination context id, callbacks that initialize a newly created object, keyed by
 * the source's version Guid together with its part name. Constructing an instance registers its
 * callback in the static map s_ContextData, and disposing it removes that registration again.
 * ProcessCreateInitialization receives the created object, reads the context id from the object's
 * target, finds the first matching registration and invokes its callback outside the lock.
 * Registration has to happen before the creation it should affect, and all access to the map goes
 * through a lock on it.
 */
#nullable disable
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    internal sealed class PlcLibraryServiceCreateInitialization : IDisposable
    {
        #region Fields
        /// <summary>
        /// Shared by all instances; each list holds registrations in the order they were made, and
        /// a list stays in the map once it is emptied.
        /// </summary>
        private readonly static PEDictionary<Guid, List<PlcLibraryServiceCreateInitialization.InitializationData>> s_ContextData =
            new PEDictionary<Guid, List<PlcLibraryServiceCreateInitialization.InitializationData>>();


        private readonly Guid createDstContextId;

        private readonly Guid createSrcObjectVersionGuid;

        private readonly string createSrcObjectOrgPartName;
        #endregion Fields

        #region Constructors

        internal PlcLibraryServiceCreateInitialization(Guid createDstContextId, Guid createSrcObjectVersionGuid, string createSrcObjectOrgPartName, Action<ICoreObject> doInitialization)
        {
            var initData = new PlcLibraryServiceCreateInitialization.InitializationData(createSrcObjectVersionGuid, createSrcObjectOrgPartName, doInitialization);
            this.createDstContextId = createDstContextId;
            this.createSrcObjectVersionGuid = createSrcObjectVersionGuid;
            this.createSrcObjectOrgPartName = createSrcObjectOrgPartName;

            lock (s_ContextData)
            {
                // Lazily creates the list for a new context, so later registrations into the same
                // context append to it.
                if (!s_ContextData.TryGetValue(this.createDstContextId, out var dataList))
                {
                    dataList = new List<PlcLibraryServiceCreateInitialization.InitializationData>();
                    s_ContextData[this.createDstContextId] = dataList;
                }

                dataList.Add(initData);
            }
        }
        #endregion Constructors

        #region Methods
        #region IDispose
        void IDisposable.Dispose()
        {
            lock (s_ContextData)
            {
                if (!s_ContextData.TryGetValue(this.createDstContextId, out var dataList))
                {
                    return;
                }

                foreach (var srcData in dataList)
                {
                    // An entry matches only when both keys agree; string == compares values, and
                    // two null part names count as equal, so version Guid G with part name "A"
                    // does not match an entry for G with "B".
                    if ((srcData.SrcObjectVersionGuid == this.createSrcObjectVersionGuid)
                        && (srcData.SrcObjectOrgPartName == this.createSrcObjectOrgPartName))
                    {
                        // Returning right after Remove keeps the enumeration from continuing over
                        // the modified list, which would throw; only the first matching entry is
                        // removed.
                        dataList.Remove(srcData);

                        return;
                    }
                }
            }
        }
        #endregion IDispose

        internal static void ProcessCreateInitialization(ICoreObject objectToInitialize, Guid createObjectVersionGuid, string createObjectOrgPartName)
        {
            InitializationData data = null;
            lock (s_ContextData)
            {
                // The context id is not a parameter but is read from the object's target; an
                // object without a target gets no initialization.
                var target = objectToInitialize.GetTarget();
                if (target == null)
                {
                    return;
                }
                var contextId = target.Context.Id;
                if (!s_ContextData.TryGetValue(contextId, out var dataList))
                {
                    return;
                }

                foreach (var srcData in dataList)
                {
                    if ((srcData.SrcObjectVersionGuid == createObjectVersionGuid)
                        && (srcData.SrcObjectOrgPartName == createObjectOrgPartName))
                    {
                        data = srcData;

                        break;
                    }
                }
            }

            // Invoked after the lock is released, so other threads are not held up while the
            // callback runs; with no match data stays null and nothing happens.
            data?.DoCallInitMethod(objectToInitialize);
        }
        #endregion Methods

        /// <summary>
        /// One registration: the two lookup keys plus the callback, which may be null and is then
        /// skipped by DoCallInitMethod.
        /// </summary>
        private sealed class InitializationData
        {
            #region Fields

            private readonly Guid createSrcObjectVersionGuid;

            private readonly string createSrcObjectOrgPartName;

            private readonly Action<ICoreObject> doInitialization;

            #endregion Fields

            #region Constructors

            public InitializationData(Guid createSrcObjectVersionGuid, string createSrcObjectOrgPartName, Action<ICoreObject> doInitialization)
            {
                this.createSrcObjectVersionGuid = createSrcObjectVersionGuid;
                this.createSrcObjectOrgPartName = createSrcObjectOrgPartName;
                this.doInitialization = doInitialization;
            }

            #endregion Constructors

            #region Methods

            public void DoCallInitMethod(ICoreObject objectToInitialize)
            {
                this.doInitialization?.Invoke(objectToInitialize);
            }

            #endregion Methods

            #region Properties

            public Guid SrcObjectVersionGuid
            {
                get { return this.createSrcObjectVersionGuid; }
            }

            public string SrcObjectOrgPartName
            {
                get { return this.createSrcObjectOrgPartName; }
            }

            #endregion Properties
        }
    }
}
