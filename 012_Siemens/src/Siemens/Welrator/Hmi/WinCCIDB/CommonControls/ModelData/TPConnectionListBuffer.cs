using System;
using System.Data;
using System.Runtime.Serialization;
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
    public class TPConnectionListBuffer : CoreArrayBuffer, IComparable
    {
        private ITPConnectionData[] m_Data;
        private int m_Count;
        // Estimated size of contained elements with overhead but without structure size.
        private int m_EstimatedContentSize;
        //Serialization
        protected TPConnectionListBuffer(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
                throw new ArgumentNullException(nameof(info));
            this.m_Data = (ITPConnectionData[])info.GetValue("arraydata", typeof(ITPConnectionData[]));
            this.m_Count = (Int32)info.GetValue("arraycount", typeof(Int32));
            m_EstimatedContentSize = GeneratedCodeHelper.EstimateSizeOfArray(m_Data, false);
        }

        #region Construction
        ///<summary>
        ///Initializes an empty instance of the buffer of ITPConnectionData.
        ///</summary>
        public TPConnectionListBuffer()
            : this(16)
        {
        }
        ///<summary>
        ///Initializes an instance of the buffer of ITPConnectionData.
        ///</summary>
        ///<param name="capacity">The initial capacity of the buffer.</param>
        public TPConnectionListBuffer(int capacity)
        {
            m_Data = new ITPConnectionData[capacity];
            m_Count = 0;
            m_EstimatedContentSize = GeneratedCodeHelper.EstimateSizeOfArray(m_Data, false);
        }
        ///<summary>
        ///Initializes an instance of the buffer of ITPConnectionData.
        ///</summary>
        ///<param name="initialData">A list of initial values.</param>
        public TPConnectionListBuffer(ITPConnectionData[] initialData)
        {
            if (initialData == null)
                throw new ArgumentNullException(nameof(initialData));

            m_Data = new ITPConnectionData[initialData.Length];
            m_Count = initialData.Length;
            for (int i = 0; i < m_Count; i++)
            {
                m_Data[i] = (ITPConnectionData)((ICopyOnModifySupport)initialData[i]).Clone();
            }
            m_EstimatedContentSize = GeneratedCodeHelper.EstimateSizeOfArray(m_Data, false);
        }
        #endregion

        #region CoreArrayBuffer Implementation

        #region Construction/Destruction
        ///<summary>
        ///Creates a new CoreArray containing a clone of this buffer. 
        /// </summary>
        public override CoreArray CreateCoreArray()
        {
            return new TPConnectionList((TPConnectionListBuffer)base.Clone());
        }

        /// <summary>
        /// Creates a deep copy of this TPConnectionListBuffer.
        /// </summary>
        protected virtual TPConnectionListBuffer GetCopy()
        {
            TPConnectionListBuffer copy = (TPConnectionListBuffer)MemberwiseClone();
            //create an independent copy of the internal array
            copy.m_Data = new ITPConnectionData[m_Count];
            for (int i = 0; i < copy.m_Count; i++)
            {
                copy.m_Data[i] = (ITPConnectionData)((ICopyOnModifySupport)m_Data[i]).Clone();
            }
            //create a copy of the buffer with 1 usage count (Copy-before-write). Now the old
            //buffer has one less instance of usage, the copy (with usage=1) has one instance of usage. 
            copy.UsageCount = 1;
            if (UsageCount < short.MaxValue) //short.MaxValue means 'never throw away'
                this.UsageCount--;
            return copy;
        }

        public override void RemoveFromMemory()
        {
            base.RemoveFromMemory();
            if (UsageCount == 0)
            {
                for (int i = 0; i < m_Count; i++)
                {
                    ((ICopyOnModifySupport)m_Data[i]).RemoveFromMemory();
                }
            }
        }

        public override int CompareTo(Object obj)
        {
            int cmpVal = 0;

            if (obj == null)
            {
                cmpVal = 1;
            }
            else
            {
                TPConnectionListBuffer otherArr = (TPConnectionListBuffer)obj;

                cmpVal = m_Count.CompareTo(otherArr.m_Count);

                if (m_Count > 0)
                {
                    for (int i = 0; cmpVal == 0 && i < Count; i++)
                    {
                        cmpVal = m_Data[i].CompareTo(otherArr.m_Data[i]);
                    }
                }
            }

            return cmpVal;
        }

        #endregion
        #region Data Access
        public override void GetData(Array data)
        {
            if (data == null)
                throw new ArgumentNullException(nameof(data));

            Array.Copy(m_Data, data, m_Count);
        }
        public override void SetData(Array data)
        {
            if (data == null)
                throw new ArgumentNullException(nameof(data));

            m_Count = data.Length;
            if (m_Count > m_Data.Length)
                m_Data = new ITPConnectionData[m_Count];

            for (int i = 0; i < m_Count; i++)
            {
                m_Data[i] = (ITPConnectionData)((Array)data).GetValue(i);
            }
            m_EstimatedContentSize = GeneratedCodeHelper.EstimateSizeOfArray(m_Data, false);
        }

        public override int ElementCount
        {
            get { return m_Count; }
        }
        #endregion
        #region Identity
        private readonly static ArrayId s_TypeId = GeneratedCodeHelper.CreateArrayId(0x2021423);
        public override ArrayId TypeId
        {
            get { return s_TypeId; }
        }
        #endregion
        #region Size
        protected override int GetEstimatedSize()
        {
            int estimatedSize = GeneratedCodeHelper.AlignedSize(base.GetEstimatedSize() + (4 * 2) + IntPtr.Size);
            estimatedSize += m_EstimatedContentSize;
            return estimatedSize;
        }
        #endregion

        #endregion

        #region Specialization of CoreArray
        public int Count
        {
            get { return m_Count; }
        }

        #region Set Methods
        public TPConnectionListBuffer SetItem(int index, ITPConnectionData value)
        {
            TPConnectionListBuffer buffer = this;
            //Copy-before-Write operation if necessary.
            if (UsageCount > 1)
            {
                buffer = GetCopy();
                buffer = buffer.SetItem(index, value);
                return buffer;
            }
            var old = m_Data[index];
            var newValue = (ITPConnectionData)GeneratedCodeHelper.PrepareCoreStructure((ICopyOnModifySupport)m_Data[index], (ICopyOnModifySupport)((ICopyOnModifySupport)value).Clone());
            m_Data[index] = newValue;
            m_EstimatedContentSize -= ((IManagedMemoryInfo)old).GetEstimatedSize();
            m_EstimatedContentSize += ((IManagedMemoryInfo)newValue).GetEstimatedSize();
            return buffer;
        }
        #endregion

        #region Get Methods
        public ITPConnectionData GetItem(int index)
        {
            return (ITPConnectionData)((ICopyOnModifySupport)m_Data[index]).Clone();
        }

        #endregion

        #region Add Methods
        public TPConnectionListBuffer AddItem(ITPConnectionData value, out int index)
        {
            TPConnectionListBuffer buffer = this;
            //Copy-before-Write operation if necessary.
            if (UsageCount > 1)
            {

                buffer = GetCopy();
                buffer = buffer.AddItem(value, out index);
                return buffer;
            }

            GrowBuffer();
            ITPConnectionData newvalue = (ITPConnectionData)((ICopyOnModifySupport)value).Clone();
            m_Data[m_Count++] = newvalue;
            index = m_Count - 1;
            m_EstimatedContentSize += ((IManagedMemoryInfo)newvalue).GetEstimatedSize();
            return buffer;
        }
        #endregion

        #region Clear Methods
        public TPConnectionListBuffer Clear()
        {
            TPConnectionListBuffer buffer = this;
            //Copy-before-Write operation if necessary.
            if (UsageCount > 1)
            {
                buffer = GetCopy();
                buffer = buffer.Clear();
                return buffer;
            }

            for (int i = 0; i < m_Count; i++)
            {
                ((ICopyOnModifySupport)m_Data[i]).RemoveFromMemory();
            }
            m_Data = new ITPConnectionData[m_Count];
            m_Count = 0;
            m_EstimatedContentSize = GeneratedCodeHelper.EstimateSizeOfArray(m_Data, false);
            return buffer;
        }
        #endregion

        #region Insert Methods
        public TPConnectionListBuffer InsertItem(int index, ITPConnectionData value)
        {
            TPConnectionListBuffer buffer = this;
            //Copy-before-Write operation if necessary.
            if (UsageCount > 1)
            {
                buffer = GetCopy();
                buffer = buffer.InsertItem(index, value);
                return buffer;
            }

            GrowBuffer();

            ITPConnectionData newvalue = (ITPConnectionData)((ICopyOnModifySupport)value).Clone();

            if (index == m_Count)
            {
                m_Data[index] = newvalue;
                m_Count++;
            }
            else
            {
                for (int i = m_Count; i > index; i--)
                {
                    m_Data[i] = m_Data[i - 1];
                }

                m_Data[index] = newvalue;
                m_Count++;
            }
            m_EstimatedContentSize += ((IManagedMemoryInfo)newvalue).GetEstimatedSize();
            return buffer;
        }
        #endregion

        #region Remove Methods
        public TPConnectionListBuffer RemoveItemAt(int index)
        {
            TPConnectionListBuffer buffer = this;
            //Copy-before-Write operation if necessary.
            if (UsageCount > 1)
            {
                buffer = GetCopy();
                buffer = buffer.RemoveItemAt(index);
                return buffer;
            }
            ((ICopyOnModifySupport)m_Data[index]).RemoveFromMemory();
            var value = m_Data[index];
            if (index == m_Count - 1)
            {
                m_Count--;
            }
            else
            {
                for (int i = index; i < m_Count - 1; i++)
                {
                    m_Data[i] = m_Data[i + 1];
                }

                m_Count--;
            }
            m_EstimatedContentSize -= ((IManagedMemoryInfo)value).GetEstimatedSize();
            return buffer;
        }
        #endregion

        #region CopyTo Methods
        public void CopyTo(Array array, int index)
        {
            if (array == null)
                throw new ArgumentNullException(nameof(array));

            Array.Copy(m_Data, 0, array, index, m_Count);
        }
        #endregion

        #endregion


        #region Serialization

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
                throw new ArgumentNullException(nameof(info));
            ShrinkBuffer();
            info.AddValue("arraydata", m_Data);
            info.AddValue("arraycount", m_Count);
        }

        #endregion
        #region Private Methods
        #region Buffer Management
        /// <summary>
        /// This method makes sure that the buffer's internal array is large enough to store
        /// another element. If not, it is doubled in size.
        /// </summary>
        private void GrowBuffer()
        {
            if (m_Count >= m_Data.Length)
            {
                Array.Resize(ref m_Data, m_Data.Length < 16 ? 16 : m_Data.Length * 2);
            }
        }
        private void ShrinkBuffer()
        {
            if (m_Count < m_Data.Length)
            {
                Array.Resize(ref m_Data, m_Count);
            }
        }
        #endregion

        #endregion
    }
}
