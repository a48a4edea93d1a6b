using System;
using System.Runtime.Serialization;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Private;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
	[Serializable()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	public class SelectedTagsArrayBuffer : CoreArrayBuffer, IComparable
	{
		private PHTagBrowserStruct[] m_Data;
		private int m_Count;

		// estimated size of the content, not including the container
		private int m_EstimatedContentSize;

		protected SelectedTagsArrayBuffer(SerializationInfo info, StreamingContext context)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}
			m_Data = (PHTagBrowserStruct[])info.GetValue("arraydata", typeof(PHTagBrowserStruct[]));
			m_Count = (int)info.GetValue("arraycount", typeof(int));
			m_EstimatedContentSize = GeneratedCodeHelper.EstimateSizeOfArray(m_Data, false);
		}

		public SelectedTagsArrayBuffer() : this(16)
		{
		}

		public SelectedTagsArrayBuffer(int capacity)
		{
			m_Data = new PHTagBrowserStruct[capacity];
			m_Count = 0;
			m_EstimatedContentSize = GeneratedCodeHelper.EstimateSizeOfArray(m_Data, false);
		}

		/// <param name="initialData"></param>
		public SelectedTagsArrayBuffer(PHTagBrowserStruct[] initialData)
		{
			if (initialData == null)
			{
				throw new ArgumentNullException("initialData");
			}
			m_Data = new PHTagBrowserStruct[initialData.Length];
			m_Count = initialData.Length;
			for (int i = 0; i < m_Count; i++)
			{
				m_Data[i] = (PHTagBrowserStruct)((ICopyOnModifySupport)initialData[i]).Clone();
			}
			m_EstimatedContentSize = GeneratedCodeHelper.EstimateSizeOfArray(m_Data, false);
		}

		public override CoreArray CreateCoreArray()
		{
			return new SelectedTagsArray((SelectedTagsArrayBuffer)Clone());
		}

		#region CopyOnModify methods
		protected virtual SelectedTagsArrayBuffer GetCopy()
		{
			var copy = (SelectedTagsArrayBuffer)MemberwiseClone();
			copy.m_Data = new PHTagBrowserStruct[m_Count];
			for (int i = 0; i < copy.m_Count; i++)
			{
				copy.m_Data[i] = (PHTagBrowserStruct)((ICopyOnModifySupport)m_Data[i]).Clone();
			}
			copy.UsageCount = 1;
			if (UsageCount < 32767)
			{
				UsageCount -= 1;
			}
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
		#endregion // CopyOnModify methods

		#region CoreArrayBuffer implementation
		public override int CompareTo(object obj)
		{
			int result = 0;
			if (obj == null)
			{
				result = 1;
			}
			else
			{
				var rhs = (SelectedTagsArrayBuffer)obj;
				result = m_Count.CompareTo(rhs.m_Count);
				if (m_Count > 0)
				{
					for (int i = 0; (result == 0) && (i < m_Count); i++)
					{
						result = m_Data[i].CompareTo(rhs.m_Data[i]);
					}
				}
			}
			return result;
		}

		public override void GetData(Array data)
		{
			if (data == null)
			{
				throw new ArgumentNullException("data");
			}
			Array.Copy(m_Data, data, m_Count);
		}

		public override void SetData(Array data)
		{
			if (data == null)
			{
				throw new ArgumentNullException("data");
			}
			m_Count = data.Length;
			if (m_Count > m_Data.Length)
			{
				m_Data = new PHTagBrowserStruct[m_Count];
			}
			for (int i = 0; i < m_Count; i++)
			{
				m_Data[i] = (PHTagBrowserStruct)((object[])data)[i];
			}
			m_EstimatedContentSize = GeneratedCodeHelper.EstimateSizeOfArray(m_Data, false);
		}

		public override int ElementCount
		{
			get { return m_Count; }
		}

		static private readonly ArrayId s_TypeId = GeneratedCodeHelper.CreateArrayId(33689609);

		public override ArrayId TypeId
		{
			get { return s_TypeId; }
		}

		protected override int GetEstimatedSize()
		{
			int result = GeneratedCodeHelper.AlignedSize(base.GetEstimatedSize() + 4 + 4 + IntPtr.Size);
			result += m_EstimatedContentSize;
			return result;
		}

		#endregion // CoreArrayBuffer implementation

		public int Count
		{
			get { return m_Count; }
		}

		public SelectedTagsArrayBuffer SetItem(
			int index, PHTagBrowserStruct value)
		{
			SelectedTagsArrayBuffer result = this;
			if (UsageCount > 1)
			{
				result = GetCopy();
				result = result.SetItem(index, value);
				return result;
			}
			PHTagBrowserStruct oldValue = m_Data[index];
			var preparedData = (PHTagBrowserStruct)GeneratedCodeHelper.PrepareCoreStructure(m_Data[index],
				(ICopyOnModifySupport)((ICopyOnModifySupport)value).Clone());
			m_Data[index] = preparedData;
			m_EstimatedContentSize -= ((IManagedMemoryInfo)oldValue).GetEstimatedSize();
			m_EstimatedContentSize += ((IManagedMemoryInfo)preparedData).GetEstimatedSize();
			return result;
		}

		public PHTagBrowserStruct GetItem(int index)
		{
			return (PHTagBrowserStruct)((ICopyOnModifySupport)m_Data[index]).Clone();
		}

		public SelectedTagsArrayBuffer AddItem(
			PHTagBrowserStruct value, out int index)
		{
			SelectedTagsArrayBuffer result = this;
			if (UsageCount > 1)
			{
				result = GetCopy();
				result = result.AddItem(value, out index);
				return result;
			}
			GrowBuffer();
			var preparedData = (PHTagBrowserStruct)((ICopyOnModifySupport)value).Clone();
			m_Data[m_Count++] = preparedData;
			index = m_Count - 1;
			m_EstimatedContentSize += ((IManagedMemoryInfo)preparedData).GetEstimatedSize();
			return result;
		}

		public SelectedTagsArrayBuffer Clear()
		{
			SelectedTagsArrayBuffer result = this;
			if (UsageCount > 1)
			{
				result = GetCopy();
				result = result.Clear();
				return result;
			}
			for (int i = 0; i < m_Count; i++)
			{
				((ICopyOnModifySupport)m_Data[i]).RemoveFromMemory();
			}
			m_Data = new PHTagBrowserStruct[m_Count];
			m_Count = 0;
			m_EstimatedContentSize = GeneratedCodeHelper.EstimateSizeOfArray(m_Data, false);
			return result;
		}

		public SelectedTagsArrayBuffer InsertItem(
			int index, PHTagBrowserStruct value)
		{
			SelectedTagsArrayBuffer result = this;
			if (UsageCount > 1)
			{
				result = GetCopy();
				result = result.InsertItem(index, value);
				return result;
			}
			GrowBuffer();
			var preparedData = (PHTagBrowserStruct)((ICopyOnModifySupport)value).Clone();
			if (index == m_Count)
			{
				m_Data[index] = preparedData;
				m_Count += 1;
			}
			else
			{
				for (int i = m_Count; i > index; i--)
				{
					m_Data[i] = m_Data[i - 1];
				}
				m_Data[index] = preparedData;
				m_Count += 1;
			}
			m_EstimatedContentSize += ((IManagedMemoryInfo)preparedData).GetEstimatedSize();
			return result;
		}

		public SelectedTagsArrayBuffer RemoveItemAt(int index)
		{
			SelectedTagsArrayBuffer result = this;
			if (UsageCount > 1)
			{
				result = GetCopy();
				result = result.RemoveItemAt(index);
				return result;
			}
			((ICopyOnModifySupport)m_Data[index]).RemoveFromMemory();
			PHTagBrowserStruct oldValue = m_Data[index];
			if (index == m_Count - 1)
			{
				m_Count -= 1;
			}
			else
			{
				for (int i = index; i < m_Count - 1; i++)
				{
					m_Data[i] = m_Data[i + 1];
				}
				m_Count -= 1;
			}
			m_EstimatedContentSize -= ((IManagedMemoryInfo)oldValue).GetEstimatedSize();
			return result;
		}

		public void CopyTo(
			Array array, int index)
		{
			if (array == null)
			{
				throw new ArgumentNullException("array");
			}
			Array.Copy(m_Data, 0, array, index, m_Count);
		}

		#region Serialization support methods

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}
			ShrinkBuffer();
			info.AddValue("arraydata", m_Data);
			info.AddValue("arraycount", m_Count);
		}
		#endregion // Serialization support methods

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

	}
}
