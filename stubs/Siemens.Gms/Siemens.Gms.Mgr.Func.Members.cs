// Stand-in members (loosely typed) of outside types that the engine part calls.
namespace Siemens.Gms.Mgr.Func
{
    public partial class Function
    {
        public dynamic Description;
        public dynamic Discipline;
        public static dynamic FromMetaXml(params object[] a) { return null; }
        public dynamic ManagedType;
        public dynamic NameSystem;
        public dynamic Replica;
        public dynamic SubDiscipline;
        public dynamic SubType;
        public dynamic ToMetaXml(params object[] a) { return null; }
        public dynamic Type;
        public dynamic ValidUInt32;
        public dynamic incrVersion(params object[] a) { return null; }
        public dynamic m_Description;
        public dynamic m_Discipline;
        public dynamic m_Domicile;
        public dynamic m_InternalDpes;
        public dynamic m_ManagedType;
        public dynamic m_ReadAtLevel;
        public dynamic m_Replica;
        public dynamic m_SubDiscipline;
        public dynamic m_SubType;
        public dynamic m_Type;
        public dynamic resetAllDirty(params object[] a) { return null; }
    }
    public partial class ReducedFunction
    {
        public dynamic ReducedProperties;
        public dynamic mapperGet(params object[] a) { return null; }
    }
    public partial class FunctionId
    {
        public dynamic XmlTarget;
        public dynamic m_Name;
        public dynamic m_ReducedFunction;
    }
    public partial class Mapper
    {
    }
    public partial class PropertyBase
    {
        public dynamic AlarmTableField;
        public dynamic AllowedForAny;
        public dynamic HostingFunction;
        public dynamic IsSemanticProperty;
        public dynamic IsTypeProperty;
        public dynamic PvssDataType;
        public dynamic clearHostingFunction(params object[] a) { return null; }
        public static dynamic eTypeChanged;
        public dynamic hasPropertyAbsent(params object[] a) { return null; }
        public dynamic m_FromPvssType;
        public dynamic m_GroupId;
        public dynamic m_Order;
        public dynamic m_PvssDataType;
        public dynamic m_PvssElementId;
        public dynamic m_Storage;
        public dynamic m_Usage;
        public dynamic m_ValidAlarmConfig;
        public dynamic mergeIn(params object[] a) { return null; }
        public static dynamic peekXmlForAllowedForGmsAny(params object[] a) { return null; }
        public static dynamic peekXmlForGmsdataType(params object[] a) { return null; }
        public static dynamic pokeXmlAllowedForAny(params object[] a) { return null; }
        public dynamic setIndexLangText(params object[] a) { return null; }
        public dynamic takeoverAtTypeChange(params object[] a) { return null; }
        public dynamic validateForFunction(params object[] a) { return null; }
    }
    public partial class Rule
    {
        public dynamic NeedsBackreference;
        public string m_Name { get { return Name; } set { Name = value; } }
        public string m_Property { get { return Property; } set { Property = value; } }
    }
    public partial class AlarmTable
    {
        public dynamic ContainsKey(params object[] a) { return null; }
        public dynamic Keys;
        public dynamic Rows;
    }
    public partial class CommandRule
    {
        public dynamic m_CommandDefinition;
        public dynamic m_NameCommandDefinition;
    }
    public partial class AlertHdl
    {
        public dynamic Active;
        public dynamic Class;
        public dynamic Count;
        public dynamic DiscreteStates;
        public dynamic Help;
        public dynamic Hyst_Type;
        public dynamic IsContinousBooleanAlarming;
        public dynamic Multi_Instance;
        public dynamic Ok_Range;
        public dynamic Orig_Hdl;
        public dynamic Text0;
        public dynamic Text1;
        public dynamic Type;
    }
    public partial class PropertyGmsReal
    {
        public dynamic m_Resolution;
    }
    public partial class PropertyGmsEnum
    {
    }
    public partial class PropertyGmsBitString
    {
        public dynamic Default;
        public dynamic FirstBit;
        public dynamic LastBit;
        public Siemens.Pvss.Types.MultiStateRef MultiStateRefOptional;
    }
    public partial class PropertyGmsBool
    {
    }
    public partial class PropertyGmsInt
    {
    }
    public partial class PropertyGmsUint
    {
    }
    public partial class AlarmCell
    {
        public dynamic m_Operations;
    }
    public partial class AlertHdlDetailDisc
    {
        public dynamic Class;
        public dynamic MatchSetAttr;
        public dynamic MatchSetValue;
        public dynamic Neg;
        public dynamic Text;
        public dynamic Type;
        public dynamic WentText;
    }
    public partial class AlertHdlDetailCont
    {
        public dynamic Class;
        public dynamic Hyst_Type;
        public dynamic L_Hyst_Limit;
        public dynamic L_Incl;
        public dynamic L_Limit;
        public dynamic Text;
        public dynamic Type;
        public dynamic U_Hyst_Limit;
        public dynamic U_Incl;
        public dynamic U_Limit;
        public dynamic WentText;
    }
    public partial class ReducedProperty
    {
        public dynamic PvssDataType;
    }
    public partial class CommandParameterOverride
    {
        public dynamic m_AffectedPropertyDpe;
    }
    public partial class PropertyPvssChar
    {
        public object[] m_CtorArgs;
        public PropertyPvssChar(params object[] a) { m_CtorArgs = a; }
    }
    public partial class PropertyPvssUint
    {
        public object[] m_CtorArgs;
        public PropertyPvssUint(params object[] a) { m_CtorArgs = a; }
    }
    public partial class PropertyPvssInt
    {
        public object[] m_CtorArgs;
        public PropertyPvssInt(params object[] a) { m_CtorArgs = a; }
    }
    public partial class PropertyPvssFloat
    {
        public object[] m_CtorArgs;
        public PropertyPvssFloat(params object[] a) { m_CtorArgs = a; }
    }
    public partial class PropertyPvssBool
    {
        public object[] m_CtorArgs;
        public PropertyPvssBool(params object[] a) { m_CtorArgs = a; }
    }
    public partial class PropertyPvssBit32
    {
        public object[] m_CtorArgs;
        public PropertyPvssBit32(params object[] a) { m_CtorArgs = a; }
    }
    public partial class PropertyPvssText
    {
        public object[] m_CtorArgs;
        public PropertyPvssText(params object[] a) { m_CtorArgs = a; }
    }
    public partial class PropertyPvssTime
    {
        public object[] m_CtorArgs;
        public PropertyPvssTime(params object[] a) { m_CtorArgs = a; }
    }
    public partial class PropertyPvssDpId
    {
        public object[] m_CtorArgs;
        public PropertyPvssDpId(params object[] a) { m_CtorArgs = a; }
    }
    public partial class PropertyPvssLangText
    {
        public object[] m_CtorArgs;
        public PropertyPvssLangText(params object[] a) { m_CtorArgs = a; }
    }
    public partial class PropertyPvssBlob
    {
        public object[] m_CtorArgs;
        public PropertyPvssBlob(params object[] a) { m_CtorArgs = a; }
    }
    public partial class PropertyPvssBit64
    {
        public object[] m_CtorArgs;
        public PropertyPvssBit64(params object[] a) { m_CtorArgs = a; }
    }
    public partial class PropertyPvssInt64
    {
        public object[] m_CtorArgs;
        public PropertyPvssInt64(params object[] a) { m_CtorArgs = a; }
    }
    public partial class PropertyPvssUint64
    {
        public object[] m_CtorArgs;
        public PropertyPvssUint64(params object[] a) { m_CtorArgs = a; }
    }
    public partial class DeltaFunction
    {
        public dynamic ApplyDelta(params object[] a) { return null; }
    }
}
