using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;

namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
  [System.CodeDom.Compiler.GeneratedCode("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
  internal sealed class ISelectedLinkImplementation : FixedAttributeSet, ISelectedLink, IAttributeSet
  {
    internal ISelectedLinkImplementation(ICoreObject myCoreObject)
      : base(myCoreObject, (AttributeSetId) 33690709)
    {
    }

    public bool RefreshLinks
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
  }
}
