// Stand-in: the type library's values (Variant) and identifier/value pairs (DpVariant), with a client message when a read failed.
using System;

namespace Siemens.Pvss.Types
{
    public partial class Variant
    {
        public object Value;
        public Variant() { }
        public Variant(object value) { Value = value is Variant v ? v.Value : value; }
        public bool BoolValue { get { return Value is bool b ? b : Convert.ToBoolean(Value ?? false); } }
        public int IntValue { get { return Convert.ToInt32(Value ?? 0); } }
        public uint UIntValue { get { return Convert.ToUInt32(Value ?? 0); } }
        public double DoubleValue { get { return Convert.ToDouble(Value ?? 0.0, System.Globalization.CultureInfo.InvariantCulture); } }
        public string StringValue { get { return Convert.ToString(Value, System.Globalization.CultureInfo.InvariantCulture); } }
        public VariantType DataType
        {
            get
            {
                switch (Value)
                {
                    case bool _: return VariantType.Bool;
                    case int _: return VariantType.Int32;
                    case uint _: return VariantType.UInt32;
                    case long _: return VariantType.Int64;
                    case ulong _: return VariantType.UInt64;
                    case double _: case float _: return VariantType.Float64;
                    case DateTime _: return VariantType.Time64;
                    default: return VariantType.Text;
                }
            }
        }
        public static int Compare(Variant a, Variant b) { return string.CompareOrdinal(a?.StringValue, b?.StringValue); }
        public override string ToString() { return StringValue; }
    }

    public partial class DpVariant : ClientMessageImpl, IVisitFmt
    {
        public DpIdentifier _dpIdentifier;
        public Variant _variant;
        public int _internalStatus;
        public ulong _onlineStatus64;
        public DateTime OnlineStamp;
        public Scaling Scaling;
        public const int s_IsRefresh = 0x1;

        public DpVariant() { }
        public DpVariant(DpIdentifier dpId, object value) { _dpIdentifier = dpId; _variant = new Variant(value); }
        public DpVariant(string name, object value) : this(new DpIdentifier(name), value) { }
        public DpVariant(DpIdentifier dpId, ClientMessageImpl cm) { _dpIdentifier = dpId; m_ClientMessage = cm?.m_ClientMessage; _variant = new Variant(); }

        public DpIdentifier DpIdentifier { get { return _dpIdentifier; } set { _dpIdentifier = value; } }
        public Variant Variant { get { return _variant; } set { _variant = value; } }
        public bool IsRefresh { get { return 0 != (_internalStatus & s_IsRefresh); } }
        public DpVariant Clone() { return (DpVariant)MemberwiseClone(); }
        public void Assign(DpVariant from) { _dpIdentifier = from._dpIdentifier; _variant = from._variant; m_ClientMessage = from.m_ClientMessage; }
        public void Visit(VisitFmt vf) { vf.AppendFormat("{0}={1}", _dpIdentifier, HasClientMessage ? ErrorExpanded : _variant?.ToString()); }
        public override string ToString() { return _dpIdentifier + "=" + (HasClientMessage ? ErrorExpanded : _variant?.ToString()); }
    }

    public partial interface IClientMessageEx
    {
        void SetClientMessageEx(object code, params object[] context);
    }

    /// <summary>A numbered message with its arguments, as the runtime reports errors to clients.</summary>
    public partial class ClientMessageImpl : IClientMessageEx, IComparable
    {
        public int m_Number;
        public object[] m_Args = new object[0];
        public ClientMessageImpl m_ClientMessage;
        public ClientMessageImpl() { }
        public ClientMessageImpl(int number, params object[] args) { m_Number = number; m_Args = args ?? new object[0]; m_ClientMessage = this; }
        public bool HasClientMessage { get { return m_ClientMessage != null; } }
        public int Info;
        public string ErrorExpanded { get { return m_ClientMessage == null ? string.Empty : "#" + m_ClientMessage.m_Number + (m_ClientMessage.m_Args.Length > 0 ? " " + string.Join(", ", m_ClientMessage.m_Args) : ""); } }
        public void SetClientMessageEx(object code, params object[] context) { m_ClientMessage = new ClientMessageImpl(Convert.ToInt32(code), context); }
        public void Assign(ClientMessageImpl from) { m_ClientMessage = from?.m_ClientMessage; }
        public int CompareTo(object that) { return (m_ClientMessage?.m_Number ?? 0).CompareTo((that as ClientMessageImpl)?.m_ClientMessage?.m_Number ?? 0); }
        public override string ToString() { return ErrorExpanded; }
    }
}

namespace Siemens.Pvss.Types
{
    /// <summary>A value for a property of a datapoint: the datapoint's value pair and the property's name.</summary>
    public partial class DpVariantProperty
    {
        public DpVariant m_DpVariant;
        public string m_PropertyName;
        /// <summary>The property of the function model that the value belongs to, when it was resolved.</summary>
        public object m_PropertyBase;
        public DpVariantProperty(DpVariant dv, string propertyName) { m_DpVariant = dv; m_PropertyName = propertyName; }
        public DpVariantProperty(DpVariant dv, object propertyBase) { m_DpVariant = dv; m_PropertyBase = propertyBase; }
        public DpVariantProperty Clone() { return new DpVariantProperty(m_DpVariant?.Clone(), m_PropertyName); }
        public override string ToString() { return m_DpVariant + " (" + m_PropertyName + ")"; }
    }
}
