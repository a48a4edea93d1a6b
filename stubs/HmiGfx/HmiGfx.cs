// Stand-in for the managed face of the native HmiGfx screen-graphics engine (a renderer): its result codes, formats,
// interfaces and opaque native handles. Linked into 010's assembly, where the real engine's native half was linked too.
using System;

namespace HmiGfx
{
    public enum RESULT
    {
        SUCCESS, ERR_FAILED, ERR_SAME_VALUE, ERR_NOT_SUPPORTED, ERR_CANCELLED, ERR_TIMEOUT, ERR_INVALID_ARGUMENTS,
        ERR_ACCESS_DENIED, ERR_INVALID_POINTER, ERR_FILE_NOT_FOUND, ERR_NO_INIT, ERR_NO_INTERFACE, ERR_INVALID_OBJECT_STATE,
        ERR_UNEXPECTED, ERR_EXISTS, ERR_ABANDONED, ERR_REQUEST_ABORTED, ERR_UNKNOWN_IDENTIFIER, ERR_INCONSISTENT_CONFIGURATION,
        ERR_REQUEST_REJECTED, ERR_SUBSCRIPTION_LOST, ERR_NOT_IMPLEMENTED, ERR_EMPTY_VALUE, ERR_NO_AGGREGATION, ERR_CONNECTION_LOST,
        ERR_INVALID_SUBSCRIPTION, ERR_INVALID_SYSTEM, ERR_INVALID_CREF, ERR_INVALID_OTYPE, ERR_INVALID_LANGUAGE, ERR_NOT_EXISTING,
        ERR_NO_MEMORY, ERR_ALREADY_REGISTERED, ERR_CLASS_NOT_REGISTERED,
    }

    public enum ImageFormat { BinaryPngFormat, BinaryJpegFormat, BinaryGifFormat, BinaryBitmapFormat, BinarySvgFormat, BinaryIconFormat }

    public enum HmiBinaryResourceFormat
    {
        HmiBinaryResourceFormatPNG, HmiBinaryResourceFormatJPEG, HmiBinaryResourceFormatGIF, HmiBinaryResourceFormatBITMAP,
        HmiBinaryResourceFormatSVG, HmiBinaryResourceFormatICON, HmiBinaryResourceFormatEND,
    }

    public interface IScreenModel : IDisposable
    {
        RESULT SetCurrentStyle(IStyle style);
        RESULT RemoveImage(Guid imageId);
        System.Globalization.CultureInfo CurrentCulture { get; set; }
    }

    public interface IScreen : IDisposable
    {
        RESULT RemoveScreenItem(uint elementId);
        RESULT SetZPosition(uint elementId, uint newPosition);
        RESULT SetEmbeddedScreen(uint containerItemElementId, IScreen embeddedScreen);
        RESULT UnsetProperty(uint elementId, int propertyId);
        RESULT ShowInDisplay(IntPtr pScreenModelClient);
        RESULT HideFromDisplay(IntPtr pScreenModelClient);
        RESULT Update();
        IntPtr GetScreenModelHandle();
    }

    public interface IInternalScreen { IntPtr GetScreenHandle(); }

    public interface IStyle : IDisposable
    {
        RESULT RemoveStyleSystemPart(int typeId);
        IntPtr GetScreenModelHandle();
    }

    public interface IInternalStyle { IntPtr GetStyleHandle(); }

    public interface IStyleObject : IDisposable { RESULT RemoveProperty(int propertyId); }

    public interface IPartCollection : IDisposable
    {
        RESULT RemovePartById(uint partElementId);
        RESULT SetPosition(uint elementId, uint newPosition);
    }

    public interface ICustomType : IDisposable { RESULT RemoveFromModel(); }

    /// <summary>Thrown when a wrapper is finalized without having been disposed.</summary>
    public class NotDisposedException : Exception
    {
        public NotDisposedException(string objectName) : base(objectName + " was not disposed") { }
    }

    // Opaque native handles: the engine hands them out; each holds the engine's id of the object.
    public struct EsScreenModelHandle_ { public int Id; }
    public struct EsScreenHandle_ { public int Id; }
    public struct EsStyleHandle_ { public int Id; }
    public struct EsStyleObjectHandle_ { public int Id; }
    public struct EsPropertyPartCollectionHandle_ { public int Id; }
    public struct EsCustomTypeHandle_ { public int Id; }

    /// <summary>The native display client a screen is shown in.</summary>
    public struct IScreenModelClient { public int Id; }

    /// <summary>The engine's 16-byte identifier, laid out as a GUID record.</summary>
    public unsafe struct tagCFUUID
    {
        public uint Data1;
        public ushort Data2;
        public ushort Data3;
        public fixed byte Data4[8];
    }
}
