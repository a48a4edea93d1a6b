/*
 * Wraps a native part collection that lives on a screen inside a screen model. Each call passes
 * all three stored handles to NativeHalf, identifying the collection by model, screen and
 * collection, and maps the native result to an HmiGfx.RESULT. Disposal runs through Dispose(true),
 * which calls RealDispose to release the native collection.
 */
using System;
using HmiGfx;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Siemens.Welrator.Hmi.PL.ChromRenderLib
{
    class PartCollection : HmiGfx.IPartCollection
    {
        /// <summary>
        /// The three handles must describe one chain, with the collection on this screen and the
        /// screen in this model, because every native call receives them together.
        /// </summary>
        public unsafe PartCollection(HmiGfx.EsScreenModelHandle_* screenModelHandle, HmiGfx.EsScreenHandle_* screenHandle, HmiGfx.EsPropertyPartCollectionHandle_* partCollectionHandle)
        {
            m_screenModelHandle = screenModelHandle;
            m_screenHandle = screenHandle;
            m_partCollectionHandle = partCollectionHandle;
        }

        /// <summary>
        /// The part is picked by its element id, not by its index in the collection; any failure
        /// comes back as a mapped RESULT, not as an exception.
        /// </summary>
        public virtual unsafe HmiGfx.RESULT RemovePartById(uint partElementId)
        {
            return HmiGfx.NativeHalf.MapCfResultToResult(HmiGfx.NativeHalf.EsRemoveItemFromPartCollection(m_screenModelHandle, m_screenHandle, m_partCollectionHandle, partElementId));
        }

        /// <summary>
        /// Moves the element with this id to newPosition in the collection; how the position is
        /// checked against the collection size depends on the native call.
        /// </summary>
        public virtual unsafe HmiGfx.RESULT SetPosition(uint elementId, uint newPosition)
        {
            return HmiGfx.NativeHalf.MapCfResultToResult(HmiGfx.NativeHalf.EsSetPositionInPartCollection(m_screenModelHandle, m_screenHandle, m_partCollectionHandle, elementId, newPosition));
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The native collection is released only on the explicit path; when disposing is
            // false, nothing native is released.
            if (disposing)
            {
                RealDispose();
            }
            else
            {
                try
                {
                }
                finally
                {
                }
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // SuppressFinalize runs after the native release.
            System.GC.SuppressFinalize(this);
        }

        private unsafe void RealDispose()
        {
            // Uses the same three handles as the other calls to release the collection in the
            // native layer.
            HmiGfx.NativeHalf.EsDisposePartCollection(m_screenModelHandle, m_screenHandle, m_partCollectionHandle);
        }

        protected unsafe HmiGfx.EsScreenModelHandle_* m_screenModelHandle = null;
        protected unsafe HmiGfx.EsScreenHandle_* m_screenHandle = null;
        protected unsafe HmiGfx.EsPropertyPartCollectionHandle_* m_partCollectionHandle = null;
    }
}
