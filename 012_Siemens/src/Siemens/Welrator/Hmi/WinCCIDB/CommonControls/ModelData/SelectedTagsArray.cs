using System;
using System.Collections;
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Private;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
	[Serializable()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
	public sealed class SelectedTagsArray : CoreArray, IList, System.Collections.Generic.IList<PHTagBrowserStruct>, ICoreArrayInternal, IComparable
	{
		private SelectedTagsArrayBuffer m_ArrayBuffer;

		public SelectedTagsArray()
		{
			m_ArrayBuffer = new SelectedTagsArrayBuffer(16);
		}

		/// <param name="capacity"></param>
		public SelectedTagsArray(int capacity)
		{
			if (capacity < 0)
			{
				throw new ArgumentOutOfRangeException("capacity", capacity, "capacity must be 0 or larger");
			}
			m_ArrayBuffer = new SelectedTagsArrayBuffer(capacity);
		}

		/// <param name="initialData"></param>
		public SelectedTagsArray(PHTagBrowserStruct[] initialData)
		{
			if (initialData != null)
			{
				m_ArrayBuffer = new SelectedTagsArrayBuffer(initialData);
			}
			else
			{
				m_ArrayBuffer = new SelectedTagsArrayBuffer(16);
			}
		}

		internal SelectedTagsArray(SelectedTagsArrayBuffer buffer)
		{
			m_ArrayBuffer = buffer;
		}

		#region IList implementation

		public bool IsFixedSize
		{
			get { return false; }
		}

		public bool IsReadOnly
		{
			get { return false; }
		}

		object IList.this[int index]
		{
			get
			{
				return this[index];
			}
			set
			{
				this[index] = (PHTagBrowserStruct)value;
			}
		}

		public PHTagBrowserStruct this[int index]
		{
			get
			{
				if (index < 0)
				{
					throw new ArgumentOutOfRangeException("index", "Index is less than zero.");
				}
				if (index >= m_ArrayBuffer.Count)
				{
					throw new ArgumentOutOfRangeException("index", "Index is greater than Count.");
				}
				return m_ArrayBuffer.GetItem(index);
			}

			set
			{
				if (index < 0)
				{
					throw new ArgumentOutOfRangeException("index", "Index is less than zero.");
				}
				if (index >= m_ArrayBuffer.Count)
				{
					throw new ArgumentOutOfRangeException("index", "Index is equal to or greater than Count.");
				}
				m_ArrayBuffer = m_ArrayBuffer.SetItem(index, value);
			}
		}

		int IList.Add(object value)
		{
			return Add((PHTagBrowserStruct)value);
		}

		public int Add(PHTagBrowserStruct value)
		{
			int returnIndex;
			m_ArrayBuffer = m_ArrayBuffer.AddItem(value, out returnIndex);
			return returnIndex;
		}

		public void Clear()
		{
			m_ArrayBuffer = m_ArrayBuffer.Clear();
		}

		bool IList.Contains(object value)
		{
			return Contains((PHTagBrowserStruct)value);
		}

		public bool Contains(PHTagBrowserStruct item)
		{
			return (IndexOf(item) >= 0);
		}

		int IList.IndexOf(object value)
		{
			return IndexOf((PHTagBrowserStruct)value);
		}

		public int IndexOf(PHTagBrowserStruct value)
		{
			for (int i = m_ArrayBuffer.Count - 1; i >= 0; i--)
			{
				if (value.Equals(m_ArrayBuffer.GetItem(i)))
				{
					return i;
				}
			}
			return -1;
		}

		void IList.Insert(int index, object value)
		{
			Insert(index, (PHTagBrowserStruct)value);
		}

		public void Insert(int index, PHTagBrowserStruct value)
		{
			if (index < 0)
			{
				throw new ArgumentOutOfRangeException("index", "Index is less than zero.");
			}
			if (index > m_ArrayBuffer.Count)
			{
				throw new ArgumentOutOfRangeException("index", "Index is greater than Count.");
			}
			m_ArrayBuffer = m_ArrayBuffer.InsertItem(index, value);
		}

		void IList.Remove(object Value)
		{
			((ICollection<PHTagBrowserStruct>)this).Remove((PHTagBrowserStruct)Value);
		}

		public void Remove(PHTagBrowserStruct Value)
		{
			((ICollection<PHTagBrowserStruct>)this).Remove(Value);
		}

		public void RemoveAt(int index)
		{
			if (index < 0)
			{
				throw new ArgumentOutOfRangeException("index", "Index is less than zero.");
			}
			if (index >= m_ArrayBuffer.Count)
			{
				throw new ArgumentOutOfRangeException("index", "Index is greater or equal than Count.");
			}
			m_ArrayBuffer = m_ArrayBuffer.RemoveItemAt(index);
		}

		int IList<PHTagBrowserStruct>.IndexOf(PHTagBrowserStruct item)
		{
			return IndexOf(item);
		}

		void IList<PHTagBrowserStruct>.Insert(int index, PHTagBrowserStruct item)
		{
			Insert(index, item);
		}

		#endregion // IList implementation

		#region CoreArray implementation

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
			{
				throw new ArgumentNullException("array");
			}
			if (index < 0)
			{
				throw new ArgumentOutOfRangeException("index", "Index is less than zero.");
			}
			if (index + m_ArrayBuffer.Count > array.Length)
			{
				throw new ArgumentOutOfRangeException("index", "Index is greater or equal than Count.");
			}
			m_ArrayBuffer.CopyTo(array, index);
		}

		#endregion // CoreArray implementation

		#region ICollection< PHTagBrowserStruct > implementation

		void ICollection<PHTagBrowserStruct>.Add(PHTagBrowserStruct value)
		{
			Add(value);
		}

		bool ICollection<PHTagBrowserStruct>.Remove(PHTagBrowserStruct value)
		{
			int index = IndexOf(value);
			if (0 <= index)
			{
				RemoveAt(index);
				return true;
			}
			return false;
		}

		void ICollection<PHTagBrowserStruct>.CopyTo(PHTagBrowserStruct[] array, int index)
		{
			if (array == null)
			{
				throw new ArgumentNullException("array");
			}
			CopyTo(array, index);
		}

		#endregion // ICollection< PHTagBrowserStruct > implementation

		#region IEnumerable implementation

		override public IEnumerator GetEnumerator()
		{
			return new CoreArrayEnumerator<PHTagBrowserStruct>(this);
		}

		System.Collections.Generic.IEnumerator<PHTagBrowserStruct> System.Collections.Generic.IEnumerable<PHTagBrowserStruct>.GetEnumerator()
		{
			return new CoreArrayEnumerator<PHTagBrowserStruct>(this);
		}

		#endregion // IEnumerable implementation

		CoreArrayBuffer ICoreArrayInternal.Buffer
		{
			get { return m_ArrayBuffer; }
		}

		public int CompareTo(object obj)
		{
			if (obj == null)
			{
				return 1;
			}
			var other = obj as SelectedTagsArray;
			return m_ArrayBuffer.CompareTo(other.m_ArrayBuffer);
		}

		#region Basic helper overrides

		public override Siemens.Automation.ObjectFrame.Meta.ArrayId TypeId
		{
			get { return s_TypeId; }
		}

		static private readonly Siemens.Automation.ObjectFrame.Meta.ArrayId s_TypeId = GeneratedCodeHelper.CreateArrayId(33689609);

		public override bool Equals(object obj)
		{
			bool result = (obj != null) && (obj.GetType() == GetType());

			if (result)
			{
				var other = obj as SelectedTagsArray;
				result = (m_ArrayBuffer.CompareTo(other.m_ArrayBuffer) == 0);
			}
			return result;
		}

		public override int GetHashCode()
		{
			return m_ArrayBuffer.GetHashCode();
		}

		#endregion // Basic helper overrides
	}
}
