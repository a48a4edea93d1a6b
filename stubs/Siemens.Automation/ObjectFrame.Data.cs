// Stand-in for the host's object model value types (ids, arrays, structures, attribute sets) that part 012's generated model uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Private;

namespace Siemens.Automation.ObjectFrame.Meta
{
    public partial struct RelationId
    {
        public readonly int Value;
        public RelationId(int value) { Value = value; }
        public static explicit operator RelationId(int value) { return new RelationId(value); }
        public override string ToString() { return Value.ToString(); }
    }

    public partial struct TypeId
    {
        public readonly int Value;
        public TypeId(int value) { Value = value; }
        public static explicit operator TypeId(int value) { return new TypeId(value); }
        public override string ToString() { return Value.ToString(); }
    }

    public partial struct AttributeSetId
    {
        public readonly int Value;
        public AttributeSetId(int value) { Value = value; }
        public static explicit operator AttributeSetId(int value) { return new AttributeSetId(value); }
        public override string ToString() { return Value.ToString(); }
    }

    public partial struct ArrayId
    {
        public readonly int Value;
        public ArrayId(int value) { Value = value; }
        public override string ToString() { return Value.ToString(); }
    }

    public partial struct CustomDataTypeId
    {
        public readonly int Value;
        public CustomDataTypeId(int value) { Value = value; }
    }

    public partial interface IMetaInfoSupport
    {
        IDataTypeInfo GetCustomDataType(CustomDataTypeId id);
    }
}

namespace Siemens.Automation.ObjectFrame
{
    public partial interface IStructureData
    {
        int ElementCount { get; }
        void GetData(object[] data);
        void SetData(object[] data);
    }

    public partial interface IDynamicTypeInfo
    {
        IDataTypeInfo GetDataType(IMetaInfo meta);
    }

    public partial interface ICopyOnModifySupport
    {
        object Clone();
        void RemoveFromMemory();
    }

    public partial interface IManagedMemoryInfo
    {
        int GetEstimatedSize();
    }

    /// <summary>An array value of an attribute: a list over a shared, copy-on-write buffer.</summary>
    [Serializable]
    public abstract partial class CoreArray : ICollection
    {
        public abstract int Count { get; }
        public abstract bool IsSynchronized { get; }
        public abstract object SyncRoot { get; }
        public abstract void CopyTo(Array array, int index);
        public abstract IEnumerator GetEnumerator();
        public abstract ArrayId TypeId { get; }
    }

    /// <summary>An array of strings.</summary>
    [Serializable]
    public sealed partial class CoreArrayString : CoreArray, IList<string>, ICoreArrayInternal
    {
        private CoreArrayStringBuffer m_Buffer;
        public CoreArrayString() { m_Buffer = new CoreArrayStringBuffer(new List<string>()); }
        public CoreArrayString(IEnumerable<string> items) { m_Buffer = new CoreArrayStringBuffer(new List<string>(items ?? new string[0])); }
        internal CoreArrayString(CoreArrayStringBuffer buffer) { m_Buffer = buffer; }
        private List<string> Items { get { if (m_Buffer.UsageCount > 1) m_Buffer = m_Buffer.Copy(); return m_Buffer.Items; } }
        public string this[int index] { get { return m_Buffer.Items[index]; } set { Items[index] = value; } }
        public override int Count { get { return m_Buffer.Items.Count; } }
        public bool IsReadOnly { get { return false; } }
        public override bool IsSynchronized { get { return false; } }
        public override object SyncRoot { get { return this; } }
        public override ArrayId TypeId { get { return default(ArrayId); } }
        public void Add(string item) { Items.Add(item); }
        public void Clear() { Items.Clear(); }
        public bool Contains(string item) { return m_Buffer.Items.Contains(item); }
        public void CopyTo(string[] array, int arrayIndex) { m_Buffer.Items.CopyTo(array, arrayIndex); }
        public override void CopyTo(Array array, int index) { ((ICollection)m_Buffer.Items).CopyTo(array, index); }
        public int IndexOf(string item) { return m_Buffer.Items.IndexOf(item); }
        public void Insert(int index, string item) { Items.Insert(index, item); }
        public bool Remove(string item) { return Items.Remove(item); }
        public void RemoveAt(int index) { Items.RemoveAt(index); }
        IEnumerator<string> IEnumerable<string>.GetEnumerator() { return m_Buffer.Items.GetEnumerator(); }
        public override IEnumerator GetEnumerator() { return m_Buffer.Items.GetEnumerator(); }
        CoreArrayBuffer ICoreArrayInternal.Buffer { get { return m_Buffer; } }
    }
}

namespace Siemens.Automation.ObjectFrame.Private
{
    public partial interface ICoreArrayInternal
    {
        CoreArrayBuffer Buffer { get; }
    }

    /// <summary>The shared storage of an array value; UsageCount counts the arrays that share it (copy on write).</summary>
    [Serializable]
    public abstract partial class CoreArrayBuffer : ICloneable, ISerializable
    {
        protected CoreArrayBuffer() { UsageCount = 1; }
        public int UsageCount { get; set; }
        public abstract CoreArray CreateCoreArray();
        public virtual object Clone() { if (UsageCount < 32767) UsageCount++; return this; }
        public virtual void RemoveFromMemory() { if (UsageCount > 0) UsageCount--; }
        public abstract int CompareTo(object obj);
        public abstract void GetData(Array data);
        public abstract void SetData(Array data);
        public abstract int ElementCount { get; }
        public abstract ArrayId TypeId { get; }
        protected virtual int GetEstimatedSize() { return IntPtr.Size * 2; }
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context) { }
    }

    [Serializable]
    public sealed partial class CoreArrayStringBuffer : CoreArrayBuffer
    {
        internal List<string> Items;
        internal CoreArrayStringBuffer(List<string> items) { Items = items; }
        internal CoreArrayStringBuffer Copy() { UsageCount--; return new CoreArrayStringBuffer(new List<string>(Items)); }
        public override CoreArray CreateCoreArray() { return new CoreArrayString((CoreArrayStringBuffer)Clone()); }
        public override int CompareTo(object obj)
        {
            var other = obj as CoreArrayStringBuffer;
            if (other == null) return 1;
            int c = Items.Count.CompareTo(other.Items.Count);
            for (int i = 0; c == 0 && i < Items.Count; i++) c = string.CompareOrdinal(Items[i], other.Items[i]);
            return c;
        }
        public override void GetData(Array data) { ((ICollection)Items).CopyTo(data, 0); }
        public override void SetData(Array data) { Items = new List<string>((string[])data); }
        public override int ElementCount { get { return Items.Count; } }
        public override ArrayId TypeId { get { return default(ArrayId); } }
    }

    /// <summary>Text normalisation of structure members: the stand-in keeps the text as it is.</summary>
    public static partial class NormalizationHelper
    {
        public static string Normalize(string value) { return value; }
    }

    public partial interface IAttributeSetFactory
    {
        IAttributeSet CreateAttributeSet(ICoreObject obj);
    }

    public partial interface IEnumerationFactory
    {
        object CreateEnumeration(int value);
    }

    public partial interface IArrayFactory
    {
        CoreArray CreateArray();
        CoreArrayBuffer CreateArrayBuffer();
    }

    public partial interface IStructureFactory
    {
        object CreateStructure();
    }
}
