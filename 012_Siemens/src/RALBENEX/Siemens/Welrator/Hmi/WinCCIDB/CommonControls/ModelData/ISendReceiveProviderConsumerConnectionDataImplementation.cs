using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;

namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
  [System.CodeDom.Compiler.GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
  internal sealed class ISendReceiveProviderConsumerConnectionDataImplementation : FixedAttributeSet, ISendReceiveProviderConsumerConnectionData, IAttributeSet
  {
    internal ISendReceiveProviderConsumerConnectionDataImplementation(ICoreObject myCoreObject)
      : base(myCoreObject, (AttributeSetId) 33689858)
    {
    }

    public string InterpretAs
    {
      get
      {
        CheckValidityForRead();
        return this.ProtectedGetAttributeString(0);
      }
      set
      {
        using (StateEnterForWrite())
          this.ProtectedSetAttribute(0, (object) value, true, true, true);
      }
    }

    public string Numbertext
    {
      get
      {
        CheckValidityForRead();
        return this.ProtectedGetAttributeString(1);
      }
      set
      {
        using (StateEnterForWrite())
          this.ProtectedSetAttribute(1, (object) value, true, true, true);
      }
    }
  }
}
