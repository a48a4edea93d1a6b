// Stand-in enum of the HMI object model: the members the device proxies name.
namespace Siemens.Welrator.HwConfiguration.Hmi.Model
{
    public enum TransferModeEnum
    {
        // Part 011: the transfer mode is set under the first name of each line and read under the others (same value).
        SERIAL, Serial = SERIAL, TMModeSerial = SERIAL, Transfer_Serial = SERIAL,
        PPISERIAL, SerialPpi = PPISERIAL, Transfer_SerialPPI = PPISERIAL, TMModeSerialHmiSide = PPISERIAL,
        ETHERNET, Ethernet = ETHERNET, TMModeEthernet = ETHERNET, Transfer_ETH = ETHERNET, TCPIP = ETHERNET,
        FILE, File = FILE, TMModeToFile = FILE,
        HTTP, Http = HTTP, TMModeHttp = HTTP, Transfer_HTTP = HTTP,
        USB, Usb = USB, TMModeUsb = USB, Transfer_USB = USB,
        PPIUSB, UsbPpi = PPIUSB, Transfer_USBPPI = PPIUSB, TMModeSerialViaUsb_PPICable_ = PPIUSB,
        MPI, MPI_DP = MPI, MpiDp = MPI, TMModeMpi = MPI, Transfer_MPIDP = MPI, SerialMpiDp = MPI,
        S7Ethernet, Transfer_S7Eth = S7Ethernet,
    }
}
