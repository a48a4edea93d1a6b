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
    public class SelectedConnectionsListBuffer : CoreArrayBuffer, IComparable
    {
        #region Constructors

        protected SelectedConnectionsListBuffer( SerializationInfo info, StreamingContext context ) : base ( )
        {
            if ( null == info )
            {
                throw new ArgumentNullException( "info" );
            }
            m_Data = (string[]) info.GetValue( "arraydata", typeof ( string[] ) );
            m_Count = (int)info.GetValue( "arraycount", typeof ( int ) );
            m_EstimatedContentSize = GeneratedCodeHelper.EstimateSizeOfStringArray( m_Data );
        }
        
        public SelectedConnectionsListBuffer ( ) : this ( 16 )
        {
        }
        
        public SelectedConnectionsListBuffer ( int capacity )
        {
            m_Data = new string[capacity];
            m_Count = 0;
            m_EstimatedContentSize = GeneratedCodeHelper.EstimateSizeOfStringArray( m_Data );
        }

        public SelectedConnectionsListBuffer( string[] initialData )
        {
            if ( null == initialData )
            {
                throw new ArgumentNullException( "initialData" );
            }
            m_Data = new string[initialData.Length];
            m_Count = initialData.Length;
            for ( int idx=0; idx<m_Count; ++idx )
            {
                m_Data[idx] = NormalizationHelper.Normalize( initialData[ idx ] );
            }
            m_EstimatedContentSize = GeneratedCodeHelper.EstimateSizeOfStringArray( m_Data );
        }

        #endregion

        #region ICoreArrayInternal Members

        public override CoreArray CreateCoreArray ( )
        {
            return new SelectedConnectionsList ( (SelectedConnectionsListBuffer)this.Clone () );
        }

        #endregion

        #region Methods

        protected virtual SelectedConnectionsListBuffer GetCopy ( )
        {
            SelectedConnectionsListBuffer newObj = (SelectedConnectionsListBuffer)MemberwiseClone ();
            newObj.m_Data = new string[m_Count];
            for ( int idx=0; idx<newObj.m_Count; ++idx )
            {
                newObj.m_Data[idx] = m_Data[idx];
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
        }

        #endregion

        #region IComparable Members

        /// <summary>
        /// Implements the IComparable interface.
        /// </summary>
        /// <param name="obj">Object to compare to</param>
        /// <returns>the comperator as int</returns>
        public override int CompareTo( object obj )
        {
            int result = 0;
            if ( null == obj )
            {
                result = 1;
            }
            else
            {
                SelectedConnectionsListBuffer val = (SelectedConnectionsListBuffer)obj;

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
            m_Data = (string[])data;
            m_EstimatedContentSize = GeneratedCodeHelper.EstimateSizeOfStringArray( m_Data );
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

        public SelectedConnectionsListBuffer SetItem ( int index, string value )
        {
            if ( null == value )
            {
                throw new ArgumentNullException ( "value" );
            }

            SelectedConnectionsListBuffer res = this;

            if ( UsageCount > 1 )
            {
                res = GetCopy ();
                res = res.SetItem ( index, value );
                return res;
            }

            string oldItem = m_Data[index];
            string newItem = NormalizationHelper.Normalize ( value );
            m_Data[index] = newItem;
            m_EstimatedContentSize -= GeneratedCodeHelper.EstimateSizeOfString( oldItem );
            m_EstimatedContentSize += GeneratedCodeHelper.EstimateSizeOfString( newItem );
            return res;
        }

        public string GetItem ( int index )
        {
            return m_Data[index];
        }

        public SelectedConnectionsListBuffer AddItem ( string value, out int index )
        {
            if ( null == value )
            {
                throw new ArgumentNullException ( "value" );
            }

            SelectedConnectionsListBuffer res = this;

            if ( UsageCount > 1 )
            {
                res = GetCopy ();
                res = res.AddItem ( value, out index );
                return res;
            }

            GrowBuffer ();
            string newItem = NormalizationHelper.Normalize ( value );
            m_Data[m_Count++] = newItem;
            index = m_Count - 1;
            m_EstimatedContentSize += GeneratedCodeHelper.EstimateSizeOfString( newItem );

            return res;
        }

        public SelectedConnectionsListBuffer Clear ( )
        {
            SelectedConnectionsListBuffer res = this;

            if ( UsageCount > 1 )
            {
                res = GetCopy ();
                res = res.Clear ();
                return res;
            }

            m_Data = new string[m_Count];
            m_Count = 0;
            m_EstimatedContentSize = GeneratedCodeHelper.EstimateSizeOfStringArray( m_Data );

            return res;
        }

        public SelectedConnectionsListBuffer InsertItem ( int index, string value )
        {
            if ( null == value )
            {
                throw new ArgumentNullException ( "value" );
            }

            SelectedConnectionsListBuffer res = this;

            if ( UsageCount > 1 )
            {
                res = GetCopy ();
                res = res.InsertItem ( index, value );
                return res;
            }

            GrowBuffer ();
            string newItem = NormalizationHelper.Normalize ( value );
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
            m_EstimatedContentSize += GeneratedCodeHelper.EstimateSizeOfString( newItem );

            return res;
        }

        public SelectedConnectionsListBuffer RemoveItemAt ( int index )
        {
            SelectedConnectionsListBuffer res = this;

            if ( UsageCount > 1 )
            {
                res = GetCopy ();
                res = res.RemoveItemAt ( index );
                return res;
            }

            string deletedItem = m_Data[index];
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
            m_EstimatedContentSize -= GeneratedCodeHelper.EstimateSizeOfString( deletedItem );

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
                m_EstimatedContentSize -= m_Data.Length * IntPtr.Size; // old data
                Array.Resize ( ref m_Data, (m_Data.Length < 16) ? 16 : m_Data.Length * 2 );
                m_EstimatedContentSize += m_Data.Length * IntPtr.Size; // new data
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

        private string[] m_Data;

        private int m_Count;

        private int m_EstimatedContentSize;

        private static readonly ArrayId s_TypeId = GeneratedCodeHelper.CreateArrayId( 0x02021437 );
        #endregion
    }

    #endregion
}
