/*
 * Stores seventeen settings at slots 0 to 16 of a single fixed attribute set on a core object.
 * They are strings for archive language, ranges, data types, time zones and the OPC item, a string
 * array of events, an integer maximum time, a PHGroupOptions choice and three boolean flags. Each
 * getter calls CheckValidityForRead and then the typed read for its slot, and each setter writes
 * inside a using scope from StateEnterForWrite with three true flags. No property reads or checks
 * another, so keeping related values such as From and FromDataType consistent is left to callers.
 */
namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
    using global::Siemens.Automation.ObjectFrame;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    internal sealed class IPHSettingsDataImplementation : global::Siemens.Automation.ObjectFrame.Private.FixedAttributeSet, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IPHSettingsData, global::Siemens.Automation.ObjectFrame.IAttributeSet {
        
        /// <summary>
        /// Set id 33689603 is handed to the base with the core object, and all seventeen slot
        /// indices are relative to it.
        /// </summary>
        internal IPHSettingsDataImplementation(global::Siemens.Automation.ObjectFrame.ICoreObject myCoreObject) : 
                base(myCoreObject, ((global::Siemens.Automation.ObjectFrame.Meta.AttributeSetId)(((global::Siemens.Automation.ObjectFrame.Meta.AttributeSetId)(33689603)))))  {
        }
        
        public string ArchiveLanguage {
            get {
                this.CheckValidityForRead();
                // Slot 0 holds the archive language as free text, with no lookup or check against
                // a list of languages here.
                return this.ProtectedGetAttributeString(0);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(0, value, true, true, true);
                }
            }
        }
        
        public global::Siemens.Automation.ObjectFrame.CoreArrayString Events {
            get {
                this.CheckValidityForRead();
                // Uses the untyped read and casts it to CoreArrayString, so a stored object of
                // another type throws InvalidCastException, while null passes through as null.
                return ((global::Siemens.Automation.ObjectFrame.CoreArrayString)(this.ProtectedGetAttribute(1)));
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(1, value, true, true, true);
                }
            }
        }
        
        public string From {
            get {
                this.CheckValidityForRead();
                // From is held as text, its type is described separately by FromDataType at slot
                // 3, and nothing here keeps the two in step.
                return this.ProtectedGetAttributeString(2);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(2, value, true, true, true);
                }
            }
        }
        
        public string FromDataType {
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
        
        public string GroupSettingsArchive {
            get {
                this.CheckValidityForRead();
                // Same property name as in the provider data set, but stored at slot 4 of this
                // set, so the two values are independent.
                return this.ProtectedGetAttributeString(4);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(4, value, true, true, true);
                }
            }
        }
        
        public string GroupSettingsTimeZone {
            get {
                this.CheckValidityForRead();
                // Three separate time zone strings live at slots 5, 12 and 13, and setting one
                // leaves the others unchanged.
                return this.ProtectedGetAttributeString(5);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(5, value, true, true, true);
                }
            }
        }
        
        public int MaxTime {
            get {
                this.CheckValidityForRead();
                // Read as a 32-bit integer with no range or unit applied here, so zero and
                // negative values pass through unchanged.
                return this.ProtectedGetAttributeInt32(6);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(6, value, true, true, true);
                }
            }
        }
        
        public string OPCItem {
            get {
                this.CheckValidityForRead();
                // OPCItem and its data type string at slot 8 are stored apart, like the From and
                // To pairs.
                return this.ProtectedGetAttributeString(7);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(7, value, true, true, true);
                }
            }
        }
        
        public string OPCItemDataType {
            get {
                this.CheckValidityForRead();
                return this.ProtectedGetAttributeString(8);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(8, value, true, true, true);
                }
            }
        }
        
        public global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.PHGroupOptions PHOptionsEnum {
            get {
                this.CheckValidityForRead();
                // The integer in slot 9 is cast to PHGroupOptions with no check that it is a
                // defined member.
                return ((global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.PHGroupOptions)(this.ProtectedGetAttributeEnumInt32(9)));
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(9, value, true, true, true);
                }
            }
        }
        
        /// <summary>
        /// Slots 10, 11 and 16 are the only boolean attributes in this set, and each is read
        /// through ProtectedGetAttributeBool.
        /// </summary>
        public bool PlusMinusRadioButon {
            get {
                this.CheckValidityForRead();
                return this.ProtectedGetAttributeBool(10);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(10, value, true, true, true);
                }
            }
        }
        
        public bool PointintimedefinedinOPCitem {
            get {
                this.CheckValidityForRead();
                // Slot 11 is a flag independent of the OPCItem string, and setting it does not
                // clear or check OPCItem.
                return this.ProtectedGetAttributeBool(11);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(11, value, true, true, true);
                }
            }
        }
        
        public string StartUpTimeZone {
            get {
                this.CheckValidityForRead();
                return this.ProtectedGetAttributeString(12);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(12, value, true, true, true);
                }
            }
        }
        
        public string TimeSpanTimeZone {
            get {
                this.CheckValidityForRead();
                return this.ProtectedGetAttributeString(13);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(13, value, true, true, true);
                }
            }
        }
        
        public string To {
            get {
                this.CheckValidityForRead();
                // To mirrors From: a string at slot 14, with its data type string at slot 15.
                return this.ProtectedGetAttributeString(14);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(14, value, true, true, true);
                }
            }
        }
        
        public string ToDataType {
            get {
                this.CheckValidityForRead();
                return this.ProtectedGetAttributeString(15);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(15, value, true, true, true);
                }
            }
        }
        
        public bool TransferNothing {
            get {
                this.CheckValidityForRead();
                // TransferNothing at slot 16 is the highest index in the set, and setting it does
                // not reset any other slot.
                return this.ProtectedGetAttributeBool(16);
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(16, value, true, true, true);
                }
            }
        }
    }
}
