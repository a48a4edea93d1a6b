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
/// Implements the original struct type "PHTagBrowserStruct".
/// </summary>
[Serializable]
[GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
public struct PHTagBrowserStruct : IStructureData, IDynamicTypeInfo, ICopyOnModifySupport, ISerializable, IComparable, IManagedMemoryInfo
{
  [NonSerialized]
  private Int32 m_BufferModificationCounter;
  
  [NonSerialized]
  private bool m_BufferInitialized;
  private String m_DsnID;
  private String m_DssID;
  private CoreArrayStringBuffer m_TagInfo;
  #region " property accessors "
    #region public properties 
      #region DsnID
      //-----------------------------------------------------------------------
      /// <summary>
      /// Gets or sets element DsnID of structure PHTagBrowserStruct.
      /// </summary>
      public String DsnID
      {
        get { return m_DsnID; }
        set 
        {
          if (value != null && value.Length > 128)
          {
            throw new ArgumentOutOfRangeException("value", "DsnID");
          }
          m_DsnID = NormalizationHelper.Normalize(value); 
        }
      }
      #endregion
      #region DssID
      //-----------------------------------------------------------------------
      /// <summary>
      /// Gets or sets element DssID of structure PHTagBrowserStruct.
      /// </summary>
      public String DssID
      {
        get { return m_DssID; }
        set 
        {
          if (value != null && value.Length > 128)
          {
            throw new ArgumentOutOfRangeException("value", "DssID");
          }
          m_DssID = NormalizationHelper.Normalize(value); 
        }
      }
      #endregion
      #region TagInfo
      //-----------------------------------------------------------------------
      /// <summary>
      /// Gets or sets element TagInfo of structure PHTagBrowserStruct.
      /// </summary>
      public CoreArrayString TagInfo
      {
        get { InitializeBuffers(); return (CoreArrayString)((CoreArrayBuffer)m_TagInfo).CreateCoreArray(); }
        set 
        { 
          if ((object)value == null)
          {
            throw new ArgumentNullException("value");
          }
          InitializeBuffers();
          // with a core array we can use the faster Clone operation instead of Copy
          m_BufferModificationCounter++;
          CoreArrayStringBuffer otherBuffer = (CoreArrayStringBuffer)((ICoreArrayInternal)value).Buffer.Clone();
          m_TagInfo = (CoreArrayStringBuffer)GeneratedCodeHelper.PrepareCoreArray(m_TagInfo, otherBuffer); 
        }
      }
      #endregion
    #endregion
  #endregion

  #region " user defined constructors "
    #region public constructors
    //-----------------------------------------------------------------------
    /// <summary>
    /// Constructor for PHTagBrowserStruct.
    /// </summary>
    public PHTagBrowserStruct(String paramDsnID, String paramDssID, CoreArrayString paramTagInfo) 
    {
     if (paramDsnID != null && paramDsnID.Length > 128)
     {
        throw new ArgumentOutOfRangeException("paramDsnID", paramDsnID);
     }
     m_DsnID = NormalizationHelper.Normalize(paramDsnID);
     if (paramDssID != null && paramDssID.Length > 128)
     {
        throw new ArgumentOutOfRangeException("paramDssID", paramDssID);
     }
     m_DssID = NormalizationHelper.Normalize(paramDssID);
     m_BufferModificationCounter = 0;
     m_BufferInitialized = true;
     if((object)paramTagInfo != null)
     {
       this.m_TagInfo = (CoreArrayStringBuffer)((ICoreArrayInternal)paramTagInfo).Buffer.Clone();
     }
     else
     {
       this.m_TagInfo = new CoreArrayStringBuffer();
     }
 }
    #endregion
    #region deserialization constructors
    //-----------------------------------------------------------------------
    /// <summary>
    /// Constructor used for deserialization of data.
    /// </summary>
    /// <exception cref="ArgumentNullException">thrown if info is null</exception>
    public PHTagBrowserStruct(SerializationInfo info, StreamingContext context)
    {
      if(info == null)
      {
        throw new ArgumentNullException("info");
      }
      this.m_BufferModificationCounter = 0;
      this.m_BufferInitialized = true;
      m_DsnID = (string)info.GetValue("0", typeof(string));
      m_DssID = (string)info.GetValue("1", typeof(string));
      this.m_TagInfo = (CoreArrayStringBuffer)GeneratedCodeHelper.PrepareCoreArray((CoreArrayBuffer)null, (CoreArrayBuffer)info.GetValue("2", typeof(CoreArrayBuffer)));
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
        return 3;
      }
    }

    void IStructureData.GetData(object[] data)
    {
      if(data == null)
      {
        throw new ArgumentNullException("data");
      }
      InitializeBuffers();
      data[0] = m_DsnID;
      data[1] = m_DssID;
      data[2] = m_TagInfo;
    }
    
    void IStructureData.SetData(object[] data)
    {
      if(data == null)
      {
        throw new ArgumentNullException("data");
      }
      InitializeBuffers();
      if (data[0] != null) 
      {
        m_DsnID = (String)data[0];
      }
      if (data[1] != null) 
      {
        m_DssID = (String)data[1];
      }
      if (data[2] != null) 
      {
        m_TagInfo = (CoreArrayStringBuffer)GeneratedCodeHelper.PrepareCoreArray(m_TagInfo, (CoreArrayBuffer)data[2]);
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
      InitializeBuffers();
      info.AddValue("0", m_DsnID);
      info.AddValue("1", m_DssID);
      info.AddValue("2", m_TagInfo);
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
      return metaInfoSupport.GetCustomDataType(GeneratedCodeHelper.CreateCustomDataTypeId(33689608));
    }
    #endregion  // "IDynamicTypeInfo implementation support"
    #region "ICopyOnModifySupport implementation"
    //---------------------------------------------------------------

    object ICopyOnModifySupport.Clone()
    {
      InitializeBuffers();
      ((ICopyOnModifySupport)this.m_TagInfo).Clone();
      return this;
    }
    
    void ICopyOnModifySupport.RemoveFromMemory()
    {
      InitializeBuffers();
      ((ICopyOnModifySupport)m_TagInfo).RemoveFromMemory();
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
        PHTagBrowserStruct objData = (PHTagBrowserStruct)obj;
        InitializeBuffers();
        objData.InitializeBuffers();
        result = GeneratedCodeHelper.CompareStructureMembers(result, m_DsnID, objData.m_DsnID);
        result = GeneratedCodeHelper.CompareStructureMembers(result, m_DssID, objData.m_DssID);
        result = GeneratedCodeHelper.CompareStructureMembers(result, m_TagInfo, objData.m_TagInfo);
      }
      return result;
    }
    #endregion  // "IComparable implementation"
    #region "IManagedMemoryInfo implementation"
    //--------------------------------------------------------------------
    
    int IManagedMemoryInfo.GetEstimatedSize()
    {
      int size = GeneratedCodeHelper.AlignedSize(5); // struct overhead
      size += IntPtr.Size + GeneratedCodeHelper.EstimateSizeOfString(m_DsnID);
      size += IntPtr.Size + GeneratedCodeHelper.EstimateSizeOfString(m_DssID);
      size += IntPtr.Size + GeneratedCodeHelper.EstimateSizeOfVariableLengthCustomDataType(m_TagInfo);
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
      if (m_DsnID != null)
      {
        result += m_DsnID.GetHashCode();
      }
      if (m_DssID != null)
      {
        result += m_DssID.GetHashCode();
      }
      if (m_TagInfo != null)
      {
        result += m_TagInfo.GetHashCode();
      }
      return result;
    }
    #endregion  // "Equals and GetHashCode overrides"
  #endregion  // "overriden NEW field-value methods"

  private void InitializeBuffers()
  {
    if(!m_BufferInitialized)
    {
      m_TagInfo = new CoreArrayStringBuffer();
      m_BufferInitialized = true;
    }
  }
  }
}
