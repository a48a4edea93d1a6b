/*
 * Exposes alarm-control settings as typed properties over an underlying HMI object that is keyed
 * by property name. Getters read through GetIndexedValue with the expected type and then cast.
 * Setters write straight into baseHmiObject's indexer without checking the value, so any
 * correction happens only on read. Colors and the font pass through GetNearestColor or
 * GetNearestFont, Height is clamped into 0..10000, and HitListDefaultSort falls back to a default
 * when the stored value is outside its range. The *_IsValid methods repeat the bounds of the
 * matching Range attributes so other code can test a candidate value before storing it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using Siemens.Automation.Basics.Diagnostics;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.UI;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;

namespace Siemens.Welrator.Hmi.Utah.Device
{
    public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_AlarmControl : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {
        /// <summary>
        /// Flag stored under the key "ExportShowDialog". The MapProperty attribute uses that same
        /// name, so renaming the key in one place and not the other would break the link between
        /// them.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Float | SupportedDynamicTypes.Int | SupportedDynamicTypes.String)]
        [Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("ExportShowDialog")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("UTAH_DataExport")]
        public bool ExportShowDialog
        {
            get
            {
                // The direct cast unboxes, so GetIndexedValue must return a boxed bool here. A
                // null or differently typed result throws instead of yielding a default, unlike
                // the reference-typed properties below that use 'as'.
                return (bool)this.GetIndexedValue("ExportShowDialog", typeof(bool));
            }
            set
            {
                this.baseHmiObject["ExportShowDialog"] = value;
            }
        }

        /// <summary>
        /// Enum-typed fill style for the report. Unlike HitListDefaultSort, its getter does no
        /// validity check, so whatever enum value is stored comes back as is.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle), "Solid")]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.Category("UTAH_Report")]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIFillStyleTypeEditor, Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(System.Drawing.Design.UITypeEditor))]
        public Siemens.Welrator.Hmi.Utah.GraphX.FillStyle FillPattern
        {
            get
            {
                return (Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)this.GetIndexedValue("FillPattern", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle));
            }
            set
            {
                this.baseHmiObject["FillPattern"] = value;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0x000000")]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.Category("UTAH_Report")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public System.Drawing.Color FillPatternColor
        {
            get
            {
                // The stored color is passed through GetNearestColor before it is returned, while
                // the setter stores the assigned color unchanged. A read right after a write
                // therefore gives GetNearestColor's result, not necessarily the value that was
                // assigned.
                return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("FillPatternColor", typeof(System.Drawing.Color)));
            }
            set
            {
                this.baseHmiObject["FillPatternColor"] = value;
            }
        }

        /// <summary>
        /// Child collection of filter entries, edited through a grid editor. It is marked to be
        /// skipped for references and scripting.
        /// </summary>
        [IgnoreReference]
        [IgnoreForScripting]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.ChildCollectionTypeConverter))]
        [System.ComponentModel.Category("UTAH_Filter")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.UIControlFilterExpressionGridEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper Filter
        {
            get
            {
                // 'as' yields null when the stored value is absent or is not a
                // CoreCollectionWrapper, so callers must handle a null collection instead of
                // expecting an exception.
                return this.GetIndexedValue("Filter", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper)) as Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper;
            }
            set
            {
                this.baseHmiObject["Filter"] = value;
            }
        }

        /// <summary>
        /// The font is marked NoCache and HandleAs an HMI object handle, and it supports no dynamic
        /// types. Its MapProperty name "CtlFont" differs from the storage key "Font", so both names
        /// must be kept when either changes.
        /// </summary>
        [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
        [NoCache(true)]
        [FontStyleRange()]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Font), "Tahoma, 16px")]
        [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("CtlFont")]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIFontTypeConverter))]
        [System.ComponentModel.Category("UTAH_TextFormat")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public System.Drawing.Font Font
        {
            get
            {
                // If the stored value is not a Font, 'as' produces null and that null is what
                // GetNearestFont receives. The result may also differ from the Font that was
                // assigned, because the setter stores the raw object.
                return GetNearestFont(this.GetIndexedValue("Font", typeof(System.Drawing.Font)) as System.Drawing.Font);
            }
            set
            {
                this.baseHmiObject["Font"] = value;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xB0B0B0")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Float | SupportedDynamicTypes.Int | SupportedDynamicTypes.String)]
        [Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("GridLineColor")]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.Category("UTAH_Table/Grid")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public System.Drawing.Color GridLineColor
        {
            get
            {
                // Same read-side color correction as FillPatternColor, applied to the grid line
                // color.
                return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("GridLineColor", typeof(System.Drawing.Color)));
            }
            set
            {
                this.baseHmiObject["GridLineColor"] = value;
            }
        }

        /// <summary>
        /// Line width with a lower bound of 0 and no practical upper bound. UISpinEditorPrxLimits
        /// is the editor, and GridLineWidth_IsValid applies the same bounds.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(int), "1")]
        [Range(MinValue = 0, MaxValue = Int32.MaxValue)]
        [SupportedDynamicTypes(SupportedDynamicTypes.Float | SupportedDynamicTypes.Int | SupportedDynamicTypes.String)]
        [Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("GridLineWidth")]
        [System.ComponentModel.Category("UTAH_Table/Grid")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        public int GridLineWidth
        {
            get
            {
                // No clamping is done on read, unlike Height, so a stored negative width is
                // returned as is.
                return (int)this.GetIndexedValue("GridLineWidth", typeof(int));
            }
            set
            {
                this.baseHmiObject["GridLineWidth"] = value;
            }
        }

        /// <summary>
        /// For an int argument, the comparison against Int32.MaxValue can never be true, so only
        /// negative values are rejected. For example, -1 gives false, while 0 and 2147483647 both
        /// give true.
        /// </summary>
        public bool GridLineWidth_IsValid(int currentValue)
        {
            if ((currentValue < 0)
                        || (currentValue > Int32.MaxValue))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Height carries a Range of 0..10000 and raises a property-changed event. The bounds are
        /// enforced in two places: Height_IsValid for checking a value, and Height_GetNearestLimit
        /// for correcting it on read.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(int), "30")]
        [Range(MinValue = 0, MaxValue = 10000)]
        [PropertyChangedEvent()]
        [SupportedDynamicTypes(SupportedDynamicTypes.Float | SupportedDynamicTypes.Int | SupportedDynamicTypes.String)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("UTAH_Layout")]
        [System.ComponentModel.Browsable(true)]
        public int Height
        {
            get
            {
                // A stored value outside the range is pulled back on every read. A stored 12000
                // reads as 10000 and a stored -5 reads as 0, while the underlying object still
                // holds the original number because the setter does not clamp.
                return Height_GetNearestLimit((int)this.GetIndexedValue("Height", typeof(int)));
            }
            set
            {
                this.baseHmiObject["Height"] = value;
            }
        }

        /// <summary>
        /// Both bounds are inclusive. For example, 0 and 10000 are valid, while -1 and 10001 are
        /// not.
        /// </summary>
        public bool Height_IsValid(int currentValue)
        {
            if ((currentValue < 0)
                        || (currentValue > 10000))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Clamps to the nearest bound rather than rejecting the value. Only the Height getter
        /// calls it, so changing the range means updating this method, Height_IsValid and the Range
        /// attribute together.
        /// </summary>
        private int Height_GetNearestLimit(int currentValue)
        {
            if (currentValue < 0)
            {
                return 0;
            }
            if (currentValue > 10000)
            {
                return 10000;
            }
            return currentValue;
        }

        /// <summary>
        /// Collection of hit-list columns, edited through the alarm hit-list grid editor. Like
        /// Filter, it can come back null when the stored value is not a CoreCollectionWrapper.
        /// </summary>
        [IgnoreReference]
        [IgnoreForScripting]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.ChildCollectionTypeConverter))]
        [System.ComponentModel.Category("UTAH_HitList/Elements")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.UIAlarmHitlistGridEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper Hitlist
        {
            get
            {
                return this.GetIndexedValue("Hitlist", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper)) as Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper;
            }
            set
            {
                this.baseHmiObject["Hitlist"] = value;
            }
        }

        /// <summary>
        /// Read-only here: there is no setter, so this proxy can only observe the value. It returns
        /// null if the stored value is not a string.
        /// </summary>
        [SupportedDynamicTypes(SupportedDynamicTypes.Float | SupportedDynamicTypes.Int | SupportedDynamicTypes.String)]
        [System.ComponentModel.Category("UTAH_HitList/Elements")]
        public string HitlistColumnAdd
        {
            get
            {
                return this.GetIndexedValue("HitlistColumnAdd", typeof(string)) as string;
            }
        }

        /// <summary>
        /// Read-only count. Unlike Height, it has no Range attribute and no nearest-limit
        /// correction, so the stored int is returned unchanged.
        /// </summary>
        [SupportedDynamicTypes(SupportedDynamicTypes.Float | SupportedDynamicTypes.Int | SupportedDynamicTypes.String)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("UTAH_HitList/Elements")]
        public int HitlistColumnCount
        {
            get
            {
                return (int)this.GetIndexedValue("HitlistColumnCount", typeof(int));
            }
        }

        /// <summary>
        /// The only HitlistColumn* property in this class with a setter, and it defaults to 0. It
        /// is not checked against HitlistColumnCount here, so an out-of-range index is stored as
        /// given.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Float | SupportedDynamicTypes.Int | SupportedDynamicTypes.String)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("UTAH_HitList/Elements")]
        public int HitlistColumnIndex
        {
            get
            {
                return (int)this.GetIndexedValue("HitlistColumnIndex", typeof(int));
            }
            set
            {
                this.baseHmiObject["HitlistColumnIndex"] = value;
            }
        }

        /// <summary>
        /// Read-only string, with the same null behaviour as HitlistColumnAdd.
        /// </summary>
        [SupportedDynamicTypes(SupportedDynamicTypes.Float | SupportedDynamicTypes.Int | SupportedDynamicTypes.String)]
        [System.ComponentModel.Category("UTAH_HitList/Elements")]
        public string HitlistColumnName
        {
            get
            {
                return this.GetIndexedValue("HitlistColumnName", typeof(string)) as string;
            }
        }

        /// <summary>
        /// Read-only string, with the same null behaviour as HitlistColumnAdd.
        /// </summary>
        [SupportedDynamicTypes(SupportedDynamicTypes.Float | SupportedDynamicTypes.Int | SupportedDynamicTypes.String)]
        [System.ComponentModel.Category("UTAH_HitList/Elements")]
        public string HitlistColumnRemove
        {
            get
            {
                return this.GetIndexedValue("HitlistColumnRemove", typeof(string)) as string;
            }
        }

        /// <summary>
        /// Read-only int, returned without range correction.
        /// </summary>
        [SupportedDynamicTypes(SupportedDynamicTypes.Float | SupportedDynamicTypes.Int | SupportedDynamicTypes.String)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("UTAH_HitList/Elements")]
        public int HitlistColumnRepos
        {
            get
            {
                return (int)this.GetIndexedValue("HitlistColumnRepos", typeof(int));
            }
        }

        /// <summary>
        /// Read-only sort mode. Unlike HitListDefaultSort, there is no validity check, so any
        /// stored enum value is returned.
        /// </summary>
        [SupportedDynamicTypes(SupportedDynamicTypes.Float | SupportedDynamicTypes.Int | SupportedDynamicTypes.String)]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("UTAH_HitList/Elements")]
        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.SortMode HitlistColumnSort
        {
            get
            {
                return (Siemens.Welrator.Hmi.Utah.GraphX.Controls.SortMode)this.GetIndexedValue("HitlistColumnSort", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.SortMode));
            }
        }

        /// <summary>
        /// Read-only int, returned without range correction.
        /// </summary>
        [SupportedDynamicTypes(SupportedDynamicTypes.Float | SupportedDynamicTypes.Int | SupportedDynamicTypes.String)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("UTAH_HitList/Elements")]
        public int HitlistColumnSortIndex
        {
            get
            {
                return (int)this.GetIndexedValue("HitlistColumnSortIndex", typeof(int));
            }
        }

        /// <summary>
        /// Read-only flag. The direct cast requires a boxed bool from GetIndexedValue.
        /// </summary>
        [SupportedDynamicTypes(SupportedDynamicTypes.Float | SupportedDynamicTypes.Int | SupportedDynamicTypes.String)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("UTAH_HitList/Elements")]
        public bool HitlistColumnVisible
        {
            get
            {
                return (bool)this.GetIndexedValue("HitlistColumnVisible", typeof(bool));
            }
        }

        /// <summary>
        /// The Range attribute limits this value to Ascending through Descending, and the getter
        /// enforces the same two values when reading.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.SortMode), "Descending")]
        [Range(Siemens.Welrator.Hmi.Utah.GraphX.Controls.SortMode.Ascending, Siemens.Welrator.Hmi.Utah.GraphX.Controls.SortMode.Descending)]
        [SupportedDynamicTypes(SupportedDynamicTypes.Float | SupportedDynamicTypes.Int | SupportedDynamicTypes.String)]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("UTAH_HitList/General")]
        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.SortMode HitListDefaultSort
        {
            get
            {
                // The raw stored value is read first, so any out-of-range enum number cast to
                // SortMode reaches the validity check below.
                Siemens.Welrator.Hmi.Utah.GraphX.Controls.SortMode val = (Siemens.Welrator.Hmi.Utah.GraphX.Controls.SortMode)this.GetIndexedValue("HitListDefaultSort", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.SortMode));

                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults mess;

                // Only values other than Ascending and Descending trigger the fallback. Valid
                // values skip GetDefaultValue entirely.
                if (!HitListDefaultSort_IsValid(val))
                {
                    // The default is looked up by property name, and mess receives a status for
                    // that lookup.
                    object newVal = GetDefaultValue("HitListDefaultSort", out mess);
                    // When the status is 2, the fallback is skipped and the invalid stored value
                    // is returned as read. For any other status, the looked-up default replaces
                    // it.
                    if ((int)mess != 2)
                    {
                        // The cast requires GetDefaultValue to have returned a boxed SortMode.
                        val = (Siemens.Welrator.Hmi.Utah.GraphX.Controls.SortMode)newVal;
                    }
                }

                return val;
            }
            set
            {
                // An invalid sort mode can be stored through this setter; it is only corrected in
                // the getter.
                this.baseHmiObject["HitListDefaultSort"] = value;
            }
        }

        /// <summary>
        /// Accepts exactly Ascending and Descending, the same two values as the Range attribute on
        /// HitListDefaultSort. Any other SortMode value, including a raw number cast to the enum,
        /// gives false.
        /// </summary>
        public bool HitListDefaultSort_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.Controls.SortMode currentValue)
        {
            if ((currentValue != Siemens.Welrator.Hmi.Utah.GraphX.Controls.SortMode.Ascending)
                        && (currentValue != Siemens.Welrator.Hmi.Utah.GraphX.Controls.SortMode.Descending))
            {
                return false;
            }
            return true;
        }
    }
}
