// Stand-in (part 014, online): the PLC device behind the device online interface (a device is not rebuilt): its objects and the attribute values they hold, a client session that answers remote reads of them, and the connection that carries it.
using System.Collections.Generic;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Automation.ObjectFrame.Private;

namespace Siemens.Automation.OMSPlus.Managed
{
    public partial class Aid
    {
        public Aid(uint aid) { AID = aid; }

        /// <summary>The attribute id.</summary>
        public uint AID { get; private set; }
    }

    public partial class Value
    {
        /// <summary>What the device put into the value (a byte, a byte array...); null: nothing.</summary>
        public object Content { get; set; }

        public virtual Error GetValue(ref byte value) { return Get(ref value); }

        public virtual Error GetValue(ref byte[] value) { return Get(ref value); }

        private Error Get<T>(ref T value)
        {
            if (!(Content is T)) return StandInPlcSession.Result(Content == null ? "OMS_VALUE_NOT_AVAILABLE" : "INVALID_ARGUMENT");
            value = (T)Content;
            return StandInPlcSession.Result(null);
        }
    }

    public partial class ErrorCode
    {
        // the codes the device answers with, each its name
        private static readonly bool s_Named = Name();

        private static bool Name()
        {
            OMS_INVALID_OBJECT = "OMS_INVALID_OBJECT";
            OMS_NOT_FOUND = "OMS_NOT_FOUND";
            OMS_VALUE_NOT_AVAILABLE = "OMS_VALUE_NOT_AVAILABLE";
            INVALID_ARGUMENT = "INVALID_ARGUMENT";
            return true;
        }
    }

    /// <summary>The local proxy of a session: the device objects it holds copies of, by object id.</summary>
    public partial class ProxyRoot
    {
        public readonly Dictionary<uint, Object> Objects = new Dictionary<uint, Object>();

        public Error GetObjectFromID(uint rid, ref Object obj)
        {
            Object found;
            if (!Objects.TryGetValue(rid, out found)) return StandInPlcSession.Result("OMS_NOT_FOUND");
            obj = found;
            return StandInPlcSession.Result(null);
        }
    }

    /// <summary>A value the device sent that holds an array of bytes, element by element.</summary>
    public sealed class StandInOmsValue : Value
    {
        public StandInOmsValue(byte[] elements) { Content = elements; }

        public override uint ElementCount { get { return (uint)((byte[])Content).Length; } set { } }

        public override Error GetValue(uint i, ref Value element)
        {
            var elements = (byte[])Content;
            if (i >= elements.Length) return StandInPlcSession.Result("INVALID_ARGUMENT");
            element = new Value { Content = elements[i] };
            return StandInPlcSession.Result(null);
        }
    }

    public partial class Object
    {
        /// <summary>The objects this object contains on the device (a container's blocks...).</summary>
        public virtual IEnumerable<Object> GetChildren() { return new Object[0]; }
    }

    /// <summary>An object of the device (a block...): the attribute values it holds, by attribute id, and the objects it contains.</summary>
    public sealed class StandInOmsObject : Object
    {
        private readonly Dictionary<uint, object> m_Attributes = new Dictionary<uint, object>();

        public List<Object> Children { get; } = new List<Object>();

        public override IEnumerable<Object> GetChildren() { return Children; }

        public void SetAttribute(uint aid, object value) { m_Attributes[aid] = value; }

        public override Error GetVariable(Aid aid, Value value)
        {
            object content;
            if (!m_Attributes.TryGetValue(aid.AID, out content)) return StandInPlcSession.Result("OMS_NOT_FOUND");
            value.Content = content;
            return StandInPlcSession.Result(null);
        }
    }

    /// <summary>
    /// The session with a PLC device: it holds the attribute values of the device's objects (by object and attribute id) and
    /// answers remote reads of them; its local proxy starts without objects, so readers go to the device.
    /// </summary>
    public sealed class StandInPlcSession : ClientSession
    {
        private readonly Dictionary<KeyValuePair<uint, uint>, byte[]> m_Attributes = new Dictionary<KeyValuePair<uint, uint>, byte[]>();

        public StandInPlcSession()
        {
            ObjectState = ObjectStateType.OST_TEMP;
            ProxyObjectRoot = new ProxyRoot();
        }

        /// <summary>The device holds this value of an attribute of one of its objects.</summary>
        public void SetAttribute(uint rid, uint aid, params byte[] value) { m_Attributes[new KeyValuePair<uint, uint>(rid, aid)] = value; }

        /// <summary>The result of a call: succeeded without an error code, else failed with it.</summary>
        public static Error Result(string errorCode) { return new Error { Succeeded = errorCode == null, Failed = errorCode != null, Code = errorCode }; }

        public override GetVariableRemoteResult GetVariableRemote(Rid rid, Aid aid, ref Value value, ref int feedbackId)
        {
            byte[] bytes;
            bool found = m_Attributes.TryGetValue(new KeyValuePair<uint, uint>((uint)rid.RID, aid.AID), out bytes);
            if (found) value = new StandInOmsValue(bytes);
            return new GetVariableRemoteResult { Succeeded = found, Failed = !found };
        }
    }
}

namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
    /// <summary>A connection to a device as the online access hands it out; a connection over the device online interface carries a client session.</summary>
    public sealed class StandInConnection
    {
        private StandInConnection(string id, ClientSession session) { Id = id; ClientSession = session; }

        public string Id { get; private set; }
        public ClientSession ClientSession { get; private set; }
        public object State { get { return "Connected"; } }

        /// <summary>A connection over the device online interface with this session.</summary>
        public static IConnection Oms(string id, ClientSession session) { return StandInProxy.Create<IConnection>(new StandInConnection(id, session), typeof(IOMSConnection)); }

        /// <summary>A connection of another kind (no client session).</summary>
        public static IConnection Other(string id) { return StandInProxy.Create<IConnection>(new StandInConnection(id, null)); }
    }
}
