/*
 * Exposes one control's stored settings as typed properties: which diagnostic columns a unit view
 * shows, plus layer, position, line count per entry, navigation path texts, font and colour,
 * padding and runtime persistence. Each getter reads the value stored under its own name through
 * GetIndexedValue and casts it, and each setter writes through the baseHmiObject indexer under the
 * same key. The font and colour getters also pass the stored value through a base helper.
 * Range-limited values have _IsValid companions that setters never call; only RTPersistence
 * applies its check on read, falling back to a default.
 */
namespace Siemens.Welrator.Hmi.Utah.Device {
    using System;
    using System.ComponentModel;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.Base.Attribute;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
    using System.Drawing;
    using System.Drawing.Design;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
    using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
    
    
    public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_SysDiagControl : Siemens.Welrator.Hmi.Utah.Device.DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem {
        
        /// <summary>
        /// First of sixteen column toggles; nine default to true and seven to false, so a fresh
        /// control shows only part of the columns. Each toggle is a plain bool with no validator,
        /// and RefreshProperties.Repaint makes a property grid redraw after an edit.
        /// </summary>
        [DefaultValue(typeof(bool), "true")]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool IV_ShowItem_OKZ {
            get {
                // The key string must match the one the setter writes; if the two drift apart, a
                // written value is never read back. The cast also means the stored value must be a
                // bool.
                return ((bool)(this.GetIndexedValue("IV_ShowItem_OKZ", typeof(bool))));
            }
            set {
                // Writes straight to the underlying object without any check, as every setter in
                // this class does.
                this.baseHmiObject["IV_ShowItem_OKZ"] = value;
            }
        }
        
        /// <summary>
        /// Same pattern as the other toggles; defaults to true.
        /// </summary>
        [DefaultValue(typeof(bool), "true")]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool IV_ShowItem_OperationState {
            get {
                // Reads the key the setter below writes, so a value assigned here is the one
                // returned.
                return ((bool)(this.GetIndexedValue("IV_ShowItem_OperationState", typeof(bool))));
            }
            set {
                this.baseHmiObject["IV_ShowItem_OperationState"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to true; the key string below is the only link between this property and the
        /// stored setting.
        /// </summary>
        [DefaultValue(typeof(bool), "true")]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool IV_ShowItem_OrderID {
            get {
                return ((bool)(this.GetIndexedValue("IV_ShowItem_OrderID", typeof(bool))));
            }
            set {
                this.baseHmiObject["IV_ShowItem_OrderID"] = value;
            }
        }
        
        /// <summary>
        /// Unlike most toggles it states Browsable(true) and the short Category form; a missing
        /// BrowsableAttribute also means browsable, so both kinds appear in a property grid.
        /// </summary>
        [DefaultValue(typeof(bool), "true")]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Browsable(true)]
        [Category("UnitView")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool IV_ShowItem_ProfileID {
            get {
                return ((bool)(this.GetIndexedValue("IV_ShowItem_ProfileID", typeof(bool))));
            }
            set {
                this.baseHmiObject["IV_ShowItem_ProfileID"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to true, like OKZ, OperationState, OrderID, ProfileID, Slot,
        /// SpecificProfileData, State and Type.
        /// </summary>
        [DefaultValue(typeof(bool), "true")]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool IV_ShowItem_Rack {
            get {
                return ((bool)(this.GetIndexedValue("IV_ShowItem_Rack", typeof(bool))));
            }
            set {
                this.baseHmiObject["IV_ShowItem_Rack"] = value;
            }
        }
        
        /// <summary>
        /// First toggle with a false default; RevisionCounter, SerialNumber, SoftwareRevision,
        /// Station, SubAddress, SubSlot and SubSystem all start hidden.
        /// </summary>
        [DefaultValue(typeof(bool), "false")]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Browsable(true)]
        [Category("UnitView")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool IV_ShowItem_RevisionCounter {
            get {
                // A designer's reset or serialization check compares this result against the false
                // default above, so changing one without the other shifts what counts as modified.
                return ((bool)(this.GetIndexedValue("IV_ShowItem_RevisionCounter", typeof(bool))));
            }
            set {
                this.baseHmiObject["IV_ShowItem_RevisionCounter"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to false and is explicitly browsable.
        /// </summary>
        [DefaultValue(typeof(bool), "false")]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Browsable(true)]
        [Category("UnitView")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool IV_ShowItem_SerialNumber {
            get {
                return ((bool)(this.GetIndexedValue("IV_ShowItem_SerialNumber", typeof(bool))));
            }
            set {
                this.baseHmiObject["IV_ShowItem_SerialNumber"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to true; no dynamic binding is allowed (SupportedDynamicTypes.None), as for
        /// every toggle here.
        /// </summary>
        [DefaultValue(typeof(bool), "true")]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool IV_ShowItem_Slot {
            get {
                return ((bool)(this.GetIndexedValue("IV_ShowItem_Slot", typeof(bool))));
            }
            set {
                this.baseHmiObject["IV_ShowItem_Slot"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to false.
        /// </summary>
        [DefaultValue(typeof(bool), "false")]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool IV_ShowItem_SoftwareRevision {
            get {
                return ((bool)(this.GetIndexedValue("IV_ShowItem_SoftwareRevision", typeof(bool))));
            }
            set {
                this.baseHmiObject["IV_ShowItem_SoftwareRevision"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to true and is explicitly browsable, like ProfileID, RevisionCounter and
        /// SerialNumber.
        /// </summary>
        [DefaultValue(typeof(bool), "true")]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Browsable(true)]
        [Category("UnitView")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool IV_ShowItem_SpecificProfileData {
            get {
                return ((bool)(this.GetIndexedValue("IV_ShowItem_SpecificProfileData", typeof(bool))));
            }
            set {
                this.baseHmiObject["IV_ShowItem_SpecificProfileData"] = value;
            }
        }
        
        /// <summary>
        /// This toggle has only a getter, so code using this proxy can read it but not assign it;
        /// its value comes only from what the underlying object holds under this key, and its
        /// default is true.
        /// </summary>
        [DefaultValue(typeof(bool), "true")]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool IV_ShowItem_State {
            get {
                return ((bool)(this.GetIndexedValue("IV_ShowItem_State", typeof(bool))));
            }
        }
        
        /// <summary>
        /// Defaults to false.
        /// </summary>
        [DefaultValue(typeof(bool), "false")]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool IV_ShowItem_Station {
            get {
                return ((bool)(this.GetIndexedValue("IV_ShowItem_Station", typeof(bool))));
            }
            set {
                this.baseHmiObject["IV_ShowItem_Station"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to false.
        /// </summary>
        [DefaultValue(typeof(bool), "false")]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool IV_ShowItem_SubAddress {
            get {
                return ((bool)(this.GetIndexedValue("IV_ShowItem_SubAddress", typeof(bool))));
            }
            set {
                this.baseHmiObject["IV_ShowItem_SubAddress"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to false.
        /// </summary>
        [DefaultValue(typeof(bool), "false")]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool IV_ShowItem_SubSlot {
            get {
                return ((bool)(this.GetIndexedValue("IV_ShowItem_SubSlot", typeof(bool))));
            }
            set {
                this.baseHmiObject["IV_ShowItem_SubSlot"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to false.
        /// </summary>
        [DefaultValue(typeof(bool), "false")]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool IV_ShowItem_SubSystem {
            get {
                return ((bool)(this.GetIndexedValue("IV_ShowItem_SubSystem", typeof(bool))));
            }
            set {
                this.baseHmiObject["IV_ShowItem_SubSystem"] = value;
            }
        }
        
        /// <summary>
        /// Last of the column toggles; defaults to true.
        /// </summary>
        [DefaultValue(typeof(bool), "true")]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UnitView")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool IV_ShowItem_Type {
            get {
                return ((bool)(this.GetIndexedValue("IV_ShowItem_Type", typeof(bool))));
            }
            set {
                this.baseHmiObject["IV_ShowItem_Type"] = value;
            }
        }
        
        /// <summary>
        /// Converter and editor are named by type and assembly strings resolved at runtime, so
        /// renaming or moving those types breaks the link without a compile error. Default layer is
        /// 0, and the value has no range validator here.
        /// </summary>
        [DefaultValue(typeof(int), "0")]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute()]
        [Browsable(true)]
        [Category("UTAH_Misc")]
        [TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen")]
        [Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(UITypeEditor))]
        public int Layer {
            get {
                return ((int)(this.GetIndexedValue("Layer", typeof(int))));
            }
            set {
                this.baseHmiObject["Layer"] = value;
            }
        }
        
        /// <summary>
        /// Horizontal position, limited to -32767..32767. The range is symmetric, so -32768 fits an
        /// Int16 but is still rejected. Direct dynamics are allowed alongside None.
        /// </summary>
        [DefaultValue(typeof(int), "0")]
        [Range(MinValue=-32767, MaxValue=32767)]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Direct)]
        [Browsable(true)]
        [Category("UTAH_Layout")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        public int Left {
            get {
                // A non-int stored value fails this cast.
                return ((int)(this.GetIndexedValue("Left", typeof(int))));
            }
            set {
                // Stores any int, including ones outside the Range attribute; only Left_IsValid
                // checks the limits, and this setter does not call it.
                this.baseHmiObject["Left"] = value;
            }
        }
        /// <summary>
        /// Mirrors the Range attribute above, so the two must be changed together. Example: -32768
        /// gives false, -32767 gives true, 0 gives true, 32768 gives false.
        /// </summary>
        public bool Left_IsValid(int currentValue) {
            if ((currentValue < -32767)) {
                return false;
            }
            if ((currentValue > 32767)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Number of lines given to each diagnostic entry, default 1, allowed 1..10; editing is
        /// through a spin editor that takes its limits from the proxy.
        /// </summary>
        [DefaultValue(typeof(int), "1")]
        [Range(MinValue=1, MaxValue=10)]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Browsable(true)]
        [Category("UTAH_Layout")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        public int LinesPerDiagEntry {
            get {
                return ((int)(this.GetIndexedValue("LinesPerDiagEntry", typeof(int))));
            }
            set {
                // No range check on write; a value of 0 or 50 is stored as given.
                this.baseHmiObject["LinesPerDiagEntry"] = value;
            }
        }
        /// <summary>
        /// Matches the Range attribute: 0 gives false, 1 and 10 give true, 11 gives false.
        /// </summary>
        public bool LinesPerDiagEntry_IsValid(int currentValue) {
            if ((currentValue < 1)) {
                return false;
            }
            if ((currentValue > 10)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Hidden from the property grid and excluded from scripting, yet it accepts Tag, Script
        /// and Direct dynamics. It is stored under its own key, and nothing shown here ties it to
        /// the separate Left value.
        /// </summary>
        [IgnoreForScripting()]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Direct)]
        [Browsable(false)]
        [Category("UTAH_Layout")]
        public System.Drawing.Point Location {
            get {
                // The cast to Point unboxes the stored value, so that value must be a Point.
                return ((System.Drawing.Point)(this.GetIndexedValue("Location", typeof(System.Drawing.Point))));
            }
            set {
                this.baseHmiObject["Location"] = value;
            }
        }
        
        /// <summary>
        /// CharacterRestrictionAttribute limits which characters the name may hold; this setter
        /// does no such check itself.
        /// </summary>
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute()]
        [CharacterRestrictionAttribute()]
        [Browsable(true)]
        [Category("UTAH_Misc")]
        public string Name {
            get {
                // Casting to string lets a stored null come back as null; a stored non-string
                // value would fail the cast.
                return ((string)(this.GetIndexedValue("Name", typeof(string))));
            }
            set {
                this.baseHmiObject["Name"] = value;
            }
        }
        
        /// <summary>
        /// Read-only through this proxy and hidden from the grid, but bindable to a tag, a script
        /// or a direct value, so its content comes from the underlying object rather than from
        /// assignment here.
        /// </summary>
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Direct)]
        [Browsable(false)]
        [Category("UTAH_General")]
        public string NavigateTo {
            get {
                return ((string)(this.GetIndexedValue("NavigateTo", typeof(string))));
            }
        }
        
        /// <summary>
        /// Default is given as a string, so the designer builds the Font through a type converter.
        /// NoCache(true) and the HmiObjectHandle attribute mark this value for separate handling by
        /// the surrounding framework.
        /// </summary>
        [DefaultValue(typeof(System.Drawing.Font), "Tahoma,17px")]
        [HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [NoCache(true)]
        [Category("UTAH_TextFormat")]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIFontTypeConverter))]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(UITypeEditor))]
        public System.Drawing.Font NavigationPath_Font {
            get {
                // Returns what base.GetNearestFont gives for the stored font, not the stored value
                // itself; the setter skips that step, so reading back after a write may not return
                // the object just assigned.
                return ((System.Drawing.Font)(base.GetNearestFont(((System.Drawing.Font)(this.GetIndexedValue("NavigationPath_Font", typeof(System.Drawing.Font)))))));
            }
            set {
                this.baseHmiObject["NavigationPath_Font"] = value;
            }
        }
        
        /// <summary>
        /// Localisable text in runtime text category 01; a null default means no root text until
        /// one is set.
        /// </summary>
        [DefaultValue((string)null)]
        [HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [TextCategoryAttribute(CategoryName = "HMIScreenTC_RuntimeText01")]
        [NoCache(true)]
        [Browsable(true)]
        [Category("UTAH_General")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        public string NavigationPath_RootText {
            get {
                // Returns null when nothing is stored, as the null default implies.
                return ((string)(this.GetIndexedValue("NavigationPath_RootText", typeof(string))));
            }
            set {
                this.baseHmiObject["NavigationPath_RootText"] = value;
            }
        }
        
        /// <summary>
        /// Default Black; ColorToRGBConverter handles the text form shown in the grid.
        /// </summary>
        [DefaultValue(typeof(System.Drawing.Color), "Black")]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Category("UTAH_Appearance")]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        public System.Drawing.Color NavigationPath_TextColor {
            get {
                // Like the font getter, returns base.GetNearestColor of the stored colour rather
                // than the raw value; the setter stores what it is given.
                return ((System.Drawing.Color)(base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("NavigationPath_TextColor", typeof(System.Drawing.Color)))))));
            }
            set {
                this.baseHmiObject["NavigationPath_TextColor"] = value;
            }
        }
        
        /// <summary>
        /// Localisable text in the same category as the root text. Its key spells "Navigationpath"
        /// with a lower-case p, and the getter and setter must keep that exact string.
        /// </summary>
        [DefaultValue((string)null)]
        [HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [TextCategoryAttribute(CategoryName = "HMIScreenTC_RuntimeText01")]
        [NoCache(true)]
        [Browsable(true)]
        [Category("UTAH_General")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        public string NavigationpathDiagbufferDetailText {
            get {
                // A stored null is returned as null.
                return ((string)(this.GetIndexedValue("NavigationpathDiagbufferDetailText", typeof(string))));
            }
            set {
                this.baseHmiObject["NavigationpathDiagbufferDetailText"] = value;
            }
        }
        
        /// <summary>
        /// Same shape as the detail text above, under its own key.
        /// </summary>
        [DefaultValue((string)null)]
        [HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [TextCategoryAttribute(CategoryName = "HMIScreenTC_RuntimeText01")]
        [NoCache(true)]
        [Browsable(true)]
        [Category("UTAH_General")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        public string NavigationpathDiagbufferText {
            get {
                return ((string)(this.GetIndexedValue("NavigationpathDiagbufferText", typeof(string))));
            }
            set {
                this.baseHmiObject["NavigationpathDiagbufferText"] = value;
            }
        }
        
        /// <summary>
        /// Unlike the navigation texts, this one sits in runtime text category 02 and
        /// MaxTextLengthAttribute caps it at one character; the setter itself does not enforce that
        /// length.
        /// </summary>
        [DefaultValue((string)null)]
        [HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
        [MaxTextLengthAttribute(MaxTextLength=1)]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [TextCategoryAttribute(CategoryName = "HMIScreenTC_RuntimeText02")]
        [NoCache(true)]
        [Browsable(true)]
        [Category("UTAH_General")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        public string OutputAddressText {
            get {
                return ((string)(this.GetIndexedValue("OutputAddressText", typeof(string))));
            }
            set {
                this.baseHmiObject["OutputAddressText"] = value;
            }
        }
        
        /// <summary>
        /// Padding values are hidden from the grid, default to 0, have no category and no
        /// validator, so any int, negative included, is stored as given.
        /// </summary>
        [DefaultValue(0)]
        [Browsable(false)]
        public int PaddingBottom {
            get {
                // The key names the side; the four padding properties are independent of one
                // another here.
                return ((int)(this.GetIndexedValue("PaddingBottom", typeof(int))));
            }
            set {
                this.baseHmiObject["PaddingBottom"] = value;
            }
        }
        
        [DefaultValue(0)]
        [Browsable(false)]
        public int PaddingLeft {
            get {
                // Same pattern as PaddingBottom.
                return ((int)(this.GetIndexedValue("PaddingLeft", typeof(int))));
            }
            set {
                this.baseHmiObject["PaddingLeft"] = value;
            }
        }
        
        [DefaultValue(0)]
        [Browsable(false)]
        public int PaddingRight {
            get {
                // Same pattern as PaddingBottom.
                return ((int)(this.GetIndexedValue("PaddingRight", typeof(int))));
            }
            set {
                this.baseHmiObject["PaddingRight"] = value;
            }
        }
        
        [DefaultValue(0)]
        [Browsable(false)]
        public int PaddingTop {
            get {
                // Same pattern as PaddingBottom.
                return ((int)(this.GetIndexedValue("PaddingTop", typeof(int))));
            }
            set {
                this.baseHmiObject["PaddingTop"] = value;
            }
        }
        
        /// <summary>
        /// Default Discard; Range lists Discard and Save as the ends, and RTPersistence_IsValid
        /// accepts only those two. Hidden from the grid but bindable to tags, scripts or direct
        /// values.
        /// </summary>
        [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence), "Discard")]
        [Range(Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence.Discard, Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence.Save)]
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Direct)]
        [Browsable(false)]
        [Category("UTAH_Security")]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor))]
        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence RTPersistence {
            get {
                // Reads the stored enum first; the value is returned unchanged when it passes
                // validation.
                Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence value = ((Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence)(this.GetIndexedValue("RTPersistence", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence))));
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults result = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
                // Only values that fail RTPersistence_IsValid reach the default lookup, so a
                // stored Save or Discard never triggers it.
                if ((this.RTPersistence_IsValid(value) == false)) {
                    // GetDefaultValue reports through the out parameter how it produced its
                    // answer.
                    object defaultValue = base.GetDefaultValue("RTPersistence", out result);
                    // The default replaces the invalid value only when the result is anything
                    // other than ReturnValueOfGetDefaults; when it equals that member, the invalid
                    // value read above is returned as is. Example: a stored value that is neither
                    // Discard nor Save, with any other result, becomes the cast default.
                    if ((result != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.ReturnValueOfGetDefaults)) {
                        value = ((Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence)(defaultValue));
                    }
                }
                // Either the stored value or the substituted default; the stored value itself is
                // left as it was.
                return value;
            }
            set {
                // Stores without validation, so an invalid value is corrected only on read by the
                // getter, never in storage.
                this.baseHmiObject["RTPersistence"] = value;
            }
        }
        /// <summary>
        /// Nested checks reduce to: false when the value is neither Discard nor Save. Any other
        /// value, including an integer cast to the enum that matches neither, gives false.
        /// </summary>
        public bool RTPersistence_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence currentValue) {
            if ((currentValue != Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence.Discard)) {
                if ((currentValue != Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence.Save)) {
                    return false;
                }
            }
            return true;
        }
    }
}
