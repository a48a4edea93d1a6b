/*
 * Exposes one string, Schema, held at slot 0 of a fixed attribute set on a core object. The getter
 * checks validity before the read, and the setter writes inside a using scope that disposes the
 * write state afterwards.
 */
namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
    using global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    internal sealed class ISchemaNameImplementation : global::Siemens.Automation.ObjectFrame.Private.FixedAttributeSet, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ISchemaName, global::Siemens.Automation.ObjectFrame.IAttributeSet {

        /// <summary>
        /// Set id 33690629 ties slot 0 to this set of the core object.
        /// </summary>
        internal ISchemaNameImplementation(global::Siemens.Automation.ObjectFrame.ICoreObject myCoreObject) : 
                base(myCoreObject, ((global::Siemens.Automation.ObjectFrame.Meta.AttributeSetId)(((global::Siemens.Automation.ObjectFrame.Meta.AttributeSetId)(33690629)))))  {
        }

        public string Schema {
            get {
                this.CheckValidityForRead();
                // The schema name comes back as stored, with no trimming, case change or
                // validation in this class.
                return this.ProtectedGetAttributeString(0);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(0, value, true, true, true);
                }
            }
        }
    }
}
