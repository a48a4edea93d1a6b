/*
 * Wraps one boolean flag, IsOPCConnection, held at slot 0 of a fixed attribute set on a core
 * object. It uses the same validity check on read and the same disposable write scope on write as
 * the other sets here.
 */
namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    internal sealed class IOPCConnectionImplementation : global::Siemens.Automation.ObjectFrame.Private.FixedAttributeSet, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCConnection, global::Siemens.Automation.ObjectFrame.IAttributeSet {
        
        internal IOPCConnectionImplementation(global::Siemens.Automation.ObjectFrame.ICoreObject myCoreObject) : 
                base(myCoreObject, ((global::Siemens.Automation.ObjectFrame.Meta.AttributeSetId)(((global::Siemens.Automation.ObjectFrame.Meta.AttributeSetId)(33690897)))))  {
        }
        
        public bool IsOPCConnection {
            get {
                this.CheckValidityForRead();
                // Slot 0 is read with the boolean accessor, and changing the index would read a
                // different attribute of the set.
                return this.ProtectedGetAttributeBool(0);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(0, value, true, true, true);
                }
            }
        }
    }
}
