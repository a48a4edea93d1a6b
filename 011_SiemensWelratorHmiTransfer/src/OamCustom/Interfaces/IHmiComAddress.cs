/*
 * Exposes serial baud-rate address data as a read-write property.
 */
using Siemens.Welrator.HwConfiguration.Hmi.Model;

namespace Siemens.Welrator.Hmi.Transfer.OamCustom.Interfaces
{
    public interface IHmiComAddress
    {
        SerialBaudRateEnum AddressData { get; set; }
    }
}
