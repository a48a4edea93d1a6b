/*
 * Exposes one string, OPCXMLServer, at slot 0 of a fixed attribute set on a core object. The
 * getter validates before reading, and the setter writes within a disposable write scope.
 */
namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    internal sealed class IOPCXMLServerImplementation : global::Siemens.Automation.ObjectFrame.Private.FixedAttributeSet, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCXMLServer, global::Siemens.Automation.ObjectFrame.IAttributeSet {

        /// <summary>
        /// Passes the core object and set id 33690644 to the base, so slot 0 resolves within that
        /// set.
        /// </summary>
        internal IOPCXMLServerImplementation(global::Siemens.Automation.ObjectFrame.ICoreObject myCoreObject) : 
                base(myCoreObject, ((global::Siemens.Automation.ObjectFrame.Meta.AttributeSetId)(((global::Siemens.Automation.ObjectFrame.Meta.AttributeSetId)(33690644)))))  {
        }

        public string OPCXMLServer {
            get {
                this.CheckValidityForRead();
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
