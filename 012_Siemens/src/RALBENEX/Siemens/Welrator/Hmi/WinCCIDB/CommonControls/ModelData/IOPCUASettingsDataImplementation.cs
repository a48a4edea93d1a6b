/*
 * Keeps three values at slots 0 to 2 of a fixed attribute set on a core object: a SendingOptions
 * choice and two strings for a trigger item and a trigger type. It reads after a validity check
 * and writes inside a StateEnterForWrite scope. It shares names with the OPC and OPC XML settings
 * set but has no DeadBand, so TriggerTransItem and TriggerType sit at slots 1 and 2 here instead
 * of 2 and 3.
 */
namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    internal sealed class IOPCUASettingsDataImplementation : global::Siemens.Automation.ObjectFrame.Private.FixedAttributeSet, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUASettingsData, global::Siemens.Automation.ObjectFrame.IAttributeSet {
        
        /// <summary>
        /// Set id 33690712 binds these slots to their own set, so they do not alias the same-named
        /// properties of the other settings set.
        /// </summary>
        internal IOPCUASettingsDataImplementation(global::Siemens.Automation.ObjectFrame.ICoreObject myCoreObject) : 
                base(myCoreObject, ((global::Siemens.Automation.ObjectFrame.Meta.AttributeSetId)(((global::Siemens.Automation.ObjectFrame.Meta.AttributeSetId)(33690712)))))  {
        }
        
        public global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.SendingOptions DataTransferOptions {
            get {
                this.CheckValidityForRead();
                // As in the other SendingOptions reads, the stored integer is cast with no check
                // that it names a member.
                return ((global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.SendingOptions)(this.ProtectedGetAttributeEnumInt32(0)));
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(0, value, true, true, true);
                }
            }
        }
        
        public string TriggerTransItem {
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
        
        public string TriggerType {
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
