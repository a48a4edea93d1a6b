// Stand-in for the reader of the HMI product's image and runtime update files (sibling assembly; the files' own format is not rebuilt): a file is read with the device model file beside the installation, and tells its versions in lines "<name>=<dotted numbers>" (ReleaseNumber, VersionNumber, RTCV, PRCV; CompatibleDevices=<text>) after any leading bytes; a file without the versions asked for is not readable.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Siemens.Welrator.Hmi.Transfer.OMSFileReader
{
    public partial interface IImageReader
    {
        bool Read(string pathToFirmwareFile);
        string CompatibleDevices { get; }
        string VersionNumber { get; }
        IList<byte> ReleaseNumber { get; }
    }

    /// <summary>What both readers share: the model file they need and the "name=value" lines of a file.</summary>
    public abstract class VersionFileReader
    {
        private readonly string m_Model;
        protected VersionFileReader(string pathToModel) { m_Model = pathToModel; }

        /// <summary>The values the file names, or null when the model or the file is missing.</summary>
        protected Dictionary<string, string> Values(string file)
        {
            if (m_Model == null || !File.Exists(m_Model) || file == null || !File.Exists(file))
            {
                return null;
            }
            return Encoding.GetEncoding("iso-8859-1").GetString(File.ReadAllBytes(file)).Split('\n', '\r', '\0')
                .Where(l => l.Contains('=')).GroupBy(l => l.Substring(0, l.IndexOf('=')).Trim())
                .ToDictionary(g => g.Key, g => g.First().Substring(g.First().IndexOf('=') + 1).Trim());
        }

        /// <summary>A dotted version as its numbers; null when a part is no byte.</summary>
        protected static IList<byte> Numbers(Dictionary<string, string> values, string name)
        {
            string text;
            byte part;
            if (values == null || !values.TryGetValue(name, out text)) return null;
            string[] parts = text.Split('.');
            return parts.All(p => byte.TryParse(p, out part)) ? parts.Select(byte.Parse).ToList() : null;
        }
    }

    public partial class ImageReader : VersionFileReader, IImageReader
    {
        public ImageReader() : base(null) { }
        public ImageReader(string s_HmiDeviceModelPath) : base(s_HmiDeviceModelPath) { }

        /// <summary>Reads the image's release number (and version and compatible devices, where given).</summary>
        public virtual bool Read(string pathToFirmwareFile)
        {
            Dictionary<string, string> values = Values(pathToFirmwareFile);
            ReleaseNumber = Numbers(values, "ReleaseNumber");
            string text;
            VersionNumber = values != null && values.TryGetValue("VersionNumber", out text) ? text : null;
            CompatibleDevices = values != null && values.TryGetValue("CompatibleDevices", out text) ? text : null;
            return ReleaseNumber != null;
        }

        public virtual string CompatibleDevices { get; set; }
        public virtual string VersionNumber { get; set; }
        public virtual IList<byte> ReleaseNumber { get; set; }
    }

    public partial interface IRuntimeUpdateFileReader
    {
        bool Read(string file);
        IList<byte> PRCV { get; }
        IList<byte> ReleaseNumber { get; }
        IList<byte> RTCV { get; }
    }

    public partial class RuntimeUpdateFileReader : VersionFileReader, IRuntimeUpdateFileReader
    {
        public RuntimeUpdateFileReader() : base(null) { }
        public RuntimeUpdateFileReader(string pathToModel) : base(pathToModel) { }

        /// <summary>Reads the runtime's prerequisite (PRCV), compatibility (RTCV) and release numbers; all three must be given.</summary>
        public virtual bool Read(string file)
        {
            Dictionary<string, string> values = Values(file);
            PRCV = Numbers(values, "PRCV");
            RTCV = Numbers(values, "RTCV");
            ReleaseNumber = Numbers(values, "ReleaseNumber");
            return PRCV != null && RTCV != null && ReleaseNumber != null;
        }

        public virtual IList<byte> PRCV { get; set; }
        public virtual IList<byte> ReleaseNumber { get; set; }
        public virtual IList<byte> RTCV { get; set; }
    }

    public partial class Version
    {
    }
}
