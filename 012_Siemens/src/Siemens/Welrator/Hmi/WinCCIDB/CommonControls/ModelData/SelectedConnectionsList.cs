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
	public sealed class SelectedConnectionsList : CoreArray, IList, System.Collections.Generic.IList<String>, ICoreArrayInternal, IComparable
	{
		private SelectedConnectionsListBuffer m_ArrayBuffer;

		public SelectedConnectionsList()
		{
			m_ArrayBuffer = new SelectedConnectionsListBuffer(16);
		}

		/// <param name="capacity"></param>
		public SelectedConnectionsList(int capacity)
		{
			if (capacity < 0)
			{
				throw new ArgumentOutOfRangeException("capacity", capacity, "capacity must be 0 or larger");
			}
			m_ArrayBuffer = new SelectedConnectionsListBuffer(capacity);
		}

		/// <param name="initialData"></param>
		public SelectedConnectionsList(String[] initialData)
		{
			if (initialData != null)
			{
				m_ArrayBuffer = new SelectedConnectionsListBuffer(initialData);
			}
			else
			{
				m_ArrayBuffer = new SelectedConnectionsListBuffer(16);
			}
		}

		internal SelectedConnectionsList(SelectedConnectionsListBuffer buffer)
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
				this[index] = (String)value;
			}
		}

		public String this[int index]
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
			return Add((String)value);
		}

		public int Add(String value)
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
			return Contains((String)value);
		}

		public bool Contains(String item)
		{
			return (IndexOf(item) >= 0);
		}

		int IList.IndexOf(object value)
		{
			return IndexOf((String)value);
		}

		public int IndexOf(String value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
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
			Insert(index, (String)value);
		}

		public void Insert(int index, String value)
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
			((ICollection<string>)this).Remove((String)Value);
		}

		public void Remove(String Value)
		{
			((ICollection<string>)this).Remove(Value);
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

		int IList<string>.IndexOf(string item)
		{
			return IndexOf(item);
		}

		void IList<string>.Insert(int index, string item)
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

		#region ICollection< String > implementation

		void ICollection<string>.Add(string value)
		{
			Add(value);
		}

		bool ICollection<string>.Remove(string value)
		{
			int index = IndexOf(value);
			if (0 <= index)
			{
				RemoveAt(index);
				return true;
			}
			return false;
		}

		void ICollection<string>.CopyTo(string[] array, int index)
		{
			if (array == null)
			{
				throw new ArgumentNullException("array");
			}
			CopyTo(array, index);
		}

		#endregion // ICollection< String > implementation

		#region IEnumerable implementation

		override public IEnumerator GetEnumerator()
		{
			return new CoreArrayEnumerator<String>(this);
		}

		System.Collections.Generic.IEnumerator<string> System.Collections.Generic.IEnumerable<string>.GetEnumerator()
		{
			return new CoreArrayEnumerator<String>(this);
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
			var other = obj as SelectedConnectionsList;
			return m_ArrayBuffer.CompareTo(other.m_ArrayBuffer);
		}

		#region Basic helper overrides

		public override Siemens.Automation.ObjectFrame.Meta.ArrayId TypeId
		{
			get { return s_TypeId; }
		}

		static private readonly Siemens.Automation.ObjectFrame.Meta.ArrayId s_TypeId = GeneratedCodeHelper.CreateArrayId(33690679);

		public override bool Equals(object obj)
		{
			bool result = (obj != null) && (obj.GetType() == GetType());

			if (result)
			{
				var other = obj as SelectedConnectionsList;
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
