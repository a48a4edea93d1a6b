/*
 * String identifiers for transfer modes; each value equals its constant's name, matching the
 * ModeId examples in ITransferMode, so comparisons against ModeId can use these constants instead
 * of repeating literals.
 */
namespace Siemens.Welrator.Hmi.Transfer
{
    internal static class TransferModes
    {
        public const string Usb = "Usb";
        public const string S7Usb = "S7Usb";
        public const string Ethernet = "Ethernet";
        public const string S7Ethernet = "S7Ethernet";
        public const string MpiDp = "MpiDp";
        public const string Serial = "Serial";
        public const string SerialPpi = "SerialPpi";
        public const string SerialPpiBoot = "SerialPpiBoot";
        public const string UsbPpi = "UsbPpi";
        public const string UsbPpiBoot = "UsbPpiBoot";
        public const string File = "File";
        public const string Http = "Http";
    }
}
