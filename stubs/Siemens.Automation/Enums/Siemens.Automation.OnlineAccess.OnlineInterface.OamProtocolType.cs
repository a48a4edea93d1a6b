// Stand-in (generated from the callers in part 011): enum Siemens.Automation.OnlineAccess.OnlineInterface.OamProtocolType.
namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
    public enum OamProtocolType
    {
        ISOTCP,
        MPI,
        PROFIBUS,
        USB,
        PROTOCOL_RFC1006_MPI,
        PROTOCOL_MPI,
        PROTOCOL_RFC1006_NOTMPI,
        PROTOCOL_USB,
        ISH,
        Profibus,
        IP,
        S7USB,
        ITK,
        CP,
        TCPIP,
        Mpi,
        IsoOverTcpRfc1006,
        Usb,
        InternetProtocol,
    }
}
