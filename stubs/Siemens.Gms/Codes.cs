// Stand-in: type codes and selections of the function model.
namespace Siemens.Gms
{
    public static partial class DataTypes
    {
        public const Siemens.Pvss.Types.eGmsDataType _BOOL = Siemens.Pvss.Types.eGmsDataType.Bool, _INT = Siemens.Pvss.Types.eGmsDataType.Int32, _UINT = Siemens.Pvss.Types.eGmsDataType.Uint32, _REAL = Siemens.Pvss.Types.eGmsDataType.Float, _ENUM = Siemens.Pvss.Types.eGmsDataType.Map, _BITSTRING = Siemens.Pvss.Types.eGmsDataType.Bit32, _TEXT = Siemens.Pvss.Types.eGmsDataType.Text;
    }
}
namespace Siemens.Gms.Mgr.Dp
{
    public enum eSelection { All, Enabled, Disabled }
}
namespace Siemens.Gms.Mgr.Func
{
    public partial class AlarmRow
    {
        public enum eColumn { Class, Text, Priority, Color, Sound }
    }
    public partial class AlarmTable : System.Collections.Generic.Dictionary<AlarmRow.eColumn, AlarmCell> { }
    public partial class VfInject
    {
        public static readonly AlarmRow.eColumn[] __OrderedKey = { AlarmRow.eColumn.Class, AlarmRow.eColumn.Text, AlarmRow.eColumn.Priority, AlarmRow.eColumn.Color, AlarmRow.eColumn.Sound };
    }
}
