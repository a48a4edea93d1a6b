using System;
using System.Collections;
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
/// Implements the original struct type "ITPConnectionData".
/// </summary>
[Serializable]
[GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
public struct ITPConnectionData : IStructureData, IDynamicTypeInfo, ICopyOnModifySupport, ISerializable, IComparable, IManagedMemoryInfo
{
  private AccessTypeOption m_AccessRights;
  private String m_AliasName;
  private String m_DataType;
  private String m_TriggerConfirmation;
  private String m_TriggerItem;
  private String m_TriggerValue;
  #region " property accessors "
    #region public properties 
      #region AccessRights
      //-----------------------------------------------------------------------
      /// <summary>
      /// Gets or sets element AccessRights of structure ITPConnectionData.
      /// </summary>
      public AccessTypeOption AccessRights
      {
        get { return m_AccessRights; }
        set 
        {
          m_AccessRights = value; 
        }
      }
      #endregion
      #region AliasName
      //-----------------------------------------------------------------------
      /// <summary>
      /// Gets or sets element AliasName of structure ITPConnectionData.
      /// </summary>
      public String AliasName
      {
        get { return m_AliasName; }
        set 
        {
          if (value != null && value.Length > 128)
          {
            throw new ArgumentOutOfRangeException("value", "AliasName");
          }
          m_AliasName = NormalizationHelper.Normalize(value); 
        }
      }
      #endregion
      #region DataType
      //-----------------------------------------------------------------------
      /// <summary>
      /// Gets or sets element DataType of structure ITPConnectionData.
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
      #region TriggerConfirmation
      //-----------------------------------------------------------------------
      /// <summary>
      /// Gets or sets element TriggerConfirmation of structure ITPConnectionData.
      /// </summary>
      public String TriggerConfirmation
      {
        get { return m_TriggerConfirmation; }
        set 
        {
          if (value != null && value.Length > 128)
          {
            throw new ArgumentOutOfRangeException("value", "TriggerConfirmation");
          }
          m_TriggerConfirmation = NormalizationHelper.Normalize(value); 
        }
      }
      #endregion
      #region TriggerItem
      //-----------------------------------------------------------------------
      /// <summary>
      /// Gets or sets element TriggerItem of structure ITPConnectionData.
      /// </summary>
      public String TriggerItem
      {
        get { return m_TriggerItem; }
        set 
        {
          if (value != null && value.Length > 128)
          {
            throw new ArgumentOutOfRangeException("value", "TriggerItem");
          }
          m_TriggerItem = NormalizationHelper.Normalize(value); 
        }
      }
      #endregion
      #region TriggerValue
      //-----------------------------------------------------------------------
      /// <summary>
      /// Gets or sets element TriggerValue of structure ITPConnectionData.
      /// </summary>
      public String TriggerValue
      {
        get { return m_TriggerValue; }
        set 
        {
          if (value != null && value.Length > 128)
          {
            throw new ArgumentOutOfRangeException("value", "TriggerValue");
          }
          m_TriggerValue = NormalizationHelper.Normalize(value); 
        }
      }
      #endregion
    #endregion
  #endregion

  #region " user defined constructors "
    #region public constructors
    //-----------------------------------------------------------------------
    /// <summary>
    /// Constructor for ITPConnectionData.
    /// </summary>
    public ITPConnectionData(AccessTypeOption paramAccessRights, String paramAliasName, String paramDataType, String paramTriggerConfirmation, String paramTriggerItem, String paramTriggerValue) 
    {
     m_AccessRights = paramAccessRights;
     if (paramAliasName != null && paramAliasName.Length > 128)
     {
        throw new ArgumentOutOfRangeException("paramAliasName", paramAliasName);
     }
     m_AliasName = NormalizationHelper.Normalize(paramAliasName);
     if (paramDataType != null && paramDataType.Length > 128)
     {
        throw new ArgumentOutOfRangeException("paramDataType", paramDataType);
     }
     m_DataType = NormalizationHelper.Normalize(paramDataType);
     if (paramTriggerConfirmation != null && paramTriggerConfirmation.Length > 128)
     {
        throw new ArgumentOutOfRangeException("paramTriggerConfirmation", paramTriggerConfirmation);
     }
     m_TriggerConfirmation = NormalizationHelper.Normalize(paramTriggerConfirmation);
     if (paramTriggerItem != null && paramTriggerItem.Length > 128)
     {
        throw new ArgumentOutOfRangeException("paramTriggerItem", paramTriggerItem);
     }
     m_TriggerItem = NormalizationHelper.Normalize(paramTriggerItem);
     if (paramTriggerValue != null && paramTriggerValue.Length > 128)
     {
        throw new ArgumentOutOfRangeException("paramTriggerValue", paramTriggerValue);
     }
     m_TriggerValue = NormalizationHelper.Normalize(paramTriggerValue);
 }
    #endregion
    #region deserialization constructors
    //-----------------------------------------------------------------------
    /// <summary>
    /// Constructor used for deserialization of data.
    /// </summary>
    /// <exception cref="ArgumentNullException">thrown if info is null</exception>
    public ITPConnectionData(SerializationInfo info, StreamingContext context)
    {
      if(info == null)
      {
        throw new ArgumentNullException("info");
      }
      m_AccessRights = (AccessTypeOption)info.GetValue("0", typeof(AccessTypeOption));
      m_AliasName = (string)info.GetValue("1", typeof(string));
      m_DataType = (string)info.GetValue("2", typeof(string));
      m_TriggerConfirmation = (string)info.GetValue("3", typeof(string));
      m_TriggerItem = (string)info.GetValue("4", typeof(string));
      m_TriggerValue = (string)info.GetValue("5", typeof(string));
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
        return 6;
      }
    }

    void IStructureData.GetData(object[] data)
    {
      if(data == null)
      {
        throw new ArgumentNullException("data");
      }
      data[0] = m_AccessRights;
      data[1] = m_AliasName;
      data[2] = m_DataType;
      data[3] = m_TriggerConfirmation;
      data[4] = m_TriggerItem;
      data[5] = m_TriggerValue;
    }
    
    void IStructureData.SetData(object[] data)
    {
      if(data == null)
      {
        throw new ArgumentNullException("data");
      }
      if (data[0] != null) 
      {
        m_AccessRights = (AccessTypeOption)data[0];
      }
      if (data[1] != null) 
      {
        m_AliasName = (String)data[1];
      }
      if (data[2] != null) 
      {
        m_DataType = (String)data[2];
      }
      if (data[3] != null) 
      {
        m_TriggerConfirmation = (String)data[3];
      }
      if (data[4] != null) 
      {
        m_TriggerItem = (String)data[4];
      }
      if (data[5] != null) 
      {
        m_TriggerValue = (String)data[5];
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
      info.AddValue("0", m_AccessRights);
      info.AddValue("1", m_AliasName);
      info.AddValue("2", m_DataType);
      info.AddValue("3", m_TriggerConfirmation);
      info.AddValue("4", m_TriggerItem);
      info.AddValue("5", m_TriggerValue);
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
      return metaInfoSupport.GetCustomDataType(GeneratedCodeHelper.CreateCustomDataTypeId(33690657));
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
        ITPConnectionData objData = (ITPConnectionData)obj;
        if (result == 0)
        {
          result = Comparer.Default.Compare(m_AccessRights, objData.m_AccessRights);
        }
        result = GeneratedCodeHelper.CompareStructureMembers(result, m_AliasName, objData.m_AliasName);
        result = GeneratedCodeHelper.CompareStructureMembers(result, m_DataType, objData.m_DataType);
        result = GeneratedCodeHelper.CompareStructureMembers(result, m_TriggerConfirmation, objData.m_TriggerConfirmation);
        result = GeneratedCodeHelper.CompareStructureMembers(result, m_TriggerItem, objData.m_TriggerItem);
        result = GeneratedCodeHelper.CompareStructureMembers(result, m_TriggerValue, objData.m_TriggerValue);
      }
      return result;
    }
    #endregion  // "IComparable implementation"
    #region "IManagedMemoryInfo implementation"
    //--------------------------------------------------------------------
    
    int IManagedMemoryInfo.GetEstimatedSize()
    {
      int size = GeneratedCodeHelper.AlignedSize(4); // struct overhead
      size += IntPtr.Size + GeneratedCodeHelper.EstimateSizeOfString(m_AliasName);
      size += IntPtr.Size + GeneratedCodeHelper.EstimateSizeOfString(m_DataType);
      size += IntPtr.Size + GeneratedCodeHelper.EstimateSizeOfString(m_TriggerConfirmation);
      size += IntPtr.Size + GeneratedCodeHelper.EstimateSizeOfString(m_TriggerItem);
      size += IntPtr.Size + GeneratedCodeHelper.EstimateSizeOfString(m_TriggerValue);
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
      result += m_AccessRights.GetHashCode();
      if (m_AliasName != null)
      {
        result += m_AliasName.GetHashCode();
      }
      if (m_DataType != null)
      {
        result += m_DataType.GetHashCode();
      }
      if (m_TriggerConfirmation != null)
      {
        result += m_TriggerConfirmation.GetHashCode();
      }
      if (m_TriggerItem != null)
      {
        result += m_TriggerItem.GetHashCode();
      }
      if (m_TriggerValue != null)
      {
        result += m_TriggerValue.GetHashCode();
      }
      return result;
    }
    #endregion  // "Equals and GetHashCode overrides"
  #endregion  // "overriden NEW field-value methods"
  }
}
