using System;
using System.Collections;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Private;
namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
    /// <summary>
    /// CoreReference: CD CdbArray
    /// Version: 1.0
    /// </summary>
    [Serializable]
    [GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    public sealed class TPConnectionList : CoreArray, IList<ITPConnectionData>, IList, ICoreArrayInternal, IComparable
    {
        private TPConnectionListBuffer m_ArrayBuffer;
        public TPConnectionList()
        {
            m_ArrayBuffer = new TPConnectionListBuffer(16);
        }
        public TPConnectionList(int capacity)
        {
            if (capacity < 0)
            {
                throw new System.ArgumentOutOfRangeException(nameof(capacity), capacity, @"capacity must be 0 or larger");
            }

            m_ArrayBuffer = new TPConnectionListBuffer(capacity);
        }
        public TPConnectionList(ITPConnectionData[] initialData)
        {
            if (initialData == null)
            {
                m_ArrayBuffer = new TPConnectionListBuffer(16);
            }
            else
            {
                m_ArrayBuffer = new TPConnectionListBuffer(initialData);
            }
        }

        internal TPConnectionList(TPConnectionListBuffer buffer)
        {
            m_ArrayBuffer = buffer;
        }

        #region IList<ITPConnectionData> and IList Members
        public bool IsFixedSize
        {
            get { return false; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        #region Getter and Setter
        object IList.this[int index]
        {
            get { return this[index]; }
            set { this[index] = (ITPConnectionData)value; }
        }
        public ITPConnectionData this[int index]
        {
            get
            {
                if (index < 0)
                    throw new ArgumentOutOfRangeException(nameof(index), @"Index is less than zero.");
                if (index >= m_ArrayBuffer.Count)
                    throw new ArgumentOutOfRangeException(nameof(index), @"Index is greater than Count.");
                return m_ArrayBuffer.GetItem(index);
            }
            set
            {
                if (index < 0)
                    throw new ArgumentOutOfRangeException(nameof(index), @"Index is less than zero.");
                if (index >= m_ArrayBuffer.Count)
                    throw new ArgumentOutOfRangeException(nameof(index), @"Index is equal to or greater than Count.");
                m_ArrayBuffer = m_ArrayBuffer.SetItem(index, value);
            }
        }
        #endregion
        #region Add
        int IList.Add(object value)
        {
            return Add((ITPConnectionData)value);
        }
        public int Add(ITPConnectionData value)
        {
            int index;
            m_ArrayBuffer = m_ArrayBuffer.AddItem(value, out index);
            return index;
        }
        #endregion
        #region Clear
        public void Clear()
        {
            m_ArrayBuffer = m_ArrayBuffer.Clear();
        }
        #endregion
        #region Contains
        bool IList.Contains(object value)
        {
            return Contains((ITPConnectionData)value);
        }
        public bool Contains(ITPConnectionData item)
        {
            return IndexOf(item) >= 0;
        }
        #endregion
        #region IndexOf
        int IList.IndexOf(object value)
        {
            return IndexOf((ITPConnectionData)value);
        }
        public int IndexOf(ITPConnectionData value)
        {
            for (int i = m_ArrayBuffer.Count - 1; i >= 0; i--)
            {
                if (value.Equals(m_ArrayBuffer.GetItem(i)))
                    return i;
            }
            return -1;
        }
        #endregion
        #region Insert
        void IList.Insert(int index, object value)
        {
            Insert(index, (ITPConnectionData)value);
        }
        public void Insert(int index, ITPConnectionData value)
        {
            if (index < 0)
                throw new ArgumentOutOfRangeException(nameof(index), @"Index is less than zero.");
            if (index > m_ArrayBuffer.Count)
                throw new ArgumentOutOfRangeException(nameof(index), @"Index is greater than Count.");
            m_ArrayBuffer = m_ArrayBuffer.InsertItem(index, value);
        }
        #endregion
        #region Remove
        void IList.Remove(object value)
        {
            Remove((ITPConnectionData)value);
        }
        public void Remove(ITPConnectionData value)
        {
            ((ICollection<ITPConnectionData>)this).Remove(value);
        }
        public void RemoveAt(int index)
        {
            if (index < 0)
                throw new ArgumentOutOfRangeException(nameof(index), @"Index is less than zero.");
            if (index >= m_ArrayBuffer.Count)
                throw new ArgumentOutOfRangeException(nameof(index), @"Index is greater or equal than Count.");
            m_ArrayBuffer = m_ArrayBuffer.RemoveItemAt(index);
        }
        #endregion
        #endregion

        #region IList<DesignType> specialized methods
        int IList<ITPConnectionData>.IndexOf(ITPConnectionData item)
        {
            return IndexOf(item);
        }
        void IList<ITPConnectionData>.Insert(int index, ITPConnectionData item)
        {
            Insert(index, item);
        }
        #endregion

        #region CoreArray Implementation

        public override int Count
        {
            get { return m_ArrayBuffer.Count; }
        }

        public override bool IsSynchronized
        {
            get { return false; }
        }

        public override object SyncRoot
        {
            get { return this; }
        }

        public override void CopyTo(Array array, int index)
        {
            if (array == null)
                throw new System.ArgumentNullException(nameof(array));

            if (index < 0)
                throw new System.ArgumentOutOfRangeException(nameof(index), @"Index is less than zero.");

            if (index + m_ArrayBuffer.Count > array.Length)
                throw new System.ArgumentOutOfRangeException(nameof(index), @"Index is greater or equal than Count.");

            m_ArrayBuffer.CopyTo(array, index);
        }


        #endregion
        #region ICollection<ITPConnectionData> Implementation
        void ICollection<ITPConnectionData>.Add(ITPConnectionData value)
        {
            Add(value);
        }
        bool ICollection<ITPConnectionData>.Remove(ITPConnectionData value)
        {
            int index = IndexOf(value);
            if (0 <= index)
            {
                this.RemoveAt(index);
                return true;
            }

            return false;
        }
        void ICollection<ITPConnectionData>.CopyTo(ITPConnectionData[] array, int index)
        {
            if (array == null)
                throw new System.ArgumentNullException(nameof(array));

            CopyTo(array, index);
        }
        #endregion
        #region IEnumerable Member
        public override System.Collections.IEnumerator GetEnumerator()
        {
            return new CoreArrayEnumerator<ITPConnectionData>(this);
        }
        #endregion
        #region IEnumerable<DesignType> Member
        IEnumerator<ITPConnectionData> IEnumerable<ITPConnectionData>.GetEnumerator()
        {
            return new CoreArrayEnumerator<ITPConnectionData>(this);
        }
        #endregion

        #region ICoreArrayInternal Implementation
        CoreArrayBuffer ICoreArrayInternal.Buffer
        {
            get { return m_ArrayBuffer; }
        }

        #endregion

        #region IComparable Member

        public int CompareTo(Object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            TPConnectionList list = obj as TPConnectionList;
            return m_ArrayBuffer.CompareTo(list.m_ArrayBuffer);
        }

        #endregion
        #region Id
        private readonly static ArrayId s_TypeId = GeneratedCodeHelper.CreateArrayId(0x2021423);
        public override ArrayId TypeId
        {
            get { return s_TypeId; }
        }
        #endregion
        #region object overrides
        public override bool Equals(object obj)
        {
            return (obj != null && obj.GetType() == GetType() && this.m_ArrayBuffer.CompareTo(((TPConnectionList)obj).m_ArrayBuffer) == 0);
        }
        public override int GetHashCode()
        {
            return this.m_ArrayBuffer.GetHashCode();
        }
        #endregion
    }
}
