/*
 * Exposes the paging, row display, runtime persistence, authorization and selection-colour
 * settings of an alarm control as typed properties on a device proxy. Every getter reads through
 * the inherited GetIndexedValue, passing the property name and the expected type. Every setter
 * writes into baseHmiObject under that same name string, so both strings must stay identical or a
 * write is never seen by the matching read. Attributes supply designer metadata such as category,
 * editor, type converter, default and mapped name. Two _IsValid methods check ranges, but only the
 * RTPersistence getter calls its validator, falling back to the base default for out-of-range
 * values.
 */
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls.AlarmControl;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO.MemoryMappedFiles;
using System.IO.Pipes;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
namespace Siemens.Welrator.Hmi.Utah.Device {
    public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_AlarmControl : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem {
        /// <summary>
        /// Read-only property: it has no setter, so it can be set only through the underlying
        /// indexed storage and not through this proxy.
        /// </summary>
        [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Text)]
        [System.ComponentModel.Category("UTAH_OperatorAlarms")]
        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs OperatorMessageSourceType9 { get {
                // The explicit cast requires GetIndexedValue to return a boxed TransferAs, or
                // something convertible to one, for this name.
                return ((Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs)this.GetIndexedValue("OperatorMessageSourceType9", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs)));
            }
            }
            /// <summary>
            /// DefaultValueAttribute tells the property grid and serializer that false is the
            /// default, so only non-false values appear as changed.
            /// </summary>
            [System.ComponentModel.DefaultValueAttribute(typeof(bool), "false")]
            [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Text)]
            [MapPropertyAttribute("PageMode")]
            [System.ComponentModel.Category("UTAH_General")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public bool PageMode {
                get {
                    // The unboxing cast needs a boxed bool back from GetIndexedValue; any other
                    // stored type makes the getter throw.
                    return ((bool)this.GetIndexedValue("PageMode", typeof(bool)));
                }
                set {
                    // The write goes to baseHmiObject directly and is not validated here, so any
                    // bool is accepted.
                    baseHmiObject["PageMode"] = value;
                }
            }
            /// <summary>
            /// The RangeAttribute bounds of 0 to int.MaxValue mirror PageModeMessageNumber_IsValid
            /// below; keep both in step if the limits change.
            /// </summary>
            [System.ComponentModel.DefaultValueAttribute(typeof(int), "50")]
            [RangeAttribute(MinValue=0, MaxValue=2147483647)]
            [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Text)]
            [MapPropertyAttribute("PageModeMessageNumber")]
            [System.ComponentModel.Category("UTAH_General")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
            public int PageModeMessageNumber {
                get {
                    // This getter does not call PageModeMessageNumber_IsValid, so a stored
                    // negative number is returned unchanged.
                    return ((int)this.GetIndexedValue("PageModeMessageNumber", typeof(int)));
                }
                set {
                    // The setter does not check the range either; PageModeMessageNumber_IsValid is
                    // separate and must be called by whoever needs the check.
                    baseHmiObject["PageModeMessageNumber"] = value;
                }
            }
            /// <summary>
            /// Accepts any value from 0 up to int.MaxValue; for example, -1 returns false, while
            /// the default 50 returns true.
            /// </summary>
            public bool PageModeMessageNumber_IsValid(int currentValue) {
                // A negative value is the only case this check rejects, and it returns false at
                // once.
                if ((currentValue < 0)) {
                    return false;
                }
                else {
                    if ((currentValue > int.MaxValue)) {
                        return false;
                    }
                }
                return true;
            }
            /// <summary>
            /// ApplicableTypeAttribute limits the picker to print-configuration objects and names
            /// the editor, converter and default entry used for this handle.
            /// </summary>
            [ApplicableTypeAttribute(".Report.HmiPrintConfiguration", EditorName="Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor", TypeConverter="Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", DefaultValueName="PrintJob_Default;Siemens.Welrator.Hmi.Common.UI.dll;Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLi" +
                "brary.ObjectPickerDeleteConnectionInfo", ValidationStyle=Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.DisplayOnly)]
            [ScriptPropertyTypeForScreenItemsAttribute("char*", "")]
            [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.TextList)]
            [System.ComponentModel.Category("UTAH_General")]
            public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle PrintJob {
                get {
                    // The `as` cast returns null, not an exception, when the stored value is
                    // missing or is not an HmiObjectHandle, so callers must handle null.
                    return (this.GetIndexedValue("PrintJob", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle);
                }
                set {
                    baseHmiObject["PrintJob"] = value;
                }
            }
            /// <summary>
            /// The enum is shown through UIEnumComboEditor and converted by UIEnumTypeConverter;
            /// OnDemand is the declared default.
            /// </summary>
            [System.ComponentModel.DefaultValueAttribute(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.ScrollbarVisibility), "OnDemand")]
            [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Text)]
            [MapPropertyAttribute("RowScrollbar")]
            [System.ComponentModel.Category("UTAH_Window")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
            public Siemens.Welrator.Hmi.Utah.GraphX.Controls.ScrollbarVisibility RowScrollbar {
                get {
                    // Unlike RTPersistence, this enum getter does no validation, so any stored
                    // numeric value is cast to ScrollbarVisibility unchanged.
                    return ((Siemens.Welrator.Hmi.Utah.GraphX.Controls.ScrollbarVisibility)this.GetIndexedValue("RowScrollbar", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.ScrollbarVisibility)));
                }
                set {
                    baseHmiObject["RowScrollbar"] = value;
                }
            }
            /// <summary>
            /// Left is the declared default alignment for row titles and is grouped under the
            /// header category.
            /// </summary>
            [System.ComponentModel.DefaultValueAttribute(typeof(Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment), "Left")]
            [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Text)]
            [MapPropertyAttribute("RowTitleAlignment")]
            [System.ComponentModel.Category("UTAH_Table/Header")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
            public Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment RowTitleAlignment {
                get {
                    return ((Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment)this.GetIndexedValue("RowTitleAlignment", typeof(Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment)));
                }
                set {
                    baseHmiObject["RowTitleAlignment"] = value;
                }
            }
            /// <summary>
            /// RowTitles defaults to true, unlike PageMode, so leaving it unset shows row titles by
            /// default.
            /// </summary>
            [System.ComponentModel.DefaultValueAttribute(typeof(bool), "true")]
            [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Text)]
            [MapPropertyAttribute("RowTitles")]
            [System.ComponentModel.Category("UTAH_Table/Header")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public bool RowTitles {
                get {
                    return ((bool)this.GetIndexedValue("RowTitles", typeof(bool)));
                }
                set {
                    baseHmiObject["RowTitles"] = value;
                }
            }
            /// <summary>
            /// RangeAttribute lists exactly Discard and Preserve; RTPersistence_IsValid enforces
            /// the same two values at read time.
            /// </summary>
            [System.ComponentModel.DefaultValueAttribute(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence), "Discard")]
            [RangeAttribute(new object[] {
                        Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence.Discard,
                        Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence.Preserve})]
            [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Text)]
            [MapPropertyAttribute("RTPersistence")]
            [System.ComponentModel.Category("UTAH_Security")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
            public Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence RTPersistence {
                get {
                    // The raw stored value is read first and may hold an integer that is not a
                    // defined member of the enum.
                    Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence value = ((Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence)this.GetIndexedValue("RTPersistence", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence)));
                    Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults capability;
                    // Only values other than Discard and Preserve trigger the fallback; a valid
                    // stored value is returned as read.
                    if ((this.RTPersistence_IsValid(value) == false)) {
                        // GetDefaultValue reports through capability whether the default lookup
                        // succeeded, along with the default itself.
                        object default_value = base.GetDefaultValue("RTPersistence", out capability);
                        // The default replaces the value only when the lookup did not report
                        // Fail_Is_Invalid_Value; otherwise the invalid raw value is still
                        // returned.
                        if ((capability != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Fail_Is_Invalid_Value)) {
                            value = ((Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence)(default_value));
                        }
                    }
                    // As a worked case, a stored out-of-range integer with a successful default
                    // lookup comes back as the default, declared here as Discard.
                    return value;
                }
                set {
                    // Writes are stored unchecked, so an invalid value persists and is corrected
                    // only on each read, never in storage.
                    baseHmiObject["RTPersistence"] = value;
                }
            }
            /// <summary>
            /// Returns true only for Discard or Preserve; any other enum value, including an
            /// undefined integer cast, returns false.
            /// </summary>
            public bool RTPersistence_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence currentValue) {
                if (((currentValue != Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence.Discard) 
                            && (currentValue != Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence.Preserve))) {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// Same handle pattern as PrintJob, but the picker is limited to runtime-authorization
            /// objects and no DefaultValueName is given.
            /// </summary>
            [ApplicableTypeAttribute(".RTSecurity.HmiRTAuthorization", EditorName="Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor", TypeConverter="Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", ValidationStyle=Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.DisplayOnly)]
            [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Text)]
            [System.ComponentModel.Category("UTAH_Security")]
            public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle RTPersistenceAuthorization {
                get {
                    // The `as` cast yields null when no valid authorization handle is stored.
                    return (this.GetIndexedValue("RTPersistenceAuthorization", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle);
                }
                set {
                    baseHmiObject["RTPersistenceAuthorization"] = value;
                }
            }
            /// <summary>
            /// RefreshProperties.Repaint makes the property grid redraw after this value changes,
            /// so other displayed properties update with it.
            /// </summary>
            [System.ComponentModel.DefaultValueAttribute(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistenceType), "No")]
            [MapPropertyAttribute("RTPersistenceType")]
            [System.ComponentModel.Category("UTAH_Security")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
            public Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistenceType RTPersistenceType {
                get {
                    // This getter has no validation step, so the cast value is returned as stored.
                    return ((Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistenceType)this.GetIndexedValue("RTPersistenceType", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistenceType)));
                }
                set {
                    baseHmiObject["RTPersistenceType"] = value;
                }
            }
            /// <summary>
            /// Colour values are converted for the designer by ColorToRGBConverter; the default is
            /// given as a hex string.
            /// </summary>
            [System.ComponentModel.DefaultValueAttribute(typeof(System.Drawing.Color), "0x0316C5")]
            [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Text)]
            [MapPropertyAttribute("SelectedCellColor")]
            [System.ComponentModel.Category("UTAH_Table/Selection")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
            public System.Drawing.Color SelectedCellColor {
                get {
                    // The stored colour passes through GetNearestColor before it is returned, so a
                    // read may yield a different colour from the one written.
                    return base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("SelectedCellColor", typeof(System.Drawing.Color)))));
                }
                set {
                    // The setter stores the colour unadjusted; the adjustment happens only in the
                    // getter on each read.
                    baseHmiObject["SelectedCellColor"] = value;
                }
            }
            /// <summary>
            /// Cell foreground defaults to White, matching the row foreground default further down.
            /// </summary>
            [System.ComponentModel.DefaultValueAttribute(typeof(System.Drawing.Color), "White")]
            [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Text)]
            [MapPropertyAttribute("SelectedCellForeColor")]
            [System.ComponentModel.Category("UTAH_Table/Selection")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
            public System.Drawing.Color SelectedCellForeColor {
                get {
                    return base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("SelectedCellForeColor", typeof(System.Drawing.Color)))));
                }
                set {
                    baseHmiObject["SelectedCellForeColor"] = value;
                }
            }
            /// <summary>
            /// Same stored-then-adjusted colour pattern as SelectedCellColor, applied to the
            /// selected row background.
            /// </summary>
            [System.ComponentModel.DefaultValueAttribute(typeof(System.Drawing.Color), "0x316C5")]
            [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Text)]
            [MapPropertyAttribute("SelectedRowColor")]
            [System.ComponentModel.Category("UTAH_Table/Selection")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
            public System.Drawing.Color SelectedRowColor {
                get {
                    return base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("SelectedRowColor", typeof(System.Drawing.Color)))));
                }
                set {
                    baseHmiObject["SelectedRowColor"] = value;
                }
            }
            /// <summary>
            /// Row foreground colour follows the same GetNearestColor read path as the other
            /// selection colours.
            /// </summary>
            [System.ComponentModel.DefaultValueAttribute(typeof(System.Drawing.Color), "White")]
            [SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Text)]
            [MapPropertyAttribute("SelectedRowForeColor")]
            [System.ComponentModel.Category("UTAH_Table/Selection")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
            public System.Drawing.Color SelectedRowForeColor {
                get {
                    return base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("SelectedRowForeColor", typeof(System.Drawing.Color)))));
                }
                set {
                    baseHmiObject["SelectedRowForeColor"] = value;
                }
            }

    }
}
