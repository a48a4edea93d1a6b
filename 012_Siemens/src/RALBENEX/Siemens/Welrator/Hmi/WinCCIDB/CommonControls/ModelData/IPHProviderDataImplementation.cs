/*
 * Holds five string settings, GroupSettingsArchive, NodeName, ProjectFile, ServerName and
 * TimeStamp, at slots 0 to 4 of one fixed attribute set on a core object. Each getter calls
 * CheckValidityForRead before the string read for its slot. Each setter writes inside a using
 * block around StateEnterForWrite, so the scope ends even if the write fails.
 */
namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
    using global::Siemens.Automation.ObjectFrame;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    internal sealed class IPHProviderDataImplementation : global::Siemens.Automation.ObjectFrame.Private.FixedAttributeSet, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IPHProviderData, global::Siemens.Automation.ObjectFrame.IAttributeSet {

        /// <summary>
        /// Set id 33689606 is handed to the base with the core object, and all five indices are
        /// relative to it.
        /// </summary>
        internal IPHProviderDataImplementation(global::Siemens.Automation.ObjectFrame.ICoreObject myCoreObject) : 
                base(myCoreObject, ((global::Siemens.Automation.ObjectFrame.Meta.AttributeSetId)(((global::Siemens.Automation.ObjectFrame.Meta.AttributeSetId)(33689606)))))  {
        }

        public string GroupSettingsArchive {
            get {
                this.CheckValidityForRead();
                // GroupSettingsArchive here is slot 0 of this set, separate from the property of
                // the same name in the settings set.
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
                return this.ProtectedGetAttributeString(1);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(1, value, true, true, true);
                }
            }
        }
        
        public string ProjectFile {
            get {
                this.CheckValidityForRead();
                // ProjectFile is kept as text only, and no path check or file access happens on
                // read or write.
                return this.ProtectedGetAttributeString(2);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(2, value, true, true, true);
                }
            }
        }
        
        public string ServerName {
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
        
        public string TimeStamp {
            get {
                this.CheckValidityForRead();
                // TimeStamp is kept as a string, not a date type, so no parsing or format check
                // happens on read or write.
                return this.ProtectedGetAttributeString(4);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(4, value, true, true, true);
                }
            }
        }
    }
}
