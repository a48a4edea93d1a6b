/*
 * Registers, per destination context id, a callback that initializes the object copied from a
 * given source object, for as long as an instance stays undisposed. The constructor adds an entry
 * to the shared static map s_ContextData, ProcessCopyInitialization looks up the entry for a
 * context and source id and runs its callback on the new object, and Dispose removes the entry
 * again. The instance must therefore be created before the copy it should affect, for example in a
 * using block, and every access to the map locks it.
 */
#nullable disable
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    internal sealed class PlcLibraryServiceCopyInitialization : IDisposable
    {
        #region Fields

        /// <summary>
        /// Shared by every instance and thread; it maps a destination context id to the
        /// registrations made for it, in registration order, and a list stays in the map after its
        /// entries are removed.
        /// </summary>
        private readonly static PEDictionary<Guid, List<PlcLibraryServiceCopyInitialization.InitializationData>> s_ContextData =
            new PEDictionary<Guid, List<PlcLibraryServiceCopyInitialization.InitializationData>>();

        private readonly Guid copyDstContextId;
        
        private readonly ObjectId copySrcObjectId;

        #endregion Fields

        #region Constructors

        internal PlcLibraryServiceCopyInitialization(Guid copyDstContextId, ObjectId copySrcObjectId, Action<ICoreObject> doInitialization)
        {
            var initData = new PlcLibraryServiceCopyInitialization.InitializationData(copySrcObjectId, doInitialization);
            this.copyDstContextId = copyDstContextId;
            this.copySrcObjectId = copySrcObjectId;

            lock (s_ContextData)
            {
                // The first registration for a context creates its list and later ones append to
                // it, so two sources copied into the same context share one list.
                if (!s_ContextData.TryGetValue(this.copyDstContextId, out var dataList))
                {
                    dataList = new List<PlcLibraryServiceCopyInitialization.InitializationData>();
                    s_ContextData[this.copyDstContextId] = dataList;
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
                if (!s_ContextData.TryGetValue(this.copyDstContextId, out var dataList))
                {
                    return;
                }

                // Only the first entry with a matching source id is removed, and the method
                // returns right after Remove so the enumeration does not go on over the modified
                // list, which would throw.
                foreach (var srcData in dataList)
                {
                    if (srcData.ContextObjectId == this.copySrcObjectId)
                    {
                        dataList.Remove(srcData);

                        return;
                    }
                }
            }
        }
        #endregion IDispose

        /// <summary>
        /// With several entries for the same source id in one context, the earliest registered one
        /// is used; an unknown context or source id does nothing.
        /// </summary>
        internal static void ProcessCopyInitialization(Guid contextId, ObjectId copySrcObjectId, ICoreObject objectToInitialize)
        {
            InitializationData data = null;
            lock (s_ContextData)
            {
                if (!s_ContextData.TryGetValue(contextId, out var dataList))
                {
                    return;
                }

                foreach (var srcData in dataList)
                {
                    if (srcData.ContextObjectId == copySrcObjectId)
                    {
                        data = srcData;

                        break;
                    }
                }
            }

            // The callback runs after the lock is released, so other threads are not held up while
            // it executes; with no match data stays null and nothing is called.
            data?.DoCallInitMethod(objectToInitialize);
        }
        #endregion Methods

        private sealed class InitializationData
        {
            #region Fields

            private readonly ObjectId copySrcObjectId;

            private readonly Action<ICoreObject> doInitialization;

            #endregion Fields

            #region Constructors

            public InitializationData(ObjectId copySrcObjectId, Action<ICoreObject> doInitialization)
            {
                this.copySrcObjectId = copySrcObjectId;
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

            public ObjectId ContextObjectId
            {
                get { return this.copySrcObjectId; }
            }

            #endregion Properties
        }
    }
}
