// Stand-in (part 014): the runtime id of an object on the PLC, a 32-bit value.
using System;

namespace Siemens.Welrator.PlcLanguages.Online.RidService
{
    public partial struct OnlineRid : IEquatable<OnlineRid>
    {
        public OnlineRid(uint value)
        {
            Value = value;
        }

        public uint Value { get; }

        public static explicit operator OnlineRid(uint value) => new OnlineRid(value);

        public static explicit operator uint(OnlineRid rid) => rid.Value;

        public static explicit operator OnlineRid(Siemens.Automation.OMSPlus.Managed.Rid rid) => new OnlineRid((uint)rid.RID);

        public static bool operator ==(OnlineRid left, OnlineRid right) => left.Value == right.Value;

        public static bool operator !=(OnlineRid left, OnlineRid right) => left.Value != right.Value;

        public bool Equals(OnlineRid other) => Value == other.Value;

        public override bool Equals(object obj) => obj is OnlineRid other && Equals(other);

        public override int GetHashCode() => (int)Value;

        public override string ToString() => "0x" + Value.ToString("X8");
    }
}
