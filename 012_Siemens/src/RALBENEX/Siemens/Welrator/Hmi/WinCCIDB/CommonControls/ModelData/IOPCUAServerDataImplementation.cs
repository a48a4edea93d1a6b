/*
 * Holds seven settings on one fixed attribute set of a core object: an OpcUaAuthentication enum at
 * slot 0, and six strings at slots 1 to 6 for security mode, selected server, server, password,
 * security policy and user name. Every property follows one pattern: the getter calls
 * CheckValidityForRead and then reads its slot, and the setter writes its slot with three true
 * flags inside a disposable StateEnterForWrite scope. OPCSelectedServer and OPCServer are separate
 * slots, 2 and 3, so setting one does not change the other.
 */
namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    internal sealed class IOPCUAServerDataImplementation : global::Siemens.Automation.ObjectFrame.Private.FixedAttributeSet, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData, global::Siemens.Automation.ObjectFrame.IAttributeSet {
        
        /// <summary>
        /// Set id 33690710 is passed to the base together with the core object.
        /// </summary>
        internal IOPCUAServerDataImplementation(global::Siemens.Automation.ObjectFrame.ICoreObject myCoreObject) : 
                base(myCoreObject, ((global::Siemens.Automation.ObjectFrame.Meta.AttributeSetId)(((global::Siemens.Automation.ObjectFrame.Meta.AttributeSetId)(33690710)))))  {
        }
        
        public global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OpcUaAuthentication Authentication {
            get {
                this.CheckValidityForRead();
                // The stored integer is cast without a range check, so a value not defined in
                // OpcUaAuthentication is returned as it is.
                return ((global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OpcUaAuthentication)(this.ProtectedGetAttributeEnumInt32(0)));
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(0, value, true, true, true);
                }
            }
        }
        
        public string MessageSecurityMode {
            get {
                this.CheckValidityForRead();
                // Security mode and security policy, at slots 1 and 5, are plain strings with no
                // parsing or validation in this class.
                return this.ProtectedGetAttributeString(1);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(1, value, true, true, true);
                }
            }
        }
        
        public string OPCSelectedServer {
            get {
                this.CheckValidityForRead();
                // The selected server at slot 2 is stored apart from OPCServer at slot 3, and
                // neither setter touches the other.
                return this.ProtectedGetAttributeString(2);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(2, value, true, true, true);
                }
            }
        }
        
        public string OPCServer {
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
        
        public string Password {
            get {
                this.CheckValidityForRead();
                // Read and written as a plain string at slot 4, in the same way as every other
                // string here.
                return this.ProtectedGetAttributeString(4);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(4, value, true, true, true);
                }
            }
        }
        
        public string SecurityPolicy {
            get {
                this.CheckValidityForRead();
                return this.ProtectedGetAttributeString(5);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(5, value, true, true, true);
                }
            }
        }
        
        public string UserName {
            get {
                this.CheckValidityForRead();
                // UserName sits at slot 6, the highest index used in this set.
                return this.ProtectedGetAttributeString(6);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(6, value, true, true, true);
                }
            }
        }
    }
}
