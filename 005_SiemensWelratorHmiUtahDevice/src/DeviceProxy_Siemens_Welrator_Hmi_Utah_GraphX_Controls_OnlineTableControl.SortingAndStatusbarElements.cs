namespace Siemens.Welrator.Hmi.Utah.Device
{
    using Common;
    using Common.Base;
    using Common.Base.Collections;
    using Common.Logging;
    using Common.Resources;
    using Common.UI;
    using GraphX.Controls;
    using Siemens.Welrator.Hmi.Common;
    using Siemens.Welrator.Hmi.Common.Logging;
    using Siemens.Welrator.Hmi.Common.UI;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
    using Siemens.Welrator.Hmi.Utah.GraphX;
    using Siemens.Welrator.Hmi.Utah.ScreenModules.EventService;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;

    /// <summary>
    /// Class wich wraps the online tables in a device specific way.
    /// </summary>
    public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_OnlineTableControl : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {
        /// <summary>
        /// Width of the selection rectangle in pixels
        /// </summary>
        /// <remarks>
        ///   <para>Dynamically: Yes</para>
        ///   <para>Default value: 2</para>
        ///   <para>Valid range of values: 0 - 2147483647</para>
        /// </remarks>
        [DefaultValue(typeof(int), "2")]
        [System.ComponentModel.Category("UTAH_Table/Selection")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [RangeAttribute(MinValue = 0, MaxValue = 2147483647)]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Short|SupportedDynamicTypes.Word|SupportedDynamicTypes.Int|SupportedDynamicTypes.DWord)]
        [MapPropertyAttribute("SelectionRectWidth")]
        public int SelectionRectWidth
        {
            // Every getter reads through GetIndexedValue with the expected type, while every
            // setter writes straight into the baseHmiObject indexer. The key string used here must
            // stay identical to the one in the setter and in MapPropertyAttribute, or reads and
            // writes reach different entries.
            get { return (int)GetIndexedValue("SelectionRectWidth", typeof(int)); }
            // The setter does not call SelectionRectWidth_IsValid, so a negative width reaches the
            // screen object unless the caller checks it first.
            set { this.baseHmiObject["SelectionRectWidth"] = value; }
        }


        /// <summary>
        /// Checks if the value for the property 'SelectionRectWidth' is valid.
        /// </summary>
        /// <param name="currentValue">Value that should be checked.</param>
        /// <returns>True if the value is valid, otherwise false.</returns>
        public bool SelectionRectWidth_IsValid(int currentValue)
        {
            // The accepted range is 0 to Int32.MaxValue, the same as the RangeAttribute on
            // SelectionRectWidth. If one changes, change the other so the editor and this check
            // agree.
            if (currentValue < 0 || currentValue > Int32.MaxValue)
            {
                // Only negative values are rejected, and zero is accepted as a valid width.
                return false;
            }

            return true;
        }


        /// <summary>
        /// Type of the mutliple selection
        /// </summary>
        /// <remarks>
        ///   <para>Dynamically: Yes</para>
        ///   <para>Default value: Multi</para>
        /// </remarks>
        [DefaultValue(typeof(GridSelectionType), "Multi")]
        [System.ComponentModel.Category("UTAH_Table/Selection")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Short|SupportedDynamicTypes.Word|SupportedDynamicTypes.Int|SupportedDynamicTypes.DWord)]
        [MapPropertyAttribute("SelectionType")]
        [System.ComponentModel.TypeConverter(typeof(UIEnumTypeConverter))]
        public GridSelectionType SelectionType
        {
            // The stored value is unboxed to GridSelectionType, so the entry must hold that enum
            // type. A boxed int of another type would throw.
            get { return (GridSelectionType)GetIndexedValue("SelectionType", typeof(GridSelectionType)); }
            // Any enum value is stored as given, including values outside the defined members,
            // because no check is made here.
            set { this.baseHmiObject["SelectionType"] = value; }
        }


        /// <summary>
        /// Shows a SortButton if the mouse is MouseOver
        /// </summary>
        /// <remarks>
        ///   <para>Dynamically: Yes</para>
        ///   <para>Default value: False</para>
        /// </remarks>
        [DefaultValue(typeof(bool), "false")]
        [System.ComponentModel.Category("UTAH_Table/Sorting")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Short|SupportedDynamicTypes.Word|SupportedDynamicTypes.Int|SupportedDynamicTypes.DWord)]
        [MapPropertyAttribute("ShowSortButton")]
        public bool ShowSortButton
        {
            // A missing or non-bool entry throws on unboxing instead of giving the false default.
            get { return (bool)GetIndexedValue("ShowSortButton", typeof(bool)); }
            set { this.baseHmiObject["ShowSortButton"] = value; }
        }


        /// <summary>
        /// Shows a SortIcon for the each column
        /// </summary>
        /// <remarks>
        ///   <para>Dynamically: Yes</para>
        ///   <para>Default value: True</para>
        /// </remarks>
        [DefaultValue(typeof(bool), "true")]
        [System.ComponentModel.Category("UTAH_Table/Sorting")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Short|SupportedDynamicTypes.Word|SupportedDynamicTypes.Int|SupportedDynamicTypes.DWord)]
        [MapPropertyAttribute("ShowSortIcon")]
        public bool ShowSortIcon
        {
            // A missing or non-bool entry throws on unboxing instead of giving the true default.
            get { return (bool)GetIndexedValue("ShowSortIcon", typeof(bool)); }
            set { this.baseHmiObject["ShowSortIcon"] = value; }
        }


        /// <summary>
        /// Shows a SortIcon including the Index (1-8) if multisorting is enabled
        /// </summary>
        /// <remarks>
        ///   <para>Dynamically: Yes</para>
        ///   <para>Default value: True</para>
        /// </remarks>
        [DefaultValue(typeof(bool), "true")]
        [System.ComponentModel.Category("UTAH_Table/Sorting")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Short|SupportedDynamicTypes.Word|SupportedDynamicTypes.Int|SupportedDynamicTypes.DWord)]
        [MapPropertyAttribute("ShowSortIndex")]
        public bool ShowSortIndex
        {
            // A missing or non-bool entry throws on unboxing instead of giving the true default.
            get { return (bool)GetIndexedValue("ShowSortIndex", typeof(bool)); }
            set { this.baseHmiObject["ShowSortIndex"] = value; }
        }


        /// <summary>
        /// If the window frame should be visible or not
        /// </summary>
        /// <remarks>
        ///   <para>Dynamically: Yes</para>
        ///   <para>Default value: Standard</para>
        /// </remarks>
        [DefaultValue(typeof(WindowHeaderStyle), "Standard")]
        [System.ComponentModel.Category("UTAH_Window")]
        [System.ComponentModel.Browsable(true)]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Short|SupportedDynamicTypes.Word|SupportedDynamicTypes.Int|SupportedDynamicTypes.DWord)]
        [MapPropertyAttribute("ShowTitle")]
        [System.ComponentModel.TypeConverter(typeof(UIEnumTypeConverter))]
        public WindowHeaderStyle ShowTitle
        {
            // The key is "ShowTitle", but the value is a WindowHeaderStyle rather than a bool.
            // Keep the cast type in line with what the screen object stores.
            get { return (WindowHeaderStyle)GetIndexedValue("ShowTitle", typeof(WindowHeaderStyle)); }
            set { this.baseHmiObject["ShowTitle"] = value; }
        }


        /// <summary>
        /// Size
        /// </summary>
        /// <remarks>
        ///   <para>Dynamically: Yes</para>
        ///   <para>Default value: 60,30</para>
        /// </remarks>
        [DefaultValue(typeof(Size), "60,30")]
        [System.ComponentModel.Category("UTAH_Layout")]
        [System.ComponentModel.Browsable(false)]
        [PropertyChangedEventAttribute]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Short|SupportedDynamicTypes.Word|SupportedDynamicTypes.Int|SupportedDynamicTypes.DWord)]
        public Size Size
        {
            // Size also has no MapPropertyAttribute, and the literal "Size" is the key. The direct
            // cast unboxes the stored value, so a missing or differently typed entry throws
            // instead of yielding the 60,30 default.
            get { return (Size)GetIndexedValue("Size", typeof(Size)); }
            // Size is hidden from the property grid but carries PropertyChangedEventAttribute, so
            // writes here are the path that reports a size change.
            set { this.baseHmiObject["Size"] = value; }
        }


        /// <summary>
        /// If the window should be sizeable or not
        /// </summary>
        /// <remarks>
        ///   <para>Dynamically: Yes</para>
        ///   <para>Default value: True</para>
        /// </remarks>
        [DefaultValue(typeof(bool), "true")]
        [System.ComponentModel.Category("UTAH_Window")]
        [System.ComponentModel.Browsable(true)]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Short|SupportedDynamicTypes.Word|SupportedDynamicTypes.Int|SupportedDynamicTypes.DWord)]
        [MapPropertyAttribute("Sizeable")]
        public bool Sizeable
        {
            // A missing or non-bool entry throws on unboxing instead of giving the true default.
            get { return (bool)GetIndexedValue("Sizeable", typeof(bool)); }
            set { this.baseHmiObject["Sizeable"] = value; }
        }


        /// <summary>
        /// Sort sequence
        /// </summary>
        /// <remarks>
        ///   <para>Dynamically: Yes</para>
        ///   <para>Default value: Ascending_Descending_None</para>
        /// </remarks>
        [DefaultValue(typeof(GridSortSequence), "Ascending_Descending_None")]
        [System.ComponentModel.Category("UTAH_Table/Sorting")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Short|SupportedDynamicTypes.Word|SupportedDynamicTypes.Int|SupportedDynamicTypes.DWord)]
        [MapPropertyAttribute("SortSequence")]
        [System.ComponentModel.TypeConverter(typeof(UIEnumTypeConverter))]
        public GridSortSequence SortSequence
        {
            // The stored value is unboxed to GridSortSequence, and the default value is
            // Ascending_Descending_None when the attribute default applies.
            get { return (GridSortSequence)GetIndexedValue("SortSequence", typeof(GridSortSequence)); }
            set { this.baseHmiObject["SortSequence"] = value; }
        }


        /// <summary>
        /// Background color of the statusbar
        /// </summary>
        /// <remarks>
        ///   <para>Dynamically: Yes</para>
        ///   <para>Default value: 0xECE9D8</para>
        /// </remarks>
        [DefaultValue(typeof(Color), "0xECE9D8")]
        [System.ComponentModel.Category("UTAH_Statusbar/General")]
        [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Short|SupportedDynamicTypes.Word|SupportedDynamicTypes.Int|SupportedDynamicTypes.DWord)]
        [MapPropertyAttribute("StatusbarBackColor")]
        [System.ComponentModel.TypeConverter(typeof(ColorToRGBConverter))]
        public Color StatusbarBackColor
        {
            // The stored colour is passed through GetNearestColor only on read, so a value written
            // through the setter may read back as a slightly different colour. Compare colours
            // after reading, not against what was written.
            get { return this.GetNearestColor((Color)GetIndexedValue("StatusbarBackColor", typeof(Color))); }
            // The raw colour is stored unchanged, and any nearest-colour adjustment happens only
            // in the getter above.
            set { this.baseHmiObject["StatusbarBackColor"] = value; }
        }


        /// <summary>
        /// Read only function for adding a new element at runtime
        /// </summary>
        /// <remarks>
        ///   <para>Dynamically: Yes</para>
        /// </remarks>
        [System.ComponentModel.Category("UTAH_Statusbar/Elements")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Short|SupportedDynamicTypes.Word|SupportedDynamicTypes.Int|SupportedDynamicTypes.DWord)]
        public string StatusbarElementAdd
        {
            // The "as string" cast yields null when the stored value is absent or not a string, so
            // callers must handle null. This property has no setter and is read-only through this
            // wrapper.
            get { return this.GetIndexedValue("StatusbarElementAdd", typeof(string)) as string; }
        }


        /// <summary>
        /// Determines if the element will be resized automatically depending on the length of Text
        /// </summary>
        /// <remarks>
        ///   <para>Dynamically: Yes</para>
        /// </remarks>
        [System.ComponentModel.Category("UTAH_Statusbar/Elements")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Short|SupportedDynamicTypes.Word|SupportedDynamicTypes.Int|SupportedDynamicTypes.DWord)]
        public bool StatusbarElementAutoSize
        {
            // Unboxing with a direct cast throws if the stored value is null or not a bool, unlike
            // the string properties, which fall back to null.
            get { return (bool)GetIndexedValue("StatusbarElementAutoSize", typeof(bool)); }
        }


        /// <summary>
        /// Number of elements in the status bar
        /// </summary>
        /// <remarks>
        ///   <para>Dynamically: Yes</para>
        /// </remarks>
        [System.ComponentModel.Category("UTAH_Statusbar/Elements")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Short|SupportedDynamicTypes.Word|SupportedDynamicTypes.Int|SupportedDynamicTypes.DWord)]
        public int StatusbarElementCount
        {
            // The count is read-only and is unboxed directly, so a missing value throws rather
            // than reading as zero.
            get { return (int)GetIndexedValue("StatusbarElementCount", typeof(int)); }
        }


        /// <summary>
        /// Read only icon id of the element
        /// </summary>
        /// <remarks>
        ///   <para>Dynamically: Yes</para>
        /// </remarks>
        [System.ComponentModel.Category("UTAH_Statusbar/Elements")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Short|SupportedDynamicTypes.Word|SupportedDynamicTypes.Int|SupportedDynamicTypes.DWord)]
        public int StatusbarElementIconId
        {
            // The icon id is read-only, and a missing or non-int entry throws on unboxing.
            get { return (int)GetIndexedValue("StatusbarElementIconId", typeof(int)); }
        }


        /// <summary>
        /// Read only id of the element
        /// </summary>
        /// <remarks>
        ///   <para>Dynamically: Yes</para>
        /// </remarks>
        [System.ComponentModel.Category("UTAH_Statusbar/Elements")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Short|SupportedDynamicTypes.Word|SupportedDynamicTypes.Int|SupportedDynamicTypes.DWord)]
        public int StatusbarElementId
        {
            // The element id is read-only, and a missing or non-int entry throws on unboxing.
            get { return (int)GetIndexedValue("StatusbarElementId", typeof(int)); }
        }


        /// <summary>
        /// Element position index
        /// </summary>
        /// <remarks>
        ///   <para>Dynamically: Yes</para>
        ///   <para>Default value: 0</para>
        ///   <para>Valid range of values: 0 - 2147483647</para>
        /// </remarks>
        [DefaultValue(typeof(int), "0")]
        [System.ComponentModel.Category("UTAH_Statusbar/Elements")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [RangeAttribute(MinValue = 0, MaxValue = 2147483647)]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Short|SupportedDynamicTypes.Word|SupportedDynamicTypes.Int|SupportedDynamicTypes.DWord)]
        public int StatusbarElementIndex
        {
            // StatusbarElementIndex has no MapPropertyAttribute, so the key string is the only
            // link to the screen object's entry. Renaming the property does not rename the key.
            get { return (int)GetIndexedValue("StatusbarElementIndex", typeof(int)); }
            // This setter does not validate either, so callers should use
            // StatusbarElementIndex_IsValid before writing.
            set { this.baseHmiObject["StatusbarElementIndex"] = value; }
        }


        /// <summary>
        /// Checks if the value for the property 'StatusbarElementIndex' is valid.
        /// </summary>
        /// <param name="currentValue">Value that should be checked.</param>
        /// <returns>True if the value is valid, otherwise false.</returns>
        public bool StatusbarElementIndex_IsValid(int currentValue)
        {
            // The accepted range matches the RangeAttribute on StatusbarElementIndex, 0 to
            // 2147483647. Keep the two in step.
            if (currentValue < 0 || currentValue > Int32.MaxValue)
            {
                // A negative index is rejected, and 0 is the first valid position and also the
                // declared default.
                return false;
            }

            return true;
        }


        /// <summary>
        /// Element name
        /// </summary>
        /// <remarks>
        ///   <para>Dynamically: Yes</para>
        /// </remarks>
        [System.ComponentModel.Category("UTAH_Statusbar/Elements")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Short|SupportedDynamicTypes.Word|SupportedDynamicTypes.Int|SupportedDynamicTypes.DWord)]
        public string StatusbarElementName
        {
            // This property is read-only like the other per-element properties. A missing or
            // non-string value comes back as null, not as an empty string.
            get { return this.GetIndexedValue("StatusbarElementName", typeof(string)) as string; }
        }


        /// <summary>
        /// Read only function for removing an existing element at runtime
        /// </summary>
        /// <remarks>
        ///   <para>Dynamically: Yes</para>
        /// </remarks>
        [System.ComponentModel.Category("UTAH_Statusbar/Elements")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Short|SupportedDynamicTypes.Word|SupportedDynamicTypes.Int|SupportedDynamicTypes.DWord)]
        public string StatusbarElementRemove
        {
            // This property has no setter, and the value is null when the stored entry is missing
            // or not a string.
            get { return this.GetIndexedValue("StatusbarElementRemove", typeof(string)) as string; }
        }


        /// <summary>
        /// Read only function for renaming an existing element at runtime
        /// </summary>
        /// <remarks>
        ///   <para>Dynamically: Yes</para>
        /// </remarks>
        [System.ComponentModel.Category("UTAH_Statusbar/Elements")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Short|SupportedDynamicTypes.Word|SupportedDynamicTypes.Int|SupportedDynamicTypes.DWord)]
        public string StatusbarElementRename
        {
            // This property has no setter, and the value is null when the stored entry is missing
            // or not a string.
            get { return this.GetIndexedValue("StatusbarElementRename", typeof(string)) as string; }
        }


        /// <summary>
        /// Read only function for repositioning an element at runtime
        /// </summary>
        /// <remarks>
        ///   <para>Dynamically: Yes</para>
        /// </remarks>
        [System.ComponentModel.Category("UTAH_Statusbar/Elements")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Short|SupportedDynamicTypes.Word|SupportedDynamicTypes.Int|SupportedDynamicTypes.DWord)]
        public int StatusbarElementRepos
        {
            // StatusbarElementRepos has a spin editor but no setter, so it can only be read
            // through this wrapper.
            get { return (int)GetIndexedValue("StatusbarElementRepos", typeof(int)); }
        }


        /// <summary>
        /// The statusbar elements
        /// </summary>
        /// <remarks>
        ///   <para>Dynamically: Yes</para>
        /// </remarks>
        [System.ComponentModel.Category("UTAH_Statusbar/Elements")]
        [Editor(typeof(UIControlStatusbarElementGridEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Short|SupportedDynamicTypes.Word|SupportedDynamicTypes.Int|SupportedDynamicTypes.DWord)]
        [System.ComponentModel.TypeConverter(typeof(ChildCollectionTypeConverter))]
        [IgnoreForScriptingAttribute] [IgnoreReferenceAttribute] 
        public CoreCollectionWrapper StatusbarElements
        {
            // The "as" cast returns null if the stored entry is not a CoreCollectionWrapper. Check
            // for null before enumerating the elements.
            get { return this.GetIndexedValue("StatusbarElements", typeof(CoreCollectionWrapper)) as CoreCollectionWrapper; }
            // Assigning replaces the whole collection entry on the screen object. Single elements
            // are not merged in.
            set { this.baseHmiObject["StatusbarElements"] = value; }
        }


        /// <summary>
        /// Element text
        /// </summary>
        /// <remarks>
        ///   <para>Dynamically: Yes</para>
        /// </remarks>
        [System.ComponentModel.Category("UTAH_Statusbar/Elements")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Short|SupportedDynamicTypes.Word|SupportedDynamicTypes.Int|SupportedDynamicTypes.DWord)]
        public string StatusbarElementText
        {
            // The element text is read-only here, and the value is null when the stored entry is
            // missing or not a string.
            get { return this.GetIndexedValue("StatusbarElementText", typeof(string)) as string; }
        }


        /// <summary>
        /// Tooltip
        /// </summary>
        /// <remarks>
        ///   <para>Dynamically: Yes</para>
        /// </remarks>
        [System.ComponentModel.Category("UTAH_Statusbar/Elements")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Short|SupportedDynamicTypes.Word|SupportedDynamicTypes.Int|SupportedDynamicTypes.DWord)]
        public string StatusbarElementTooltipText
        {
            // The tooltip is read-only here, and the value is null when the stored entry is
            // missing or not a string.
            get { return this.GetIndexedValue("StatusbarElementTooltipText", typeof(string)) as string; }
        }


        /// <summary>
        /// Read only value to determine if the element was added at runtime
        /// </summary>
        /// <remarks>
        ///   <para>Dynamically: Yes</para>
        /// </remarks>
        [System.ComponentModel.Category("UTAH_Statusbar/Elements")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Short|SupportedDynamicTypes.Word|SupportedDynamicTypes.Int|SupportedDynamicTypes.DWord)]
        public bool StatusbarElementUserDefined
        {
            // The UserDefined flag is read-only, and a missing or non-bool entry throws on
            // unboxing.
            get { return (bool)GetIndexedValue("StatusbarElementUserDefined", typeof(bool)); }
        }


        /// <summary>
        /// Determines the visibility state of the element
        /// </summary>
        /// <remarks>
        ///   <para>Dynamically: Yes</para>
        /// </remarks>
        [System.ComponentModel.Category("UTAH_Statusbar/Elements")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Short|SupportedDynamicTypes.Word|SupportedDynamicTypes.Int|SupportedDynamicTypes.DWord)]
        public bool StatusbarElementVisible
        {
            // The visibility flag is read-only here even though it has a check box editor.
            get { return (bool)GetIndexedValue("StatusbarElementVisible", typeof(bool)); }
        }
    }
}
