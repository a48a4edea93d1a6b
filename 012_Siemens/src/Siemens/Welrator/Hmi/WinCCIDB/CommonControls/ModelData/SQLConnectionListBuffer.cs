#region Using directives

using System;
using System.Runtime.Serialization;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Private;

#endregion

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
    #region Enumerations

    #endregion

    #region Interfaces

    #endregion

    #region Structures

    #endregion

    #region Classes

    /// <exclude />
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00" )]
    public class SQLConnectionListBuffer : CoreArrayBuffer, IComparable
    {
        #region Constructors

        protected SQLConnectionListBuffer( SerializationInfo info, StreamingContext context ) : base ( )
        {
            if ( null == info )
            {
                throw new ArgumentNullException( "info" );
            }
            m_Data = (ISQLConnectionData[]) info.GetValue( "arraydata", typeof ( ISQLConnectionData[] ) );
            m_Count = (int)info.GetValue( "arraycount", typeof ( int ) );
            m_EstimatedContentSize = GeneratedCodeHelper.EstimateSizeOfArray( m_Data, false );
        }
        
        public SQLConnectionListBuffer ( ) : this ( 16 )
        {
        }
        
        public SQLConnectionListBuffer ( int capacity )
        {
            m_Data = new ISQLConnectionData[capacity];
            m_Count = 0;
            m_EstimatedContentSize = GeneratedCodeHelper.EstimateSizeOfArray( m_Data, false );
        }

        public SQLConnectionListBuffer( ISQLConnectionData[] initialData )
        {
            if ( null == initialData )
            {
                throw new ArgumentNullException( "initialData" );
            }
            m_Data = new ISQLConnectionData[initialData.Length];
            m_Count = initialData.Length;
            for ( int idx=0; idx<m_Count; ++idx )
            {
                m_Data[idx] = (ISQLConnectionData) ((ICopyOnModifySupport)initialData[ idx ]).Clone ();
            }
            m_EstimatedContentSize = GeneratedCodeHelper.EstimateSizeOfArray( m_Data, false );
        }

        #endregion

        #region ICoreArrayInternal Members

        public override CoreArray CreateCoreArray ( )
        {
            return new SQLConnectionList ( (SQLConnectionListBuffer)this.Clone () );
        }

        #endregion

        #region Methods

        protected virtual SQLConnectionListBuffer GetCopy ( )
        {
            SQLConnectionListBuffer newObj = (SQLConnectionListBuffer)MemberwiseClone ();

            newObj.m_Data = new ISQLConnectionData[m_Count];
            for ( int idx=0; idx<newObj.m_Count; ++idx )
            {
                newObj.m_Data[idx] = (ISQLConnectionData) ((ICopyOnModifySupport)m_Data[idx]).Clone ();
            }

            newObj.UsageCount = 1;
            if ( this.UsageCount < short.MaxValue )
            {
                this.UsageCount--;
            }

            return newObj;
        }

        public override void RemoveFromMemory ( )
        {
            base.RemoveFromMemory ( );

            if ( this.UsageCount == 0 )
            {
                for ( int idx=0; idx<m_Count; ++idx )
                {
                    ((ICopyOnModifySupport)m_Data[idx]).RemoveFromMemory ();
                }
            }
        }

        #endregion

        #region IComparable Members

        /// <summary>
        /// Implements the IComparable interface.
        /// </summary>
        /// <param name="obj">the obejct to compare to</param>
        /// <returns>the comperator int</returns>
        public override int CompareTo( object obj )
        {
            int result = 0;
            if ( null == obj )
            {
                result = 1;
            }
            else
            {
                SQLConnectionListBuffer val = (SQLConnectionListBuffer)obj;

                result = m_Count.CompareTo ( val.m_Count );

                if ( m_Count > 0 )
                {
                    for ( int idx=0; 0==result && idx<m_Count; ++idx )
                    {
                        result = m_Data[ idx ].CompareTo( val.m_Data[ idx ] );
                    }
                }
            }
            return result;
        }

        #endregion

        #region IDataProxy Members

        public override void GetData( System.Array data )
        {
            if ( null == data )
            {
                throw new ArgumentNullException( "data" );
            }
            Array.Copy( m_Data, data, m_Count );
            
            return;
        }
        
        public override void SetData( System.Array data )
        {
            if ( null == data )
            {
                throw new ArgumentNullException( "data" );
            }
            m_Count = data.Length;
            if ( m_Count > m_Data.Length )
            {
                m_Data = new ISQLConnectionData[m_Count];
            }
            for ( int idx=0; idx<m_Count; ++idx )
            {
                m_Data[ idx ] = (ISQLConnectionData)((object[])data)[ idx ];
            }
            m_EstimatedContentSize = GeneratedCodeHelper.EstimateSizeOfArray( m_Data, false );
        }

        public override int ElementCount
        {
            get { return m_Count; }
        }

        public override ArrayId TypeId
        {
            get { return s_TypeId; }
        }

        #endregion

        #region IManagedMemoryInfo Members

        protected override int GetEstimatedSize()
        {
            int size = GeneratedCodeHelper.AlignedSize( base.GetEstimatedSize() + 8 /*m_Count + 4 Padding*/ + IntPtr.Size );
            size += m_EstimatedContentSize;

            return size;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the enlisted items count
        /// </summary>
        public int Count
        {
            get 
            { 
                return m_Count; 
            }
        }
        
        #endregion

        #region Methods

        public SQLConnectionListBuffer SetItem ( int index, ISQLConnectionData value )
        {
            SQLConnectionListBuffer res = this;

            if ( this.UsageCount > 1 )
            {
                res = GetCopy ();
                res = res.SetItem ( index, value );
                return res;
            }

            ISQLConnectionData oldItem = m_Data[index];
            ISQLConnectionData newItem = (ISQLConnectionData)GeneratedCodeHelper.PrepareCoreStructure ( (ICopyOnModifySupport)m_Data[index], (ICopyOnModifySupport)((ICopyOnModifySupport)value).Clone () );
            m_Data[index] = newItem;

            m_EstimatedContentSize -= ((IManagedMemoryInfo)oldItem).GetEstimatedSize ();
            m_EstimatedContentSize += ((IManagedMemoryInfo)newItem).GetEstimatedSize ();

            return res;
        }

        public ISQLConnectionData GetItem ( int index )
        {
            return (ISQLConnectionData)((ICopyOnModifySupport)m_Data[index]).Clone ();
        }

        public SQLConnectionListBuffer AddItem ( ISQLConnectionData value, out int index )
        {
            SQLConnectionListBuffer res = this;

            if ( this.UsageCount > 1 )
            {
                res = GetCopy ();
                res = res.AddItem ( value, out index );
                return res;
            }

            GrowBuffer ();
            ISQLConnectionData newItem = (ISQLConnectionData)((ICopyOnModifySupport)value).Clone ();
            m_Data[m_Count++] = newItem;
            index = m_Count - 1;
            m_EstimatedContentSize += ((IManagedMemoryInfo)newItem).GetEstimatedSize ();

            return res;
        }

        public SQLConnectionListBuffer Clear ( )
        {
            SQLConnectionListBuffer res = this;

            if ( this.UsageCount > 1 )
            {
                res = GetCopy ();
                res = res.Clear ();
                return res;
            }

            for ( int idx=0; idx<m_Count; ++idx )
            {
                ((ICopyOnModifySupport)m_Data[idx]).RemoveFromMemory ();
            }
            m_Data = new ISQLConnectionData[m_Count];
            m_Count = 0;
            m_EstimatedContentSize = GeneratedCodeHelper.EstimateSizeOfArray( m_Data, false );

            return res;
        }

        public SQLConnectionListBuffer InsertItem ( int index, ISQLConnectionData value )
        {
            SQLConnectionListBuffer res = this;

            if ( this.UsageCount > 1 )
            {
                res = GetCopy ();
                res = res.InsertItem ( index, value );
                return res;
            }

            GrowBuffer ();
            ISQLConnectionData newItem = (ISQLConnectionData)((ICopyOnModifySupport)value).Clone ();
            if ( index == m_Count )
            {
                m_Data[index] = newItem;
                ++m_Count;
            }
            else
            {
                // move down
                for ( int idx=m_Count; idx > index; --idx )
                {
                    m_Data[idx] = m_Data[idx-1];
                }
                m_Data[index] = newItem;
                ++m_Count;
            }
            m_EstimatedContentSize += ((IManagedMemoryInfo)newItem).GetEstimatedSize ();

            return res;
        }

        public SQLConnectionListBuffer RemoveItemAt ( int index )
        {
            SQLConnectionListBuffer res = this;

            if ( this.UsageCount > 1 )
            {
                res = GetCopy ();
                res = res.RemoveItemAt ( index );
                return res;
            }

            ((ICopyOnModifySupport)m_Data[index]).RemoveFromMemory ();
            ISQLConnectionData deletedItem = m_Data[index];
            if ( index == m_Count-1 )
            {
                // last index
                --m_Count;
            }
            else
            {
                // move up
                for ( int idx=index; idx < m_Count-1; ++idx )
                {
                    m_Data[idx] = m_Data[idx+1];
                }
                --m_Count;
            }
            m_EstimatedContentSize -= ((IManagedMemoryInfo)deletedItem).GetEstimatedSize ();

            return res;
        }

        public void CopyTo( System.Array array, int index )
        {
            if ( null == array )
            {
                throw new ArgumentNullException( "array" );
            }
            Array.Copy ( m_Data, 0, array, index, m_Count );
            
            return;
        }

        #endregion

        #region ISerializable Members

        public override void GetObjectData( SerializationInfo info, StreamingContext context )
        {
            if ( null == info )
            {
                throw new ArgumentNullException( "info" );
            }
            ShrinkBuffer ( );

            info.AddValue( "arraydata", m_Data );
            info.AddValue( "arraycount", m_Count );
        }

        #endregion

        #region Private Methods
        
        /// <summary>
        /// Adapts the capacity of the buffer to recent count
        /// </summary>
        private void GrowBuffer ( )
        {
            // buffer to small
            if ( m_Count >= m_Data.Length )
            {
                Array.Resize ( ref m_Data, (m_Data.Length < 16) ? 16 : m_Data.Length * 2 );
            }
        }

        private void ShrinkBuffer ( )
        {
            // optimal size is reached
            if ( m_Count < m_Data.Length )
            {
                Array.Resize ( ref m_Data, m_Count );
            }
        }

        #endregion

        #region Data Members

        private ISQLConnectionData[] m_Data;

        private int m_Count;

        private int m_EstimatedContentSize;

        private static readonly ArrayId s_TypeId = GeneratedCodeHelper.CreateArrayId( 0x02021425 );
        #endregion
    }

    /// <exclude />
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00" )]
    public sealed class SQLConnectionList : CoreArray, System.Collections.IList, System.Collections.Generic.IList<ISQLConnectionData>, System.Collections.ICollection, System.Collections.Generic.ICollection<ISQLConnectionData>, System.Collections.Generic.IEnumerable<ISQLConnectionData>, IComparable, ICoreArrayInternal
    {
        #region Constructors

        public SQLConnectionList ( ) : base ( )
        {
            m_ArrayBuffer = new SQLConnectionListBuffer ( 16 );
        }

        public SQLConnectionList ( int capacity )
        {
            if ( 0 > capacity )
            {
                throw new ArgumentOutOfRangeException( "capacity", capacity, "capacity must be 0 or larger" );
            }
            m_ArrayBuffer = new SQLConnectionListBuffer ( capacity );
        }

        public SQLConnectionList( ISQLConnectionData[] initialData )
        {
            if ( null != initialData )
            {
                m_ArrayBuffer = new SQLConnectionListBuffer( initialData );
            }
            else
            {
                m_ArrayBuffer = new SQLConnectionListBuffer ( );
            }
        }

        internal SQLConnectionList ( SQLConnectionListBuffer buffer ) : base ( )
        {
            m_ArrayBuffer = buffer;
        }

        #endregion

        #region IList Members

        /// <summary>
        /// Implements the fixed size property of the IList interface.
        /// </summary>
        public bool IsFixedSize
        {
            get
            {
                //we have a variable size collection
                return false;
            }
        }

        /// <summary>
        /// Implements the read only property of the IList interface.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                //we have no collection with fixed size items
                return false;
            }
        }

        /// <summary>
        /// Implements the indexer get property of the IList interface: list[int]
        /// </summary>
        /// <exception cref="InvalidCastException">if value is not of type TData</exception>
        object System.Collections.IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                this[index] = (ISQLConnectionData)value;
            }
        }

        public ISQLConnectionData this[int index] 
        {
            get 
            { 
                if ( 0 > index )
                {
                    throw new ArgumentOutOfRangeException( "index", "Index is less than zero." );
                }

                if ( index >= m_ArrayBuffer.Count )
                {
                    throw new ArgumentOutOfRangeException( "index", "Index is greater than Count." );
                }
                return m_ArrayBuffer.GetItem( index ); 
            }
            set
            {
                if ( 0 > index )
                {
                    throw new ArgumentOutOfRangeException( "index", "Index is less than zero." );
                }
                if ( index >= m_ArrayBuffer.Count )
                {
                    throw new ArgumentOutOfRangeException( "index", "Index is equal to or greater than Count." );
                }
                
                // We actually change m_ArrayBuffer - this means we have to use C# filed acces (= Reflection.Emit) for serialization.
                m_ArrayBuffer = m_ArrayBuffer.SetItem( index, value ); 
            }
        }

        /// <summary>
        /// Implements the Add member of the IList interface: int list.Add (item)
        /// </summary>
        /// <returns>The index of the appended item</returns>
        /// <exception cref="InvalidCastException">if value is not of type TData</exception>
        int System.Collections.IList.Add( object value )
        {
            return Add( (ISQLConnectionData)value );
        }

        /// <summary>
        /// Implements the Add member of the IList interface: int list.Add (item)
        /// </summary>
        /// <returns>The index of the appended item</returns>
        public int Add ( ISQLConnectionData value )
        {
            int index;
            
            // We actually change m_ArrayBuffer - this means we have to use C# filed acces (= Reflection.Emit) for serialization.
            m_ArrayBuffer = m_ArrayBuffer.AddItem ( value, out index );
            return index; 
        }
    
        /// <summary>
        /// Implements the Clear member of the IList interface: list.Clear()
        /// </summary>
        public void Clear ()
        {
            // We actually change m_ArrayBuffer - this means we have to use C# filed acces (= Reflection.Emit) for serialization.
            m_ArrayBuffer = m_ArrayBuffer.Clear ();
        }
        
        /// <summary>
        /// Implements the Contains member of the IList interface: bool contains = list.Contains (item)
        /// </summary>
        /// <exception cref="InvalidCastException">if value is not of type TData</exception>
        bool System.Collections.IList.Contains( object value )
        {
            return Contains( (ISQLConnectionData)value );
        }

        /// <summary>
        /// Implements the Contains member of the IList interface: bool contains = Contains (item)
        /// </summary>
        public bool Contains( ISQLConnectionData item )
        {
            return ( this.IndexOf ( item ) >= 0 );
        }

        /// <summary>
        /// Implements the IndexOf member of the IList interface: int index = list.IndexOf (item)
        /// </summary>
        /// <returns>index of item or (-1)</returns>
        /// <exception cref="InvalidCastException">if value is not of type TData</exception>
        int System.Collections.IList.IndexOf( object value )
        {
            return IndexOf( (ISQLConnectionData)value );
        }

        /// <summary>
        /// Implements the IndexOf member of the IList interface: int index = list.IndexOf (item)
        /// </summary>
        /// <returns>index of item or (-1)</returns>
        public int IndexOf( ISQLConnectionData value )
        {
            //iterate our elements backwards since new items are appended at the end
            for (int idx = m_ArrayBuffer.Count - 1; idx >= 0; idx--)
            {
                if ( value.Equals( m_ArrayBuffer.GetItem ( idx ) ) )
                {
                    return idx; //exit with result index
                }
            }
            return ( -1 );
        }

        /// <summary>
        /// Implements the Insert member of the IList interface: list.Insert (index, item)
        /// </summary>
        /// <exception cref="InvalidCastException">if value is not of type TData</exception>
        void System.Collections.IList.Insert( int index, object value )
        {
            Insert ( index, (ISQLConnectionData)value );
        }

        /// <summary>
        /// Implements the Insert member of the IList interface: list.Insert (index, item)
        /// </summary>
        public void Insert ( int index, ISQLConnectionData value )
        {
            if ( 0 > index )
            {
                throw new ArgumentOutOfRangeException( "index", "Index is less than zero." );
            }

            if ( index > m_ArrayBuffer.Count )
            {
                throw new ArgumentOutOfRangeException( "index", "Index is greater than Count." );
            }

            // We actually change m_ArrayBuffer - this means we have to use C# filed acces (= Reflection.Emit) for serialization.
            m_ArrayBuffer = m_ArrayBuffer.InsertItem ( index, value );
        }

        /// <summary>
        /// Implements the Remove member of the IList interface: list.Remove (item)
        /// </summary>
        /// <exception cref="InvalidCastException">if value is not of type TData</exception>
        void System.Collections.IList.Remove( object value )
        {
            Remove ( (ISQLConnectionData)value );
        }

        /// <summary>
        /// Implements the Remove member of the IList interface: list.Remove (item)
        /// </summary>
        public void Remove ( ISQLConnectionData value )
        {
            ((System.Collections.Generic.ICollection<ISQLConnectionData>)this).Remove ( value );
        }

        /// <summary>
        /// Implements the RemoveAt member of the IList interface: list.RemoveAt (index) 
        /// </summary>
        public void RemoveAt ( int index )
        {
            if ( 0 > index )
            {
                throw new ArgumentOutOfRangeException( "index", "Index is less than zero." );
            }

            if ( index >= m_ArrayBuffer.Count )
            {
                throw new ArgumentOutOfRangeException( "index", "Index is greater or equal than Count." );
            }

            // We actually change m_ArrayBuffer - this means we have to use C# filed acces (= Reflection.Emit) for serialization.
            m_ArrayBuffer = m_ArrayBuffer.RemoveItemAt ( index );
        }

        #endregion

        #region IList<ISQLConnectionData> Members

        int System.Collections.Generic.IList<ISQLConnectionData>.IndexOf ( ISQLConnectionData item )
        {
            return IndexOf(item);
        }

        void System.Collections.Generic.IList<ISQLConnectionData>.Insert ( int index, ISQLConnectionData item )
        {
            Insert ( index, item );
        }

        #endregion

        #region ICollection Members
        
        public override int Count
        {
            get
            {
                return m_ArrayBuffer.Count;
            }
        }

        /// <summary>
        /// ICollection implementation: returns IsSynchronized
        /// </summary>
        public override bool IsSynchronized
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Implements the SyncRoot property of ICollection.
        /// </summary>
        public override object SyncRoot
        {
            get
            {
                return this;
            }
        }
      
        /// <summary>
        /// Implements the CopyTo method of ICollection: Array.Copy( list, array, index )
        /// </summary>
        /// <exception cref="ArgumentNullException">if array is null</exception>
        public override void CopyTo( System.Array array, int index )
        {
            if ( null == array )
            {
                throw new ArgumentNullException( "array" );
            }

            if ( 0 > index )
            {
                throw new ArgumentOutOfRangeException( "index", "Index is less than zero." );
            }

            if ( ( index + m_ArrayBuffer.Count ) > array.Length )
            {
                throw new ArgumentOutOfRangeException( "index", "Index is greater or equal than Count." );
            }

            m_ArrayBuffer.CopyTo ( array, index );
        }

        #endregion

        #region ICollection<T> Members

        void System.Collections.Generic.ICollection<ISQLConnectionData>.Add( ISQLConnectionData value )
        {
            Add ( value );
        }

        bool System.Collections.Generic.ICollection<ISQLConnectionData>.Remove( ISQLConnectionData value )
        {
            int index = IndexOf ( value );
            if ( index >= 0 )
            {
                RemoveAt ( index );
                return true;
            }
            else
            {
                return false;
            }
        }

        void System.Collections.Generic.ICollection<ISQLConnectionData>.CopyTo( ISQLConnectionData[] array, int index )
        {
            if ( null == array )
            {
                throw new ArgumentNullException( "array" );
            }
            CopyTo ( array, index );
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Implements the GetEnumerator member of the IEnumerable interface.
        /// </summary>
        public override System.Collections.IEnumerator GetEnumerator()
        {
            return new CoreArray.CoreArrayEnumerator<ISQLConnectionData>( this );
        }

        System.Collections.Generic.IEnumerator<ISQLConnectionData> System.Collections.Generic.IEnumerable<ISQLConnectionData>.GetEnumerator()
        {
            return new CoreArray.CoreArrayEnumerator<ISQLConnectionData>( this );
        }

        #endregion

        #region IArrayInternal Members

        CoreArrayBuffer ICoreArrayInternal.Buffer
        {
            get { return m_ArrayBuffer; }
        }

        #endregion

        #region IComparable Members

        /// <summary>
        /// Implements the IComparable interface.
        /// </summary>
        /// <param name="obj">The object to compare to</param>
        /// <returns>the comperator int</returns>
        public int CompareTo( object obj )
        {
            if ( null == obj )
            {
                return 1;
            }

            SQLConnectionList toCompare = obj as SQLConnectionList;

            return m_ArrayBuffer.CompareTo ( toCompare.m_ArrayBuffer );
        }

        #endregion

        #region ICoreArray Members

        public override Siemens.Automation.ObjectFrame.Meta.ArrayId TypeId
        {
            get { return s_TypeId; }
        }

        #endregion

        #region Object Members

        public override bool Equals( object obj )
        {
            bool res = (obj != null) && (obj.GetType () == this.GetType ());

            if ( res )
            {
                SQLConnectionList val = obj as SQLConnectionList;
                res = m_ArrayBuffer.CompareTo ( val.m_ArrayBuffer ) == 0;
            }
            return res;
        }

        public override int GetHashCode()
        {
            return m_ArrayBuffer.GetHashCode ();
        }

        #endregion

        #region Private Data Members

        private SQLConnectionListBuffer m_ArrayBuffer;
    
        private static readonly ArrayId s_TypeId = GeneratedCodeHelper.CreateArrayId( 0x02021425 );

        #endregion
    }

    #endregion
}
