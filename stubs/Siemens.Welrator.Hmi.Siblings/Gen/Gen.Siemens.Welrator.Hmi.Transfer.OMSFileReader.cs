// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Transfer.OMSFileReader, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Transfer.OMSFileReader
{
    public partial interface IImageReader
    {
        bool Read(string pathToFirmwareFile);
        string CompatibleDevices { get; }
        string VersionNumber { get; }
        global::System.Collections.Generic.IList<byte> ReleaseNumber { get; }
    }
    public partial class ImageReader : global::Siemens.Welrator.Hmi.Transfer.OMSFileReader.IImageReader
    {
        public ImageReader() { }
        public ImageReader(string s_HmiDeviceModelPath) { }
        public virtual bool Read(string pathToFirmwareFile) { return default; }
        public virtual string CompatibleDevices { get; set; }
        public virtual string VersionNumber { get; set; }
        public virtual global::System.Collections.Generic.IList<byte> ReleaseNumber { get; set; }
    }
    public partial interface IRuntimeUpdateFileReader
    {
        bool Read(string file);
        global::System.Collections.Generic.IList<byte> PRCV { get; }
        global::System.Collections.Generic.IList<byte> ReleaseNumber { get; }
        global::System.Collections.Generic.IList<byte> RTCV { get; }
    }
    public partial class RuntimeUpdateFileReader : global::Siemens.Welrator.Hmi.Transfer.OMSFileReader.IRuntimeUpdateFileReader
    {
        public RuntimeUpdateFileReader() { }
        public RuntimeUpdateFileReader(string pathToModel) { }
        public virtual bool Read(string file) { return default; }
        public virtual global::System.Collections.Generic.IList<byte> PRCV { get; set; }
        public virtual global::System.Collections.Generic.IList<byte> ReleaseNumber { get; set; }
        public virtual global::System.Collections.Generic.IList<byte> RTCV { get; set; }
    }
    public partial class Version
    {
    }
}
