/*
 * String constants shared by the OPC code: the access-right labels and no-properties marker set by
 * OpcItemsInfo.GetComVariable, and the name used for the local host.
 */
namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    public class OpcItemConstants
    {
        public const string OpcItemAccessRightReadable = "readable";
        public const string OpcItemAccessRightWritable = "writable";
        public const string OpcItemAccessRightReadWritable = "readWritable";
        public const string OpcItemAccessRightUnknown = "ItemUnknown";
        public const string OpcItemPropertyNotAvailable = "PropertyNotAvailable";
	    public const string LocalHost = "localhost";
    }
}
