/*
 * Exposes Ethernet address data as a read-write property.
 */
namespace Siemens.Welrator.Hmi.Transfer.OamCustom.Interfaces
{
    public interface IHmiEthernetAddress
    {
        HmiEthernetAddressData AddressData { get; set; }
    }
}
