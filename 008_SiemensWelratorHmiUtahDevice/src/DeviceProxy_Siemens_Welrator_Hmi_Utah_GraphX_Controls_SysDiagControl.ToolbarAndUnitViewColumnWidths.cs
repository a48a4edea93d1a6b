/*
 * Exposes part of the system-diagnostics control's settings as typed properties over a name-keyed
 * HMI object, so a designer property grid can show and edit them. Each getter reads through
 * GetIndexedValue with the property's own name and expected type, then casts the result. Colors
 * pass through GetNearestColor on the way out, and every unit-view column width is clamped to
 * 1..5000. Setters write the raw value into baseHmiObject under the same key, so the string key
 * and the property must stay in step. The public _IsValid methods repeat the bounds declared in
 * each RangeAttribute.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
    using SupportedDynamicTypes = Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes;
    using SupportedDynamicTypesAttribute = Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute;
    using PropertyChangedEventAttribute = Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute;
    using DefaultValueAttribute = System.ComponentModel.DefaultValueAttribute;
    using UISpinEditorPrxLimits = Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits;
    using ColorToRGBConverter = Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter;
    using Color = System.Drawing.Color;
    using UITypeEditorLibrary = Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
    using BrowsableAttribute = System.ComponentModel.BrowsableAttribute;
    using ToolbarPosition = Siemens.Welrator.Hmi.Utah.GraphX.Controls.ToolbarPosition;
    using UIEnumTypeConverter = Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter;
    using UIEnumComboEditor = Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor;
    using DrawingDesign = System.Drawing.Design;
    using ToolbarButtonRowList = System.Collections.Generic.IList<Siemens.Welrator.Hmi.Utah.GraphX.Controls.SysDiagViewer.ToolbarButtonGridRowData>;
    using UIToolbarButtonDropDownEditor = Siemens.Welrator.Hmi.Utah.GraphX.Controls.UIToolbarButtonDropDownEditor;
    using UITypeEditorInPlace = Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
    using Int32 = System.Int32;
    using Boolean = System.Boolean;
    using CategoryAttribute = System.ComponentModel.CategoryAttribute;
    using DescriptionAttribute = System.ComponentModel.DescriptionAttribute;
    using EditorAttribute = System.ComponentModel.EditorAttribute;
    using TypeConverterAttribute = System.ComponentModel.TypeConverterAttribute;
    using RefreshPropertiesAttribute = System.ComponentModel.RefreshPropertiesAttribute;
    using RefreshProperties = System.ComponentModel.RefreshProperties;
    using UInt16 = System.UInt16;

    public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_SysDiagControl : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {
        /// <summary>
        /// Read-only padding value with no setter, so it cannot be edited through this proxy.
        /// Browsable(false) keeps it out of the property grid, so its Category, Description and
        /// Editor attributes only matter to code that lists hidden properties.
        /// </summary>
        [DefaultValue(typeof(Int32), "0")]
        [Browsable(false)]
        [Category("UTAH_Appearance")]
        [Description("TableHeaderPaddingRight")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(DrawingDesign.UITypeEditor))]
        public Int32 TableHeaderPaddingRight
        {
            // A direct unboxing cast throws if GetIndexedValue returns something other than a
            // boxed Int32, including null. The "as" casts used for the list and array properties
            // below return null in that case instead.
            get {return (Int32)GetIndexedValue("TableHeaderPaddingRight", typeof(Int32));}
        }

        /// <summary>
        /// Read-only counterpart to TableHeaderPaddingRight, with the same hidden-from-grid,
        /// zero-default setup.
        /// </summary>
        [DefaultValue(typeof(Int32), "0")]
        [Browsable(false)]
        [Category("UTAH_Appearance")]
        [Description("TableHeaderPaddingTop")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(DrawingDesign.UITypeEditor))]
        public Int32 TableHeaderPaddingTop
        {
            get {return (Int32)GetIndexedValue("TableHeaderPaddingTop", typeof(Int32));}
        }

        /// <summary>
        /// Second stop of the table-header gradient, grouped under TableHeaderFillStyle with the
        /// UseTableHeader*Gradient flags further down. ColorToRGBConverter and UIColorEditor
        /// control how the grid shows and edits it.
        /// </summary>
        [DefaultValue(typeof(Color), "DarkGray")]
        [Browsable(true)]
        [Category("TableHeaderFillStyle")]
        [Description("TableHeaderSecondGradientColor")]
        [Editor(typeof(UITypeEditorLibrary.UIColorEditor), typeof(DrawingDesign.UITypeEditor))]
        [TypeConverter(typeof(ColorToRGBConverter))]
        public Color TableHeaderSecondGradientColor
        {
            // The stored color is not returned directly: GetNearestColor maps it first, so a value
            // read back may differ from the one last assigned.
            get {return GetNearestColor((Color)GetIndexedValue("TableHeaderSecondGradientColor", typeof(Color)));}
            // The write stores the color unchanged; any mapping happens only on the next read.
            set {baseHmiObject["TableHeaderSecondGradientColor"] = value;}
        }

        /// <summary>
        /// The 0..15 RangeAttribute bounds and the DefaultValue of 15 must agree with
        /// TableHeaderSecondGradientOffset_IsValid. Changing one without the others lets the grid
        /// and the check disagree.
        /// </summary>
        [DefaultValue(typeof(Int32), "15")]
        [RangeAttribute(MinValue = 0, MaxValue = 15)]
        [Browsable(true)]
        [Category("TableHeaderFillStyle")]
        [Description("TableHeaderSecondGradientOffset")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(DrawingDesign.UITypeEditor))]
        public Int32 TableHeaderSecondGradientOffset
        {
            // Unlike the UV_ColumnWidth_* getters, this getter does not clamp, so an out-of-range
            // stored value is returned as is.
            get {return (Int32)GetIndexedValue("TableHeaderSecondGradientOffset", typeof(Int32));}
            // No range check on write: a value such as 20 is stored, and only the _IsValid method
            // reports it as out of range.
            set {baseHmiObject["TableHeaderSecondGradientOffset"] = value;}
        }
        /// <summary>
        /// Range check used alongside RangeAttribute; for example, 15 passes while 16 and -1 fail.
        /// </summary>
        public Boolean TableHeaderSecondGradientOffset_IsValid(Int32 currentValue)
        {
            return currentValue >= 0 && currentValue <= 15;
        }

        /// <summary>
        /// Toolbar button size as a UInt16, hidden from the grid and read-only here.
        /// </summary>
        [Browsable(false)]
        public UInt16 ToolBar_ButtonsHeight
        {
            // The cast requires a boxed UInt16; a boxed Int32 with the same number would make this
            // unboxing throw.
            get {return (UInt16)GetIndexedValue("ToolBar_ButtonsHeight", typeof(UInt16));}
        }

        [Browsable(false)]
        public UInt16 ToolBar_ButtonsWidth
        {
            get {return (UInt16)GetIndexedValue("ToolBar_ButtonsWidth", typeof(UInt16));}
        }

        /// <summary>
        /// SupportedDynamicTypes.NONE marks the property as static only. The enum combo editor with
        /// UIEnumTypeConverter presents the ToolbarPosition values as a drop-down list.
        /// </summary>
        [DefaultValue(typeof(ToolbarPosition), "Bottom")]
        [SupportedDynamicTypes(SupportedDynamicTypes.NONE)]
        [Browsable(true)]
        [Category("Toolbar/General")]
        [Editor(typeof(UIEnumComboEditor), typeof(DrawingDesign.UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public ToolbarPosition ToolbarAlignment
        {
            // Unboxes the stored enum; the stored object must be a ToolbarPosition, not its
            // underlying integer.
            get {return (ToolbarPosition)GetIndexedValue("ToolbarAlignment", typeof(ToolbarPosition));}
            set {baseHmiObject["ToolbarAlignment"] = value;}
        }

        /// <summary>
        /// With no Browsable attribute, System.ComponentModel treats the property as browsable, so
        /// it still shows under Toolbar/General. The default is given as a hex string for
        /// ColorToRGBConverter to read.
        /// </summary>
        [DefaultValue(typeof(Color), "0xCCCCCC")]
        [SupportedDynamicTypes(SupportedDynamicTypes.NONE)]
        [Category("Toolbar/General")]
        [Editor(typeof(UITypeEditorLibrary.UIColorEditor), typeof(DrawingDesign.UITypeEditor))]
        [TypeConverter(typeof(ColorToRGBConverter))]
        public Color ToolbarBackgroundColor
        {
            // Like the table-header color, the toolbar color is passed through GetNearestColor on
            // read but stored raw on write.
            get {return GetNearestColor((Color)GetIndexedValue("ToolbarBackgroundColor", typeof(Color)));}
            set {baseHmiObject["ToolbarBackgroundColor"] = value;}
        }

        /// <summary>
        /// Hidden, read-only integer that accepts tag, script and limit dynamics, going by its
        /// SupportedDynamicTypes flags. Nothing in this class writes to it.
        /// </summary>
        [DefaultValue(typeof(Int32), "0")]
        [SupportedDynamicTypes(SupportedDynamicTypes.TAG | SupportedDynamicTypes.SCRIPT | SupportedDynamicTypes.LIMIT)]
        [Browsable(false)]
        [Category("Toolbar/Buttons")]
        public Int32 ToolbarButtonClick
        {
            // Same unboxing rule as the other Int32 getters: the stored value must be a boxed
            // Int32.
            get {return (Int32)GetIndexedValue("ToolbarButtonClick", typeof(Int32));}
        }

        /// <summary>
        /// Per-button toolbar configuration edited through UIToolbarButtonDropDownEditor. It has no
        /// DefaultValue, so the grid has no reset target for it.
        /// </summary>
        [SupportedDynamicTypes(SupportedDynamicTypes.NONE)]
        [Browsable(true)]
        [Category("Toolbar/Buttons")]
        [Editor(typeof(UIToolbarButtonDropDownEditor), typeof(DrawingDesign.UITypeEditor))]
        public ToolbarButtonRowList ToolbarButtonSettings
        {
            // Uses "as", so a missing or differently typed stored value yields null rather than an
            // exception; callers must allow for a null list.
            get {return GetIndexedValue("ToolbarButtonSettings", typeof(ToolbarButtonRowList)) as ToolbarButtonRowList;}
            // Stores the list reference itself; nothing here copies it, so later changes to the
            // caller's list go unnoticed unless the caller assigns it again.
            set {baseHmiObject["ToolbarButtonSettings"] = value;}
        }

        /// <summary>
        /// Vertical position in the UTAH_Layout category, bounded to plus or minus 32767.
        /// PropertyChangedEvent and the LIMIT dynamic type set it apart from the other layout-free
        /// settings in this group.
        /// </summary>
        [DefaultValue(typeof(Int32), "0")]
        [RangeAttribute(MinValue = -32767, MaxValue = 32767)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.LIMIT)]
        [Browsable(true)]
        [Category("UTAH_Layout")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(DrawingDesign.UITypeEditor))]
        public Int32 Top
        {
            // No clamping on read, so a stored value beyond the range comes back unchanged.
            get {return (Int32)GetIndexedValue("Top", typeof(Int32));}
            // Writes go straight to baseHmiObject; Top_IsValid is the only bound check in this
            // class.
            set {baseHmiObject["Top"] = value;}
        }
        /// <summary>
        /// Symmetric bound check: -32767 and 32767 pass, while -32768 fails even though it fits in
        /// an Int32.
        /// </summary>
        public Boolean Top_IsValid(Int32 currentValue)
        {
            return currentValue >= -32767 && currentValue <= 32767;
        }

        /// <summary>
        /// Hidden, read-only array that presumably sets the unit-view column order; the shown code
        /// only reads it and attaches no meaning to its entries.
        /// </summary>
        [Browsable(false)]
        public Int32[] UnitViewColumnOrder
        {
            // The "as" cast returns null when no Int32[] is stored, so callers must check before
            // indexing.
            get {return GetIndexedValue("UnitViewColumnOrder", typeof(Int32[])) as Int32[];}
        }

        /// <summary>
        /// RefreshProperties.Repaint makes the grid redraw after a change, so properties whose
        /// display depends on this flag update at once.
        /// </summary>
        [DefaultValue(typeof(Boolean), "true")]
        [SupportedDynamicTypes(SupportedDynamicTypes.NONE)]
        [Browsable(true)]
        [Category("Toolbar/Buttons")]
        [Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(DrawingDesign.UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Boolean UpdateButtonVisible
        {
            // Unboxes a Boolean; the DefaultValue string "true" is parsed for the grid's reset and
            // bold display, not by this getter.
            get {return (Boolean)GetIndexedValue("UpdateButtonVisible", typeof(Boolean));}
            set {baseHmiObject["UpdateButtonVisible"] = value;}
        }

        /// <summary>
        /// First of a pair of button-gradient switches under ButtonFillStyle; the second follows
        /// and uses the same editor and repaint setup.
        /// </summary>
        [DefaultValue(typeof(Boolean), "True")]
        [Browsable(true)]
        [Category("ButtonFillStyle")]
        [Description("UseButtonFirstGradient")]
        [Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(DrawingDesign.UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Boolean UseButtonFirstGradient
        {
            // Plain Boolean read with no conversion; the stored value must be a boxed Boolean.
            get {return (Boolean)GetIndexedValue("UseButtonFirstGradient", typeof(Boolean));}
            set {baseHmiObject["UseButtonFirstGradient"] = value;}
        }

        [DefaultValue(typeof(Boolean), "True")]
        [Browsable(true)]
        [Category("ButtonFillStyle")]
        [Description("UseButtonSecondGradient")]
        [Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(DrawingDesign.UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Boolean UseButtonSecondGradient
        {
            // Same read pattern as UseButtonFirstGradient, with its own key.
            get {return (Boolean)GetIndexedValue("UseButtonSecondGradient", typeof(Boolean));}
            set {baseHmiObject["UseButtonSecondGradient"] = value;}
        }

        /// <summary>
        /// Switch under UTAH_Designs, default false; Repaint refreshes the grid when it is toggled.
        /// </summary>
        [DefaultValue(typeof(Boolean), "false")]
        [Browsable(true)]
        [Category("UTAH_Designs")]
        [Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(DrawingDesign.UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Boolean UseDesignColorSchema
        {
            // Reads the switch with the same key that the setter below writes.
            get {return (Boolean)GetIndexedValue("UseDesignColorSchema", typeof(Boolean));}
            set {baseHmiObject["UseDesignColorSchema"] = value;}
        }

        /// <summary>
        /// Enables the first table-header gradient. The second color and offset defined above
        /// belong to the matching UseTableHeaderSecondGradient switch.
        /// </summary>
        [DefaultValue(typeof(Boolean), "True")]
        [Browsable(true)]
        [Category("TableHeaderFillStyle")]
        [Description("UseTableHeaderFirstGradient")]
        [Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(DrawingDesign.UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Boolean UseTableHeaderFirstGradient
        {
            // Plain Boolean read keyed by the property name.
            get {return (Boolean)GetIndexedValue("UseTableHeaderFirstGradient", typeof(Boolean));}
            set {baseHmiObject["UseTableHeaderFirstGradient"] = value;}
        }

        [DefaultValue(typeof(Boolean), "True")]
        [Browsable(true)]
        [Category("TableHeaderFillStyle")]
        [Description("UseTableHeaderSecondGradient")]
        [Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(DrawingDesign.UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Boolean UseTableHeaderSecondGradient
        {
            // Plain Boolean read keyed by the property name.
            get {return (Boolean)GetIndexedValue("UseTableHeaderSecondGradient", typeof(Boolean));}
            set {baseHmiObject["UseTableHeaderSecondGradient"] = value;}
        }

        /// <summary>
        /// First of the unit-view column widths. All of them share a 1..5000 RangeAttribute, an
        /// _IsValid method and a private clamp used by the getter; the default here is 128.
        /// </summary>
        [DefaultValue(typeof(Int32), "128")]
        [RangeAttribute(MinValue = 1, MaxValue = 5000)]
        [SupportedDynamicTypes(SupportedDynamicTypes.NONE)]
        [Browsable(true)]
        [Category("UnitView")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(DrawingDesign.UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Int32 UV_ColumnWidth_AKZ
        {
            // The stored width is clamped before it is returned: a stored 0 reads back as 1, 6000
            // reads back as 5000, and 300 is returned unchanged.
            get {return UV_ColumnWidth_AKZ_GetNearestLimit((Int32)GetIndexedValue("UV_ColumnWidth_AKZ", typeof(Int32)));}
            // The setter does not clamp, so an out-of-range value is stored as given and only
            // corrected when read.
            set {baseHmiObject["UV_ColumnWidth_AKZ"] = value;}
        }
        /// <summary>
        /// Same bounds as the clamp below, so for any value, IsValid is true exactly when clamping
        /// leaves it unchanged.
        /// </summary>
        public Boolean UV_ColumnWidth_AKZ_IsValid(Int32 currentValue)
        {
            return currentValue >= 1 && currentValue <= 5000;
        }
        /// <summary>
        /// Lower bound is tested first, then upper; because 1 &lt; 5000, at most one branch can
        /// fire for any input.
        /// </summary>
        private Int32 UV_ColumnWidth_AKZ_GetNearestLimit(Int32 currentValue)
        {
            if (currentValue < 1) {return 1;}
            if (currentValue > 5000) {return 5000;}
            return currentValue;
        }

        /// <summary>
        /// Same width pattern and 128 default as UV_ColumnWidth_AKZ.
        /// </summary>
        [DefaultValue(typeof(Int32), "128")]
        [RangeAttribute(MinValue = 1, MaxValue = 5000)]
        [SupportedDynamicTypes(SupportedDynamicTypes.NONE)]
        [Browsable(true)]
        [Category("UnitView")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(DrawingDesign.UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Int32 UV_ColumnWidth_Descriptor
        {
            // Clamped on read; for example, a stored -5 becomes 1.
            get {return UV_ColumnWidth_Descriptor_GetNearestLimit((Int32)GetIndexedValue("UV_ColumnWidth_Descriptor", typeof(Int32)));}
            set {baseHmiObject["UV_ColumnWidth_Descriptor"] = value;}
        }
        public Boolean UV_ColumnWidth_Descriptor_IsValid(Int32 currentValue)
        {
            return currentValue >= 1 && currentValue <= 5000;
        }
        private Int32 UV_ColumnWidth_Descriptor_GetNearestLimit(Int32 currentValue)
        {
            if (currentValue < 1) {return 1;}
            if (currentValue > 5000) {return 5000;}
            return currentValue;
        }

        [DefaultValue(typeof(Int32), "128")]
        [RangeAttribute(MinValue = 1, MaxValue = 5000)]
        [SupportedDynamicTypes(SupportedDynamicTypes.NONE)]
        [Browsable(true)]
        [Category("UnitView")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(DrawingDesign.UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Int32 UV_ColumnWidth_InstallationDate
        {
            // Clamped on read like the other widths, so the grid never shows a width outside
            // 1..5000.
            get {return UV_ColumnWidth_InstallationDate_GetNearestLimit((Int32)GetIndexedValue("UV_ColumnWidth_InstallationDate", typeof(Int32)));}
            set {baseHmiObject["UV_ColumnWidth_InstallationDate"] = value;}
        }
        public Boolean UV_ColumnWidth_InstallationDate_IsValid(Int32 currentValue)
        {
            return currentValue >= 1 && currentValue <= 5000;
        }
        private Int32 UV_ColumnWidth_InstallationDate_GetNearestLimit(Int32 currentValue)
        {
            if (currentValue < 1) {return 1;}
            if (currentValue > 5000) {return 5000;}
            return currentValue;
        }

        [DefaultValue(typeof(Int32), "128")]
        [RangeAttribute(MinValue = 1, MaxValue = 5000)]
        [SupportedDynamicTypes(SupportedDynamicTypes.NONE)]
        [Browsable(true)]
        [Category("UnitView")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(DrawingDesign.UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Int32 UV_ColumnWidth_LADDR
        {
            // Clamped on read; a stored 5001 becomes 5000.
            get {return UV_ColumnWidth_LADDR_GetNearestLimit((Int32)GetIndexedValue("UV_ColumnWidth_LADDR", typeof(Int32)));}
            set {baseHmiObject["UV_ColumnWidth_LADDR"] = value;}
        }
        public Boolean UV_ColumnWidth_LADDR_IsValid(Int32 currentValue)
        {
            return currentValue >= 1 && currentValue <= 5000;
        }
        private Int32 UV_ColumnWidth_LADDR_GetNearestLimit(Int32 currentValue)
        {
            if (currentValue < 1) {return 1;}
            if (currentValue > 5000) {return 5000;}
            return currentValue;
        }

        /// <summary>
        /// Same pattern with a wider default of 260, which still lies inside 1..5000 and so passes
        /// UV_ColumnWidth_Name_IsValid.
        /// </summary>
        [DefaultValue(typeof(Int32), "260")]
        [RangeAttribute(MinValue = 1, MaxValue = 5000)]
        [SupportedDynamicTypes(SupportedDynamicTypes.NONE)]
        [Browsable(true)]
        [Category("UnitView")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(DrawingDesign.UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Int32 UV_ColumnWidth_Name
        {
            // Clamped on read like the other widths.
            get {return UV_ColumnWidth_Name_GetNearestLimit((Int32)GetIndexedValue("UV_ColumnWidth_Name", typeof(Int32)));}
            set {baseHmiObject["UV_ColumnWidth_Name"] = value;}
        }
        public Boolean UV_ColumnWidth_Name_IsValid(Int32 currentValue)
        {
            return currentValue >= 1 && currentValue <= 5000;
        }
        private Int32 UV_ColumnWidth_Name_GetNearestLimit(Int32 currentValue)
        {
            if (currentValue < 1) {return 1;}
            if (currentValue > 5000) {return 5000;}
            return currentValue;
        }

        [DefaultValue(typeof(Int32), "128")]
        [RangeAttribute(MinValue = 1, MaxValue = 5000)]
        [SupportedDynamicTypes(SupportedDynamicTypes.NONE)]
        [Browsable(true)]
        [Category("UnitView")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(DrawingDesign.UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Int32 UV_ColumnWidth_OKZ
        {
            // Clamped on read like the other widths.
            get {return UV_ColumnWidth_OKZ_GetNearestLimit((Int32)GetIndexedValue("UV_ColumnWidth_OKZ", typeof(Int32)));}
            set {baseHmiObject["UV_ColumnWidth_OKZ"] = value;}
        }
        public Boolean UV_ColumnWidth_OKZ_IsValid(Int32 currentValue)
        {
            return currentValue >= 1 && currentValue <= 5000;
        }
        private Int32 UV_ColumnWidth_OKZ_GetNearestLimit(Int32 currentValue)
        {
            if (currentValue < 1) {return 1;}
            if (currentValue > 5000) {return 5000;}
            return currentValue;
        }

        /// <summary>
        /// Same pattern with a narrower default of 60, still inside the range.
        /// </summary>
        [DefaultValue(typeof(Int32), "60")]
        [RangeAttribute(MinValue = 1, MaxValue = 5000)]
        [SupportedDynamicTypes(SupportedDynamicTypes.NONE)]
        [Browsable(true)]
        [Category("UnitView")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(DrawingDesign.UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Int32 UV_ColumnWidth_OperationState
        {
            // Clamped on read; the default of 60 comes back unchanged.
            get {return UV_ColumnWidth_OperationState_GetNearestLimit((Int32)GetIndexedValue("UV_ColumnWidth_OperationState", typeof(Int32)));}
            set {baseHmiObject["UV_ColumnWidth_OperationState"] = value;}
        }
        public Boolean UV_ColumnWidth_OperationState_IsValid(Int32 currentValue)
        {
            return currentValue >= 1 && currentValue <= 5000;
        }
        private Int32 UV_ColumnWidth_OperationState_GetNearestLimit(Int32 currentValue)
        {
            if (currentValue < 1) {return 1;}
            if (currentValue > 5000) {return 5000;}
            return currentValue;
        }

        [DefaultValue(typeof(Int32), "128")]
        [RangeAttribute(MinValue = 1, MaxValue = 5000)]
        [SupportedDynamicTypes(SupportedDynamicTypes.NONE)]
        [Browsable(true)]
        [Category("UnitView")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(DrawingDesign.UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Int32 UV_ColumnWidth_OrderID
        {
            // Clamped on read like the other widths.
            get {return UV_ColumnWidth_OrderID_GetNearestLimit((Int32)GetIndexedValue("UV_ColumnWidth_OrderID", typeof(Int32)));}
            set {baseHmiObject["UV_ColumnWidth_OrderID"] = value;}
        }
        public Boolean UV_ColumnWidth_OrderID_IsValid(Int32 currentValue)
        {
            return currentValue >= 1 && currentValue <= 5000;
        }
        private Int32 UV_ColumnWidth_OrderID_GetNearestLimit(Int32 currentValue)
        {
            if (currentValue < 1) {return 1;}
            if (currentValue > 5000) {return 5000;}
            return currentValue;
        }

        [DefaultValue(typeof(Int32), "128")]
        [RangeAttribute(MinValue = 1, MaxValue = 5000)]
        [SupportedDynamicTypes(SupportedDynamicTypes.NONE)]
        [Browsable(true)]
        [Category("UnitView")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(DrawingDesign.UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Int32 UV_ColumnWidth_ProfileID
        {
            // Clamped on read like the other widths.
            get {return UV_ColumnWidth_ProfileID_GetNearestLimit((Int32)GetIndexedValue("UV_ColumnWidth_ProfileID", typeof(Int32)));}
            set {baseHmiObject["UV_ColumnWidth_ProfileID"] = value;}
        }
        public Boolean UV_ColumnWidth_ProfileID_IsValid(Int32 currentValue)
        {
            return currentValue >= 1 && currentValue <= 5000;
        }
        private Int32 UV_ColumnWidth_ProfileID_GetNearestLimit(Int32 currentValue)
        {
            if (currentValue < 1) {return 1;}
            if (currentValue > 5000) {return 5000;}
            return currentValue;
        }

        [DefaultValue(typeof(Int32), "128")]
        [RangeAttribute(MinValue = 1, MaxValue = 5000)]
        [SupportedDynamicTypes(SupportedDynamicTypes.NONE)]
        [Browsable(true)]
        [Category("UnitView")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(DrawingDesign.UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Int32 UV_ColumnWidth_Rack
        {
            // Clamped on read like the other widths.
            get {return UV_ColumnWidth_Rack_GetNearestLimit((Int32)GetIndexedValue("UV_ColumnWidth_Rack", typeof(Int32)));}
            set {baseHmiObject["UV_ColumnWidth_Rack"] = value;}
        }
        public Boolean UV_ColumnWidth_Rack_IsValid(Int32 currentValue)
        {
            return currentValue >= 1 && currentValue <= 5000;
        }
        private Int32 UV_ColumnWidth_Rack_GetNearestLimit(Int32 currentValue)
        {
            if (currentValue < 1) {return 1;}
            if (currentValue > 5000) {return 5000;}
            return currentValue;
        }

        /// <summary>
        /// Last width in this set, with the same 128 default and 1..5000 bounds; its clamp and
        /// check must change together with its RangeAttribute.
        /// </summary>
        [DefaultValue(typeof(Int32), "128")]
        [RangeAttribute(MinValue = 1, MaxValue = 5000)]
        [SupportedDynamicTypes(SupportedDynamicTypes.NONE)]
        [Browsable(true)]
        [Category("UnitView")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(DrawingDesign.UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Int32 UV_ColumnWidth_Slot
        {
            // Clamped on read; the setter below stores raw values, as do the other width setters.
            get {return UV_ColumnWidth_Slot_GetNearestLimit((Int32)GetIndexedValue("UV_ColumnWidth_Slot", typeof(Int32)));}
            set {baseHmiObject["UV_ColumnWidth_Slot"] = value;}
        }
        public Boolean UV_ColumnWidth_Slot_IsValid(Int32 currentValue)
        {
            return currentValue >= 1 && currentValue <= 5000;
        }
        private Int32 UV_ColumnWidth_Slot_GetNearestLimit(Int32 currentValue)
        {
            if (currentValue < 1) {return 1;}
            if (currentValue > 5000) {return 5000;}
            return currentValue;
        }
    }
}
