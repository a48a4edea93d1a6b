// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Mgr.Func); members live in the hand-written files beside.
namespace Siemens.Gms.Mgr.Func
{
    public unsafe partial class PropertyBase { }
    public unsafe partial class Function : System.Collections.Generic.Dictionary<string,PropertyBase> { }
    public unsafe partial class FunctionId { }
    public unsafe partial class Mapper : System.Collections.Generic.Dictionary<string,Rule> { }
    public unsafe partial class Rule { }
    public unsafe partial class CommandRule { }
    public unsafe partial class CommandRules { }
    public unsafe partial class ReducedFunction { }
    public unsafe partial class PropertyCompare { }
    public unsafe partial class AlarmTable { }
    public unsafe partial class AlertHdl { }
    public unsafe partial class AlarmRow { }
    public unsafe partial class AlarmCell { }
    public unsafe partial class VfInject { }
    public unsafe partial class AlertHdlDetailCont { }
    public unsafe partial class AlertHdlDetailDisc { }
    public unsafe partial class CommandParameterOverride { }
    public unsafe partial class ReducedProperty { }
    public unsafe partial class PropertyGmsBitString : PropertyBase { }
    public unsafe partial class PropertyGmsBool : PropertyBase { }
    public unsafe partial class PropertyGmsEnum : PropertyBase { }
    public unsafe partial class PropertyGmsInt : PropertyBase { }
    public unsafe partial class PropertyGmsReal : PropertyBase { }
    public unsafe partial class PropertyGmsUint : PropertyBase { }
    public unsafe partial class PropertyPvssBit32 : PropertyBase { }
    public unsafe partial class PropertyPvssBit64 : PropertyBase { }
    public unsafe partial class PropertyPvssBlob : PropertyBase { }
    public unsafe partial class PropertyPvssBool : PropertyBase { }
    public unsafe partial class PropertyPvssChar : PropertyBase { }
    public unsafe partial class PropertyPvssDpId : PropertyBase { }
    public unsafe partial class PropertyPvssFloat : PropertyBase { }
    public unsafe partial class PropertyPvssInt : PropertyBase { }
    public unsafe partial class PropertyPvssInt64 : PropertyBase { }
    public unsafe partial class PropertyPvssLangText : PropertyBase { }
    public unsafe partial class PropertyPvssText : PropertyBase { }
    public unsafe partial class PropertyPvssTime : PropertyBase { }
    public unsafe partial class PropertyPvssUint : PropertyBase { }
    public unsafe partial class PropertyPvssUint64 : PropertyBase { }
    public unsafe partial class DeltaFunction { }
}
