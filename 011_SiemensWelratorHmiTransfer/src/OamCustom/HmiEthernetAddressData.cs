/*
 * Value type for an HMI Ethernet target whose equality (Equals, == and GetHashCode) covers the
 * name or address and the device-address flag, but not IsSimulated.
 */
namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
    public struct HmiEthernetAddressData
    {
        public string ComputerNameOrIpAddress { get; set; }
        public bool UseDeviceAddress { get; set; }
        /// <summary>
        /// Left out of equality and the hash, so two values that differ only here compare equal.
        /// </summary>
        public bool IsSimulated { get; set; }

        public override bool Equals(object obj)
        {
            return obj is HmiEthernetAddressData && this == (HmiEthernetAddressData)obj;
        }
        public override int GetHashCode()
        {
            // The hash mixes only the fields that == compares, so equal values hash alike; a null
            // name adds nothing.
            int hash = UseDeviceAddress.GetHashCode();
            if (this.ComputerNameOrIpAddress != null)
                hash = hash ^ this.ComputerNameOrIpAddress.GetHashCode();
            return hash;
        }
        public static bool operator ==(HmiEthernetAddressData a, HmiEthernetAddressData b)
        {
            // String == compares content ordinally and case-sensitively, so "Host" and "host" are
            // unequal.
            return a.UseDeviceAddress == b.UseDeviceAddress &&
                a.ComputerNameOrIpAddress == b.ComputerNameOrIpAddress;
        }
        public static bool operator !=(HmiEthernetAddressData a, HmiEthernetAddressData b)
        {
            return !(a == b);
        }
    }
}
