/*
 * Wraps a native custom-type handle together with the screen-model handle it belongs to, and turns
 * removal and disposal into NativeHalf calls that take both handles. The result of a native call
 * goes through MapCfResultToResult, so callers get an HmiGfx.RESULT.
 */
using System;
using HmiGfx;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Siemens.Welrator.Hmi.PL.ChromRenderLib
{
    class CustomType : HmiGfx.ICustomType
    {
        /// <summary>
        /// Both pointers are stored as given, and every later native call in this class receives
        /// them unchanged.
        /// </summary>
        public unsafe CustomType(HmiGfx.EsScreenModelHandle_* screenModelHandle, HmiGfx.EsCustomTypeHandle_* CustomTypeHandle)
        {
            m_screenModelHandle = screenModelHandle;
            m_CustomTypeHandle = CustomTypeHandle;
        }

        /// <summary>
        /// The handle fields are not cleared here, so this object still holds the same pointers
        /// after the removal call.
        /// </summary>
        public unsafe HmiGfx.RESULT RemoveFromModel()
        {
            return HmiGfx.NativeHalf.MapCfResultToResult(HmiGfx.NativeHalf.EsRemoveCustomType(m_screenModelHandle, m_CustomTypeHandle));
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the public Dispose(), which passes true, releases the native custom type; when
            // disposing is false nothing is released.
            if (disposing)
            {
                HmiGfx.NativeHalf.EsDisposeCustomType(m_screenModelHandle, m_CustomTypeHandle);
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
            System.GC.SuppressFinalize(this);
        }


        protected unsafe HmiGfx.EsScreenModelHandle_* m_screenModelHandle = null;
        protected unsafe HmiGfx.EsCustomTypeHandle_* m_CustomTypeHandle = null;
    }
}
