/*
 * Exposes HTTP transfer data as read-write address data.
 */
namespace Siemens.Welrator.Hmi.Transfer.OamCustom.Interfaces
{
    public interface IHmiHttpAddress
    {
        HttpTransferData AddressData { get; set; }
    }
}
