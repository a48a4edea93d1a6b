/*
 * Wraps a native style-object handle along with the style and screen-model handles that contain
 * it. Removing a property and releasing the object both pass all three handles to NativeHalf, and
 * GetInternalStyleObject hands the raw object pointer to other unsafe code. Dispose(true) releases
 * the native object through RealDispose.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using HmiGfx;

namespace Siemens.Welrator.Hmi.PL.ChromRenderLib
{
    class StyleObject : IStyleObject
    {
        /// <summary>
        /// The three handles must form one chain, with the object in this style and the style in
        /// this model, since each native call receives all of them.
        /// </summary>
        public unsafe StyleObject(HmiGfx.EsScreenModelHandle_* screenModelHandle, HmiGfx.EsStyleHandle_* styleHandle, HmiGfx.EsStyleObjectHandle_* styleObjectHandle)
        {
            m_screenModelHandle = screenModelHandle;
            m_styleHandle = styleHandle;
            m_styleObjectHandle = styleObjectHandle;
        }

        /// <summary>
        /// The property is picked by its numeric id, and the native result is mapped to a RESULT.
        /// </summary>
        public virtual unsafe HmiGfx.RESULT RemoveProperty(int propertyId)
        {
            return HmiGfx.NativeHalf.MapCfResultToResult(HmiGfx.NativeHalf.EsRemovePropertyFromStyleObject(m_screenModelHandle, m_styleHandle, m_styleObjectHandle, propertyId));
        }

        public unsafe EsStyleObjectHandle_* GetInternalStyleObject()
        {
            // Returns the raw pointer itself rather than an IntPtr, so the caller must be in an
            // unsafe context.
            return m_styleObjectHandle;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The native style object is released only on the explicit Dispose() path.
                RealDispose();
            }
            else
            {
                try
                {
                    // CheckDisposed has an empty body here, so nothing happens when disposing is
                    // false.
                    CheckDisposed();
                }
                finally
                {
                }
            }
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private unsafe void RealDispose()
        {
            // Passes all three stored handles to release the style object in the native layer.
            HmiGfx.NativeHalf.EsDisposeStyleObject(m_screenModelHandle, m_styleHandle, m_styleObjectHandle);
        }

        private void CheckDisposed()
        {
        }

        protected unsafe HmiGfx.EsScreenModelHandle_* m_screenModelHandle = null;
        protected unsafe HmiGfx.EsStyleHandle_* m_styleHandle = null;
        protected unsafe HmiGfx.EsStyleObjectHandle_* m_styleObjectHandle = null;
    }
}
