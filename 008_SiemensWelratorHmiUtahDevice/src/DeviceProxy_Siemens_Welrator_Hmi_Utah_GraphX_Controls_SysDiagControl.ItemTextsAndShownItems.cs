/*
 * Exposes a diagnostics screen control's display texts and show/hide flags as typed,
 * designer-visible properties that forward to an underlying HMI object by string key. Each
 * property reads through GetIndexedValue, passing its own name as the key and the CLR type it
 * expects. It writes by assigning to baseHmiObject's string indexer under the same key, so the
 * getter and setter stay aligned only while both literals match. Text properties come back through
 * an as-cast and yield null for any non-string result, while the flag properties unbox directly
 * and need a real bool back. This part of the class declares no fields, so every read and write
 * goes to the shared underlying object.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
    public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_SysDiagControl : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {
        /// <summary>
        /// Every text property below carries the same attribute set: Browsable(true) under the
        /// UnitView category, DefaultValue(null) so a designer treats a null text as unchanged and
        /// Reset restores null, RefreshProperties.Repaint so a property grid redraws after an edit,
        /// and NoCache(true), which none of the flag properties further down carry.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(null)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="HMIScreenTC_RuntimeText01")]
        [NoCache(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public string ItemText_LADDR
        {
            // The key is a string literal, not nameof, so renaming the property does not rename
            // the key; getter and setter keys must be kept identical or reads and writes address
            // different entries with no compile error.
            get {
                // The as-cast turns any non-string result into null instead of throwing; for
                // example, a boxed int 3 returned for this key reads as null, just as a null
                // result does, so callers must expect null.
                return this.GetIndexedValue("ItemText_LADDR", typeof(string)) as string;
            }
            // Nothing is checked before the assignment, so null and empty strings are forwarded
            // unchanged; null matches the declared DefaultValue.
            set {
                baseHmiObject["ItemText_LADDR"] = value;
            }
        }

        /// <summary>
        /// Shares its key suffix with IV_ShowItem_ManufacturerID further down, but the text and the
        /// flag are separate entries under different keys, and setting one does not touch the other
        /// in this code.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(null)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="HMIScreenTC_RuntimeText01")]
        [NoCache(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public string ItemText_ManufacturerID
        {
            get {
                // Same read rule as the other texts: any result that is not a string, including
                // null, comes back as null rather than raising an exception.
                return this.GetIndexedValue("ItemText_ManufacturerID", typeof(string)) as string;
            }
            set {
                baseHmiObject["ItemText_ManufacturerID"] = value;
            }
        }

        /// <summary>
        /// Paired by suffix with IV_ShowItem_Name, which in contrast has only a getter, so this
        /// text can be assigned through the proxy while that flag cannot.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(null)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="HMIScreenTC_RuntimeText01")]
        [NoCache(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public string ItemText_Name
        {
            get {
                return this.GetIndexedValue("ItemText_Name", typeof(string)) as string;
            }
            set {
                // The indexer key here must stay equal to the getter's literal "ItemText_Name".
                baseHmiObject["ItemText_Name"] = value;
            }
        }

        /// <summary>
        /// Same pattern as the texts above; only the key literal distinguishes where this value
        /// lives.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(null)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="HMIScreenTC_RuntimeText01")]
        [NoCache(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public string ItemText_OKZ
        {
            get {
                return this.GetIndexedValue("ItemText_OKZ", typeof(string)) as string;
            }
            set {
                baseHmiObject["ItemText_OKZ"] = value;
            }
        }

        /// <summary>
        /// Like every text property, its default is null, so an unset text and an explicitly
        /// cleared one look the same to a designer.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(null)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="HMIScreenTC_RuntimeText01")]
        [NoCache(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public string ItemText_OperationState
        {
            get {
                return this.GetIndexedValue("ItemText_OperationState", typeof(string)) as string;
            }
            set {
                baseHmiObject["ItemText_OperationState"] = value;
            }
        }

        /// <summary>
        /// No conversion is applied on either side; whatever string is stored under this key is
        /// returned as-is, and anything else reads as null.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(null)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="HMIScreenTC_RuntimeText01")]
        [NoCache(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public string ItemText_OrderID
        {
            get {
                return this.GetIndexedValue("ItemText_OrderID", typeof(string)) as string;
            }
            set {
                baseHmiObject["ItemText_OrderID"] = value;
            }
        }

        /// <summary>
        /// Identical in shape to its neighbours; a change to the attribute set should be mirrored
        /// across all the text properties to keep designer behaviour uniform.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(null)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="HMIScreenTC_RuntimeText01")]
        [NoCache(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public string ItemText_ProfileID
        {
            get {
                return this.GetIndexedValue("ItemText_ProfileID", typeof(string)) as string;
            }
            set {
                baseHmiObject["ItemText_ProfileID"] = value;
            }
        }

        /// <summary>
        /// Same attribute set and key convention as the other text properties.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(null)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="HMIScreenTC_RuntimeText01")]
        [NoCache(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public string ItemText_Rack
        {
            get {
                return this.GetIndexedValue("ItemText_Rack", typeof(string)) as string;
            }
            set {
                baseHmiObject["ItemText_Rack"] = value;
            }
        }

        /// <summary>
        /// The text is typed as string, not as a number, so any formatting is left to whatever is
        /// stored under this key.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(null)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="HMIScreenTC_RuntimeText01")]
        [NoCache(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public string ItemText_RevisionCounter
        {
            get {
                return this.GetIndexedValue("ItemText_RevisionCounter", typeof(string)) as string;
            }
            set {
                baseHmiObject["ItemText_RevisionCounter"] = value;
            }
        }

        /// <summary>
        /// Same attribute set and key convention as the other text properties.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(null)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="HMIScreenTC_RuntimeText01")]
        [NoCache(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public string ItemText_SerialNumber
        {
            get {
                return this.GetIndexedValue("ItemText_SerialNumber", typeof(string)) as string;
            }
            set {
                baseHmiObject["ItemText_SerialNumber"] = value;
            }
        }

        /// <summary>
        /// Same pattern; the Slot, SubSlot and SubAddress texts are independent keys with no
        /// ordering or dependency among them in this code.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(null)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="HMIScreenTC_RuntimeText01")]
        [NoCache(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public string ItemText_Slot
        {
            get {
                return this.GetIndexedValue("ItemText_Slot", typeof(string)) as string;
            }
            set {
                baseHmiObject["ItemText_Slot"] = value;
            }
        }

        /// <summary>
        /// Same attribute set and key convention as the other text properties.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(null)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="HMIScreenTC_RuntimeText01")]
        [NoCache(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public string ItemText_SoftwareRevision
        {
            get {
                return this.GetIndexedValue("ItemText_SoftwareRevision", typeof(string)) as string;
            }
            set {
                baseHmiObject["ItemText_SoftwareRevision"] = value;
            }
        }

        /// <summary>
        /// Same pattern; a long text is not truncated or checked here, since the setter forwards
        /// the value untouched.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(null)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="HMIScreenTC_RuntimeText01")]
        [NoCache(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public string ItemText_SpecificProfileData
        {
            get {
                return this.GetIndexedValue("ItemText_SpecificProfileData", typeof(string)) as string;
            }
            set {
                baseHmiObject["ItemText_SpecificProfileData"] = value;
            }
        }

        /// <summary>
        /// Same attribute set and key convention as the other text properties.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(null)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="HMIScreenTC_RuntimeText01")]
        [NoCache(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public string ItemText_State
        {
            get {
                return this.GetIndexedValue("ItemText_State", typeof(string)) as string;
            }
            set {
                baseHmiObject["ItemText_State"] = value;
            }
        }

        /// <summary>
        /// Same attribute set and key convention as the other text properties.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(null)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="HMIScreenTC_RuntimeText01")]
        [NoCache(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public string ItemText_Station
        {
            get {
                return this.GetIndexedValue("ItemText_Station", typeof(string)) as string;
            }
            set {
                baseHmiObject["ItemText_Station"] = value;
            }
        }

        /// <summary>
        /// Same attribute set and key convention as the other text properties.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(null)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="HMIScreenTC_RuntimeText01")]
        [NoCache(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public string ItemText_SubAddress
        {
            get {
                return this.GetIndexedValue("ItemText_SubAddress", typeof(string)) as string;
            }
            set {
                baseHmiObject["ItemText_SubAddress"] = value;
            }
        }

        /// <summary>
        /// Same attribute set and key convention as the other text properties.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(null)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="HMIScreenTC_RuntimeText01")]
        [NoCache(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public string ItemText_SubSlot
        {
            get {
                return this.GetIndexedValue("ItemText_SubSlot", typeof(string)) as string;
            }
            set {
                baseHmiObject["ItemText_SubSlot"] = value;
            }
        }

        /// <summary>
        /// Same attribute set and key convention as the other text properties.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(null)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="HMIScreenTC_RuntimeText01")]
        [NoCache(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public string ItemText_SubSystem
        {
            get {
                return this.GetIndexedValue("ItemText_SubSystem", typeof(string)) as string;
            }
            set {
                baseHmiObject["ItemText_SubSystem"] = value;
            }
        }

        /// <summary>
        /// Last of the text properties; the show flags that follow use a different attribute set
        /// and a different read rule.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(null)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="HMIScreenTC_RuntimeText01")]
        [NoCache(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public string ItemText_Type
        {
            get {
                return this.GetIndexedValue("ItemText_Type", typeof(string)) as string;
            }
            set {
                baseHmiObject["ItemText_Type"] = value;
            }
        }

        /// <summary>
        /// Flag properties differ from the texts: no HandleAs, TextCategory or NoCache, a boolean
        /// DefaultValue, and an in-place checkbox registered as the UITypeEditor for property-grid
        /// editing. AKZ defaults to true and has no matching ItemText property in this part of the
        /// class.
        /// </summary>
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public bool IV_ShowItem_AKZ
        {
            get {
                // The (bool) cast unboxes the object result, so a null result throws
                // NullReferenceException and a boxed non-bool, such as the string "true", throws
                // InvalidCastException; this is stricter than the as-cast the texts use.
                return ((bool)(this.GetIndexedValue("IV_ShowItem_AKZ", typeof(bool))));
            }
            set {
                // The bool is boxed into the indexer; reading it back depends on GetIndexedValue
                // returning a boxed bool for the same key.
                baseHmiObject["IV_ShowItem_AKZ"] = value;
            }
        }

        /// <summary>
        /// One of only two flags whose declared default is false, the other being InstallationDate;
        /// a designer compares the current value against this default to decide whether it was
        /// changed and what Reset restores.
        /// </summary>
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public bool IV_ShowItem_Descriptor
        {
            get {
                return ((bool)(this.GetIndexedValue("IV_ShowItem_Descriptor", typeof(bool))));
            }
            set {
                baseHmiObject["IV_ShowItem_Descriptor"] = value;
            }
        }

        /// <summary>
        /// Has no Browsable attribute; in System.ComponentModel that means browsable by default, so
        /// it appears in a property grid just like the flags that declare Browsable(true).
        /// </summary>
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public bool IV_ShowItem_ErrorText
        {
            get {
                return ((bool)(this.GetIndexedValue("IV_ShowItem_ErrorText", typeof(bool))));
            }
            set {
                baseHmiObject["IV_ShowItem_ErrorText"] = value;
            }
        }

        /// <summary>
        /// Declares Browsable(true) explicitly, which equals the framework default, so it behaves
        /// the same as the flags without the attribute. No ItemText property for this suffix exists
        /// in this part of the class.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public bool IV_ShowItem_HardwareRevision
        {
            get {
                return ((bool)(this.GetIndexedValue("IV_ShowItem_HardwareRevision", typeof(bool))));
            }
            set {
                baseHmiObject["IV_ShowItem_HardwareRevision"] = value;
            }
        }

        /// <summary>
        /// Explicitly browsable and true by default; like every flag here it must read back as a
        /// real bool or the getter throws.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public bool IV_ShowItem_IMDataVersion
        {
            get {
                return ((bool)(this.GetIndexedValue("IV_ShowItem_IMDataVersion", typeof(bool))));
            }
            set {
                baseHmiObject["IV_ShowItem_IMDataVersion"] = value;
            }
        }

        /// <summary>
        /// Defaults to false, so it is one of only two flags that a designer shows as changed when
        /// set to true.
        /// </summary>
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public bool IV_ShowItem_InstallationDate
        {
            get {
                return ((bool)(this.GetIndexedValue("IV_ShowItem_InstallationDate", typeof(bool))));
            }
            set {
                baseHmiObject["IV_ShowItem_InstallationDate"] = value;
            }
        }

        /// <summary>
        /// Shares the LADDR suffix with ItemText_LADDR but is stored under its own key; its default
        /// of true means a designer sees it as unchanged while it stays true.
        /// </summary>
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public bool IV_ShowItem_LADDR
        {
            get {
                return ((bool)(this.GetIndexedValue("IV_ShowItem_LADDR", typeof(bool))));
            }
            set {
                baseHmiObject["IV_ShowItem_LADDR"] = value;
            }
        }

        /// <summary>
        /// Explicitly browsable, default true, and paired by suffix with ItemText_ManufacturerID;
        /// the two are read and written independently.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public bool IV_ShowItem_ManufacturerID
        {
            get {
                return ((bool)(this.GetIndexedValue("IV_ShowItem_ManufacturerID", typeof(bool))));
            }
            set {
                baseHmiObject["IV_ShowItem_ManufacturerID"] = value;
            }
        }

        /// <summary>
        /// Unlike every other property in this part of the class, this flag declares only a get
        /// accessor, so code assigning it through this proxy does not compile; reads follow the
        /// same unboxing rules as the other flags, and DefaultValue(true) still tells a designer
        /// what value counts as unchanged.
        /// </summary>
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public bool IV_ShowItem_Name
        {
            get {
                // A null or non-bool result for this key throws here, exactly as in the other flag
                // getters.
                return ((bool)(this.GetIndexedValue("IV_ShowItem_Name", typeof(bool))));
            }
        }
    }
}
