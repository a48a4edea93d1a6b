// Stand-in (part 014): device online interface; only the members part 014 calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace Siemens.Automation.OMSPlus.Managed
{
    public partial class Aid
    {
        public Aid(params object[] args) { }
        public Aid() { }
    }

    public partial class Bitset16
    {
        public static dynamic UInt16Value { get; set; }
    }

    public partial class ClientSession
    {
        public dynamic ObjectState { get; set; }
        public dynamic ProxyObjectRoot { get; set; }
        public dynamic GetVariableRemote(params object[] args) => null;
        public dynamic SetVariableRemote(params object[] args) => null;
    }

    public partial class CoreXmlBlob
    {
        public dynamic GetXmlWriter(params object[] args) => null;
    }

    public partial class Error
    {
        public dynamic Succeeded { get; set; }
        public dynamic Code { get; set; }
        public Error(params object[] args) { }
        public Error() { }
        public dynamic Failed { get; set; }
        public dynamic CompleteCode { get; set; }
    }

    public partial class FlagsObject
    {
    }

    public partial class GlobalAID
    {
    }

    public partial class GuardedObject
    {
        public dynamic ObjectGuarded { get; set; }
    }

    public partial interface IDataAccessResult
    {
    }

    public partial interface IDataInterfaceReader
    {
    }

    public partial interface IGenericAttributeSet
    {
    }

    public partial class IncompleteLink
    {
        public static dynamic AIDLink { get; set; }
        public static dynamic RIDList { get; set; }
    }

    public partial class Object
    {
        public dynamic SetSyncVariable(params object[] args) => null;
        public dynamic GetVariable(params object[] args) => null;
        public dynamic GetVariableSubrange(params object[] args) => null;
        public dynamic GetLink(params object[] args) => null;
        public dynamic ClassObject { get; set; }
        public dynamic RID { get; set; }
        public dynamic SetVariable(params object[] args) => null;
        public dynamic SetVariableSubrange(params object[] args) => null;
        public dynamic Dispose(params object[] args) => null;
        public dynamic GetFlag(params object[] args) => null;
        public dynamic CalculateLoadMemorySize(params object[] args) => null;
        public dynamic GetIncompleteLinks(params object[] args) => null;
        public dynamic Name { get; set; }
        public dynamic SetFlag(params object[] args) => null;
        public dynamic AddIncompleteLinks(params object[] args) => null;
        public dynamic ObjectState { get; set; }
        public dynamic GetStructFromID(params object[] args) => null;
    }

    public enum ObjectStateType
    {
        OST_PERM,
    }

    public partial class ProxyRoot
    {
        public dynamic GetObjectFromID(params object[] args) => null;
    }

    public partial class Rid
    {
        public Rid(params object[] args) { }
        public Rid() { }
        public dynamic RID { get; set; }
    }

    public partial class SPLBitset16
    {
        public dynamic SPLBitset16Object { get; set; }
    }

    public partial class SPLBitset8
    {
        public dynamic SPLBitset8Object { get; set; }
    }

    public partial class SPLRid
    {
        public dynamic SPLRidObject { get; set; }
    }

    public partial class SPLTimespan
    {
        public dynamic SPLTimespanObject { get; set; }
    }

    public partial class SPLTimestamp
    {
        public dynamic SPLTimestampObject { get; set; }
    }

    public enum ScalarValueType
    {
        SVT_Byte,
        SVT_Word,
        STRING,
        BYTE,
        UINT16,
    }

    public enum StorageFormat
    {
    }

    [System.Flags]
    public enum StorageWriteFlags
    {
    }

    public partial class Timespan
    {
        public Timespan(params object[] args) { }
        public Timespan() { }
    }

    public partial class Timestamp
    {
        public dynamic Int64Value { get; set; }
        public Timestamp(params object[] args) { }
        public Timestamp() { }
    }

    public partial class Value
    {
        public dynamic GetValue(params object[] args) => null;
        public dynamic Dispose(params object[] args) => null;
        public dynamic SetValue(params object[] args) => null;
        public Value(params object[] args) { }
        public Value() { }
        public dynamic SetEmptyArrayValue(params object[] args) => null;
        public dynamic ElementCount { get; set; }
        public dynamic SetEmptyValueScalar(params object[] args) => null;
    }

    public partial class ValueType
    {
        public ValueType(params object[] args) { }
        public ValueType() { }
    }
}
