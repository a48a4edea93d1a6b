/*
 * Shared text constants; the four access-right labels are the pieces that GetAccessLevel joins
 * with commas, so changing one changes every access-level string built from it.
 */
namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    public class OpcUAItemConstants
    {
        public const string OpcUAItemAccessRightReadable = "Current Read";
        public const string OpcUAItemAccessRightWritable = "Current Write";
        public const string OpcUAItemAccessRightHistoryReadable = "History Read";
        public const string OpcUAItemAccessRightHistoryWritable = "History Write";
        public const string OpcUAItemAccessRightUnknown = "ItemUnknown";
        public const string OpcItemPropertyNotAvailable = "PropertyNotAvailable";
        public const string LocalHost = "localhost";
    }
}
