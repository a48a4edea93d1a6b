// Stand-in members (loosely typed) of outside types that the engine part calls.
namespace Siemens.Pvss.Types
{
    public partial class CnsTreeNode
    {
        public static dynamic assembleDisplayName(params object[] a) { return null; }
        public dynamic hidePath(params object[] a) { return null; }
    }
    public partial class Attributes
    {
        public object[] m_CtorArgs;
        /// <summary>
        /// (alias, managed type, default property, general config): the datapoint of the general config, and the semantic
        /// function its "_general.._string_02" names (none when empty).
        /// </summary>
        public Attributes(params object[] a)
        {
            m_CtorArgs = a;
            GenConfig gc = a.Length > 3 ? a[3] as GenConfig : null;
            if (gc == null) return;
            DpIdentifier = gc.DpIdentifier;
            foreach (var kv in gc.m_Attributes)
                if (kv.Key.EndsWith(":_general.._string_02", System.StringComparison.Ordinal) && System.Convert.ToString(kv.Value).Length > 0) NameSemanticFunction = System.Convert.ToString(kv.Value);
        }
        public dynamic DisciplineUInt;
        public dynamic SubDisciplineUInt;
        public dynamic SubTypeUInt;
        public dynamic TypeUInt;
        public dynamic m_Alias;
        public dynamic m_FourEyes;
        public dynamic m_OutOfScan;
        public dynamic m_ProtectImport;
        public dynamic m_ValidationId;
        public dynamic validateForType(params object[] a) { return null; }
    }
    public partial class TxGroupId
    {
        public dynamic m_DpIdTxGroup;
    }
    public partial class TextRef
    {
        public dynamic LangTextRef;
    }
    public partial class MultiStateRef
    {
        public dynamic TxGroupId;
        public dynamic m_TxGroupId;
    }
    public partial class BitStringRef
    {
        public dynamic TxGroupId;
    }
    public partial class LangText
    {
        public object[] m_CtorArgs;
        public LangText(params object[] a) { m_CtorArgs = a; }
    }
    /// <summary>One alert: its time and its attribute values.</summary>
    public partial class AlertTimeDpVariants
    {
        public AlertTime AlertTime;
        public DpVariant[] DpVariants;
        public AlertTimeDpVariants(AlertTime alertTime, DpVariant[] dpVariants) { AlertTime = alertTime; DpVariants = dpVariants; }
        public override string ToString() { return AlertTime + ": " + string.Join(", ", (object[])DpVariants); }
    }
    public partial class ServiceTexts
    {
        public dynamic DpIdentifier;
        public dynamic m_DpIdentifier;
    }
    public partial class TxGroupRaw
    {
    }
    public partial class VisitFmt
    {
        public dynamic Clear(params object[] a) { return null; }
        public dynamic VisitArrayEnum(params object[] a) { return null; }
        public dynamic _selectedIndx;
    }
    public partial class CmdDefId
    {
        public object[] m_CtorArgs;
        public CmdDefId(params object[] a) { m_CtorArgs = a; }
        public dynamic m_Name;
        public dynamic m_NameSystem;
    }
    /// <summary>The general config of a datapoint: its "_general" attributes (name and value), raw as the runtime keeps them.</summary>
    public partial class GenConfig
    {
        public DpIdentifier DpIdentifier;
        public System.Collections.Generic.KeyValuePair<string, object>[] m_Attributes;
        public GenConfig(DpIdentifier dpId, System.Collections.Generic.KeyValuePair<string, object>[] attributes) { DpIdentifier = dpId; m_Attributes = attributes; }
        public GenConfig(DpIdentifier dpId) : this(dpId, new System.Collections.Generic.KeyValuePair<string, object>[0]) { }
        public dynamic loadDynUnsigned03(params object[] a) { return null; }
        public static implicit operator byte[](GenConfig g) { return g == null ? null : System.Text.Encoding.UTF8.GetBytes(string.Join("\n", System.Linq.Enumerable.Select(g.m_Attributes, kv => kv.Key + "=" + kv.Value))); }
    }
    public partial class AttributesBase2
    {
    }
    public partial class CiInternal
    {
        public dynamic FormatProp(params object[] a) { return null; }
        public dynamic Function;
        public static dynamic ResolveConfig(params object[] a) { return null; }
        public dynamic m_CiCollDynamic;
    }
    public partial class ConfIndexGroup
    {
        public dynamic Index;
        public dynamic Name;
        public dynamic PropertyBase;
    }
    public partial class Scaling
    {
    }
    public partial class DpeSmoothing
    {
        public dynamic m_DpeIdentifier;
    }
    public partial class DpeValueConversion
    {
        public dynamic m_DpeIdentifier;
    }
    public partial class DpText
    {
        public dynamic m_DpIdentifier;
        public dynamic m_Text;
    }
    public partial class DpVariantTime
    {
        public object[] m_CtorArgs;
        public DpVariantTime(params object[] a) { m_CtorArgs = a; }
    }
    public partial class AlertTime
    {
    }
    public partial class CnsView
    {
    }
    public partial class TagCnsUpwardsRpl
    {
        public object[] m_CtorArgs;
        public TagCnsUpwardsRpl(params object[] a) { m_CtorArgs = a; }
        public override string ToString()
        {
            return m_CtorArgs[0] + ": " + string.Join(", ", System.Linq.Enumerable.Select((System.Collections.Generic.Dictionary<string, string>)m_CtorArgs[1], kv => kv.Key + "=" + kv.Value));
        }
    }
    public partial class StandAlone
    {
    }
    public partial class Variant
    {
        public dynamic DpIdentifierArrayValue;
        public dynamic DpIdentifierValue;
        public dynamic UInt32ArrayValue;
        public dynamic UInt32Value;
    }
    public partial class DpIdentifier
    {
        public dynamic SetScaledDpVariant(params object[] a) { return null; }
    }
    public partial class DpVariant
    {
        public object[] m_CtorArgs;
        public DpVariant(params object[] a) { m_CtorArgs = a; }
    }
}
