/*
 * Holds three strings, DsnClientID, DssClienID and TagID, at slots 0 to 2 of a fixed attribute set
 * on a core object. Each is read after CheckValidityForRead and written inside a
 * StateEnterForWrite scope.
 */
namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    internal sealed class IPHTagInfoImplementation : global::Siemens.Automation.ObjectFrame.Private.FixedAttributeSet, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IPHTagInfo, global::Siemens.Automation.ObjectFrame.IAttributeSet {
        
        /// <summary>
        /// Set id 33689617 is passed to the base together with the core object.
        /// </summary>
        internal IPHTagInfoImplementation(global::Siemens.Automation.ObjectFrame.ICoreObject myCoreObject) : 
                base(myCoreObject, ((global::Siemens.Automation.ObjectFrame.Meta.AttributeSetId)(((global::Siemens.Automation.ObjectFrame.Meta.AttributeSetId)(33689617)))))  {
        }
        
        public string DsnClientID {
            get {
                this.CheckValidityForRead();
                // Each identifier is an opaque string, with no format or uniqueness check on read
                // or write.
                return this.ProtectedGetAttributeString(0);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(0, value, true, true, true);
                }
            }
        }
        
        /// <summary>
        /// Property names implement the interface members, so they must stay exactly as written,
        /// and the value lives at slot 1.
        /// </summary>
        public string DssClienID {
            get {
                this.CheckValidityForRead();
                return this.ProtectedGetAttributeString(1);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(1, value, true, true, true);
                }
            }
        }
        
        public string TagID {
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
