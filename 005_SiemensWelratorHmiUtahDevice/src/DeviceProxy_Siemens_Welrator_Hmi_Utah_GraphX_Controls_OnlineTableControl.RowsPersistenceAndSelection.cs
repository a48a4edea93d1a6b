/*
 * Exposes the table control's row scrollbar, row titles, runtime persistence and selection styling
 * as designer properties on a proxy object. Every getter reads through GetIndexedValue with its
 * key string and target type, and every setter writes into baseHmiObject under that same key, so
 * the two strings in each pair must stay identical. Color getters pass the stored color through
 * GetNearestColor before returning it. RTPersistence is the only getter that checks its value: it
 * calls RTPersistence_IsValid and falls back to GetDefaultValue when the check fails. The
 * attributes tell a property grid how to group, convert and edit each value.
 */
namespace Siemens.Welrator.Hmi.Utah.Device {
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
    using Siemens.Welrator.Hmi.Utah.Common.Device;
    using Siemens.Welrator.Hmi.Utah.Common.Device.Attributes;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
    using Siemens.Welrator.Hmi.Utah.Device.Resources;
    using Siemens.Welrator.Hmi.Utah.GraphX;
    using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
    using Siemens.Welrator.Hmi.Utah.Theming;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;

    public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_OnlineTableControl : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem {

        /// <summary>
        /// The default is given as a string that is converted to ScrollbarVisibility by that type's
        /// converter. A designer compares the current value against it to decide whether the
        /// property counts as changed and can be reset.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.ScrollbarVisibility), "OnDemand")]
        [SupportedDynamicTypes((SupportedDynamicTypes.TagName | SupportedDynamicTypes.Formula))]
        [MapProperty("RowScrollbar")]
        [System.ComponentModel.TypeConverter(typeof(UIEnumTypeConverter))]
        [System.ComponentModel.Category("UTAH_Window")]
        [System.ComponentModel.Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.ScrollbarVisibility RowScrollbar {
            get {
                // GetIndexedValue is passed the target type, and the result is then unboxed by an
                // explicit cast. If the returned object is neither this enum nor its underlying
                // integral type, the cast throws InvalidCastException instead of returning a
                // default.
                return ((Siemens.Welrator.Hmi.Utah.GraphX.Controls.ScrollbarVisibility)(GetIndexedValue("RowScrollbar", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.ScrollbarVisibility))));
            }
            set {
                // The setter stores the value as given, with no range or enum check. Any later
                // checking happens only where a getter does it, as in RTPersistence below.
                this.baseHmiObject["RowScrollbar"] = value;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment), "Left")]
        [SupportedDynamicTypes((SupportedDynamicTypes.TagName | SupportedDynamicTypes.Formula))]
        [MapProperty("RowTitleAlignment")]
        [System.ComponentModel.TypeConverter(typeof(UIEnumTypeConverter))]
        [System.ComponentModel.Category("UTAH_Table/Header")]
        [System.ComponentModel.Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        public Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment RowTitleAlignment {
            get {
                // Same read pattern as RowScrollbar: the key string here must match the one the
                // setter writes and the MapProperty name above.
                return ((Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment)(GetIndexedValue("RowTitleAlignment", typeof(Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment))));
            }
            set {
                this.baseHmiObject["RowTitleAlignment"] = value;
            }
        }

        /// <summary>
        /// The string "true" is converted by the Boolean converter, so the designer treats true as
        /// the unchanged state of RowTitles.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [SupportedDynamicTypes((SupportedDynamicTypes.TagName | SupportedDynamicTypes.Formula))]
        [MapProperty("RowTitles")]
        [System.ComponentModel.Category("UTAH_Table/Header")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool RowTitles {
            get {
                // Unboxing to bool needs a non-null boxed Boolean. A null from GetIndexedValue
                // would raise NullReferenceException here rather than read as false.
                return ((bool)(GetIndexedValue("RowTitles", typeof(bool))));
            }
            set {
                this.baseHmiObject["RowTitles"] = value;
            }
        }

        /// <summary>
        /// Range lists the members this property accepts. RTPersistence_IsValid repeats exactly the
        /// same two members, so adding or removing a member in one place needs the same change in
        /// the other.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence), "Discard")]
        [Range(new object[] {
                Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence.Discard,
                Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence.Free})]
        [SupportedDynamicTypes((SupportedDynamicTypes.TagName | SupportedDynamicTypes.Formula))]
        [MapProperty("RTPersistence")]
        [System.ComponentModel.TypeConverter(typeof(UIEnumTypeConverter))]
        [System.ComponentModel.Category("UTAH_Security")]
        [System.ComponentModel.Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence RTPersistence {
            get {
                // Reads the stored value first, then validates it, so the getter can return
                // something other than what was stored.
                Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence val = ((Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence)(GetIndexedValue("RTPersistence", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence))));
                // Example: if the stored value is a member other than Discard or Free, or a number
                // cast to the enum that matches no member, the check fails and the default lookup
                // below runs.
                if ((this.RTPersistence_IsValid(val) == false)) {
                    Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults status = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
                    // GetDefaultValue reports through status whether a default exists for this
                    // key. The value is only used when status allows it.
                    object defaultValue = this.GetDefaultValue("RTPersistence", out status);
                    // When status is ThrowNotImplemented, the invalid value read above is returned
                    // unchanged. Otherwise the default replaces it.
                    if ((status != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.ThrowNotImplemented)) {
                        val = ((Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence)(defaultValue));
                    }
                }
                // Returns either a value that passed RTPersistence_IsValid or the looked-up
                // default, apart from the ThrowNotImplemented case above.
                return val;
            }
            set {
                this.baseHmiObject["RTPersistence"] = value;
            }
        }

        /// <summary>
        /// Returns true only for Discard or Free and false for every other value, including numbers
        /// outside the defined members. The check does not depend on instance state.
        /// </summary>
        public bool RTPersistence_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence currentValue) {
            if (((currentValue != Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence.Discard) 
                        && (currentValue != Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence.Free))) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The editor and converter are named by strings inside ApplicableType, not by typeof.
        /// Renaming or moving those types therefore breaks them at run time, not at compile time.
        /// Unlike its neighbours, this property has no DefaultValue or MapProperty attribute.
        /// </summary>
        [ApplicableType(".RTSecurity.HmiRTAuthorization", EditorName="Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor", TypeConverter="Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", ValidationStyle=ValidationStyle.SupportHmiType)]
        [SupportedDynamicTypes((SupportedDynamicTypes.TagName | SupportedDynamicTypes.Formula))]
        [System.ComponentModel.Category("UTAH_Security")]
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle RTPersistenceAuthorization {
            get {
                // The as cast gives null both when nothing is stored and when the stored object is
                // not an HmiObjectHandle. Callers must handle null rather than expect an
                // exception.
                return GetIndexedValue("RTPersistenceAuthorization", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
            }
            set {
                this.baseHmiObject["RTPersistenceAuthorization"] = value;
            }
        }

        /// <summary>
        /// Unlike the other properties here, RTPersistenceType has no SupportedDynamicTypes
        /// attribute. RefreshProperties.Repaint makes a property grid redraw all shown properties
        /// after this value changes.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistenceType), "No")]
        [MapProperty("RTPersistenceType")]
        [System.ComponentModel.TypeConverter(typeof(UIEnumTypeConverter))]
        [System.ComponentModel.Category("UTAH_Security")]
        [System.ComponentModel.Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistenceType RTPersistenceType {
            get {
                return ((Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistenceType)(GetIndexedValue("RTPersistenceType", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistenceType))));
            }
            set {
                this.baseHmiObject["RTPersistenceType"] = value;
            }
        }

        /// <summary>
        /// The default color is a string parsed by the Color type's converter. The designer
        /// compares the value the getter returns, after GetNearestColor, with this default.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0x0316C5")]
        [SupportedDynamicTypes((SupportedDynamicTypes.TagName | SupportedDynamicTypes.Formula))]
        [MapProperty("SelectedCellColor")]
        [System.ComponentModel.TypeConverter(typeof(ColorToRGBConverter))]
        [System.ComponentModel.Category("UTAH_Table/Selection")]
        [System.ComponentModel.Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        public System.Drawing.Color SelectedCellColor {
            get {
                // The setter stores the raw color, and only this getter applies GetNearestColor. A
                // color that is written and then read back can therefore differ from the one
                // assigned.
                return GetNearestColor(((System.Drawing.Color)(GetIndexedValue("SelectedCellColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["SelectedCellColor"] = value;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
        [SupportedDynamicTypes((SupportedDynamicTypes.TagName | SupportedDynamicTypes.Formula))]
        [MapProperty("SelectedCellForeColor")]
        [System.ComponentModel.TypeConverter(typeof(ColorToRGBConverter))]
        [System.ComponentModel.Category("UTAH_Table/Selection")]
        [System.ComponentModel.Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        public System.Drawing.Color SelectedCellForeColor {
            get {
                // Same read path as SelectedCellColor: the stored color is unboxed and then passed
                // through GetNearestColor.
                return GetNearestColor(((System.Drawing.Color)(GetIndexedValue("SelectedCellForeColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["SelectedCellForeColor"] = value;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0x316C5")]
        [SupportedDynamicTypes((SupportedDynamicTypes.TagName | SupportedDynamicTypes.Formula))]
        [MapProperty("SelectedRowColor")]
        [System.ComponentModel.TypeConverter(typeof(ColorToRGBConverter))]
        [System.ComponentModel.Category("UTAH_Table/Selection")]
        [System.ComponentModel.Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        public System.Drawing.Color SelectedRowColor {
            get {
                // The unboxing cast expects a boxed Color. GetNearestColor is applied to it, as in
                // the other color getters.
                return GetNearestColor(((System.Drawing.Color)(GetIndexedValue("SelectedRowColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["SelectedRowColor"] = value;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
        [SupportedDynamicTypes((SupportedDynamicTypes.TagName | SupportedDynamicTypes.Formula))]
        [MapProperty("SelectedRowForeColor")]
        [System.ComponentModel.TypeConverter(typeof(ColorToRGBConverter))]
        [System.ComponentModel.Category("UTAH_Table/Selection")]
        [System.ComponentModel.Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        public System.Drawing.Color SelectedRowForeColor {
            get {
                // Mirrors SelectedCellForeColor for rows: raw color in through the setter,
                // GetNearestColor applied on read.
                return GetNearestColor(((System.Drawing.Color)(GetIndexedValue("SelectedRowForeColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["SelectedRowForeColor"] = value;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xFFC06F")]
        [SupportedDynamicTypes((SupportedDynamicTypes.TagName | SupportedDynamicTypes.Formula))]
        [MapProperty("SelectedTitleColor")]
        [System.ComponentModel.TypeConverter(typeof(ColorToRGBConverter))]
        [System.ComponentModel.Category("UTAH_Table/Header")]
        [System.ComponentModel.Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        public System.Drawing.Color SelectedTitleColor {
            get {
                // Although it sits in the Header category, this color follows the same key, unbox
                // and GetNearestColor pattern as the selection colors.
                return GetNearestColor(((System.Drawing.Color)(GetIndexedValue("SelectedTitleColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["SelectedTitleColor"] = value;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
        [SupportedDynamicTypes((SupportedDynamicTypes.TagName | SupportedDynamicTypes.Formula))]
        [MapProperty("SelectedTitleForeColor")]
        [System.ComponentModel.TypeConverter(typeof(ColorToRGBConverter))]
        [System.ComponentModel.Category("UTAH_Table/Header")]
        [System.ComponentModel.Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        public System.Drawing.Color SelectedTitleForeColor {
            get {
                // The default of Black is converted from its name by the Color converter. The
                // getter's result passes through GetNearestColor before any comparison with it.
                return GetNearestColor(((System.Drawing.Color)(GetIndexedValue("SelectedTitleForeColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["SelectedTitleForeColor"] = value;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionColoring), "CellAndRow")]
        [SupportedDynamicTypes((SupportedDynamicTypes.TagName | SupportedDynamicTypes.Formula))]
        [MapProperty("SelectionColoring")]
        [System.ComponentModel.TypeConverter(typeof(UIEnumTypeConverter))]
        [System.ComponentModel.Category("UTAH_Table/Selection")]
        [System.ComponentModel.Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionColoring SelectionColoring {
            get {
                // Reads the stored GridSelectionColoring without any validation. A stored value
                // that matches no member is returned as is.
                return ((Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionColoring)(GetIndexedValue("SelectionColoring", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionColoring))));
            }
            set {
                this.baseHmiObject["SelectionColoring"] = value;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionBorder), "Row")]
        [SupportedDynamicTypes((SupportedDynamicTypes.TagName | SupportedDynamicTypes.Formula))]
        [MapProperty("SelectionRect")]
        [System.ComponentModel.TypeConverter(typeof(UIEnumTypeConverter))]
        [System.ComponentModel.Category("UTAH_Table/Selection")]
        [System.ComponentModel.Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionBorder SelectionRect {
            get {
                // The key and MapProperty name are SelectionRect while the type is
                // GridSelectionBorder. Code looking this value up by key must use SelectionRect.
                return ((Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionBorder)(GetIndexedValue("SelectionRect", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionBorder))));
            }
            set {
                this.baseHmiObject["SelectionRect"] = value;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
        [SupportedDynamicTypes((SupportedDynamicTypes.TagName | SupportedDynamicTypes.Formula))]
        [MapProperty("SelectionRectColor")]
        [System.ComponentModel.TypeConverter(typeof(ColorToRGBConverter))]
        [System.ComponentModel.Category("UTAH_Table/Selection")]
        [System.ComponentModel.Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        public System.Drawing.Color SelectionRectColor {
            get {
                // SelectionRectColor is stored under its own key, separate from SelectionRect. Its
                // read passes through GetNearestColor like the other colors.
                return GetNearestColor(((System.Drawing.Color)(GetIndexedValue("SelectionRectColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["SelectionRectColor"] = value;
            }
        }
    }
}
