using System.Collections.Generic;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// Provides unchangeable information about an Image
    /// </summary>
    internal class ImageData
    {
        /// <summary>
        /// Realtime Compatibility Version No
        /// </summary>
        internal IList<byte> RTCV { get; set; }

        /// <summary>
        /// Image Release No
        /// </summary>
        internal IList<byte> ReleaseNo { get; set; }

        /// <summary>
        /// Full path to the Image File
        /// </summary>
        internal string FilePath { get; set; }
    }
}
