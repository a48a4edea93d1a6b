using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;

namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
  [System.CodeDom.Compiler.GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
  internal sealed class ISendReceiveProviderConsumerDataImplementation : FixedAttributeSet, ISendReceiveProviderConsumerData, IAttributeSet
  {
    internal ISendReceiveProviderConsumerDataImplementation(ICoreObject myCoreObject)
      : base(myCoreObject, (AttributeSetId) 33689856)
    {
    }

    public bool ActiveEstablishConn
    {
      get
      {
        CheckValidityForRead();
        return this.ProtectedGetAttributeBool(0);
      }
      set
      {
        using (StateEnterForWrite())
          this.ProtectedSetAttribute(0, (object) value, true, true, true);
      }
    }

    public int DataLength
    {
      get
      {
        CheckValidityForRead();
        return this.ProtectedGetAttributeInt32(1);
      }
      set
      {
        using (StateEnterForWrite())
          this.ProtectedSetAttribute(1, (object) value, true, true, true);
      }
    }

    public string LocalIP
    {
      get
      {
        CheckValidityForRead();
        return this.ProtectedGetAttributeString(2);
      }
      set
      {
        using (StateEnterForWrite())
          this.ProtectedSetAttribute(2, (object) value, true, true, true);
      }
    }

    public string LocalPort
    {
      get
      {
        CheckValidityForRead();
        return this.ProtectedGetAttributeString(3);
      }
      set
      {
        using (StateEnterForWrite())
          this.ProtectedSetAttribute(3, (object) value, true, true, true);
      }
    }

    public bool LocaldefaultIP
    {
      get
      {
        CheckValidityForRead();
        return this.ProtectedGetAttributeBool(4);
      }
      set
      {
        using (StateEnterForWrite())
          this.ProtectedSetAttribute(4, (object) value, true, true, true);
      }
    }

    public bool ProgramControlAdd
    {
      get
      {
        CheckValidityForRead();
        return this.ProtectedGetAttributeBool(5);
      }
      set
      {
        using (StateEnterForWrite())
          this.ProtectedSetAttribute(5, (object) value, true, true, true);
      }
    }

    public string ProtocolType
    {
      get
      {
        CheckValidityForRead();
        return this.ProtectedGetAttributeString(6);
      }
      set
      {
        using (StateEnterForWrite())
          this.ProtectedSetAttribute(6, (object) value, true, true, true);
      }
    }

    public string RemoteIP
    {
      get
      {
        CheckValidityForRead();
        return this.ProtectedGetAttributeString(7);
      }
      set
      {
        using (StateEnterForWrite())
          this.ProtectedSetAttribute(7, (object) value, true, true, true);
      }
    }

    public string RemotePort
    {
      get
      {
        CheckValidityForRead();
        return this.ProtectedGetAttributeString(8);
      }
      set
      {
        using (StateEnterForWrite())
          this.ProtectedSetAttribute(8, (object) value, true, true, true);
      }
    }

    public int Timeout
    {
      get
      {
        CheckValidityForRead();
        return this.ProtectedGetAttributeInt32(9);
      }
      set
      {
        using (StateEnterForWrite())
          this.ProtectedSetAttribute(9, (object) value, true, true, true);
      }
    }

    public int WatchdogCycleTime
    {
      get
      {
        CheckValidityForRead();
        return this.ProtectedGetAttributeInt32(10);
      }
      set
      {
        using (StateEnterForWrite())
          this.ProtectedSetAttribute(10, (object) value, true, true, true);
      }
    }
  }
}
