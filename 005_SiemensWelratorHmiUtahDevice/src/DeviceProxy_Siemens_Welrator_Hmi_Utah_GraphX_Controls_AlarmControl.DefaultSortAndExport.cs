/*
 * Exposes the alarm control's sort, interaction, enable and data-export settings as typed
 * properties over a store keyed by property name. Each getter reads through the inherited
 * GetIndexedValue, passing the property's name and expected type. Each setter writes under the
 * same name into the baseHmiObject indexer, which the other part of this partial class owns, so
 * both halves must use identical key strings. Only the two sort-mode getters check what they read,
 * replacing an unexpected enum value with whatever GetDefaultValue reports. All other getters
 * return the stored value as it comes back.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;
    using System.ComponentModel;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.GraphX;
    using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
    using System.Drawing.Design;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
    using Siemens.Welrator.Hmi.Utah.Common;
    using Siemens.Welrator.Hmi.Utah.Theming;
    using System.Security;
    using System.Security.Permissions;
    using Siemens.Welrator.Hmi.Utah.GraphX.Controls.ScreenBehavior;
    using Siemens.Welrator.Hmi.Utah.Scripting.Interfaces;

    public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_AlarmControl : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {
        /// <summary>
        /// The Range list and DefaultSort_IsValid name the same two modes. The getter's fallback
        /// follows only DefaultSort_IsValid, so widening the Range attribute alone does not stop a
        /// newly allowed mode from being replaced on read.
        /// </summary>
        [Category("UTAH_Columns")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Basetag | SupportedDynamicTypes.Device | SupportedDynamicTypes.Script)]
        [DefaultValue(typeof(SortMode), "Descending")]
        [Range(new object[] { Siemens.Welrator.Hmi.Utah.GraphX.Controls.SortMode.Ascending, Siemens.Welrator.Hmi.Utah.GraphX.Controls.SortMode.Descending })]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public SortMode DefaultSort
        {
            // Reads the stored mode and, when it is neither Ascending nor Descending (for example
            // an integer cast to SortMode that matches neither member), asks GetDefaultValue for a
            // replacement. The replacement is only returned and is never written back, so every
            // read repeats the check until a valid mode is stored.
            get
            {
                SortMode val = (SortMode)GetIndexedValue("DefaultSort", typeof(SortMode));
                PropertyResults objPropResult; // local variable to get the result of GetDefaultValue
                if (DefaultSort_IsValid(val) == false) // check if current value is not valid
                {
                    // if current value is invalid, then set to default value, and return it!
                    object objDefaultValue = GetDefaultValue("DefaultSort", out objPropResult);
                    // Only PropertyNameError counts as a failed lookup; in that case the invalid
                    // value is returned unchanged instead of throwing. Any other result is cast to
                    // SortMode with no further check.
                    if (objPropResult != PropertyResults.PropertyNameError)
                        val = (SortMode)objDefaultValue;
                }
                return val;
            }
            set
            {
                // Writes straight to the store without calling DefaultSort_IsValid, so an
                // out-of-range mode can be stored and is only corrected on the next read.
                baseHmiObject["DefaultSort"] = value;
            }
        }

        /// <summary>
        /// Accepts exactly two modes: Ascending or Descending returns true, and any other SortMode
        /// value returns false, which makes the getter fall back to the default.
        /// </summary>
        public bool DefaultSort_IsValid(SortMode currentValue)
        {
            if ((currentValue != SortMode.Ascending) && (currentValue != SortMode.Descending))
            {
                return false;
            }
            return true;
        }

        [Category("UTAH_Columns")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Basetag | SupportedDynamicTypes.Device | SupportedDynamicTypes.Script)]
        [DefaultValue(typeof(SortMode), "Ascending")]
        [Range(new object[] { Siemens.Welrator.Hmi.Utah.GraphX.Controls.SortMode.Ascending, Siemens.Welrator.Hmi.Utah.GraphX.Controls.SortMode.Descending })]
        public SortMode DefaultSort2
        {
            // Same read, validate and fall back sequence as DefaultSort, but keyed on DefaultSort2
            // and checked by DefaultSort2_IsValid, so each sort level falls back on its own.
            get
            {
                SortMode val = (SortMode)GetIndexedValue("DefaultSort2", typeof(SortMode));
                PropertyResults objPropResult; // local variable to get the result of GetDefaultValue
                if (DefaultSort2_IsValid(val) == false) // check if current value is not valid
                {
                    // if current value is invalid, then set to default value, and return it!
                    object objDefaultValue = GetDefaultValue("DefaultSort2", out objPropResult);
                    if (objPropResult != PropertyResults.PropertyNameError)
                        val = (SortMode)objDefaultValue;
                }
                return val;
            }
            set
            {
                baseHmiObject["DefaultSort2"] = value;
            }
        }

        /// <summary>
        /// Holds the same two-member test as DefaultSort_IsValid; changing one of them does not
        /// change the other.
        /// </summary>
        public bool DefaultSort2_IsValid(SortMode currentValue)
        {
            if ((currentValue != SortMode.Ascending) && (currentValue != SortMode.Descending))
            {
                return false;
            }
            return true;
        }

        [Category("UTAH_Columns")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Basetag | SupportedDynamicTypes.Device | SupportedDynamicTypes.Script)]
        [DefaultValue(typeof(string), "")]
        public string DefaultSort2Column
        {
            // The as cast returns null instead of throwing when the stored value is missing or not
            // a string, so callers must handle null as well as the declared empty default.
            get { return this.GetIndexedValue("DefaultSort2Column", typeof(string)) as string; }
            set { baseHmiObject["DefaultSort2Column"] = value; }
        }

        [Browsable(true)]
        [Category("UTAH_Misc")]
        [SupportedDynamicTypes(SupportedDynamicTypes.ConstantsOnly)]
        public string DiagnosticsContext
        {
            // Getter only: this proxy offers no way to assign the value, so it can change only
            // through the store itself.
            get { return this.GetIndexedValue("DiagnosticsContext", typeof(string)) as string; }
        }

        [Category("UTAH_General")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Basetag | SupportedDynamicTypes.Device | SupportedDynamicTypes.Script)]
        [MapProperty("DisplayOptions")]
        [DefaultValue(typeof(AlarmDisplayOptions), "Visible")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public AlarmDisplayOptions DisplayOptions
        {
            // Unlike the string properties, this unboxes directly. A null stored value throws
            // NullReferenceException, and a boxed value of an unrelated type throws
            // InvalidCastException.
            get { return (AlarmDisplayOptions)GetIndexedValue("DisplayOptions", typeof(AlarmDisplayOptions)); }
            set { baseHmiObject["DisplayOptions"] = value; }
        }

        [Category("UTAH_General")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Basetag | SupportedDynamicTypes.Device | SupportedDynamicTypes.Script)]
        [MapProperty("DoubleClickAction")]
        [DefaultValue(typeof(AlarmControlActions), "ColumnBased")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public AlarmControlActions DoubleClickAction
        {
            get { return (AlarmControlActions)GetIndexedValue("DoubleClickAction", typeof(AlarmControlActions)); }
            set { baseHmiObject["DoubleClickAction"] = value; }
        }

        [Category("UTAH_Security")]
        [Browsable(true)]
        [SupportedDynamicTypes(SupportedDynamicTypes.Basetag | SupportedDynamicTypes.Device | SupportedDynamicTypes.Script)]
        [DefaultValue(typeof(bool), "True")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent]
        public bool Enabled
        {
            // Same direct unboxing as the enum properties, so a missing entry throws here rather
            // than reading as false.
            get { return (bool)GetIndexedValue("Enabled", typeof(bool)); }
            set { baseHmiObject["Enabled"] = value; }
        }

        [Category("UTAH_DataExport")]
        [DefaultValue(typeof(string), ";")]
        [CharacterRestriction(IsMultiline = false, MinTextLength = 1, MaxTextLength = 1)]
        [Editor(typeof(UICsvDelimiterEditor), typeof(UITypeEditor))]
        public string ExportDelimiter
        {
            // CharacterRestriction declares a length of exactly one character, as with the default
            // ";". The setter itself does no length check, so a longer string written from code is
            // stored as given.
            get { return this.GetIndexedValue("ExportDelimiter", typeof(string)) as string; }
            set { baseHmiObject["ExportDelimiter"] = value; }
        }

        [Category("UTAH_DataExport")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Basetag | SupportedDynamicTypes.Device | SupportedDynamicTypes.Script)]
        [MapProperty("ExportDirectoryChangeable")]
        [DefaultValue(typeof(bool), "true")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool ExportDirectoryChangeable
        {
            get { return (bool)GetIndexedValue("ExportDirectoryChangeable", typeof(bool)); }
            set { baseHmiObject["ExportDirectoryChangeable"] = value; }
        }

        [Category("UTAH_DataExport")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Basetag | SupportedDynamicTypes.Device | SupportedDynamicTypes.Script)]
        [DefaultValue(typeof(string), "")]
        public string ExportDirectoryname
        {
            get { return this.GetIndexedValue("ExportDirectoryname", typeof(string)) as string; }
            set { baseHmiObject["ExportDirectoryname"] = value; }
        }

        [Category("UTAH_DataExport")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Basetag | SupportedDynamicTypes.Device | SupportedDynamicTypes.Script)]
        [MapProperty("ExportFileExtension")]
        [DefaultValue(typeof(string), "csv")]
        public string ExportFileExtension
        {
            get { return this.GetIndexedValue("ExportFileExtension", typeof(string)) as string; }
            set { baseHmiObject["ExportFileExtension"] = value; }
        }

        [Category("UTAH_DataExport")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Basetag | SupportedDynamicTypes.Device | SupportedDynamicTypes.Script)]
        [MapProperty("ExportFilename")]
        [DefaultValue(typeof(string), "@OBJECTNAME")]
        public string ExportFilename
        {
            get { return this.GetIndexedValue("ExportFilename", typeof(string)) as string; }
            set { baseHmiObject["ExportFilename"] = value; }
        }

        [Category("UTAH_DataExport")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Basetag | SupportedDynamicTypes.Device | SupportedDynamicTypes.Script)]
        [MapProperty("ExportFilenameChangeable")]
        [DefaultValue(typeof(bool), "true")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool ExportFilenameChangeable
        {
            get { return (bool)GetIndexedValue("ExportFilenameChangeable", typeof(bool)); }
            set { baseHmiObject["ExportFilenameChangeable"] = value; }
        }

        [Category("UTAH_DataExport")]
        [Browsable(true)]
        [SupportedDynamicTypes(SupportedDynamicTypes.ConstantsOnly)]
        [DefaultValue(typeof(ExportFormatType), "Unicode")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public ExportFormatType ExportFormat
        {
            get { return (ExportFormatType)GetIndexedValue("ExportFormat", typeof(ExportFormatType)); }
            set { baseHmiObject["ExportFormat"] = value; }
        }

        [Category("UTAH_DataExport")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Basetag | SupportedDynamicTypes.Device | SupportedDynamicTypes.Script)]
        [MapProperty("ExportFormatGuid")]
        [DefaultValue(typeof(string), "{C49C9C51-E2F4-4FB8-BBC1-9299168FB9FE}")]
        public string ExportFormatGuid
        {
            // Stored and returned as plain text; nothing in this proxy parses or checks the value
            // as a GUID.
            get { return this.GetIndexedValue("ExportFormatGuid", typeof(string)) as string; }
            set { baseHmiObject["ExportFormatGuid"] = value; }
        }

        [Category("UTAH_DataExport")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Basetag | SupportedDynamicTypes.Device | SupportedDynamicTypes.Script)]
        public string ExportFormatName
        {
            // Getter only, like ExportParameters. Both names appear in the report property list of
            // the class's other part, but neither can be assigned through this proxy.
            get { return this.GetIndexedValue("ExportFormatName", typeof(string)) as string; }
        }

        [Category("UTAH_DataExport")]
        [ScriptPropertyTypeForScreenItems("VARIANT", "")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Basetag | SupportedDynamicTypes.Device | SupportedDynamicTypes.Script)]
        public Object ExportParameters
        {
            // Returns the raw stored object with no cast, matching the VARIANT script type
            // declared above. Callers must test its runtime type themselves.
            get { return this.GetIndexedValue("ExportParameters", typeof(Object)); }
        }

        [Category("UTAH_DataExport")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Basetag | SupportedDynamicTypes.Device | SupportedDynamicTypes.Script)]
        [MapProperty("ExportSelection")]
        [DefaultValue(typeof(ExportRange), "All")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public ExportRange ExportSelection
        {
            // Unboxed directly like the other enum properties, so a null entry throws instead of
            // yielding the All default.
            get { return (ExportRange)GetIndexedValue("ExportSelection", typeof(ExportRange)); }
            set { baseHmiObject["ExportSelection"] = value; }
        }
    }
}
