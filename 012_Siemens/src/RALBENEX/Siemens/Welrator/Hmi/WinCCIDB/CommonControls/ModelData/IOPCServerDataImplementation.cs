/*
 * Stores three strings, CLSID, NodeName and OPCServer, at slots 0, 1 and 2 of a fixed attribute
 * set tied to a core object. Reads validate the object before fetching the slot, and writes happen
 * inside a using scope from StateEnterForWrite.
 */
namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    internal sealed class IOPCServerDataImplementation : global::Siemens.Automation.ObjectFrame.Private.FixedAttributeSet, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData, global::Siemens.Automation.ObjectFrame.IAttributeSet {
        
        /// <summary>
        /// Set id 33690645 selects which attribute set of the core object these three slots belong
        /// to.
        /// </summary>
        internal IOPCServerDataImplementation(global::Siemens.Automation.ObjectFrame.ICoreObject myCoreObject) : 
                base(myCoreObject, ((global::Siemens.Automation.ObjectFrame.Meta.AttributeSetId)(((global::Siemens.Automation.ObjectFrame.Meta.AttributeSetId)(33690645)))))  {
        }
        
        public string CLSID {
            get {
                this.CheckValidityForRead();
                // Index order matters: swapping 0, 1 and 2 between properties would silently make
                // them read and write each other's values.
                return this.ProtectedGetAttributeString(0);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(0, value, true, true, true);
                }
            }
        }
        
        public string NodeName {
            get {
                this.CheckValidityForRead();
                // This NodeName is slot 1 of this set only, so it is independent of any same-named
                // property in a set with another id.
                return this.ProtectedGetAttributeString(1);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(1, value, true, true, true);
                }
            }
        }
        
        public string OPCServer {
            get {
                this.CheckValidityForRead();
                return this.ProtectedGetAttributeString(2);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(2, value, true, true, true);
                }
            }
        }
    }
}
