/*
 * Value type for an HMI Ethernet boot target whose equality (Equals, == and GetHashCode) covers
 * the name or address, the device-address flag and the MAC address.
 */
namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
    public struct HmiEthernetBootAddressData
    {
        public string ComputerNameOrIpAddress { get; set; }
        public bool UseDeviceAddress { get; set; }
        public string MACAddress { get; set; }

        public override bool Equals(object obj)
        {
            // Returns false for null or any other boxed type, then defers to ==.
            return obj is HmiEthernetBootAddressData && this == (HmiEthernetBootAddressData)obj;
        }
        public override int GetHashCode()
        {
            // XORs the hashes of all three compared fields and skips null strings, so values equal
            // under == always hash alike.
            int hash = UseDeviceAddress.GetHashCode();
            if (this.ComputerNameOrIpAddress != null)
                hash = hash ^ this.ComputerNameOrIpAddress.GetHashCode();
            if (this.MACAddress != null)
                hash = hash ^ this.MACAddress.GetHashCode();
            return hash;
        }
        public static bool operator ==(HmiEthernetBootAddressData a, HmiEthernetBootAddressData b)
        {
            // Strings compare ordinally and case-sensitively, so MAC strings that differ only in
            // letter case or separators are unequal.
            return a.UseDeviceAddress == b.UseDeviceAddress &&
                a.MACAddress == b.MACAddress &&
                a.ComputerNameOrIpAddress == b.ComputerNameOrIpAddress;
        }
        public static bool operator !=(HmiEthernetBootAddressData a, HmiEthernetBootAddressData b)
        {
            return !(a == b);
        }
    }
}
