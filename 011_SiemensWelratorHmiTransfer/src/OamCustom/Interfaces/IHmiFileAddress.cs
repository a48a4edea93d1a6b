/*
 * Exposes file address data as a plain read-write string.
 */
namespace Siemens.Welrator.Hmi.Transfer.OamCustom.Interfaces
{
    public interface IHmiFileAddress
    {
        string AddressData { get; set; }
    }
}
