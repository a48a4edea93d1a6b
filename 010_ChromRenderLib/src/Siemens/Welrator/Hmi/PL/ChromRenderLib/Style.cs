/*
 * Wraps a native style handle together with its screen-model handle. It removes system parts from
 * the style and releases the style on Dispose(true). Through IInternalStyle it exposes the raw
 * style handle as IntPtr, which ScreenModel.SetCurrentStyle reads to make this style current.
 */
using System;
using HmiGfx;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Siemens.Welrator.Hmi.PL.ChromRenderLib
{
    class Style : HmiGfx.IStyle, HmiGfx.IInternalStyle
    {
        public unsafe Style(HmiGfx.EsScreenModelHandle_* screenModelHandle, HmiGfx.EsStyleHandle_* styleHandle)
        {
            m_screenModelHandle = screenModelHandle;
            m_styleHandle = styleHandle;
        }

        /// <summary>
        /// The system part is picked by its numeric type id; the native result is mapped to a
        /// RESULT.
        /// </summary>
        public virtual unsafe HmiGfx.RESULT RemoveStyleSystemPart(int typeId)
        {
            return HmiGfx.NativeHalf.MapCfResultToResult( HmiGfx.NativeHalf.EsRemoveStyleSystemPart(m_screenModelHandle, m_styleHandle, typeId));
        }

        public virtual unsafe IntPtr GetStyleHandle()
        {
            // ScreenModel.SetCurrentStyle turns this IntPtr back into a native style pointer, so
            // it must keep pointing at a live native style.
            return new IntPtr(m_styleHandle);
        }

        public virtual unsafe IntPtr GetScreenModelHandle()
        {
            return new IntPtr(m_screenModelHandle);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The native style is released only when Dispose() passes true.
            if (disposing)
            {
                RealDispose();
            }
            else
            {
                try
                {
                    // On this path CheckDisposed has an empty body, so nothing happens.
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
            // Needs both handles, because the native call identifies a style inside its model.
            HmiGfx.NativeHalf.EsDisposeStyle(m_screenModelHandle, m_styleHandle);
        }

        private void CheckDisposed()
        {
        }

        private unsafe HmiGfx.EsScreenModelHandle_* m_screenModelHandle;
        private unsafe HmiGfx.EsStyleHandle_* m_styleHandle;
    }
}
