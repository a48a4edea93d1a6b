using System.Collections.Generic;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// Provides un-changeable information about Runtime
    /// </summary>
    internal class RuntimeData
    {
        /// <summary>
        /// The Product compatibility Version No
        /// </summary>
        internal IList<byte> PRCV { get; set; }

        /// <summary>
        ///Runtime release No
        /// </summary>
        internal IList<byte> ReleaseNo { get; set; }

        /// <summary>
        /// Full path to the RuntimeFile
        /// </summary>
        internal string FilePath { get; set; }
    }
}
