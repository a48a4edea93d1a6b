// Stand-in: enum Siemens.Automation.OnlineAccess.OnlineInterface.OamProtocolType.
namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
    public enum OamProtocolType
    {
        ISOTCP,
        MPI,
        PROFIBUS,
        USB,
        PROTOCOL_RFC1006_MPI,
        ISH,
        ITK,
        CP,
        PROTOCOL_MPI = MPI,
        PROTOCOL_RFC1006_NOTMPI = ISOTCP,
        PROTOCOL_USB = USB,
        Profibus = PROFIBUS,
        IP = ISOTCP,
        S7USB = USB,
        TCPIP = ISOTCP,
        Mpi = MPI,
        IsoOverTcpRfc1006 = ISOTCP,
        Usb = USB,
        InternetProtocol = ISOTCP,
    }
}
