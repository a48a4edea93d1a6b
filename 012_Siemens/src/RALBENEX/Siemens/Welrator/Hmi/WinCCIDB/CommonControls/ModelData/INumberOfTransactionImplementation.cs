/*
 * Exposes a single integer, NumberOfTransaction, stored at slot 0 of a fixed attribute set bound
 * to a core object. Reads call a validity check first, and writes go through a disposable
 * write-state scope.
 */
namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    internal sealed class INumberOfTransactionImplementation : global::Siemens.Automation.ObjectFrame.Private.FixedAttributeSet, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.INumberOfTransaction, global::Siemens.Automation.ObjectFrame.IAttributeSet {

        /// <summary>
        /// Binds the set to the given core object under set id 33690643, and the property index
        /// below is a position within that set.
        /// </summary>
        internal INumberOfTransactionImplementation(global::Siemens.Automation.ObjectFrame.ICoreObject myCoreObject) : 
                base(myCoreObject, ((global::Siemens.Automation.ObjectFrame.Meta.AttributeSetId)(((global::Siemens.Automation.ObjectFrame.Meta.AttributeSetId)(33690643)))))  {
        }

        public int NumberOfTransaction {
            get {
                this.CheckValidityForRead();
                // Read as a 32-bit integer with no range applied, so zero and negative values pass
                // through unchanged.
                return this.ProtectedGetAttributeInt32(0);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(0, value, true, true, true);
                }
            }
        }
    }
}
