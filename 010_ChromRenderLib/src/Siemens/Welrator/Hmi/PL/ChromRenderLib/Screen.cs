/*
 * Wraps a native screen handle together with its screen-model handle. Item edits, z-order,
 * embedding of other screens, property unsetting, display on a client and updates all become
 * NativeHalf calls whose results are mapped to HmiGfx.RESULT. Through IInternalScreen it exposes
 * its raw handles as IntPtr, which lets another Screen embed this one: SetEmbeddedScreen casts its
 * argument to IInternalScreen and converts the returned IntPtr back to a native screen pointer.
 * Dispose(true) releases the native screen through RealDispose.
 */
using System;
using HmiGfx;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Siemens.Welrator.Hmi.PL.ChromRenderLib
{
    class Screen : HmiGfx.IScreen, HmiGfx.IInternalScreen
    {
        /// <summary>
        /// The handles are kept in private fields and are reachable from outside only as IntPtr,
        /// through GetScreenHandle and GetScreenModelHandle.
        /// </summary>
        unsafe public Screen(HmiGfx.EsScreenModelHandle_* screenModelHandle, HmiGfx.EsScreenHandle_* screenHandle)
        {
            m_screenModelHandle = screenModelHandle;
            m_screenHandle = screenHandle;
        }

        public virtual unsafe HmiGfx.RESULT RemoveScreenItem(uint elementId)
        {
            return HmiGfx.NativeHalf.MapCfResultToResult(HmiGfx.NativeHalf.EsRemoveScreenItem(m_screenModelHandle, m_screenHandle, elementId));
        }

        /// <summary>
        /// newPosition is the item's new place in the screen's z-order; the element is picked by
        /// its id.
        /// </summary>
        public virtual unsafe HmiGfx.RESULT SetZPosition(uint elementId, uint newPosition)
        {
            return HmiGfx.NativeHalf.MapCfResultToResult(HmiGfx.NativeHalf.EsSetItemZPosition(m_screenModelHandle, m_screenHandle, elementId, newPosition));
        }

        public virtual unsafe HmiGfx.RESULT SetEmbeddedScreen(uint containerItemElementId, HmiGfx.IScreen embeddedScreen)
        {
            uint result;
            // A non-null screen is embedded in the container item, and null removes whatever is
            // embedded there, so one method covers both setting and clearing.
            if (embeddedScreen != null)
            {
                // The cast throws InvalidCastException if embeddedScreen is an IScreen that does
                // not also implement IInternalScreen; unlike ScreenModel.SetCurrentStyle, this
                // method does not catch it.
                IntPtr screenHandle = ((IInternalScreen)embeddedScreen).GetScreenHandle();

                // The IntPtr is turned back into the embedded screen's native handle; only the
                // screen handle is passed, so the embedded screen's own model handle is not used.
                result = HmiGfx.NativeHalf.EsSetEmbeddedScreen(m_screenModelHandle, m_screenHandle, (HmiGfx.EsScreenHandle_*)screenHandle.ToPointer(), containerItemElementId);
            }
            else
            {
                result = HmiGfx.NativeHalf.EsRemoveEmbeddedScreen(m_screenModelHandle, m_screenHandle, containerItemElementId);
            }
            // Both branches leave a raw native result in result, which is mapped once here.
            return HmiGfx.NativeHalf.MapCfResultToResult(result);
        }

        public virtual unsafe HmiGfx.RESULT UnsetProperty(uint elementId, int propertyId)
        {
            return HmiGfx.NativeHalf.MapCfResultToResult(HmiGfx.NativeHalf.EsUnsetPropertyFromScreenObject(m_screenModelHandle, m_screenHandle, elementId, propertyId));
        }

        public virtual unsafe IntPtr GetScreenHandle()
        {
            // Wraps the raw pointer so that code outside this class, such as SetEmbeddedScreen on
            // another Screen, can pass it on.
            return new IntPtr(m_screenHandle);
        }

        public virtual unsafe IntPtr GetScreenModelHandle()
        {
            return new IntPtr(m_screenModelHandle);
        }

        public virtual unsafe HmiGfx.RESULT ShowInDisplay(IntPtr pScreenModelClient)
        {
            // The IntPtr is reinterpreted as an IScreenModelClient pointer, so the caller must
            // pass the address of such a native client object.
            return HmiGfx.NativeHalf.MapCfResultToResult(HmiGfx.NativeHalf.EsShowScreenInDisplay(m_screenModelHandle, m_screenHandle, (HmiGfx.IScreenModelClient *)pScreenModelClient.ToPointer()));
        }

        public virtual unsafe HmiGfx.RESULT HideFromDisplay(IntPtr pScreenModelClient)
        {
            return HmiGfx.NativeHalf.MapCfResultToResult(HmiGfx.NativeHalf.EsHideScreenFromDisplay(m_screenModelHandle, m_screenHandle, (HmiGfx.IScreenModelClient*)pScreenModelClient.ToPointer()));
        }

        public virtual unsafe HmiGfx.RESULT Update()
        {
            // Asks the native layer to refresh this screen in the display; it takes no client
            // argument, unlike ShowInDisplay and HideFromDisplay.
            return HmiGfx.NativeHalf.MapCfResultToResult(HmiGfx.NativeHalf.EsUpdateScreenInDisplay(m_screenModelHandle, m_screenHandle));
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Only the explicit Dispose() path releases the native screen.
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
            System.GC.SuppressFinalize(this);
        }

        private unsafe void RealDispose()
        {
            // Releases the screen in the native model; the handle fields keep their values
            // afterwards.
            HmiGfx.NativeHalf.EsDisposeScreen(m_screenModelHandle, m_screenHandle);
        }

        private unsafe HmiGfx.EsScreenModelHandle_* m_screenModelHandle;
        private unsafe HmiGfx.EsScreenHandle_* m_screenHandle;
    }
}
