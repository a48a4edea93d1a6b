// Stand-in (part 014): engineering host framework; only the members part 014 calls.
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.Basics.Xml;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.OnlineInterface;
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
    }

    public partial class ArrayValueIterator : IDisposable
    {
        public dynamic SetIteratingValue(params object[] args) => null;
        public dynamic Done(params object[] args) => null;
        public dynamic ElementKey { get; set; }
        public dynamic Next(params object[] args) => null;
        public void Dispose() { }
    }

    public partial class ArrayValueType
    {
        public static dynamic Array { get; set; }
        public static dynamic SPARSE { get; set; }
        public static dynamic SIMPLE { get; set; }
    }

    public partial class Bitset16
    {
        public dynamic UInt16Value { get; set; }
    }

    public partial class ClientSession
    {
        public dynamic ObjectState { get; set; }
        public dynamic ProxyObjectRoot { get; set; }
        public dynamic SetVariableRemote(params object[] args) => null;
    }

    public partial class CoreXmlBlob
    {
        public dynamic GetXmlWriter(params object[] args) => null;
    }

    public partial class Error
    {
        public Error(params object[] args) { }
        public Error() { }
        public dynamic CompleteCode { get; set; }
    }

    public partial class ErrorCode
    {
        public static dynamic OMS_INVALID_OBJECT { get; set; }
        public static dynamic OMS_NOT_FOUND { get; set; }
        public static dynamic OMS_VALUE_NOT_AVAILABLE { get; set; }
        public static dynamic INVALID_ARGUMENT { get; set; }
    }

    public partial class FlagsObject
    {
        public static explicit operator uint(FlagsObject value) => default;
    }

    public partial class GetVariableRemoteResult
    {
        public dynamic Failed { get; set; }
        public static implicit operator Error(GetVariableRemoteResult result) => new Error();
        public static implicit operator GetVariableRemoteResult(Error error) => new GetVariableRemoteResult();
    }

    /// <summary>The attribute ids of the device's object model: the ident ES (an XML text describing a block) of a block object.</summary>
    public enum GlobalAID : uint
    {
        IdentES = 7000,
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
        public dynamic AIDLink { get; set; }
        public dynamic RIDList { get; set; }
    }

    public partial class Object
    {
        public dynamic SetSyncVariable(params object[] args) => null;
        public dynamic GetVariableSubrange(params object[] args) => null;
        public dynamic GetLink(params object[] args) => null;
        public dynamic ClassObject { get; set; }
        public dynamic RID { get; set; }
        public dynamic SetVariable(params object[] args) => null;
        public dynamic SetVariableSubrange(params object[] args) => null;
        public dynamic GetFlag(params object[] args) => null;
        public dynamic CalculateLoadMemorySize(params object[] args) => null;
        public dynamic GetIncompleteLinks(params object[] args) => null;
        public dynamic Name { get; set; }
        public dynamic SetFlag(params object[] args) => null;
        public dynamic AddIncompleteLinks(params object[] args) => null;
        public dynamic ObjectState { get; set; }
        public dynamic GetStructFromID(params object[] args) => null;
    }

    public partial class ProxyRoot
    {
        public dynamic GetObjectFromID(params object[] args) => null;
    }

    public partial class Rid
    {
        public dynamic RID { get; set; }
        public Rid(uint value) { RID = value; }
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

    public partial class StructValue : IDisposable
    {
        public void Dispose() { }
        public dynamic SetStruct(params object[] args) => null;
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

    public partial class Value : IDisposable
    {
        public dynamic SetValue(params object[] args) => null;
        public Value(params object[] args) { }
        public Value() { }
        public dynamic SetEmptyArrayValue(params object[] args) => null;
        public dynamic SetEmptyValueScalar(params object[] args) => null;
        public Error SetStructField(uint fieldId, object fieldValue) => new Error();
    }

    public partial class ValueType
    {
        public ValueType(params object[] args) { }
        public ValueType() { }
    }
}
