/*
 * Exposes Ethernet boot address data as a read-write property.
 */
namespace Siemens.Welrator.Hmi.Transfer.OamCustom.Interfaces
{
    public interface IHmiEthernetBootAddress
    {
        HmiEthernetBootAddressData AddressData { get; set; }
    }
}
