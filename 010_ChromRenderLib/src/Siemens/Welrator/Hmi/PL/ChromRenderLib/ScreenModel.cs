/*
 * Wraps the native screen-model handle and offers model-wide operations: choosing the current
 * style, removing images by Guid, and keeping a CultureInfo in step with the native locale. It
 * also has a static map from HmiGfx.ImageFormat to the binary resource format used by the native
 * layer. Native results are mapped to HmiGfx.RESULT. Dispose(true) releases the native model.
 */
using System;
using System.Globalization;
using HmiGfx;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Siemens.Welrator.Hmi.PL.ChromRenderLib
{
    class ScreenModel : HmiGfx.IScreenModel
    {
        static protected UInt32 sm_invalidId = 0xffffffff;

        unsafe public ScreenModel(HmiGfx.EsScreenModelHandle_* screenModelHandle)
        {
            m_screenModelHandle = screenModelHandle;
            // The culture field starts as en-US, but EsSetLocale is not called here, so the native
            // locale changes only when the CurrentCulture setter runs.
            m_cultureInfo = new CultureInfo("en-US");
        }

        private void CheckDisposed()
        {
            throw new NotDisposedException("ScreenModel");
        }

        unsafe private void RealDispose()
        {
            HmiGfx.NativeHalf.EsDisposeScreenModel(m_screenModelHandle);
        }

        /// <summary>
        /// Maps each binary image format to the resource format of the same kind, so
        /// BinaryPngFormat yields HmiBinaryResourceFormatPNG; any value not listed, falls to
        /// HmiBinaryResourceFormatEND.
        /// </summary>
        static public HmiGfx.HmiBinaryResourceFormat GetHmiResourceFormat(HmiGfx.ImageFormat format)
        {
            switch (format)
            {
                case HmiGfx.ImageFormat.BinaryPngFormat:
                    return HmiGfx.HmiBinaryResourceFormat.HmiBinaryResourceFormatPNG;
                case HmiGfx.ImageFormat.BinaryJpegFormat:
                    return HmiGfx.HmiBinaryResourceFormat.HmiBinaryResourceFormatJPEG;
                case HmiGfx.ImageFormat.BinaryGifFormat:
                    return HmiGfx.HmiBinaryResourceFormat.HmiBinaryResourceFormatGIF;
                case HmiGfx.ImageFormat.BinaryBitmapFormat:
                    return HmiGfx.HmiBinaryResourceFormat.HmiBinaryResourceFormatBITMAP;
                case HmiGfx.ImageFormat.BinarySvgFormat:
                    return HmiGfx.HmiBinaryResourceFormat.HmiBinaryResourceFormatSVG;
                case HmiGfx.ImageFormat.BinaryIconFormat:
                    return HmiGfx.HmiBinaryResourceFormat.HmiBinaryResourceFormatICON;
                default:
                    return HmiGfx.HmiBinaryResourceFormat.HmiBinaryResourceFormatEND;
            }
        }

        public virtual unsafe HmiGfx.RESULT SetCurrentStyle(HmiGfx.IStyle style)
        {
            try
            {
                // The style must also implement IInternalStyle so that its native handle can be
                // read; a null style passes the cast and then throws NullReferenceException at the
                // call, which the catch below does not handle.
                IntPtr styleHandle = ((IInternalStyle)style).GetStyleHandle();
                return HmiGfx.NativeHalf.MapCfResultToResult(HmiGfx.NativeHalf.EsSetCurrentStyle(m_screenModelHandle, (HmiGfx.EsStyleHandle_*)styleHandle.ToPointer()));
            }
            catch (InvalidCastException)
            {
                // A style of the wrong type becomes an argument error instead of an exception.
                return HmiGfx.RESULT.ERR_INVALID_ARGUMENTS;
            }
        }

        public virtual unsafe HmiGfx.RESULT RemoveImage(Guid imageId)
        {
            // The Guid is converted to the native UUID struct before the call, because the native
            // layer identifies images by that type.
            HmiGfx.tagCFUUID cuuid = HmiGfx.NativeHalf.ToCuuid(imageId);

            return HmiGfx.NativeHalf.MapCfResultToResult(HmiGfx.NativeHalf.EsRemoveImage(m_screenModelHandle, cuuid));
        }

        public virtual unsafe System.Globalization.CultureInfo CurrentCulture
        {
            get { return m_cultureInfo; }
            set
            {
                // The field is set even to null, so the getter can return null while the native
                // locale stays at its last value.
                m_cultureInfo = value;
                if (value != null)
                {
                    // The culture's LCID is passed as an unsigned number; for en-US that is 1033.
                    HmiGfx.NativeHalf.EsSetLocale(m_screenModelHandle, (uint)value.LCID);
                }
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The explicit path disposes the native model directly.
                HmiGfx.NativeHalf.EsDisposeScreenModel(m_screenModelHandle);
            }
            else
            {
                try
                {
                    // On the path where disposing is false, CheckDisposed always throws
                    // NotDisposedException naming "ScreenModel".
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

        protected unsafe HmiGfx.EsScreenModelHandle_* m_screenModelHandle;
        protected CultureInfo m_cultureInfo;
    }
}
