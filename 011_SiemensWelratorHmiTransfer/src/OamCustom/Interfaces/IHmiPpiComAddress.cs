/*
 * Exposes serial baud-rate address data, the same type IHmiComAddress uses.
 */
using Siemens.Welrator.HwConfiguration.Hmi.Model;

namespace Siemens.Welrator.Hmi.Transfer.OamCustom.Interfaces
{
    public interface IHmiPpiComAddress
    {
        SerialBaudRateEnum AddressData { get; set; }
    }
}
