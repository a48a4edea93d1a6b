// Stand-in: fixed values of the datapoint type library (language count, the runtime's null time).
using System;

namespace Siemens.Pvss.Types
{
    public partial class StandAlone { public static int s_CountLanguages = 2; }
    public partial class AlertTime
    {
        public static readonly DateTime sPvssNullDateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        public static readonly AlertTime Empty = new AlertTime(sPvssNullDateTime);
        public DateTime m_Time;
        public AlertTime(DateTime time) { m_Time = time; }
        public override string ToString() { return m_Time.ToString("o"); }
    }
    public partial class Variant
    {
        public enum DataTypeEnum { Bool, Int, UInt, Float, Text, Time, DpIdentifier, ArrayDpIdentifier = 100 }
    }
}
