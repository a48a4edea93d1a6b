/*
 * Plain holder for a connection address, the X1 and X2 port addresses, and flags choosing whether
 * each port is overwritten.
 */
using Siemens.Welrator.Hmi.Transfer.ScsFacade;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    class HmiIlNetworkAttributeAccess : IHmiIlNetworkAttributeAccess
    {
        public string ConnectionAddress { get; set; }
        public string X1PortAddress { get; set; }
        public string X2PortAddress { get; set; }
        public bool OverWriteX1Port { get; set; }
        public bool OverWriteX2Port { get; set; }
    }
}
