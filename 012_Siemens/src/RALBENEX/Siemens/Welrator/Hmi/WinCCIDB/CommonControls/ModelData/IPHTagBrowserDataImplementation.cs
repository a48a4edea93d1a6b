/*
 * Holds two attributes of a fixed attribute set on a core object: a PHTagBrowserStruct at slot 0
 * and a SelectedTagsArray at slot 1. Both getters validate first, then use the untyped
 * ProtectedGetAttribute and cast to the expected type. The setters write the given object inside a
 * StateEnterForWrite scope.
 */
namespace RALBENEX.Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Siemens.Automation.ObjectFrame.CodeGenerator", "13.00.00.00")]
    internal sealed class IPHTagBrowserDataImplementation : global::Siemens.Automation.ObjectFrame.Private.FixedAttributeSet, global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IPHTagBrowserData, global::Siemens.Automation.ObjectFrame.IAttributeSet {
        
        /// <summary>
        /// Set id 33689607 is given to the base with the core object, and slots 0 and 1 belong to
        /// that set.
        /// </summary>
        internal IPHTagBrowserDataImplementation(global::Siemens.Automation.ObjectFrame.ICoreObject myCoreObject) : 
                base(myCoreObject, ((global::Siemens.Automation.ObjectFrame.Meta.AttributeSetId)(((global::Siemens.Automation.ObjectFrame.Meta.AttributeSetId)(33689607)))))  {
        }
        
        public global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.PHTagBrowserStruct SelectedTags {
            get {
                this.CheckValidityForRead();
                // This is a direct cast, so a stored value of another type throws
                // InvalidCastException rather than returning null.
                return ((global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.PHTagBrowserStruct)(this.ProtectedGetAttribute(0)));
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(0, value, true, true, true);
                }
            }
        }
        
        public global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.SelectedTagsArray SelectedTagsList {
            get {
                this.CheckValidityForRead();
                // Uses the same cast for the list at slot 1, and this class stores the two
                // attributes separately without keeping them in step.
                return ((global::Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.SelectedTagsArray)(this.ProtectedGetAttribute(1)));
            }
            set {
                using (this.StateEnterForWrite()) {
                    this.ProtectedSetAttribute(1, value, true, true, true);
                }
            }
        }
    }
}
