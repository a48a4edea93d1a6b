/*
 * Exposes the table screen item's settings as typed properties on a partial proxy class: scrollbar
 * and column-title display, design mode, input and editing switches, data-export options and
 * report fill pattern. Every getter reads through GetIndexedValue, passing the property name as
 * the key and the expected type. Every setter writes the raw value into baseHmiObject under that
 * same key, so reads and writes meet in one keyed store. Enum, bool and Color getters unbox the
 * result, while string getters use an as cast. Two getters add logic: ControlDesignMode falls back
 * to a looked-up default when ControlDesignMode_IsValid rejects the stored value, and
 * FillPatternColor maps the stored color through GetNearestColor.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
    public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_OnlineTableControl : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {

        /// <summary-->
        /// Defines the display of the column scroll bar.
        /// </summary-->
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.ScrollbarVisibility), "OnDemand")]
        [System.ComponentModel.Category("UTAH_Window")]
        [Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapPropertyAttribute("ColumnScrollbar")]
        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.ScrollbarVisibility ColumnScrollbar
        {
            // Reads the entry stored under the same key that the setter writes, asking
            // GetIndexedValue for the enum type so the boxed result can be unboxed directly.
            get
            {
                // Unboxing needs a boxed ScrollbarVisibility or a value of its underlying integral
                // type. A null result throws NullReferenceException and any other boxed type
                // throws InvalidCastException, so this getter never falls back to the declared
                // default itself.
                return (Siemens.Welrator.Hmi.Utah.GraphX.Controls.ScrollbarVisibility)this.GetIndexedValue("ColumnScrollbar", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.ScrollbarVisibility));
            }
            set
            {
                // Writes through the baseHmiObject indexer with no range check, so an enum value
                // cast from an integer that names no member is stored as given.
                baseHmiObject["ColumnScrollbar"] = value;
            }
        }

        /// <summary-->
        /// Determines the alignment of the titles in the table columns.
        /// </summary-->
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridColumnHeaderHorizontalAlignment), "Left")]
        [System.ComponentModel.Category("UTAH_Table/Header")]
        [Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapPropertyAttribute("ColumnTitleAlignment")]
        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridColumnHeaderHorizontalAlignment ColumnTitleAlignment
        {
            get
            {
                // The key string here must stay identical to the one used in the setter. If the
                // two differed, reads would see a different entry from the one written.
                return (Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridColumnHeaderHorizontalAlignment)this.GetIndexedValue("ColumnTitleAlignment", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridColumnHeaderHorizontalAlignment));
            }
            set
            {
                baseHmiObject["ColumnTitleAlignment"] = value;
            }
        }

        /// <summary-->
        /// Defines whether the column titles should be visible.
        /// </summary-->
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [System.ComponentModel.Category("UTAH_Table/Header")]
        [Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapPropertyAttribute("ColumnTitles")]
        public bool ColumnTitles
        {
            get
            {
                // The stored entry must be a boxed bool. Unboxing does not parse text such as
                // "true", even though the DefaultValue attribute spells the default as a string.
                return (bool)this.GetIndexedValue("ColumnTitles", typeof(bool));
            }
            set
            {
                baseHmiObject["ColumnTitles"] = value;
            }
        }

        /// <summary>
        /// The RangeAttribute lists two values cast from integers for editors. The getter
        /// separately checks Default and Custom through ControlDesignMode_IsValid, and the setter
        /// consults neither.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
        [RangeAttribute(new object[] {
        (Siemens.Welrator.Hmi.Utah.Theming.RTControlModes)0,
        (Siemens.Welrator.Hmi.Utah.Theming.RTControlModes)1})]
        [Siemens.Welrator.Hmi.Utah.Common.Base.ScriptPropertyTypeForScreenItems("char*", "")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.ScriptPropertyNameForScreenItemsAttribute("SkinName")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.Theming.RTControlModes), "Default")]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public Siemens.Welrator.Hmi.Utah.Theming.RTControlModes ControlDesignMode
        {
            get
            {
                // The stored mode is read first and is checked before it is returned.
                Siemens.Welrator.Hmi.Utah.Theming.RTControlModes retVal = (Siemens.Welrator.Hmi.Utah.Theming.RTControlModes)this.GetIndexedValue("ControlDesignMode", typeof(Siemens.Welrator.Hmi.Utah.Theming.RTControlModes));
                // Only GetDefaultValue's out parameter assigns this, so it is read only inside the
                // invalid branch.
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults result;
                // Example: a stored Default or Custom passes and is returned unchanged. Any other
                // value fails and triggers the default lookup.
                if (!this.ControlDesignMode_IsValid(retVal))
                {
                    // Example: if the stored value is invalid and this lookup does not report Ok,
                    // retVal keeps the invalid value and the getter returns it as it is.
                    object defValue = this.GetDefaultValue("ControlDesignMode", out result);
                    // The default value replaces the stored value only when the lookup succeeds.
                    if (result == Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Ok)
                        retVal = ((Siemens.Welrator.Hmi.Utah.Theming.RTControlModes)(defValue));
                }
                // Callers cannot assume the result passes ControlDesignMode_IsValid, because the
                // fallback applies only when the default lookup succeeds.
                return retVal;
            }
            set
            {
                // The value is stored without calling ControlDesignMode_IsValid. An invalid mode
                // stays in baseHmiObject and is replaced only in what the getter returns, never in
                // the store.
                baseHmiObject["ControlDesignMode"] = value;
            }
        }


        /// <summary>
        /// Accepts exactly the Default and Custom members and rejects every other value, including
        /// integers cast to RTControlModes. It only compares and has no side effects, so a
        /// candidate can be tested before it is assigned.
        /// </summary>
        public bool ControlDesignMode_IsValid(Siemens.Welrator.Hmi.Utah.Theming.RTControlModes currentValue)
        {
            if (currentValue == Siemens.Welrator.Hmi.Utah.Theming.RTControlModes.Default)
                return true;
            else
                if (currentValue == Siemens.Welrator.Hmi.Utah.Theming.RTControlModes.Custom)
                return true;
            else
                return false;
        }

        /// <summary-->
        /// Sets whether the screen item is active for input or not.
        /// </summary-->
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "True")]
        [System.ComponentModel.Category("UTAH_Security")]
        public bool Enabled
        {
            get
            {
                // Same unboxing read as the other bool properties. The
                // PropertyChangedEventAttribute above is metadata only, and neither accessor
                // raises an event itself.
                return (bool)this.GetIndexedValue("Enabled", typeof(bool));
            }
            set
            {
                // Stores the flag as given. The getter returns it as the same bool without further
                // checks.
                baseHmiObject["Enabled"] = value;
            }
        }

        /// <summary-->
        /// Sets the option that defines if it is possible to edit the displayed control elements.
        /// </summary-->
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [System.ComponentModel.Category("UTAH_General")]
        [Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapPropertyAttribute("EnableEdit")]
        public bool EnableEdit
        {
            get
            {
                // A non-bool entry under this key makes the unboxing cast throw instead of
                // returning false.
                return (bool)this.GetIndexedValue("EnableEdit", typeof(bool));
            }
            set
            {
                baseHmiObject["EnableEdit"] = value;
            }
        }

        /// <summary>
        /// CharacterRestrictionAttribute declares a single-line, exactly one-character limit for
        /// editors. The setter below checks nothing, so an empty or longer string written in code
        /// is stored as it is.
        /// </summary>
        [CharacterRestrictionAttribute(IsMultiline = false, MinTextLength = 1, MaxTextLength = 1)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.UICsvDelimiterEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(string), ";")]
        [System.ComponentModel.Category("UTAH_DataExport")]
        public string ExportDelimiter
        {
            get
            {
                // The as cast yields null instead of throwing when the returned object is null or
                // not a string, so callers must handle a null delimiter.
                return (this.GetIndexedValue("ExportDelimiter", typeof(string)) as string);
            }
            set
            {
                baseHmiObject["ExportDelimiter"] = value;
            }
        }

        /// <summary-->
        /// This property specifies if the export directory can be changed by the operating personnel.
        /// </summary-->
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [System.ComponentModel.Category("UTAH_DataExport")]
        [Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapPropertyAttribute("ExportDirectoryChangeable")]
        public bool ExportDirectoryChangeable
        {
            get
            {
                // Read with the same unboxing pattern. A null entry throws rather than reading as
                // false.
                return (bool)this.GetIndexedValue("ExportDirectoryChangeable", typeof(bool));
            }
            set
            {
                baseHmiObject["ExportDirectoryChangeable"] = value;
            }
        }

        /// <summary-->
        /// This property specifies a directory name.
        /// </summary-->
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
        [System.ComponentModel.DefaultValue(typeof(string), "")]
        [System.ComponentModel.Category("UTAH_DataExport")]
        public string ExportDirectoryname
        {
            get
            {
                // The declared default is an empty string, but null is also possible here through
                // the as cast. Callers therefore need to treat both as "no directory".
                return (this.GetIndexedValue("ExportDirectoryname", typeof(string)) as string);
            }
            set
            {
                baseHmiObject["ExportDirectoryname"] = value;
            }
        }

        /// <summary-->
        /// Specifies the file extension of the destination file. 
        /// </summary-->
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
        [System.ComponentModel.DefaultValue(typeof(string), "csv")]
        [System.ComponentModel.Category("UTAH_DataExport")]
        [Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapPropertyAttribute("ExportFileExtension")]
        public string ExportFileExtension
        {
            get
            {
                // The extension is returned exactly as stored, with no dot added or removed. The
                // declared default is the text csv with no leading dot.
                return (this.GetIndexedValue("ExportFileExtension", typeof(string)) as string);
            }
            set
            {
                baseHmiObject["ExportFileExtension"] = value;
            }
        }

        /// <summary-->
        /// Specifies the name of the destination file.
        /// </summary-->
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
        [System.ComponentModel.DefaultValue(typeof(string), "@OBJECTNAME")]
        [System.ComponentModel.Category("UTAH_DataExport")]
        [Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapPropertyAttribute("ExportFilename")]
        public string ExportFilename
        {
            get
            {
                // The declared default is the literal text @OBJECTNAME. This getter does no
                // substitution and returns whatever text is stored.
                return (this.GetIndexedValue("ExportFilename", typeof(string)) as string);
            }
            set
            {
                baseHmiObject["ExportFilename"] = value;
            }
        }

        /// <summary-->
        /// This property specifies if the file name can be changed by the operating personnel.
        /// </summary-->
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [System.ComponentModel.Category("UTAH_DataExport")]
        [Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapPropertyAttribute("ExportFilenameChangeable")]
        public bool ExportFilenameChangeable
        {
            get
            {
                // Read the same way as ExportDirectoryChangeable, under its own key.
                return (bool)this.GetIndexedValue("ExportFilenameChangeable", typeof(bool));
            }
            set
            {
                baseHmiObject["ExportFilenameChangeable"] = value;
            }
        }

        /// <summary-->
        /// Defines the format that is used to save the data from the control.
        /// </summary-->
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.ExportFormatType), "Unicode")]
        [System.ComponentModel.Category("UTAH_DataExport")]
        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.ExportFormatType ExportFormat
        {
            // This property passes a different SupportedDynamicTypes argument from its neighbours.
            // Its read is otherwise the same unboxing pattern.
            get
            {
                return (Siemens.Welrator.Hmi.Utah.GraphX.Controls.ExportFormatType)this.GetIndexedValue("ExportFormat", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.ExportFormatType));
            }
            set
            {
                baseHmiObject["ExportFormat"] = value;
            }
        }

        /// <summary-->
        /// Specifies the GUID of the format used to export.
        /// </summary-->
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
        [System.ComponentModel.DefaultValue(typeof(string), "{C49C9C51-E2F4-4FB8-BBC1-9299168FB9FE}")]
        [System.ComponentModel.Category("UTAH_DataExport")]
        [Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapPropertyAttribute("ExportFormatGuid")]
        public string ExportFormatGuid
        {
            get
            {
                // The value is returned as a string and not parsed into a Guid, so malformed text
                // passes through unchanged. The setter likewise accepts any string.
                return (this.GetIndexedValue("ExportFormatGuid", typeof(string)) as string);
            }
            set
            {
                baseHmiObject["ExportFormatGuid"] = value;
            }
        }

        /// <summary-->
        /// Specifies the name of the export format.
        /// </summary-->
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
        [System.ComponentModel.Category("UTAH_DataExport")]
        public string ExportFormatName
        {
            // This property has no setter, so the export format name cannot be changed through
            // this proxy; it only reflects what the store holds.
            get
            {
                return (this.GetIndexedValue("ExportFormatName", typeof(string)) as string);
            }
        }

        /// <summary-->
        /// Allows for the setting of format-specific export parameters.
        /// </summary-->
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.ScriptPropertyTypeForScreenItems("VARIANT", "")]
        [System.ComponentModel.Category("UTAH_DataExport")]
        public object ExportParameters
        {
            get
            {
                // The stored object is returned with no cast, so its runtime type is whatever the
                // store holds, including null. There is no setter either, so this proxy cannot
                // replace the parameters object.
                return this.GetIndexedValue("ExportParameters", typeof(object));
            }
        }

        /// <summary-->
        /// Sets whether all of the data available in the control are exported or just the selection.
        /// </summary-->
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
        [Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapPropertyAttribute("ExportSelection")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.ExportRange), "All")]
        [System.ComponentModel.Category("UTAH_DataExport")]
        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.ExportRange ExportSelection
        {
            get
            {
                // Unboxed as ExportRange. An entry of another type throws here rather than reading
                // as the declared default All.
                return (Siemens.Welrator.Hmi.Utah.GraphX.Controls.ExportRange)this.GetIndexedValue("ExportSelection", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.ExportRange));
            }
            set
            {
                baseHmiObject["ExportSelection"] = value;
            }
        }

        /// <summary-->
        /// This property specifies if a dialog window for export is opened.
        /// </summary-->
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
        [Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapPropertyAttribute("ExportShowDialog")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [System.ComponentModel.Category("UTAH_DataExport")]
        public bool ExportShowDialog
        {
            get
            {
                // Same unboxing read as the other bool export switches.
                return (bool)this.GetIndexedValue("ExportShowDialog", typeof(bool));
            }
            set
            {
                baseHmiObject["ExportShowDialog"] = value;
            }
        }

        /// <summary-->
        /// Sets the filling pattern.
        /// </summary-->
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIFillStyleTypeEditor, Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle), "Solid")]
        [System.ComponentModel.Category("UTAH_Report")]
        public Siemens.Welrator.Hmi.Utah.GraphX.FillStyle FillPattern
        {
            // FillPattern and FillPatternColor carry no SupportedDynamicTypesAttribute, and
            // neither does ExportDelimiter. Most of the other properties here do carry it.
            get
            {
                return (Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)this.GetIndexedValue("FillPattern", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle));
            }
            set
            {
                // Stores the fill style without validation, as with the other enum setters.
                baseHmiObject["FillPattern"] = value;
            }
        }

        /// <summary-->
        /// Sets the color of the filling pattern.
        /// </summary-->
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0x000000")]
        [System.ComponentModel.Category("UTAH_Report")]
        public System.Drawing.Color FillPatternColor
        {
            get
            {
                // The stored entry is unboxed to Color first, so a non-Color entry throws before
                // GetNearestColor runs. After that, the color read back can differ from the one
                // written, because the getter returns whatever GetNearestColor gives for the
                // stored color.
                return base.GetNearestColor((System.Drawing.Color)this.GetIndexedValue("FillPatternColor", typeof(System.Drawing.Color)));
            }
            set
            {
                // Stores the color exactly as passed. Any nearest-color mapping applies only when
                // the value is read.
                baseHmiObject["FillPatternColor"] = value;
            }
        }

    }
}
