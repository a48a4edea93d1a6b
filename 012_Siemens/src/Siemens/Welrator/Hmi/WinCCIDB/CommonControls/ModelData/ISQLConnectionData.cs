using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;

// WELRATOR HMI code generation support
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Data;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Private;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
/// <summary>
/// Implements the original struct type "ISQLConnectionData".
/// </summary>
[Serializable]
[GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
public struct ISQLConnectionData : IStructureData, IDynamicTypeInfo, ICopyOnModifySupport, ISerializable, IComparable, IManagedMemoryInfo
{
  private String m_Condition;
  private String m_DBFieldName;
  private String m_DataType;
  private String m_OPC_ItemID;
  #region " property accessors "
    #region public properties 
      #region Condition
      //-----------------------------------------------------------------------
      /// <summary>
      /// Gets or sets element Condition of structure ISQLConnectionData.
      /// </summary>
      public String Condition
      {
        get { return m_Condition; }
        set 
        {
          if (value != null && value.Length > 128)
          {
            throw new ArgumentOutOfRangeException("value", "Condition");
          }
          m_Condition = NormalizationHelper.Normalize(value); 
        }
      }
      #endregion
      #region DBFieldName
      //-----------------------------------------------------------------------
      /// <summary>
      /// Gets or sets element DBFieldName of structure ISQLConnectionData.
      /// </summary>
      public String DBFieldName
      {
        get { return m_DBFieldName; }
        set 
        {
          if (value != null && value.Length > 128)
          {
            throw new ArgumentOutOfRangeException("value", "DBFieldName");
          }
          m_DBFieldName = NormalizationHelper.Normalize(value); 
        }
      }
      #endregion
      #region DataType
      //-----------------------------------------------------------------------
      /// <summary>
      /// Gets or sets element DataType of structure ISQLConnectionData.
      /// </summary>
      public String DataType
      {
        get { return m_DataType; }
        set 
        {
          if (value != null && value.Length > 128)
          {
            throw new ArgumentOutOfRangeException("value", "DataType");
          }
          m_DataType = NormalizationHelper.Normalize(value); 
        }
      }
      #endregion
      #region OPC_ItemID
      //-----------------------------------------------------------------------
      /// <summary>
      /// Gets or sets element OPC_ItemID of structure ISQLConnectionData.
      /// </summary>
      public String OPC_ItemID
      {
        get { return m_OPC_ItemID; }
        set 
        {
          if (value != null && value.Length > 128)
          {
            throw new ArgumentOutOfRangeException("value", "OPC_ItemID");
          }
          m_OPC_ItemID = NormalizationHelper.Normalize(value); 
        }
      }
      #endregion
    #endregion
  #endregion

  #region " user defined constructors "
    #region public constructors
    //-----------------------------------------------------------------------
    /// <summary>
    /// Constructor for ISQLConnectionData.
    /// </summary>
    public ISQLConnectionData(String paramCondition, String paramDBFieldName, String paramDataType, String paramOPC_ItemID) 
    {
     if (paramCondition != null && paramCondition.Length > 128)
     {
        throw new ArgumentOutOfRangeException("paramCondition", paramCondition);
     }
     m_Condition = NormalizationHelper.Normalize(paramCondition);
     if (paramDBFieldName != null && paramDBFieldName.Length > 128)
     {
        throw new ArgumentOutOfRangeException("paramDBFieldName", paramDBFieldName);
     }
     m_DBFieldName = NormalizationHelper.Normalize(paramDBFieldName);
     if (paramDataType != null && paramDataType.Length > 128)
     {
        throw new ArgumentOutOfRangeException("paramDataType", paramDataType);
     }
     m_DataType = NormalizationHelper.Normalize(paramDataType);
     if (paramOPC_ItemID != null && paramOPC_ItemID.Length > 128)
     {
        throw new ArgumentOutOfRangeException("paramOPC_ItemID", paramOPC_ItemID);
     }
     m_OPC_ItemID = NormalizationHelper.Normalize(paramOPC_ItemID);
 }
    #endregion
    #region deserialization constructors
    //-----------------------------------------------------------------------
    /// <summary>
    /// Constructor used for deserialization of data.
    /// </summary>
    /// <exception cref="ArgumentNullException">thrown if info is null</exception>
    public ISQLConnectionData(SerializationInfo info, StreamingContext context)
    {
      if(info == null)
      {
        throw new ArgumentNullException("info");
      }
      m_Condition = (string)info.GetValue("0", typeof(string));
      m_DBFieldName = (string)info.GetValue("1", typeof(string));
      m_DataType = (string)info.GetValue("2", typeof(string));
      m_OPC_ItemID = (string)info.GetValue("3", typeof(string));
    }
    #endregion
 #endregion

  #region "overriden NEW field-value methods"
    #region "IStructureData implementation"
    //-----------------------------------------------------------------------
    
    int IStructureData.ElementCount
    {
      get
      {
        return 4;
      }
    }

    void IStructureData.GetData(object[] data)
    {
      if(data == null)
      {
        throw new ArgumentNullException("data");
      }
      data[0] = m_Condition;
      data[1] = m_DBFieldName;
      data[2] = m_DataType;
      data[3] = m_OPC_ItemID;
    }
    
    void IStructureData.SetData(object[] data)
    {
      if(data == null)
      {
        throw new ArgumentNullException("data");
      }
      if (data[0] != null) 
      {
        m_Condition = (String)data[0];
      }
      if (data[1] != null) 
      {
        m_DBFieldName = (String)data[1];
      }
      if (data[2] != null) 
      {
        m_DataType = (String)data[2];
      }
      if (data[3] != null) 
      {
        m_OPC_ItemID = (String)data[3];
      }
    }
    #endregion "IStructureData implementation"
    #region "ISerializable implementation"
    //-----------------------------------------------------------------------

    void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
    {
      if(info == null)
      {
        throw new ArgumentNullException("info");
      }
      info.AddValue("0", m_Condition);
      info.AddValue("1", m_DBFieldName);
      info.AddValue("2", m_DataType);
      info.AddValue("3", m_OPC_ItemID);
    }
    #endregion  // "ISerializable implementation"
    #region "IDynamicTypeInfo implementation support"
    //-----------------------------------------------------------------------
    IDataTypeInfo IDynamicTypeInfo.GetDataType(IMetaInfo meta)
    {
      if(meta == null)
      {
        throw new ArgumentNullException("meta");
      }
      IMetaInfoSupport metaInfoSupport = meta as IMetaInfoSupport;
      return metaInfoSupport.GetCustomDataType(GeneratedCodeHelper.CreateCustomDataTypeId(33690660));
    }
    #endregion  // "IDynamicTypeInfo implementation support"
    #region "ICopyOnModifySupport implementation"
    //---------------------------------------------------------------

    object ICopyOnModifySupport.Clone()
    {
      return this;
    }
    
    void ICopyOnModifySupport.RemoveFromMemory()
    {
    }
    #endregion  // "ICopyOnModifySupport implementation"
    #region "IComparable implementation"
    //---------------------------------------------------------------

    public int CompareTo(object obj)
    {
      int result = 0;
      if (obj == null)
      {
        result = 1;
      }
      else
      {
        ISQLConnectionData objData = (ISQLConnectionData)obj;
        result = GeneratedCodeHelper.CompareStructureMembers(result, m_Condition, objData.m_Condition);
        result = GeneratedCodeHelper.CompareStructureMembers(result, m_DBFieldName, objData.m_DBFieldName);
        result = GeneratedCodeHelper.CompareStructureMembers(result, m_DataType, objData.m_DataType);
        result = GeneratedCodeHelper.CompareStructureMembers(result, m_OPC_ItemID, objData.m_OPC_ItemID);
      }
      return result;
    }
    #endregion  // "IComparable implementation"
    #region "IManagedMemoryInfo implementation"
    //--------------------------------------------------------------------
    
    int IManagedMemoryInfo.GetEstimatedSize()
    {
      int size = GeneratedCodeHelper.AlignedSize(0); // struct overhead
      size += IntPtr.Size + GeneratedCodeHelper.EstimateSizeOfString(m_Condition);
      size += IntPtr.Size + GeneratedCodeHelper.EstimateSizeOfString(m_DBFieldName);
      size += IntPtr.Size + GeneratedCodeHelper.EstimateSizeOfString(m_DataType);
      size += IntPtr.Size + GeneratedCodeHelper.EstimateSizeOfString(m_OPC_ItemID);
      return size;
    }
    #endregion  // "IManagedMemoryInfo implementation"
    #region "Equals and GetHashCode overrides"
    //---------------------------------------------------------------
    public override bool Equals(object obj)
    {
      bool result = (obj != null && obj.GetType() == this.GetType());
      if (result)
      {
        result = CompareTo(obj) == 0;
      }
      return result;
    }

    public override int GetHashCode()
    {
      int result = 0;
      if (m_Condition != null)
      {
        result += m_Condition.GetHashCode();
      }
      if (m_DBFieldName != null)
      {
        result += m_DBFieldName.GetHashCode();
      }
      if (m_DataType != null)
      {
        result += m_DataType.GetHashCode();
      }
      if (m_OPC_ItemID != null)
      {
        result += m_OPC_ItemID.GetHashCode();
      }
      return result;
    }
    #endregion  // "Equals and GetHashCode overrides"
  #endregion  // "overriden NEW field-value methods"
  }
}
