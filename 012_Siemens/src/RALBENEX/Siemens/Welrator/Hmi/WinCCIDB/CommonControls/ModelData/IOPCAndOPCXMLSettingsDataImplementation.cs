/*
 * Holds four settings in slots 0 to 3 of one fixed attribute set on a core object: a
 * SendingOptions value, a float dead band, and two strings for a trigger item and a trigger type.
 * Each getter calls CheckValidityForRead and then does the typed read for its slot. Each setter
 * opens StateEnterForWrite in a using block, so the scope is disposed even when the write throws,
 * and passes the value with the same three true flags.
 */
namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    internal sealed class IOPCAndOPCXMLSettingsDataImplementation : global::Siemens.Automation.ObjectFrame.Private.FixedAttributeSet, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCAndOPCXMLSettingsData, global::Siemens.Automation.ObjectFrame.IAttributeSet {
        
        /// <summary>
        /// The core object and set id 33690646 go to the base, and slots 0 to 3 are resolved within
        /// that set.
        /// </summary>
        internal IOPCAndOPCXMLSettingsDataImplementation(global::Siemens.Automation.ObjectFrame.ICoreObject myCoreObject) : 
                base(myCoreObject, ((global::Siemens.Automation.ObjectFrame.Meta.AttributeSetId)(((global::Siemens.Automation.ObjectFrame.Meta.AttributeSetId)(33690646)))))  {
        }
        
        public global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.SendingOptions DataTransferOptions {
            get {
                this.CheckValidityForRead();
                // The stored integer is cast straight to SendingOptions, and C# does no range
                // check, so a number with no named member comes back as an unnamed enum value.
                return ((global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.SendingOptions)(this.ProtectedGetAttributeEnumInt32(0)));
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(0, value, true, true, true);
                }
            }
        }
        
        public float DeadBand {
            get {
                this.CheckValidityForRead();
                // Read as a single-precision float, and the setter boxes the float unchanged into
                // slot 1.
                return this.ProtectedGetAttributeSingle(1);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(1, value, true, true, true);
                }
            }
        }
        
        public string TriggerTransItem {
            get {
                this.CheckValidityForRead();
                // The trigger item and trigger type are two independent string slots, 2 and 3, and
                // nothing here keeps them consistent with each other.
                return this.ProtectedGetAttributeString(2);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(2, value, true, true, true);
                }
            }
        }
        
        public string TriggerType {
            get {
                this.CheckValidityForRead();
                return this.ProtectedGetAttributeString(3);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(3, value, true, true, true);
                }
            }
        }
    }
}
