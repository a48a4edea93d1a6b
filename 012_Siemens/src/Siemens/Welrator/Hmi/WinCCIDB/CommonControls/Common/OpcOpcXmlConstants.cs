namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// This class holds all constants used in opc and opcxml  modules
    /// </summary>
    /// <CodeQuality>
    /// Control,    4,  29-Nov-2016
    /// Reader,     2,  1until29-Nov-2016
    /// Writer,     0,  01until29-Nov-2016
    /// </CodeQuality>
    public sealed class OpcOpcXmlConstants
    {
        #region String constants - currently indexed according to alphabetical order

        #region ItemType enumeration - used in XAML

        /// <summary>
        /// This constant stands for unknown
        /// </summary>
        internal const string ItemUnknown = "Unknown";

        /// <summary>
        /// This constant stands for Readable
        /// </summary>
        internal const string ItemReadable = "Readable";

        /// <summary>
        /// This constant stands for Writable
        /// </summary>
        internal const string ItemWritable = "Writable";

        /// <summary>
        /// This constant stands for Read/Writable
        /// </summary>
        internal const string ItemReadWritable = "Read/Writable";

        #endregion

        #endregion
    }
}
