// Stand-in: nested types of the function model and scope filter.
namespace Siemens.Gms.Mgr
{
    public partial class ScopeFilter
    {
        public enum eErrorCode { Success, Argument, CompilerFailed, Memory, Unknown, Refute, DiagramNotFound, Reference, FunctionScope }
    }
}
namespace Siemens.Gms.Mgr.Func
{
    public partial class PropertyBase
    {
        public enum eStorage { Config, Online }
        public enum eUsage { ConfigFunction, Instance }
    }
    public partial class Function
    {
        public enum eOrigin { MasterInput, Cache, Instance }
    }
    public partial class PropertyCompare
    {
        [System.Flags] public enum eBits { SubIndex = 1, DpType = 2, DpGrpIwiff = 4 }
        public eBits m_Bits;
        public uint m_Mask;
        public PropertyCompare(eBits bits, uint mask) { m_Bits = bits; m_Mask = mask; }
    }
}
namespace Siemens.Gms.Mgr.Func
{
    public partial class DeltaFunction
    {
        public partial class TakeoverProperty { }
        public partial class TakeoverCommandRule { }
        public partial class TakeoverMapper { }
    }
}
namespace Siemens.Gms.Mgr.Func
{
    public partial class Function
    {
        /// <summary>The replica levels the function has a master in (the cache sets them from the levels' master XML).</summary>
        public bool[] m_ReplicaAvailable = new bool[0];
        public bool[] ReplicaAvailable { get { return m_ReplicaAvailable; } }
        /// <summary>Marks the replicas as available; a renamed path is reported back.</summary>
        public void setReplicaAvailable(string[] list, ref string pathIfRenamed) { if (list != null && list.Length > 0) pathIfRenamed = list[0]; }
    }
}
namespace Siemens.Gms.Mgr.Func
{
    public partial class AlarmCell { public enum eOperation { None, Acknowledge, Reset, Suppress } }
    public partial class FunctionId { public enum eFunction { Type, Semantic } }
    public partial class AlertHdl : System.Collections.Generic.List<object> { }
}
