/*
 * Exposes the properties of a function trend screen item as a typed proxy over a wrapped object.
 * Every getter reads a named value through the inherited GetIndexedValue, passing the Type it
 * expects, then casts, clamps or substitutes it; every setter writes the same name through the
 * IPropertyAccess indexer held in baseHmiObject. Attributes on each member carry editor, category,
 * range, default and dynamic-type metadata for the surrounding framework, while the accessors
 * themselves enforce no ranges except where a getter clamps or falls back to GetDefaultValue after
 * an _IsValid check. GetTargetType registers a type-name mapping once, guarded by a static flag,
 * before resolving it. CreateProxy builds further instances of this proxy, and the script events
 * at the end have empty accessors.
 */
#pragma warning disable 1591

namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Windows.Forms;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
    using Siemens.Welrator.Hmi.Utah.Theming;
    using Siemens.Welrator.Hmi.Utah.GraphX;
    using Siemens.Welrator.Hmi.Utah.GraphX.Controls;


    // Report metadata is given as three arrays: property names, their Type objects, and default
    // values written as strings. The leading entries line up by position (Caption with string and
    // an empty default, ShowTitle with WindowHeaderStyle and None, Closeable with bool and false),
    // so adding, removing or reordering a name means editing the other two arrays at the same
    // position. These defaults are literals kept here and are not read from the DefaultValue
    // attributes on the properties below, so changing one does not change the other.
    [PropertiesInfoForReports(
     new string[] 
         {"Caption","ShowTitle","Closeable","Moveable","Sizeable","BorderColor","BorderWidth" ,"PrintJob",
          "RTPersistenceType","RTPersistence","RTPersistenceAuthorization","Enabled","ToolbarVisible",
          "ToolbarAlignment","ToolbarButtonClick","ToolbarShowTooltips","ToolbarUseHotKeys","ToolbarBackColor",
          "ToolbarUseBackColor","ToolbarButtons","ToolbarButtonIndex","ToolbarButtonName","ToolbarButtonId",
          "ToolbarButtonVisible","ToolbarButtonEnabled","ToolbarButtonLocked","ToolbarButtonHotKey","ToolbarButtonBeginGroup",
          "ToolbarButtonUserDefined","ToolbarButtonTooltipText","ToolbarButtonActive","ToolbarButtonAuthorization","ToolbarButtonAdd",
          "ToolbarButtonRemove","ToolbarButtonRename","ToolbarButtonRepos","ToolbarButtonCount","StatusbarVisible","StatusbarBackColor",
          "StatusbarUseBackColor" ,"StatusbarText","StatusbarFont","StatusbarFontColor",
          "StatusbarElements","StatusbarShowTooltips","StatusbarElementIndex","StatusbarElementName","StatusbarElementId",
          "StatusbarElementVisible","StatusbarElementUserDefined","StatusbarElementText","StatusbarElementIconId","StatusbarElementWidth",
          "StatusbarElementAutoSize","StatusbarElementTooltipText","StatusbarElementAdd","StatusbarElementRemove","StatusbarElementRename",
          "StatusbarElementRepos","StatusbarElementCount","ExportFilename","ExportDirectoryname","ExportFormatGuid","ExportFormatName",
          "ExportSelection","ExportShowDialog","ExportFilenameChangeable","ExportDirectoryChangeable","ExportParameters","ExportFileExtension",
          "ExportDelimiter","ExportFormat","ApplyProjectSettingsForDesignMode","ControlDesignMode","Visible",
          "ShowRuler","ShowStatisticRuler" ,"ShowRulerInAxis","ShowScrollbars","LoadDataImmediately",
          "TrendWindowName","TrendWindowIndex","TrendWindowVisible","TrendWindowRulerLayer","TrendWindowRulerStyle",
          "TrendWindowRulerWidth","TrendWindowRulerColor","TrendWindowSpacePortion","TrendWindowFineGrid","TrendWindowCoarseGrid",
          "TrendWindowVerticalGrid","TrendWindowHorizontalGrid","TrendWindowFineGridColor","TrendWindowCoarseGridColor","TrendWindowGridInTrendColor",
          "TrendWindowForegroundTrendGrid","TrendWindowAdd","TrendWindowRemove","TrendWindowRename","TrendWindowRepos","TrendWindowCount",
          "TrendName","TrendIndex","TrendLabel","TrendTrendWindow","TrendVisible","TrendColor","TrendLineType","TrendLineStyle","TrendLineWidth",
          "TrendFill","TrendPointStyle","TrendPointWidth","TrendExtendedColorSet","TrendPointColor","TrendFillColor","TrendLowerLimitColoring",
          "TrendLowerLimitColor","TrendLowerLimit","TrendUpperLimitColoring","TrendUpperLimitColor","TrendUpperLimit","TrendUncertainColoring",
          "TrendUncertainColor","TrendProvider","TrendProviderCLSID","TrendAdd","TrendRemove","TrendRename","TrendRepos","TrendCount",
          "TrendXAxis","TrendYAxis","TrendTagNameX","TrendTagNameY","TrendSelectTagNameX","TrendSelectTagNameY",
          "TrendRangeType","TrendTimeRangeFactor","TrendTimeRangeBase","TrendBeginTime","TrendEndTime","TrendMeasurePoints",
          "TrendActualize","XAxisName","XAxisIndex","XAxisLabel","XAxisTrendWindow","XAxisAlignment",
          "XAxisVisible","XAxisColor","XAxisInTrendColor","XAxisScalingType","XAxisAutoRange","XAxisBeginValue","XAxisEndValue",
          "XAxisPrecisions","XAxisAutoPrecisions","XAxisExponentialFormat","XAxisAdd","XAxisRemove","XAxisRename","XAxisRepos","XAxisCount",
          "YAxisName","YAxisIndex","YAxisLabel","YAxisTrendWindow","YAxisAlignment","YAxisVisible",
          "YAxisColor","YAxisInTrendColor","YAxisScalingType","YAxisAutoRange","YAxisBeginValue","YAxisEndValue",
          "YAxisPrecisions","YAxisAutoPrecisions","YAxisExponentialFormat","YAxisAdd","YAxisRemove","YAxisRename","YAxisRepos","YAxisCount"},
     new Type[] 
         {typeof(string), typeof(WindowHeaderStyle), 
         typeof(bool), typeof(bool), typeof(bool), typeof(Color),typeof(int),typeof(HmiObjectHandle), typeof(RTPersistenceType),
         typeof(RTPersistence), typeof(HmiObjectHandle), typeof(bool), typeof(bool), typeof(ToolbarPosition),  typeof(int),
         typeof(bool), typeof(bool), typeof(Color), typeof(bool), typeof(CoreCollectionWrapper),
         typeof(int), typeof(string), typeof(int), typeof(bool), typeof(bool), typeof(bool), typeof(int),
         typeof(bool),typeof(bool),typeof(string),typeof(bool),typeof(int),typeof(string),typeof(string),
         typeof(string),typeof(int), typeof(int), typeof(bool), typeof(Color),
         typeof(bool),typeof(string),typeof(System.Drawing.Font),typeof(Color),typeof(CoreCollectionWrapper),
         typeof(bool),typeof(int),typeof(string),typeof(int),typeof(bool),typeof(bool),typeof(string), typeof(int), typeof(int),typeof(bool),
         typeof(string), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int),
         typeof(string), typeof(string), typeof(string), typeof(string),typeof(ExportRange), typeof(bool), typeof(bool),
         typeof(bool), typeof(object), typeof(string), typeof(string), typeof(ExportFormatType), typeof(bool),typeof(RTControlModes),
         typeof(bool),  typeof(bool),  typeof(bool),
         typeof(bool),typeof(ScrollbarVisibility),typeof(bool),
         typeof(string),typeof(int),typeof(bool),typeof(RulerLayer),typeof(RulerStyle),typeof(int),typeof(Color),typeof(int),typeof(bool),typeof(bool),typeof(bool),
         typeof(bool),typeof(Color),typeof(Color),typeof(bool),
         typeof(bool),typeof(string),typeof(string),typeof(string),typeof(int),typeof(int),typeof(string),typeof(int),typeof(string),typeof(string),typeof(bool),typeof(Color),
         typeof(TrendLineType),typeof(LineStyle),typeof(int),typeof(bool),typeof(PointStyle),typeof(int),typeof(bool),typeof(Color),typeof(Color),typeof(bool),typeof(Color),
         typeof(double),typeof(bool),typeof(Color),typeof(double),typeof(bool),typeof(Color),typeof(DataSourceType),typeof(string), typeof(string),
         typeof(string),typeof(string),typeof(int),typeof(int),typeof(string),typeof(string),typeof(string),typeof(string),typeof(bool),typeof(bool),
         typeof(TimeRangeMode),typeof(short),typeof(TagLoggingTimeUnit),typeof(DateTime),typeof(DateTime),typeof(int),typeof(bool),
         typeof(string),typeof(int),typeof(string),typeof(string),typeof(AxisAlignment),typeof(bool),typeof(Color),typeof(bool),typeof(AxisScalingType),typeof(bool),typeof(double),typeof(double),
         typeof(short),typeof(bool),typeof(bool),typeof(string), typeof(string), typeof(string),typeof(int),
         typeof(int),typeof(string),typeof(int),typeof(string),typeof(string),typeof(AxisAlignment),typeof(bool), typeof(Color),typeof(bool),
         typeof(AxisScalingType), typeof(bool), typeof(double), typeof(double), 
         typeof(short),typeof(bool), typeof(bool), typeof(string), typeof(string), typeof(string),typeof(int),typeof(int)},
     new string[] 
         {"","None","false","false","false","","","","","","","",
          "false","","","false","false","","","","","","0","false",
          "false","false","0","false","false","","false","0","","","","0",
          "0","false","","","","","","","false","0","","0",
          "false","false","","0","0","true","","","","","0","0",
          "","","","","","false","","","","","","Unicode",
          "true","Default","true","false","false","false","No","false","","0","false","Layer_2",
          "Simple","0","Black","1","true","true","true","true","Black","Black","false","false",
          "","","","0","0","","0","","","false","Black","Interpolated",
          "Solid","","false","Point","0","false","Black","Black","false","Black","0.0","false",
          "Black","0.0","false","Black","None","","","","","0","0","",
          "","","","false","false","EndTime","0","Second","2000/01/01","2000/01/01","0","false",
          "","0","","","Standard","false","Black","false","Linear","true","0.0","0.0",
          "0","true","false","","","","0","0","","0","","",
          "Standard","false","Black","false","Linear","true","0.0","0.0","0","true","false","",
          "","","0","0"})]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_FunctionTrendControl : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {
        // The same wrapped object that the constructor hands to the base class, held here as
        // IPropertyAccess so every setter can write through its string indexer. It is replaced
        // whenever BaseHmiObject is assigned.
        private IPropertyAccess baseHmiObject;
        // Static, so one array is shared by every proxy instance. The getter returns the array
        // reference itself, not a copy, so a caller that changes an element changes what every
        // other caller sees.
        private static FunctionTrendControlStatusbarElements[] s_AvailableStatusbarElements;
        // Shared across instances in the same way as the statusbar element array;
        // AvailableToolbarButtons returns this reference directly.
        private static FunctionTrendControlDefaultToolbarButtons[] s_AvailableToolbarButtons;

        // The argument is cast to HmiScreenItem for the base constructor, so an object that is not
        // an HmiScreenItem makes this throw InvalidCastException before any field is set. The same
        // reference is then kept in baseHmiObject for writing.
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_FunctionTrendControl(IPropertyAccess BaseHmiObject)
            : base((HmiScreenItem)BaseHmiObject)
        {
            // The base class keeps the object under its screen item type; this second reference is
            // the IPropertyAccess view that the setters index into.
            this.baseHmiObject = BaseHmiObject;
        }

        // Reads come straight from the base class; writes must also refresh the cached
        // IPropertyAccess so that getters and setters act on the same object.
        public override IHmiObject BaseHmiObject
        {
            get { return base.BaseHmiObject; }
            // The base is updated first, then the cache is set with an as-cast. If the new value
            // does not implement IPropertyAccess the cache becomes null, and any later setter that
            // indexes baseHmiObject then throws NullReferenceException while the getters still
            // read through the base.
            set { base.BaseHmiObject = value; baseHmiObject = value as IPropertyAccess; }
        }

        // Factory used to wrap another object in a new proxy of this same class. The cast to
        // IPropertyAccess throws InvalidCastException for an object without that interface, and
        // the constructor then needs it to be an HmiScreenItem as well.
        public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
        {
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_FunctionTrendControl((IPropertyAccess)hmiObject);
        }

        // Static flag so the name mapping in GetTargetType is registered once rather than on every
        // call. It starts true and is cleared only after registration succeeds.
        private static bool IsNotRegistered = true;
        // Returns the Type that the long control name resolves to. On the first call it registers
        // a mapping between two type-name strings, then resolves on this and every later call.
        public static Type GetTargetType()
        {
            if (IsNotRegistered)
            {
                // The first string is the name later passed to Resolve; the second is the name it
                // is registered against.
                TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.Controls.FunctionTrendControl",
                                          "Siemens.Welrator.Hmi.GraphX.Controls.FunctionTrendControl");
                // Cleared only after RegisterType returns, so if registration throws, the flag
                // stays true and the next call tries again.
                IsNotRegistered = false;
            }
            // Resolve runs on every call, including the first, so the result always reflects the
            // resolver's current state for this name.
            return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.Controls.FunctionTrendControl");
        }

        // A fixed answer: every instance reports that all tag types are allowed, with nothing read
        // from the wrapped object.
        public static bool AllTagTypesAllowed
        {
            get { return true; }
        }

        // Exposes the shared static array unchanged; it holds whatever was last stored in
        // s_AvailableStatusbarElements, which may be null.
        public static FunctionTrendControlStatusbarElements[] AvailableStatusbarElements
        {
            get { return s_AvailableStatusbarElements; }
        }

        // Same shape as AvailableStatusbarElements, returning the shared toolbar button array
        // without copying it.
        public static FunctionTrendControlDefaultToolbarButtons[] AvailableToolbarButtons
        {
            get { return s_AvailableToolbarButtons; }
        }

        // Constant true, independent of the wrapped object.
        public static bool SupportsUserDefinedToolbarButtons
        {
            get { return true; }
        }

        // The boolean properties follow one pattern: the getter asks GetIndexedValue for the named
        // value typed as bool and unboxes it, and the setter writes the same name through the
        // indexer. Unboxing a null result throws NullReferenceException, and a boxed value of
        // another type throws InvalidCastException.
        [DefaultValue(typeof(bool), "True")]
        [Browsable(true)]
        [Category("UTAH_Appearance")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool ApplyProjectSettingsForDesignMode
        {
            get
            {
                // The property name string is the key for both reading and writing; renaming the
                // property without changing this string keeps the old key.
                return (bool)GetIndexedValue("ApplyProjectSettingsForDesignMode", typeof(bool));
            }
            set
            {
                // No validation happens here; whatever the wrapped object's indexer accepts is
                // stored.
                this.baseHmiObject["ApplyProjectSettingsForDesignMode"] = value;
            }
        }

        // The editor shows a background color with a hex default; besides string, tag and picture
        // reference dynamics it also allows numeric constants, unlike BorderColor.
        [DefaultValue(typeof(Color), "0xECE9D8")]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [Category("UTAH_Appearance")]
        [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        [MapProperty("CtlBackColor")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference | /* 8 */
                               SupportedDynamicTypes.NumericConstant) /* 16 */
        ]
        public Color BackColor
        {
            get
            {
                // The stored color is passed through the inherited GetNearestColor before being
                // returned, so what a caller reads back may differ from what it wrote with the
                // setter.
                return GetNearestColor((Color)(this.GetIndexedValue("BackColor", typeof(Color))));
            }
            set
            {
                // The raw Color is written unchanged; any adjustment happens only on the read
                // path.
                this.baseHmiObject["BackColor"] = value;
            }
        }

        // Same read and write path as BackColor: GetNearestColor applies only on read and the
        // setter stores the Color as given.
        [DefaultValue(typeof(Color), "Black")]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [Category("UTAH_Appearance")]
        [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        [MapProperty("BorderColor")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public Color BorderColor
        {
            get
            {
                return GetNearestColor((Color)(this.GetIndexedValue("BorderColor", typeof(Color))));
            }
            set
            {
                this.baseHmiObject["BorderColor"] = value;
            }
        }

        // Width of the border as a plain int read. The Range attribute and BorderWidth_IsValid
        // describe 0 upward, but neither the getter nor the setter calls the check, so a negative
        // stored value is returned as is.
        [DefaultValue(typeof(int), "0")]
        [Range(MinValue = 0, MaxValue = int.MaxValue)]
        [Category("UTAH_Appearance")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [MapProperty("BorderWidth")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        [RefreshProperties(RefreshProperties.Repaint)]
        public int BorderWidth
        {
            get
            {
                return (int)(this.GetIndexedValue("BorderWidth", typeof(int)));
            }
            set
            {
                this.baseHmiObject["BorderWidth"] = value;
            }
        }

        // The upper comparison against int.MaxValue holds for every int, so the result depends
        // only on the lower bound: -1 gives false, 0 and 5 give true.
        public bool BorderWidth_IsValid(int currentValue)
        {
            return 0 <= currentValue && currentValue <= int.MaxValue;
        }

        // Hidden from the property grid; a Rectangle is unboxed on read, so the stored value must
        // be a boxed Rectangle or the cast throws.
        [Browsable(false)]
        public Rectangle Bounds
        {
            get
            {
                return (Rectangle)(this.GetIndexedValue("Bounds", typeof(Rectangle)));
            }
            set
            {
                this.baseHmiObject["Bounds"] = value;
            }
        }

        // Read-only: there is no setter, so the value can only come from the wrapped object.
        [Browsable(false)]
        [DefaultValue(typeof(bool), "false")]
        [SupportedDynamicTypes]
        public bool CanBeGrouped
        {
            get
            {
                return (bool)(this.GetIndexedValue("CanBeGrouped", typeof(bool)));
            }
        }

        // Caption text is read with an as-cast, so a missing value or a value of another type
        // yields null rather than an exception.
        [DefaultValue((string)null)]
        [TextCategory(CategoryName = "HMIScreenTC_RuntimeText08")]
        [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
        [Category("UTAH_Window")]
        [NoCache(true)]
        [MapProperty("Caption")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string Caption
        {
            get
            {
                // The as-cast makes a non-string result come back as null; callers must handle a
                // null caption.
                return GetIndexedValue("Caption", typeof(string)) as string;
            }
            set
            {
                this.baseHmiObject["Caption"] = value;
            }
        }

        // Boolean window option; same unboxing read and unchecked write as the other bool
        // properties.
        [DefaultValue(typeof(bool), "true")]
        [Category("UTAH_Window")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [MapProperty("Closeable")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool Closeable
        {
            get
            {
                return (bool)(this.GetIndexedValue("Closeable", typeof(bool)));
            }
            set
            {
                this.baseHmiObject["Closeable"] = value;
            }
        }

        // Boolean option listed in the appearance group; read and written under its own name with
        // no other logic.
        [DefaultValue(typeof(bool), "False")]
        [Browsable(true)]
        [Category("UTAH_Appearance")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [MapProperty("ConnectTrendWindows")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool ConnectTrendWindows
        {
            get
            {
                return (bool)(this.GetIndexedValue("ConnectTrendWindows", typeof(bool)));
            }
            set
            {
                this.baseHmiObject["ConnectTrendWindows"] = value;
            }
        }

        // Enum property whose getter validates the stored value and substitutes the default when
        // it is outside the two allowed members. The script attributes describe it to screen item
        // scripting under a different name and type.
        [DefaultValue(typeof(RTControlModes), "Default")]
        [Range(RTControlModes.Default, RTControlModes.Local)]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Browsable(true)]
        [Category("UTAH_Appearance")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [ScriptPropertyTypeForScreenItems("char*", "")]
        [ScriptPropertyNameForScreenItems("SkinName")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public RTControlModes ControlDesignMode
        {
            get
            {
                // The unboxing cast needs a boxed RTControlModes; a null result throws before any
                // validation runs.
                RTControlModes curVal = (RTControlModes)GetIndexedValue("ControlDesignMode", typeof(RTControlModes));
                PropertyResults defResult;
                // Only values outside Default and Local take the fallback branch; a valid stored
                // value returns at once without asking for a default.
                if (!this.ControlDesignMode_IsValid(curVal))
                {
                    object defVal = this.GetDefaultValue("ControlDesignMode", out defResult);
                    // If the default lookup reports PropertyNotSupported, the invalid stored value
                    // is returned unchanged. Otherwise the default is unboxed, so it must itself
                    // be a boxed RTControlModes.
                    if (defResult != PropertyResults.PropertyNotSupported)
                        curVal = (RTControlModes)defVal;
                }
                return curVal;
            }
            set
            {
                this.baseHmiObject["ControlDesignMode"] = value;
            }
        }

        // Accepts Default and Local by falling through to break; any other value, including a
        // numeric value cast to the enum, returns false. Example: Local gives true, a value
        // outside the enum's members gives false.
        public bool ControlDesignMode_IsValid(RTControlModes currentValue)
        {
            switch (currentValue)
            {
                case RTControlModes.Default:
                case RTControlModes.Local:
                    break;
                default:
                    return false;
            }
            return true;
        }

        // Security-category flag marked with PropertyChangedEvent; read and write follow the plain
        // bool pattern.
        [DefaultValue(typeof(bool), "True")]
        [Browsable(true)]
        [Category("UTAH_Security")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool Enabled
        {
            get
            {
                return (bool)(this.GetIndexedValue("Enabled", typeof(bool)));
            }
            set
            {
                this.baseHmiObject["Enabled"] = value;
            }
        }

        // The delimiter is limited to one character by the CharacterRestriction attribute, but the
        // setter stores any string, including an empty or longer one. The getter's as-cast returns
        // null for a non-string.
        [DefaultValue(typeof(string), ";")]
        [CharacterRestriction(MinTextLength = 1, MaxTextLength = 1, IsMultiline = false)]
        [Category("UTAH_DataExport")]
        [Editor(typeof(UICsvDelimiterEditor), typeof(UITypeEditor))]
        public string ExportDelimiter
        {
            get
            {
                return GetIndexedValue("ExportDelimiter", typeof(string)) as string;
            }
            set
            {
                this.baseHmiObject["ExportDelimiter"] = value;
            }
        }

        // Boolean export option; unboxed on read, unchecked on write.
        [DefaultValue(typeof(bool), "true")]
        [Category("UTAH_DataExport")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [MapProperty("ExportDirectoryChangeable")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool ExportDirectoryChangeable
        {
            get
            {
                return (bool)(this.GetIndexedValue("ExportDirectoryChangeable", typeof(bool)));
            }
            set
            {
                this.baseHmiObject["ExportDirectoryChangeable"] = value;
            }
        }

        // Directory name for export, read with an as-cast so a non-string value comes back as
        // null.
        [DefaultValue(typeof(string), "")]
        [Category("UTAH_DataExport")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string ExportDirectoryname
        {
            get
            {
                return GetIndexedValue("ExportDirectoryname", typeof(string)) as string;
            }
            set
            {
                this.baseHmiObject["ExportDirectoryname"] = value;
            }
        }

        // Default extension string is given in the attribute; nothing here adds or strips a dot.
        [DefaultValue(typeof(string), "csv")]
        [Category("UTAH_DataExport")]
        [MapProperty("ExportFileExtension")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string ExportFileExtension
        {
            get
            {
                return GetIndexedValue("ExportFileExtension", typeof(string)) as string;
            }
            set
            {
                this.baseHmiObject["ExportFileExtension"] = value;
            }
        }

        // The default filename is a literal token string in the attribute; this proxy does not
        // expand it and stores whatever string is set.
        [DefaultValue(typeof(string), "@OBJECTNAME")]
        [Category("UTAH_DataExport")]
        [MapProperty("ExportFilename")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string ExportFilename
        {
            get
            {
                return GetIndexedValue("ExportFilename", typeof(string)) as string;
            }
            set
            {
                this.baseHmiObject["ExportFilename"] = value;
            }
        }

        // Boolean export option with the same unboxing read and unchecked write.
        [DefaultValue(typeof(bool), "true")]
        [Category("UTAH_DataExport")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [MapProperty("ExportFilenameChangeable")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool ExportFilenameChangeable
        {
            get
            {
                return (bool)(this.GetIndexedValue("ExportFilenameChangeable", typeof(bool)));
            }
            set
            {
                this.baseHmiObject["ExportFilenameChangeable"] = value;
            }
        }

        // Unlike most properties here, SupportedDynamicTypes is given 0, so no dynamic types are
        // listed for it. The enum is unboxed on read.
        [DefaultValue(typeof(ExportFormatType), "Unicode")]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Browsable(true)]
        [Category("UTAH_DataExport")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(0)]
        public ExportFormatType ExportFormat
        {
            get
            {
                return (ExportFormatType)(this.GetIndexedValue("ExportFormat", typeof(ExportFormatType)));
            }
            set
            {
                this.baseHmiObject["ExportFormat"] = value;
            }
        }

        // The default is a fixed GUID string in the attribute; the property itself is a plain
        // string and does no parsing or format check.
        [DefaultValue(typeof(string), "{C49C9C51-E2F4-4FB8-BBC1-9299168FB9FE}")]
        [Category("UTAH_DataExport")]
        [MapProperty("ExportFormatGuid")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string ExportFormatGuid
        {
            get
            {
                return GetIndexedValue("ExportFormatGuid", typeof(string)) as string;
            }
            set
            {
                this.baseHmiObject["ExportFormatGuid"] = value;
            }
        }

        // Read-only string; the name can only change through the wrapped object.
        [Category("UTAH_DataExport")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string ExportFormatName
        {
            get
            {
                return GetIndexedValue("ExportFormatName", typeof(string)) as string;
            }
        }

        // Read-only and typed as object, so GetIndexedValue's result is returned without any cast.
        // The script attribute exposes it with a VARIANT type.
        [Category("UTAH_DataExport")]
        [ScriptPropertyTypeForScreenItems("VARIANT", "")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public object ExportParameters
        {
            get
            {
                return this.GetIndexedValue("ExportParameters", typeof(object));
            }
        }

        // The Range attribute and ExportSelection_IsValid allow only All, yet the getter does not
        // call the check and the setter stores any ExportRange value.
        [DefaultValue(typeof(ExportRange), "All")]
        [Range(ExportRange.All)]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Category("UTAH_DataExport")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [MapProperty("ExportSelection")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public ExportRange ExportSelection
        {
            get
            {
                return (ExportRange)(this.GetIndexedValue("ExportSelection", typeof(ExportRange)));
            }
            set
            {
                this.baseHmiObject["ExportSelection"] = value;
            }
        }

        // Only All reaches the break; every other ExportRange value returns false.
        public bool ExportSelection_IsValid(ExportRange currentValue)
        {
            switch (currentValue)
            {
                case ExportRange.All:
                    break;
                default:
                    return false;
            }
            return true;
        }

        // Boolean export option; plain unboxing read and unchecked write.
        [DefaultValue(typeof(bool), "true")]
        [Category("UTAH_DataExport")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [MapProperty("ExportShowDialog")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool ExportShowDialog
        {
            get
            {
                return (bool)(this.GetIndexedValue("ExportShowDialog", typeof(bool)));
            }
            set
            {
                this.baseHmiObject["ExportShowDialog"] = value;
            }
        }

        // Font property with no dynamic types listed. The value is read with an as-cast and passed
        // through GetNearestFont, so a non-Font stored value reaches that call as null.
        [DefaultValue(typeof(Font), "Tahoma, 16px")]
        [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
        [Category("UTAH_TextFormat")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(UITypeEditor))]
        [FontStyleRange]
        [NoCache(true)]
        [MapProperty("CtlFont")]
        [SupportedDynamicTypes(0)]
        [TypeConverter(typeof(UIFontTypeConverter))]
        public Font Font
        {
            get
            {
                // The as-cast yields null for anything that is not a Font, and that null is what
                // GetNearestFont receives.
                return GetNearestFont(this.GetIndexedValue("Font", typeof(Font)) as Font);
            }
            set
            {
                this.baseHmiObject["Font"] = value;
            }
        }

        // Enum property that also accepts numeric constants as a dynamic type; plain unboxing read
        // and unchecked write.
        [DefaultValue(typeof(GraphDirection), "FromRight")]
        [Category("UTAH_General")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [MapProperty("GraphDirection")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference | /* 8 */
                               SupportedDynamicTypes.NumericConstant) /* 16 */
        ]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public GraphDirection GraphDirection
        {
            get
            {
                return (GraphDirection)(this.GetIndexedValue("GraphDirection", typeof(GraphDirection)));
            }
            set
            {
                this.baseHmiObject["GraphDirection"] = value;
            }
        }

        // Height has a 0..10000 range in its attribute, and unlike most ranged properties the
        // getter enforces it by clamping on read; the setter stores the raw value, so an
        // out-of-range write reads back changed.
        [DefaultValue(typeof(int), "30")]
        [Range(MinValue = 0, MaxValue = 10000)]
        [Browsable(true)]
        [Category("UTAH_Layout")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int Height
        {
            get
            {
                // Clamping happens after unboxing: a stored 12000 reads as 10000, a stored -5
                // reads as 0, and 300 reads as 300.
                return Height_GetNearestLimit((int)(this.GetIndexedValue("Height", typeof(int))));
            }
            set
            {
                this.baseHmiObject["Height"] = value;
            }
        }

        // Both bounds can fail here: -1 and 10001 give false, 0 and 10000 give true.
        public bool Height_IsValid(int currentValue)
        {
            return 0 <= currentValue && currentValue <= 10000;
        }

        // Pins a value into 0..10000 by checking the lower bound, then the upper bound, and
        // otherwise returning the value unchanged.
        private int Height_GetNearestLimit(int currentValue)
        {
            if (currentValue < 0)
                return 0;
            if (currentValue > 10000)
                return 10000;
            return currentValue;
        }

        // The editor and type converter are named by assembly-qualified strings rather than
        // typeof, so they are resolved by name when needed and a renamed type breaks only at that
        // point. No range check is applied on read or write.
        [DefaultValue(typeof(int), "0")]
        [Browsable(true)]
        [Category("UTAH_Misc")]
        [Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(UITypeEditor))]
        [PropertyChangedEvent]
        [SupportedDynamicTypes]
        [TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen")]
        public int Layer
        {
            get
            {
                return (int)(this.GetIndexedValue("Layer", typeof(int)));
            }
            set
            {
                this.baseHmiObject["Layer"] = value;
            }
        }

        // Horizontal position with a symmetric range; the getter does not call Left_IsValid, so an
        // out-of-range stored value is returned as is.
        [DefaultValue(typeof(int), "0")]
        [Range(MinValue = -32767, MaxValue = 32767)]
        [Category("UTAH_Layout")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int Left
        {
            get
            {
                return (int)(this.GetIndexedValue("Left", typeof(int)));
            }
            set
            {
                this.baseHmiObject["Left"] = value;
            }
        }

        // Inclusive on both ends: -32767 and 32767 give true, -32768 and 32768 give false.
        public bool Left_IsValid(int currentValue)
        {
            return -32767 <= currentValue && currentValue <= 32767;
        }

        // Line color read through GetNearestColor like BackColor, so the value read may differ
        // from the value written.
        [DefaultValue(typeof(Color), "0x7E7D68")]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [Category("UTAH_Appearance")]
        [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        [MapProperty("LineColor")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public Color LineColor
        {
            get
            {
                return GetNearestColor((Color)(this.GetIndexedValue("LineColor", typeof(Color))));
            }
            set
            {
                this.baseHmiObject["LineColor"] = value;
            }
        }

        // Width with a 0 upward range in metadata only; the getter returns the stored int
        // unchanged and the setter stores any int.
        [DefaultValue(typeof(int), "1")]
        [Range(MinValue = 0, MaxValue = int.MaxValue)]
        [Category("UTAH_Appearance")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [MapProperty("LineWidth")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int LineWidth
        {
            get
            {
                return (int)(this.GetIndexedValue("LineWidth", typeof(int)));
            }
            set
            {
                this.baseHmiObject["LineWidth"] = value;
            }
        }

        // As with BorderWidth, only the lower bound can fail: -1 gives false, 0 gives true.
        public bool LineWidth_IsValid(int currentValue)
        {
            return 0 <= currentValue && currentValue <= int.MaxValue;
        }

        // Boolean general option with a true default in the attribute; plain read and write.
        [DefaultValue(typeof(bool), "True")]
        [Category("UTAH_General")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [MapProperty("LoadDataImmediately")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool LoadDataImmediately
        {
            get
            {
                return (bool)(this.GetIndexedValue("LoadDataImmediately", typeof(bool)));
            }
            set
            {
                this.baseHmiObject["LoadDataImmediately"] = value;
            }
        }

        // Point value unboxed on read; a stored value that is not a boxed Point throws
        // InvalidCastException.
        [Category("UTAH_Layout")]
        public Point Location
        {
            get
            {
                return (Point)(this.GetIndexedValue("Location", typeof(Point)));
            }
            set
            {
                this.baseHmiObject["Location"] = value;
            }
        }

        // Boolean window option; plain unboxing read and unchecked write.
        [DefaultValue(typeof(bool), "true")]
        [Category("UTAH_Window")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [MapProperty("Moveable")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool Moveable
        {
            get
            {
                return (bool)(this.GetIndexedValue("Moveable", typeof(bool)));
            }
            set
            {
                this.baseHmiObject["Moveable"] = value;
            }
        }

        // Object name read with an as-cast; a non-string or missing value gives null. The
        // CharacterRestriction attribute is present without arguments and the setter adds no
        // check.
        [Browsable(true)]
        [Category("UTAH_Misc")]
        [PropertyChangedEvent]
        [SupportedDynamicTypes]
        [CharacterRestriction]
        public string Name
        {
            get
            {
                return GetIndexedValue("Name", typeof(string)) as string;
            }
            set
            {
                this.baseHmiObject["Name"] = value;
            }
        }

        // Read-only and hidden; the result of GetIndexedValue is returned after an identity cast
        // to object.
        [Browsable(false)]
        public object Object
        {
            get
            {
                return (object)(this.GetIndexedValue("Object", typeof(object)));
            }
        }

        // Hidden Guid property; the stored value must be a boxed Guid for the unboxing cast to
        // succeed.
        [Browsable(false)]
        public Guid OcxGuid
        {
            get
            {
                return (Guid)(this.GetIndexedValue("OcxGuid", typeof(Guid)));
            }
            set
            {
                this.baseHmiObject["OcxGuid"] = value;
            }
        }

        // Hidden and marked NotCloned. An as-cast to AxHost.State returns null for any value of
        // another type.
        [NotCloned]
        [Browsable(false)]
        public AxHost.State OcxState
        {
            get
            {
                return GetIndexedValue("OcxState", typeof(AxHost.State)) as AxHost.State;
            }
            set
            {
                this.baseHmiObject["OcxState"] = value;
            }
        }

        // Read-only byte array, hidden and marked NotCloned; the as-cast yields null if the stored
        // value is not a byte array.
        [NotCloned]
        [Browsable(false)]
        public byte[] OcxStateForEs2Rt
        {
            get
            {
                return GetIndexedValue("OcxStateForEs2Rt", typeof(byte[])) as byte[];
            }
        }

        // Boolean general option with a true default; plain read and write.
        [DefaultValue(typeof(bool), "True")]
        [Category("UTAH_General")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [MapProperty("Online")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool Online
        {
            get
            {
                return (bool)(this.GetIndexedValue("Online", typeof(bool)));
            }
            set
            {
                this.baseHmiObject["Online"] = value;
            }
        }

        // Reference to another object as an HmiObjectHandle, read with an as-cast so a wrong type
        // gives null. Its dynamic types list only string and tag, without picture reference.
        [ApplicableType(".Report.HmiPrintConfiguration",
                       EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor",
                       TypeConverter = "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common",
                       DefaultValueName = "PrintJob_Default;Siemens.Welrator.Hmi.Common.UI.dll;Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.ObjectPickerDeleteConnectionInfo",
                       ValidationStyle = ValidationStyle.InvalidReferences)]
        [Category("UTAH_General")]
        [ScriptPropertyTypeForScreenItems("char*", "")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag)] /* 2 */
        public HmiObjectHandle PrintJob
        {
            get
            {
                return GetIndexedValue("PrintJob", typeof(HmiObjectHandle)) as HmiObjectHandle;
            }
            set
            {
                this.baseHmiObject["PrintJob"] = value;
            }
        }

        // Enum getter with the same fallback as ControlDesignMode: an invalid stored value is
        // replaced by the default unless the default lookup reports PropertyNotSupported.
        [DefaultValue(typeof(RTPersistence), "Discard")]
        [Range(RTPersistence.Cycle, RTPersistence.Discard)]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Category("UTAH_Security")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [MapProperty("RTPersistence")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public RTPersistence RTPersistence
        {
            get
            {
                // Unboxing needs a boxed RTPersistence; null throws before validation.
                RTPersistence curVal = (RTPersistence)(GetIndexedValue("RTPersistence", typeof(RTPersistence)));
                PropertyResults defResult;
                // Only values other than Cycle and Discard lead to the default lookup.
                if (!this.RTPersistence_IsValid(curVal))
                {
                    object defVal = this.GetDefaultValue("RTPersistence", out defResult);
                    // A supported default is unboxed and returned; when unsupported, the invalid
                    // stored value is what the caller gets.
                    if (defResult != PropertyResults.PropertyNotSupported)
                        curVal = (RTPersistence)defVal;
                }
                return curVal;
            }
            set
            {
                this.baseHmiObject["RTPersistence"] = value;
            }
        }

        // Accepts exactly Cycle and Discard by falling through; everything else returns false.
        public bool RTPersistence_IsValid(RTPersistence currentValue)
        {
            switch (currentValue)
            {
                case RTPersistence.Cycle:
                case RTPersistence.Discard:
                    break;
                default:
                    return false;
            }
            return true;
        }

        // Handle to an authorization object, read with an as-cast; a value of another type reads
        // as null.
        [ApplicableType(".RTSecurity.HmiRTAuthorization",
                       EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor",
                       TypeConverter = "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common",
                       ValidationStyle = ValidationStyle.InvalidReferences)]
        [Category("UTAH_Security")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public HmiObjectHandle RTPersistenceAuthorization
        {
            get
            {
                return GetIndexedValue("RTPersistenceAuthorization", typeof(HmiObjectHandle)) as HmiObjectHandle;
            }
            set
            {
                this.baseHmiObject["RTPersistenceAuthorization"] = value;
            }
        }

        // Enum property marked to repaint the property grid when changed; no validation on read or
        // write.
        [DefaultValue(typeof(RTPersistenceType), "No")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Category("UTAH_Security")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [MapProperty("RTPersistenceType")]
        public RTPersistenceType RTPersistenceType
        {
            get
            {
                return (RTPersistenceType)(this.GetIndexedValue("RTPersistenceType", typeof(RTPersistenceType)));
            }
            set
            {
                this.baseHmiObject["RTPersistenceType"] = value;
            }
        }

        // Boolean option with a False default; plain unboxing read and unchecked write.
        [DefaultValue(typeof(bool), "False")]
        [Category("UTAH_General")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [MapProperty("ShowRuler")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool ShowRuler
        {
            get
            {
                return (bool)(this.GetIndexedValue("ShowRuler", typeof(bool)));
            }
            set
            {
                this.baseHmiObject["ShowRuler"] = value;
            }
        }

        // Boolean appearance option; same read and write path as ShowRuler.
        [DefaultValue(typeof(bool), "False")]
        [Category("UTAH_Appearance")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [MapProperty("ShowRulerInAxis")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool ShowRulerInAxis
        {
            get
            {
                return (bool)(this.GetIndexedValue("ShowRulerInAxis", typeof(bool)));
            }
            set
            {
                this.baseHmiObject["ShowRulerInAxis"] = value;
            }
        }

        // Enum property unboxed on read; no _IsValid exists for it, so every stored value passes
        // through.
        [DefaultValue(typeof(ScrollbarVisibility), "OnDemand")]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Category("UTAH_Window")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [MapProperty("ShowScrollbars")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public ScrollbarVisibility ShowScrollbars
        {
            get
            {
                return (ScrollbarVisibility)(this.GetIndexedValue("ShowScrollbars", typeof(ScrollbarVisibility)));
            }
            set
            {
                this.baseHmiObject["ShowScrollbars"] = value;
            }
        }

        // The Range attribute lists three members and ShowTitle_IsValid accepts the same three,
        // but this getter returns the unboxed value without calling the check, unlike
        // ControlDesignMode.
        [DefaultValue(typeof(WindowHeaderStyle), "Standard")]
        [Browsable(true)]
        [Category("UTAH_Window")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [MapProperty("ShowTitle")]
        [Range(WindowHeaderStyle.None, WindowHeaderStyle.Tiny, WindowHeaderStyle.Standard)]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public WindowHeaderStyle ShowTitle
        {
            get
            {
                return (WindowHeaderStyle)(this.GetIndexedValue("ShowTitle", typeof(WindowHeaderStyle)));
            }
            set
            {
                this.baseHmiObject["ShowTitle"] = value;
            }
        }

        // None, Tiny and Standard fall through to break and give true; any other value gives
        // false.
        public bool ShowTitle_IsValid(WindowHeaderStyle currentValue)
        {
            switch (currentValue)
            {
                case WindowHeaderStyle.None:
                case WindowHeaderStyle.Tiny:
                case WindowHeaderStyle.Standard:
                    break;
                default:
                    return false;
            }
            return true;
        }

        // Boolean appearance option with a True default; plain read and write.
        [DefaultValue(typeof(bool), "True")]
        [Category("UTAH_Appearance")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [MapProperty("ShowTrendIcon")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool ShowTrendIcon
        {
            get
            {
                return (bool)(this.GetIndexedValue("ShowTrendIcon", typeof(bool)));
            }
            set
            {
                this.baseHmiObject["ShowTrendIcon"] = value;
            }
        }

        // Hidden Size value with a PropertyChangedEvent marker; unboxed on read and stored
        // unchanged on write.
        [DefaultValue(typeof(Size), "60,30")]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        [Browsable(false)]
        [Category("UTAH_Layout")]
        public Size Size
        {
            get
            {
                return (Size)(this.GetIndexedValue("Size", typeof(Size)));
            }
            set
            {
                this.baseHmiObject["Size"] = value;
            }
        }

        // Boolean window option; plain unboxing read and unchecked write.
        [DefaultValue(typeof(bool), "true")]
        [Browsable(true)]
        [Category("UTAH_Window")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [MapProperty("Sizeable")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool Sizeable
        {
            get
            {
                return (bool)(this.GetIndexedValue("Sizeable", typeof(bool)));
            }
            set
            {
                this.baseHmiObject["Sizeable"] = value;
            }
        }

        // Statusbar background color, passed through GetNearestColor on read like the other
        // top-level colors.
        [DefaultValue(typeof(Color), "0xECE9D8")]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [Category("UTAH_Statusbar/General")]
        [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        [MapProperty("StatusbarBackColor")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public Color StatusbarBackColor
        {
            get
            {
                return GetNearestColor((Color)(this.GetIndexedValue("StatusbarBackColor", typeof(Color))));
            }
            set
            {
                this.baseHmiObject["StatusbarBackColor"] = value;
            }
        }

        // Read-only string; no setter exists, so this proxy can only report the value.
        [Category("UTAH_Statusbar/Elements")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string StatusbarElementAdd
        {
            get
            {
                return GetIndexedValue("StatusbarElementAdd", typeof(string)) as string;
            }
        }

        // The statusbar element properties from here on are getter-only and read a single named
        // value with no index argument; StatusbarElementIndex is the one writable member in this
        // group.
        [Category("UTAH_Statusbar/Elements")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool StatusbarElementAutoSize
        {
            get
            {
                return (bool)(this.GetIndexedValue("StatusbarElementAutoSize", typeof(bool)));
            }
        }

        // Read-only int unboxed from the stored value; a boxed value of another numeric type
        // throws InvalidCastException.
        [Category("UTAH_Statusbar/Elements")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int StatusbarElementCount
        {
            get
            {
                return (int)(this.GetIndexedValue("StatusbarElementCount", typeof(int)));
            }
        }

        // Read-only int; same unboxing rules as StatusbarElementCount.
        [Category("UTAH_Statusbar/Elements")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int StatusbarElementIconId
        {
            get
            {
                return (int)(this.GetIndexedValue("StatusbarElementIconId", typeof(int)));
            }
        }

        // Read-only int read under its own name.
        [Category("UTAH_Statusbar/Elements")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int StatusbarElementId
        {
            get
            {
                return (int)(this.GetIndexedValue("StatusbarElementId", typeof(int)));
            }
        }

        // The only statusbar element member here with a setter. Its range of 0 upward is declared
        // in metadata, but neither accessor enforces it.
        [DefaultValue(typeof(int), "0")]
        [Range(MinValue = 0, MaxValue = int.MaxValue)]
        [Category("UTAH_Statusbar/Elements")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int StatusbarElementIndex
        {
            get
            {
                return (int)(this.GetIndexedValue("StatusbarElementIndex", typeof(int)));
            }
            set
            {
                this.baseHmiObject["StatusbarElementIndex"] = value;
            }
        }

        // Only the lower bound matters: -1 gives false, 0 gives true.
        public bool StatusbarElementIndex_IsValid(int currentValue)
        {
            return 0 <= currentValue && currentValue <= int.MaxValue;
        }

        // Read-only string read with an as-cast, so a missing value gives null.
        [Category("UTAH_Statusbar/Elements")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string StatusbarElementName
        {
            get
            {
                return GetIndexedValue("StatusbarElementName", typeof(string)) as string;
            }
        }

        // Read-only string; null when the stored value is not a string.
        [Category("UTAH_Statusbar/Elements")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string StatusbarElementRemove
        {
            get
            {
                return GetIndexedValue("StatusbarElementRemove", typeof(string)) as string;
            }
        }

        // Read-only string following the same as-cast read.
        [Category("UTAH_Statusbar/Elements")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string StatusbarElementRename
        {
            get
            {
                return GetIndexedValue("StatusbarElementRename", typeof(string)) as string;
            }
        }

        // Read-only int unboxed from the wrapped object.
        [Category("UTAH_Statusbar/Elements")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int StatusbarElementRepos
        {
            get
            {
                return (int)(this.GetIndexedValue("StatusbarElementRepos", typeof(int)));
            }
        }

        // The element collection itself, excluded from scripting and reference handling by its
        // attributes and edited through a grid editor. The as-cast yields null when the stored
        // value is not a CoreCollectionWrapper, and the setter replaces the whole collection.
        [IgnoreForScripting]
        [IgnoreReference]
        [Category("UTAH_Statusbar/Elements")]
        [Editor(typeof(UIControlStatusbarElementGridEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ChildCollectionTypeConverter))]
        public CoreCollectionWrapper StatusbarElements
        {
            get
            {
                return GetIndexedValue("StatusbarElements", typeof(CoreCollectionWrapper)) as CoreCollectionWrapper;
            }
            set
            {
                this.baseHmiObject["StatusbarElements"] = value;
            }
        }

        // Read-only string; null for a non-string value.
        [Category("UTAH_Statusbar/Elements")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string StatusbarElementText
        {
            get
            {
                return GetIndexedValue("StatusbarElementText", typeof(string)) as string;
            }
        }

        // Read-only string read the same way as StatusbarElementText.
        [Category("UTAH_Statusbar/Elements")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string StatusbarElementTooltipText
        {
            get
            {
                return GetIndexedValue("StatusbarElementTooltipText", typeof(string)) as string;
            }
        }

        // Read-only bool; unboxing throws on a null result.
        [Category("UTAH_Statusbar/Elements")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool StatusbarElementUserDefined
        {
            get
            {
                return (bool)(this.GetIndexedValue("StatusbarElementUserDefined", typeof(bool)));
            }
        }

        // Read-only bool; same unboxing rules.
        [Category("UTAH_Statusbar/Elements")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool StatusbarElementVisible
        {
            get
            {
                return (bool)(this.GetIndexedValue("StatusbarElementVisible", typeof(bool)));
            }
        }

        // Read-only int unboxed from the wrapped object.
        [Category("UTAH_Statusbar/Elements")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int StatusbarElementWidth
        {
            get
            {
                return (int)(this.GetIndexedValue("StatusbarElementWidth", typeof(int)));
            }
        }

        // Statusbar font, read through GetNearestFont after an as-cast, exactly like Font; a
        // non-Font value reaches GetNearestFont as null.
        [DefaultValue(typeof(Font), "Tahoma, 16px")]
        [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
        [Category("UTAH_TextFormat")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(UITypeEditor))]
        [FontStyleRange]
        [NoCache(true)]
        [MapProperty("StatusbarFont")]
        [SupportedDynamicTypes(0)]
        [TypeConverter(typeof(UIFontTypeConverter))]
        public Font StatusbarFont
        {
            get
            {
                return GetNearestFont(this.GetIndexedValue("StatusbarFont", typeof(Font)) as Font);
            }
            set
            {
                this.baseHmiObject["StatusbarFont"] = value;
            }
        }

        // Font color read through GetNearestColor, so the value read can differ from the value
        // written.
        [DefaultValue(typeof(Color), "0x000000")]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [Category("UTAH_TextFormat")]
        [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        [MapProperty("StatusbarFontColor")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public Color StatusbarFontColor
        {
            get
            {
                return GetNearestColor((Color)(this.GetIndexedValue("StatusbarFontColor", typeof(Color))));
            }
            set
            {
                this.baseHmiObject["StatusbarFontColor"] = value;
            }
        }

        // Boolean statusbar option with a True default; plain read and write.
        [DefaultValue(typeof(bool), "True")]
        [Category("UTAH_Statusbar/General")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [MapProperty("StatusbarShowTooltips")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool StatusbarShowTooltips
        {
            get
            {
                return (bool)(this.GetIndexedValue("StatusbarShowTooltips", typeof(bool)));
            }
            set
            {
                this.baseHmiObject["StatusbarShowTooltips"] = value;
            }
        }

        // Read-only string with no setter.
        [Category("UTAH_Statusbar/General")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string StatusbarText
        {
            get
            {
                return GetIndexedValue("StatusbarText", typeof(string)) as string;
            }
        }

        // Boolean statusbar option with a False default; plain read and write.
        [DefaultValue(typeof(bool), "False")]
        [Category("UTAH_Statusbar/General")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [MapProperty("StatusbarUseBackColor")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool StatusbarUseBackColor
        {
            get
            {
                return (bool)(this.GetIndexedValue("StatusbarUseBackColor", typeof(bool)));
            }
            set
            {
                this.baseHmiObject["StatusbarUseBackColor"] = value;
            }
        }

        // Boolean statusbar option with a True default; plain read and write.
        [DefaultValue(typeof(bool), "True")]
        [Category("UTAH_Statusbar/General")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [MapProperty("StatusbarVisible")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool StatusbarVisible
        {
            get
            {
                return (bool)(this.GetIndexedValue("StatusbarVisible", typeof(bool)));
            }
            set
            {
                this.baseHmiObject["StatusbarVisible"] = value;
            }
        }

        // Hidden int with a 0..32767 range in metadata; the getter does not clamp and the setter
        // does not call TabIndex_IsValid.
        [DefaultValue(typeof(int), "1")]
        [Range(MinValue = 0, MaxValue = 32767)]
        [Category("UTAH_General")]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        [Browsable(false)]
        public int TabIndex
        {
            get
            {
                return (int)(this.GetIndexedValue("TabIndex", typeof(int)));
            }
            set
            {
                this.baseHmiObject["TabIndex"] = value;
            }
        }

        // Inclusive range check: 0 and 32767 give true, -1 and 32768 give false.
        public bool TabIndex_IsValid(int currentValue)
        {
            return 0 <= currentValue && currentValue <= 32767;
        }

        // Hidden int with a -1 default and no dynamic types; it has no _IsValid method, so any int
        // is read and written unchanged.
        [DefaultValue(typeof(int), "-1")]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(0)]
        [Browsable(false)]
        public int TabIndexAlpha
        {
            get
            {
                return (int)(this.GetIndexedValue("TabIndexAlpha", typeof(int)));
            }
            set
            {
                this.baseHmiObject["TabIndexAlpha"] = value;
            }
        }

        // Enum getter with the default fallback used by ControlDesignMode and RTPersistence; it
        // also lists numeric constants among its dynamic types.
        [DefaultValue(typeof(TimeBase), "DeviceSetting")]
        [Range(TimeBase.DeviceSetting,
                TimeBase.Manual_UTC,
                TimeBase.Manual_LocalTime)]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Category("UTAH_General")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference | /* 8 */
                               SupportedDynamicTypes.NumericConstant) /* 16 */
        ]
        public TimeBase TimeBase
        {
            get
            {
                // A null or differently typed result throws here, before the check runs.
                TimeBase curVal = (TimeBase)(GetIndexedValue("TimeBase", typeof(TimeBase)));
                PropertyResults defResult;
                // Any value other than the three members accepted by TimeBase_IsValid takes the
                // default lookup.
                if (!this.TimeBase_IsValid(curVal))
                {
                    object defVal = this.GetDefaultValue("TimeBase", out defResult);
                    // If no default is supported, the invalid stored value is returned; otherwise
                    // the default is unboxed as a TimeBase.
                    if (defResult != PropertyResults.PropertyNotSupported)
                        curVal = (TimeBase)defVal;
                }
                return curVal;
            }
            set
            {
                this.baseHmiObject["TimeBase"] = value;
            }
        }

        // DeviceSetting, Manual_UTC and Manual_LocalTime fall through to true; everything else
        // returns false.
        public bool TimeBase_IsValid(TimeBase currentValue)
        {
            switch (currentValue)
            {
                case TimeBase.DeviceSetting:
                case TimeBase.Manual_UTC:
                case TimeBase.Manual_LocalTime:
                    break;
                default:
                    return false;
            }
            return true;
        }

        // Enum property placed in a toolbar category rather than a prefixed one; unboxed on read
        // with no validation.
        [DefaultValue(typeof(ToolbarPosition), "Top")]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Category("Toolbar/General")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [MapProperty("ToolbarAlignment")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public ToolbarPosition ToolbarAlignment
        {
            get
            {
                return (ToolbarPosition)(this.GetIndexedValue("ToolbarAlignment", typeof(ToolbarPosition)));
            }
            set
            {
                this.baseHmiObject["ToolbarAlignment"] = value;
            }
        }

        // Toolbar background color, passed through GetNearestColor on read.
        [DefaultValue(typeof(Color), "0xECE9D8")]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [Category("Toolbar/General")]
        [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        [MapProperty("ToolbarBackColor")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public Color ToolbarBackColor
        {
            get
            {
                return GetNearestColor((Color)(this.GetIndexedValue("ToolbarBackColor", typeof(Color))));
            }
            set
            {
                this.baseHmiObject["ToolbarBackColor"] = value;
            }
        }

        // The toolbar button properties from here on are getter-only, except ToolbarButtonIndex
        // and the ToolbarButtons collection which also have setters.
        [Category("Toolbar/Buttons")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool ToolbarButtonActive
        {
            get
            {
                return (bool)(this.GetIndexedValue("ToolbarButtonActive", typeof(bool)));
            }
        }

        // Read-only string; null for a non-string value.
        [Category("Toolbar/Buttons")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string ToolbarButtonAdd
        {
            get
            {
                return GetIndexedValue("ToolbarButtonAdd", typeof(string)) as string;
            }
        }

        // Read-only int; despite a spin editor, no setter exists, so the value is not changed
        // through this proxy.
        [Category("Toolbar/Buttons")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int ToolbarButtonAuthorization
        {
            get
            {
                return (int)(this.GetIndexedValue("ToolbarButtonAuthorization", typeof(int)));
            }
        }

        // Read-only bool unboxed from the wrapped object.
        [Category("Toolbar/Buttons")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool ToolbarButtonBeginGroup
        {
            get
            {
                return (bool)(this.GetIndexedValue("ToolbarButtonBeginGroup", typeof(bool)));
            }
        }

        // Read-only int placed in the toolbar general category rather than with the button
        // properties.
        [Category("Toolbar/General")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int ToolbarButtonClick
        {
            get
            {
                return (int)(this.GetIndexedValue("ToolbarButtonClick", typeof(int)));
            }
        }

        // Read-only int unboxed from the stored value.
        [Category("Toolbar/Buttons")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int ToolbarButtonCount
        {
            get
            {
                return (int)(this.GetIndexedValue("ToolbarButtonCount", typeof(int)));
            }
        }

        // Read-only bool.
        [Category("Toolbar/Buttons")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool ToolbarButtonEnabled
        {
            get
            {
                return (bool)(this.GetIndexedValue("ToolbarButtonEnabled", typeof(bool)));
            }
        }

        // Read-only int; same unboxing rules.
        [Category("Toolbar/Buttons")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int ToolbarButtonHotKey
        {
            get
            {
                return (int)(this.GetIndexedValue("ToolbarButtonHotKey", typeof(int)));
            }
        }

        // Read-only int.
        [Category("Toolbar/Buttons")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int ToolbarButtonId
        {
            get
            {
                return (int)(this.GetIndexedValue("ToolbarButtonId", typeof(int)));
            }
        }

        // Writable index in the toolbar button group. The 0 upward range is metadata only; the
        // accessors pass values through.
        [DefaultValue(typeof(int), "0")]
        [Range(MinValue = 0, MaxValue = int.MaxValue)]
        [Category("Toolbar/Buttons")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int ToolbarButtonIndex
        {
            get
            {
                return (int)(this.GetIndexedValue("ToolbarButtonIndex", typeof(int)));
            }
            set
            {
                this.baseHmiObject["ToolbarButtonIndex"] = value;
            }
        }

        // Only the lower bound can fail: -1 gives false, 0 gives true.
        public bool ToolbarButtonIndex_IsValid(int currentValue)
        {
            return 0 <= currentValue && currentValue <= int.MaxValue;
        }

        // Read-only bool.
        [Category("Toolbar/Buttons")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool ToolbarButtonLocked
        {
            get
            {
                return (bool)(this.GetIndexedValue("ToolbarButtonLocked", typeof(bool)));
            }
        }

        // Read-only string read with an as-cast.
        [Category("Toolbar/Buttons")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string ToolbarButtonName
        {
            get
            {
                return GetIndexedValue("ToolbarButtonName", typeof(string)) as string;
            }
        }

        // Read-only string; null when the value is not a string.
        [Category("Toolbar/Buttons")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string ToolbarButtonRemove
        {
            get
            {
                return GetIndexedValue("ToolbarButtonRemove", typeof(string)) as string;
            }
        }

        // Read-only string.
        [Category("Toolbar/Buttons")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string ToolbarButtonRename
        {
            get
            {
                return GetIndexedValue("ToolbarButtonRename", typeof(string)) as string;
            }
        }

        // Read-only int.
        [Category("Toolbar/Buttons")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int ToolbarButtonRepos
        {
            get
            {
                return (int)(this.GetIndexedValue("ToolbarButtonRepos", typeof(int)));
            }
        }

        // The toolbar button collection, excluded from scripting and reference handling and edited
        // through its own grid editor. Reading gives null when the value is not a
        // CoreCollectionWrapper; writing replaces the whole collection.
        [IgnoreForScripting]
        [IgnoreReference]
        [Category("Toolbar/Buttons")]
        [Editor(typeof(UIControlToolbarButtonGridEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ChildCollectionTypeConverter))]
        public CoreCollectionWrapper ToolbarButtons
        {
            get
            {
                return GetIndexedValue("ToolbarButtons", typeof(CoreCollectionWrapper)) as CoreCollectionWrapper;
            }
            set
            {
                this.baseHmiObject["ToolbarButtons"] = value;
            }
        }

        // Read-only string.
        [Category("Toolbar/Buttons")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string ToolbarButtonTooltipText
        {
            get
            {
                return GetIndexedValue("ToolbarButtonTooltipText", typeof(string)) as string;
            }
        }

        // Read-only bool.
        [Category("Toolbar/Buttons")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool ToolbarButtonUserDefined
        {
            get
            {
                return (bool)(this.GetIndexedValue("ToolbarButtonUserDefined", typeof(bool)));
            }
        }

        // Read-only bool.
        [Category("Toolbar/Buttons")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool ToolbarButtonVisible
        {
            get
            {
                return (bool)(this.GetIndexedValue("ToolbarButtonVisible", typeof(bool)));
            }
        }

        // Boolean toolbar option with a true default; plain read and write.
        [DefaultValue(typeof(bool), "true")]
        [Category("Toolbar/General")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [MapProperty("ToolbarShowTooltips")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool ToolbarShowTooltips
        {
            get
            {
                return (bool)(this.GetIndexedValue("ToolbarShowTooltips", typeof(bool)));
            }
            set
            {
                this.baseHmiObject["ToolbarShowTooltips"] = value;
            }
        }

        // Boolean toolbar option with a false default; plain read and write.
        [DefaultValue(typeof(bool), "false")]
        [Category("Toolbar/General")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [MapProperty("ToolbarUseBackColor")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool ToolbarUseBackColor
        {
            get
            {
                return (bool)(this.GetIndexedValue("ToolbarUseBackColor", typeof(bool)));
            }
            set
            {
                this.baseHmiObject["ToolbarUseBackColor"] = value;
            }
        }

        // Boolean toolbar option marked browsable; plain read and write.
        [DefaultValue(typeof(bool), "true")]
        [Browsable(true)]
        [Category("Toolbar/General")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [MapProperty("ToolbarUseHotKeys")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool ToolbarUseHotKeys
        {
            get
            {
                return (bool)(this.GetIndexedValue("ToolbarUseHotKeys", typeof(bool)));
            }
            set
            {
                this.baseHmiObject["ToolbarUseHotKeys"] = value;
            }
        }

        // Boolean toolbar option with a true default; plain read and write.
        [DefaultValue(typeof(bool), "true")]
        [Category("Toolbar/General")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [MapProperty("ToolbarVisible")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool ToolbarVisible
        {
            get
            {
                return (bool)(this.GetIndexedValue("ToolbarVisible", typeof(bool)));
            }
            set
            {
                this.baseHmiObject["ToolbarVisible"] = value;
            }
        }

        // Vertical position with the same symmetric range as Left, enforced by neither accessor.
        [DefaultValue(typeof(int), "0")]
        [Range(MinValue = -32767, MaxValue = 32767)]
        [Category("UTAH_Layout")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int Top
        {
            get
            {
                return (int)(this.GetIndexedValue("Top", typeof(int)));
            }
            set
            {
                this.baseHmiObject["Top"] = value;
            }
        }

        // Inclusive on both ends: -32767 and 32767 pass, -32768 and 32768 fail.
        public bool Top_IsValid(int currentValue)
        {
            return -32767 <= currentValue && currentValue <= 32767;
        }

        // The trend properties from here on are getter-only, except TrendIndex and the Trends
        // collection. Editors named by strings are resolved by type name at the point of use.
        [Category("UTAH_Trend")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool TrendActualize
        {
            get
            {
                return (bool)(this.GetIndexedValue("TrendActualize", typeof(bool)));
            }
        }

        // Read-only string.
        [Category("UTAH_Trend")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string TrendAdd
        {
            get
            {
                return GetIndexedValue("TrendAdd", typeof(string)) as string;
            }
        }

        // DateTime is a value type, so the stored value must be a boxed DateTime; null throws
        // NullReferenceException on unboxing.
        [Category("UTAH_Trend")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public DateTime TrendBeginTime
        {
            get
            {
                return (DateTime)(this.GetIndexedValue("TrendBeginTime", typeof(DateTime)));
            }
        }

        // Unlike the top-level color properties, this trend color is returned directly without
        // going through GetNearestColor.
        [Category("UTAH_Trend")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public Color TrendColor
        {
            get
            {
                return (Color)(this.GetIndexedValue("TrendColor", typeof(Color)));
            }
        }

        // Read-only int.
        [Category("UTAH_Trend")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int TrendCount
        {
            get
            {
                return (int)(this.GetIndexedValue("TrendCount", typeof(int)));
            }
        }

        // Read-only DateTime with the same unboxing requirement as TrendBeginTime.
        [Category("UTAH_Trend")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public DateTime TrendEndTime
        {
            get
            {
                return (DateTime)(this.GetIndexedValue("TrendEndTime", typeof(DateTime)));
            }
        }

        // Read-only bool.
        [Category("UTAH_Trend")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool TrendExtendedColorSet
        {
            get
            {
                return (bool)(this.GetIndexedValue("TrendExtendedColorSet", typeof(bool)));
            }
        }

        // Read-only bool.
        [Category("UTAH_Trend")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool TrendFill
        {
            get
            {
                return (bool)(this.GetIndexedValue("TrendFill", typeof(bool)));
            }
        }

        // Returned as stored, without the GetNearestColor step.
        [Category("UTAH_Trend")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public Color TrendFillColor
        {
            get
            {
                return (Color)(this.GetIndexedValue("TrendFillColor", typeof(Color)));
            }
        }

        // Writable index in the trend group; the 0 upward range is metadata only.
        [DefaultValue(typeof(int), "0")]
        [Range(MinValue = 0, MaxValue = int.MaxValue)]
        [Category("UTAH_Trend")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int TrendIndex
        {
            get
            {
                return (int)(this.GetIndexedValue("TrendIndex", typeof(int)));
            }
            set
            {
                this.baseHmiObject["TrendIndex"] = value;
            }
        }

        // Only negative values fail: -1 gives false, 0 gives true.
        public bool TrendIndex_IsValid(int currentValue)
        {
            return 0 <= currentValue && currentValue <= int.MaxValue;
        }

        // Read-only string.
        [Category("UTAH_Trend")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string TrendLabel
        {
            get
            {
                return GetIndexedValue("TrendLabel", typeof(string)) as string;
            }
        }

        // Read-only enum unboxed from the stored value.
        [Category("UTAH_Trend")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public LineStyle TrendLineStyle
        {
            get
            {
                return (LineStyle)(this.GetIndexedValue("TrendLineStyle", typeof(LineStyle)));
            }
        }

        // Typed as TrendLineTypeScada and read with that Type, with a dedicated type converter;
        // the stored value must be a boxed TrendLineTypeScada for the cast to succeed.
        [Category("UTAH_Trend")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(TrendLineTypeScadaTypeConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public TrendLineTypeScada TrendLineType
        {
            get
            {
                return (TrendLineTypeScada)(this.GetIndexedValue("TrendLineType", typeof(TrendLineTypeScada)));
            }
        }

        // Read-only int.
        [Category("UTAH_Trend")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int TrendLineWidth
        {
            get
            {
                return (int)(this.GetIndexedValue("TrendLineWidth", typeof(int)));
            }
        }

        // Read-only double with a double type converter; unboxing requires a boxed double exactly,
        // so a boxed float or int throws InvalidCastException.
        [Category("UTAH_Trend")]
        [TypeConverter(typeof(DoubleTypeConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public double TrendLowerLimit
        {
            get
            {
                return (double)(this.GetIndexedValue("TrendLowerLimit", typeof(double)));
            }
        }

        // Returned as stored, with no nearest-color step.
        [Category("UTAH_Trend")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public Color TrendLowerLimitColor
        {
            get
            {
                return (Color)(this.GetIndexedValue("TrendLowerLimitColor", typeof(Color)));
            }
        }

        // Read-only bool.
        [Category("UTAH_Trend")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool TrendLowerLimitColoring
        {
            get
            {
                return (bool)(this.GetIndexedValue("TrendLowerLimitColoring", typeof(bool)));
            }
        }

        // Read-only int.
        [Category("UTAH_Trend")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int TrendMeasurePoints
        {
            get
            {
                return (int)(this.GetIndexedValue("TrendMeasurePoints", typeof(int)));
            }
        }

        // Read-only string.
        [Category("UTAH_Trend")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string TrendName
        {
            get
            {
                return GetIndexedValue("TrendName", typeof(string)) as string;
            }
        }

        // Read-only color returned without adjustment.
        [Category("UTAH_Trend")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public Color TrendPointColor
        {
            get
            {
                return (Color)(this.GetIndexedValue("TrendPointColor", typeof(Color)));
            }
        }

        // Read-only enum.
        [Category("UTAH_Trend")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public PointStyle TrendPointStyle
        {
            get
            {
                return (PointStyle)(this.GetIndexedValue("TrendPointStyle", typeof(PointStyle)));
            }
        }

        // Read-only int.
        [Category("UTAH_Trend")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int TrendPointWidth
        {
            get
            {
                return (int)(this.GetIndexedValue("TrendPointWidth", typeof(int)));
            }
        }

        // Read-only enum of the data source type.
        [Category("UTAH_Trend")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public DataSourceType TrendProvider
        {
            get
            {
                return (DataSourceType)(this.GetIndexedValue("TrendProvider", typeof(DataSourceType)));
            }
        }

        // Read-only string; no format check is done here.
        [Category("UTAH_Trend")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string TrendProviderCLSID
        {
            get
            {
                return GetIndexedValue("TrendProviderCLSID", typeof(string)) as string;
            }
        }

        // Read-only enum unboxed as TimeRangeMode.
        [Category("UTAH_Trend")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public TimeRangeMode TrendRangeType
        {
            get
            {
                return (TimeRangeMode)(this.GetIndexedValue("TrendRangeType", typeof(TimeRangeMode)));
            }
        }

        // Read-only string.
        [Category("UTAH_Trend")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string TrendRemove
        {
            get
            {
                return GetIndexedValue("TrendRemove", typeof(string)) as string;
            }
        }

        // Read-only string.
        [Category("UTAH_Trend")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string TrendRename
        {
            get
            {
                return GetIndexedValue("TrendRename", typeof(string)) as string;
            }
        }

        // Read-only int.
        [Category("UTAH_Trend")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int TrendRepos
        {
            get
            {
                return (int)(this.GetIndexedValue("TrendRepos", typeof(int)));
            }
        }

        // The trend collection, marked NumberOfItems and excluded from scripting and reference
        // handling. A non-collection value reads as null; the setter replaces the whole
        // collection.
        [IgnoreForScripting]
        [IgnoreReference]
        [NumberOfItems]
        [Category("UTAH_Trend")]
        [Editor(typeof(UIFunctionTrendGridEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ChildCollectionTypeConverter))]
        public CoreCollectionWrapper Trends
        {
            get
            {
                return GetIndexedValue("Trends", typeof(CoreCollectionWrapper)) as CoreCollectionWrapper;
            }
            set
            {
                this.baseHmiObject["Trends"] = value;
            }
        }

        // Read-only bool with an editor given by type name string.
        [Category("UTAH_Trend")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool TrendSelectTagNameX
        {
            get
            {
                return (bool)(this.GetIndexedValue("TrendSelectTagNameX", typeof(bool)));
            }
        }

        // Read-only bool, same shape as TrendSelectTagNameX.
        [Category("UTAH_Trend")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool TrendSelectTagNameY
        {
            get
            {
                return (bool)(this.GetIndexedValue("TrendSelectTagNameY", typeof(bool)));
            }
        }

        // Read-only string.
        [Category("UTAH_Trend")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string TrendTagNameX
        {
            get
            {
                return GetIndexedValue("TrendTagNameX", typeof(string)) as string;
            }
        }

        // Read-only string.
        [Category("UTAH_Trend")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string TrendTagNameY
        {
            get
            {
                return GetIndexedValue("TrendTagNameY", typeof(string)) as string;
            }
        }

        // Read-only enum unboxed as TagLoggingTimeUnit.
        [Category("UTAH_Trend")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public TagLoggingTimeUnit TrendTimeRangeBase
        {
            get
            {
                return (TagLoggingTimeUnit)(this.GetIndexedValue("TrendTimeRangeBase", typeof(TagLoggingTimeUnit)));
            }
        }

        // Typed as short, so the stored value must be a boxed short exactly; a boxed int throws
        // InvalidCastException even if the number would fit.
        [Category("UTAH_Trend")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public short TrendTimeRangeFactor
        {
            get
            {
                return (short)(this.GetIndexedValue("TrendTimeRangeFactor", typeof(short)));
            }
        }

        // Read-only string.
        [Category("UTAH_Trend")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string TrendTrendWindow
        {
            get
            {
                return GetIndexedValue("TrendTrendWindow", typeof(string)) as string;
            }
        }

        // Read-only color returned without GetNearestColor.
        [Category("UTAH_Trend")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public Color TrendUncertainColor
        {
            get
            {
                return (Color)(this.GetIndexedValue("TrendUncertainColor", typeof(Color)));
            }
        }

        // Read-only bool.
        [Category("UTAH_Trend")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool TrendUncertainColoring
        {
            get
            {
                return (bool)(this.GetIndexedValue("TrendUncertainColoring", typeof(bool)));
            }
        }

        // Read-only double; same exact-type unboxing rule as TrendLowerLimit.
        [Category("UTAH_Trend")]
        [TypeConverter(typeof(DoubleTypeConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public double TrendUpperLimit
        {
            get
            {
                return (double)(this.GetIndexedValue("TrendUpperLimit", typeof(double)));
            }
        }

        // Read-only color returned as stored.
        [Category("UTAH_Trend")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public Color TrendUpperLimitColor
        {
            get
            {
                return (Color)(this.GetIndexedValue("TrendUpperLimitColor", typeof(Color)));
            }
        }

        // Read-only bool.
        [Category("UTAH_Trend")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool TrendUpperLimitColoring
        {
            get
            {
                return (bool)(this.GetIndexedValue("TrendUpperLimitColoring", typeof(bool)));
            }
        }

        // Read-only bool.
        [Category("UTAH_Trend")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool TrendVisible
        {
            get
            {
                return (bool)(this.GetIndexedValue("TrendVisible", typeof(bool)));
            }
        }

        // The trend window properties from here on are getter-only, except TrendWindowIndex and
        // the TrendWindows collection.
        [Category("UTAH_TrendWindow")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string TrendWindowAdd
        {
            get
            {
                return GetIndexedValue("TrendWindowAdd", typeof(string)) as string;
            }
        }

        // Read-only bool.
        [Category("UTAH_TrendWindow")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool TrendWindowCoarseGrid
        {
            get
            {
                return (bool)(this.GetIndexedValue("TrendWindowCoarseGrid", typeof(bool)));
            }
        }

        // Read-only color, returned without the nearest-color step.
        [Category("UTAH_TrendWindow")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public Color TrendWindowCoarseGridColor
        {
            get
            {
                return (Color)(this.GetIndexedValue("TrendWindowCoarseGridColor", typeof(Color)));
            }
        }

        // Read-only int.
        [Category("UTAH_TrendWindow")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int TrendWindowCount
        {
            get
            {
                return (int)(this.GetIndexedValue("TrendWindowCount", typeof(int)));
            }
        }

        // Read-only bool.
        [Category("UTAH_TrendWindow")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool TrendWindowFineGrid
        {
            get
            {
                return (bool)(this.GetIndexedValue("TrendWindowFineGrid", typeof(bool)));
            }
        }

        // Read-only color returned as stored.
        [Category("UTAH_TrendWindow")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public Color TrendWindowFineGridColor
        {
            get
            {
                return (Color)(this.GetIndexedValue("TrendWindowFineGridColor", typeof(Color)));
            }
        }

        // Read-only bool.
        [Category("UTAH_TrendWindow")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool TrendWindowForegroundTrendGrid
        {
            get
            {
                return (bool)(this.GetIndexedValue("TrendWindowForegroundTrendGrid", typeof(bool)));
            }
        }

        // Read-only bool.
        [Category("UTAH_TrendWindow")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool TrendWindowGridInTrendColor
        {
            get
            {
                return (bool)(this.GetIndexedValue("TrendWindowGridInTrendColor", typeof(bool)));
            }
        }

        // Read-only bool.
        [Category("UTAH_TrendWindow")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool TrendWindowHorizontalGrid
        {
            get
            {
                return (bool)(this.GetIndexedValue("TrendWindowHorizontalGrid", typeof(bool)));
            }
        }

        // Writable index in the trend window group; range metadata only, no enforcement.
        [DefaultValue(typeof(int), "0")]
        [Range(MinValue = 0, MaxValue = int.MaxValue)]
        [Category("UTAH_TrendWindow")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int TrendWindowIndex
        {
            get
            {
                return (int)(this.GetIndexedValue("TrendWindowIndex", typeof(int)));
            }
            set
            {
                this.baseHmiObject["TrendWindowIndex"] = value;
            }
        }

        // Only the lower bound can fail: -1 gives false, 0 gives true.
        public bool TrendWindowIndex_IsValid(int currentValue)
        {
            return 0 <= currentValue && currentValue <= int.MaxValue;
        }

        // Read-only string.
        [Category("UTAH_TrendWindow")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string TrendWindowName
        {
            get
            {
                return GetIndexedValue("TrendWindowName", typeof(string)) as string;
            }
        }

        // Read-only string.
        [Category("UTAH_TrendWindow")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string TrendWindowRemove
        {
            get
            {
                return GetIndexedValue("TrendWindowRemove", typeof(string)) as string;
            }
        }

        // Read-only string.
        [Category("UTAH_TrendWindow")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string TrendWindowRename
        {
            get
            {
                return GetIndexedValue("TrendWindowRename", typeof(string)) as string;
            }
        }

        // Read-only int.
        [Category("UTAH_TrendWindow")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int TrendWindowRepos
        {
            get
            {
                return (int)(this.GetIndexedValue("TrendWindowRepos", typeof(int)));
            }
        }

        // Read-only color returned without adjustment.
        [Category("UTAH_TrendWindow")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public Color TrendWindowRulerColor
        {
            get
            {
                return (Color)(this.GetIndexedValue("TrendWindowRulerColor", typeof(Color)));
            }
        }

        // Read-only enum with no editor or type converter attribute, unlike TrendWindowRulerStyle.
        [Category("UTAH_TrendWindow")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public RulerLayer TrendWindowRulerLayer
        {
            get
            {
                return (RulerLayer)(this.GetIndexedValue("TrendWindowRulerLayer", typeof(RulerLayer)));
            }
        }

        // Read-only enum unboxed as RulerStyle.
        [Category("UTAH_TrendWindow")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public RulerStyle TrendWindowRulerStyle
        {
            get
            {
                return (RulerStyle)(this.GetIndexedValue("TrendWindowRulerStyle", typeof(RulerStyle)));
            }
        }

        // Read-only int.
        [Category("UTAH_TrendWindow")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int TrendWindowRulerWidth
        {
            get
            {
                return (int)(this.GetIndexedValue("TrendWindowRulerWidth", typeof(int)));
            }
        }

        // The trend window collection, using its own collection type converter rather than the
        // child collection converter used by Trends. Reads give null for a non-collection value;
        // the setter replaces the collection.
        [IgnoreForScripting]
        [IgnoreReference]
        [NumberOfItems]
        [Category("UTAH_TrendWindow")]
        [Editor(typeof(UITrendWindowGridEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(FunctionTrendControlTrendWindowCollectionTypeConverter))]
        public CoreCollectionWrapper TrendWindows
        {
            get
            {
                return GetIndexedValue("TrendWindows", typeof(CoreCollectionWrapper)) as CoreCollectionWrapper;
            }
            set
            {
                this.baseHmiObject["TrendWindows"] = value;
            }
        }

        // Read-only int.
        [Category("UTAH_TrendWindow")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int TrendWindowSpacePortion
        {
            get
            {
                return (int)(this.GetIndexedValue("TrendWindowSpacePortion", typeof(int)));
            }
        }

        // Read-only bool.
        [Category("UTAH_TrendWindow")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool TrendWindowVerticalGrid
        {
            get
            {
                return (bool)(this.GetIndexedValue("TrendWindowVerticalGrid", typeof(bool)));
            }
        }

        // Read-only bool.
        [Category("UTAH_TrendWindow")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool TrendWindowVisible
        {
            get
            {
                return (bool)(this.GetIndexedValue("TrendWindowVisible", typeof(bool)));
            }
        }

        // Read-only string.
        [Category("UTAH_Trend")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string TrendXAxis
        {
            get
            {
                return GetIndexedValue("TrendXAxis", typeof(string)) as string;
            }
        }

        // Read-only string.
        [Category("UTAH_Trend")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string TrendYAxis
        {
            get
            {
                return GetIndexedValue("TrendYAxis", typeof(string)) as string;
            }
        }

        // Boolean option with a False default; plain unboxing read and unchecked write.
        [DefaultValue(typeof(bool), "False")]
        [Category("UTAH_Misc")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [MapProperty("UseTrendNameAsLabel")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool UseTrendNameAsLabel
        {
            get
            {
                return (bool)(this.GetIndexedValue("UseTrendNameAsLabel", typeof(bool)));
            }
            set
            {
                this.baseHmiObject["UseTrendNameAsLabel"] = value;
            }
        }

        // Visibility flag with a PropertyChangedEvent marker and an editor named by string; plain
        // read and write.
        [DefaultValue(typeof(bool), "true")]
        [Browsable(true)]
        [Category("UTAH_Misc")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool Visible
        {
            get
            {
                return (bool)(this.GetIndexedValue("Visible", typeof(bool)));
            }
            set
            {
                this.baseHmiObject["Visible"] = value;
            }
        }

        // Width mirrors Height: the 0..10000 range is enforced by clamping on read only, and the
        // setter stores the raw value.
        [DefaultValue(typeof(int), "60")]
        [Range(MinValue = 0, MaxValue = 10000)]
        [Browsable(true)]
        [Category("UTAH_Layout")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int Width
        {
            get
            {
                // Example: a stored 20000 reads as 10000, a stored -1 reads as 0, and 640 reads as
                // 640.
                return Width_GetNearestLimit((int)(this.GetIndexedValue("Width", typeof(int))));
            }
            set
            {
                this.baseHmiObject["Width"] = value;
            }
        }

        // Inclusive range: 0 and 10000 give true, -1 and 10001 give false.
        public bool Width_IsValid(int currentValue)
        {
            return 0 <= currentValue && currentValue <= 10000;
        }

        // Same clamp as Height_GetNearestLimit: lower bound first, then upper bound, otherwise the
        // value unchanged.
        private int Width_GetNearestLimit(int currentValue)
        {
            if (currentValue < 0)
                return 0;
            if (currentValue > 10000)
                return 10000;
            return currentValue;
        }

        // The X axis collection, sharing its editor and collection type converter with YAxes. A
        // non-collection value reads as null; the setter replaces the whole collection.
        [IgnoreForScripting]
        [IgnoreReference]
        [NumberOfItems]
        [Category("UTAH_XAxis")]
        [Editor(typeof(UIValueAxisGridEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(FunctionTrendControlAxisCollectionTypeConverter))]
        public CoreCollectionWrapper XAxes
        {
            get
            {
                return GetIndexedValue("XAxes", typeof(CoreCollectionWrapper)) as CoreCollectionWrapper;
            }
            set
            {
                this.baseHmiObject["XAxes"] = value;
            }
        }

        // The X axis properties from here on are getter-only, except XAxisIndex and the XAxes
        // collection.
        [Category("UTAH_XAxis")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string XAxisAdd
        {
            get
            {
                return GetIndexedValue("XAxisAdd", typeof(string)) as string;
            }
        }

        // Read-only enum unboxed as AxisAlignment.
        [Category("UTAH_XAxis")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public AxisAlignment XAxisAlignment
        {
            get
            {
                return (AxisAlignment)(this.GetIndexedValue("XAxisAlignment", typeof(AxisAlignment)));
            }
        }

        // Read-only bool.
        [Category("UTAH_XAxis")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool XAxisAutoPrecisions
        {
            get
            {
                return (bool)(this.GetIndexedValue("XAxisAutoPrecisions", typeof(bool)));
            }
        }

        // Read-only bool.
        [Category("UTAH_XAxis")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool XAxisAutoRange
        {
            get
            {
                return (bool)(this.GetIndexedValue("XAxisAutoRange", typeof(bool)));
            }
        }

        // Read-only double; the stored value must be a boxed double.
        [Category("UTAH_XAxis")]
        [TypeConverter(typeof(DoubleTypeConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public double XAxisBeginValue
        {
            get
            {
                return (double)(this.GetIndexedValue("XAxisBeginValue", typeof(double)));
            }
        }

        // Read-only color returned without GetNearestColor.
        [Category("UTAH_XAxis")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public Color XAxisColor
        {
            get
            {
                return (Color)(this.GetIndexedValue("XAxisColor", typeof(Color)));
            }
        }

        // Read-only int.
        [Category("UTAH_XAxis")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int XAxisCount
        {
            get
            {
                return (int)(this.GetIndexedValue("XAxisCount", typeof(int)));
            }
        }

        // Read-only double with the same exact unboxing rule as XAxisBeginValue.
        [Category("UTAH_XAxis")]
        [TypeConverter(typeof(DoubleTypeConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public double XAxisEndValue
        {
            get
            {
                return (double)(this.GetIndexedValue("XAxisEndValue", typeof(double)));
            }
        }

        // Read-only bool.
        [Category("UTAH_XAxis")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool XAxisExponentialFormat
        {
            get
            {
                return (bool)(this.GetIndexedValue("XAxisExponentialFormat", typeof(bool)));
            }
        }

        // Writable index in the X axis group; the declared range is not enforced by either
        // accessor.
        [DefaultValue(typeof(int), "0")]
        [Range(MinValue = 0, MaxValue = int.MaxValue)]
        [Category("UTAH_XAxis")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int XAxisIndex
        {
            get
            {
                return (int)(this.GetIndexedValue("XAxisIndex", typeof(int)));
            }
            set
            {
                this.baseHmiObject["XAxisIndex"] = value;
            }
        }

        // Only negative values fail: -1 gives false, 0 gives true.
        public bool XAxisIndex_IsValid(int currentValue)
        {
            return 0 <= currentValue && currentValue <= int.MaxValue;
        }

        // Read-only bool.
        [Category("UTAH_XAxis")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool XAxisInTrendColor
        {
            get
            {
                return (bool)(this.GetIndexedValue("XAxisInTrendColor", typeof(bool)));
            }
        }

        // Read-only string.
        [Category("UTAH_XAxis")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string XAxisLabel
        {
            get
            {
                return GetIndexedValue("XAxisLabel", typeof(string)) as string;
            }
        }

        // Read-only string.
        [Category("UTAH_XAxis")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string XAxisName
        {
            get
            {
                return GetIndexedValue("XAxisName", typeof(string)) as string;
            }
        }

        // Typed as short: only a boxed short unboxes here, so a boxed int throws
        // InvalidCastException.
        [Category("UTAH_XAxis")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public short XAxisPrecisions
        {
            get
            {
                return (short)(this.GetIndexedValue("XAxisPrecisions", typeof(short)));
            }
        }

        // Read-only string.
        [Category("UTAH_XAxis")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string XAxisRemove
        {
            get
            {
                return GetIndexedValue("XAxisRemove", typeof(string)) as string;
            }
        }

        // Read-only string.
        [Category("UTAH_XAxis")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string XAxisRename
        {
            get
            {
                return GetIndexedValue("XAxisRename", typeof(string)) as string;
            }
        }

        // Read-only int.
        [Category("UTAH_XAxis")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int XAxisRepos
        {
            get
            {
                return (int)(this.GetIndexedValue("XAxisRepos", typeof(int)));
            }
        }

        // Read-only enum unboxed as AxisScalingType.
        [Category("UTAH_XAxis")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public AxisScalingType XAxisScalingType
        {
            get
            {
                return (AxisScalingType)(this.GetIndexedValue("XAxisScalingType", typeof(AxisScalingType)));
            }
        }

        // Read-only string.
        [Category("UTAH_XAxis")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string XAxisTrendWindow
        {
            get
            {
                return GetIndexedValue("XAxisTrendWindow", typeof(string)) as string;
            }
        }

        // Read-only bool.
        [Category("UTAH_XAxis")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool XAxisVisible
        {
            get
            {
                return (bool)(this.GetIndexedValue("XAxisVisible", typeof(bool)));
            }
        }

        // The Y axis collection, configured like XAxes with the same editor and converter; reads
        // give null for a non-collection value.
        [IgnoreForScripting]
        [IgnoreReference]
        [NumberOfItems]
        [Category("UTAH_YAxis")]
        [Editor(typeof(UIValueAxisGridEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(FunctionTrendControlAxisCollectionTypeConverter))]
        public CoreCollectionWrapper YAxes
        {
            get
            {
                return GetIndexedValue("YAxes", typeof(CoreCollectionWrapper)) as CoreCollectionWrapper;
            }
            set
            {
                this.baseHmiObject["YAxes"] = value;
            }
        }

        // The Y axis properties from here on mirror the X axis ones and are getter-only, except
        // YAxisIndex and the YAxes collection.
        [Category("UTAH_YAxis")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string YAxisAdd
        {
            get
            {
                return GetIndexedValue("YAxisAdd", typeof(string)) as string;
            }
        }

        // Read-only enum unboxed as AxisAlignment.
        [Category("UTAH_YAxis")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public AxisAlignment YAxisAlignment
        {
            get
            {
                return (AxisAlignment)(this.GetIndexedValue("YAxisAlignment", typeof(AxisAlignment)));
            }
        }

        // Read-only bool.
        [Category("UTAH_YAxis")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool YAxisAutoPrecisions
        {
            get
            {
                return (bool)(this.GetIndexedValue("YAxisAutoPrecisions", typeof(bool)));
            }
        }

        // Read-only bool.
        [Category("UTAH_YAxis")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool YAxisAutoRange
        {
            get
            {
                return (bool)(this.GetIndexedValue("YAxisAutoRange", typeof(bool)));
            }
        }

        // Read-only double; a boxed value of another numeric type throws on unboxing.
        [Category("UTAH_YAxis")]
        [TypeConverter(typeof(DoubleTypeConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public double YAxisBeginValue
        {
            get
            {
                return (double)(this.GetIndexedValue("YAxisBeginValue", typeof(double)));
            }
        }

        // Read-only color returned as stored.
        [Category("UTAH_YAxis")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public Color YAxisColor
        {
            get
            {
                return (Color)(this.GetIndexedValue("YAxisColor", typeof(Color)));
            }
        }

        // Read-only int.
        [Category("UTAH_YAxis")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int YAxisCount
        {
            get
            {
                return (int)(this.GetIndexedValue("YAxisCount", typeof(int)));
            }
        }

        // Read-only double, same rule as YAxisBeginValue.
        [Category("UTAH_YAxis")]
        [TypeConverter(typeof(DoubleTypeConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public double YAxisEndValue
        {
            get
            {
                return (double)(this.GetIndexedValue("YAxisEndValue", typeof(double)));
            }
        }

        // Read-only bool; unlike XAxisExponentialFormat it carries no editor attribute.
        [Category("UTAH_YAxis")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool YAxisExponentialFormat
        {
            get
            {
                return (bool)(this.GetIndexedValue("YAxisExponentialFormat", typeof(bool)));
            }
        }

        // Writable index in the Y axis group; range metadata only.
        [DefaultValue(typeof(int), "0")]
        [Range(MinValue = 0, MaxValue = int.MaxValue)]
        [Category("UTAH_YAxis")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int YAxisIndex
        {
            get
            {
                return (int)(this.GetIndexedValue("YAxisIndex", typeof(int)));
            }
            set
            {
                this.baseHmiObject["YAxisIndex"] = value;
            }
        }

        // Only the lower bound can fail: -1 gives false, 0 gives true.
        public bool YAxisIndex_IsValid(int currentValue)
        {
            return 0 <= currentValue && currentValue <= int.MaxValue;
        }

        // Read-only bool.
        [Category("UTAH_YAxis")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool YAxisInTrendColor
        {
            get
            {
                return (bool)(this.GetIndexedValue("YAxisInTrendColor", typeof(bool)));
            }
        }

        // Read-only string.
        [Category("UTAH_YAxis")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string YAxisLabel
        {
            get
            {
                return GetIndexedValue("YAxisLabel", typeof(string)) as string;
            }
        }

        // Read-only string.
        [Category("UTAH_YAxis")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string YAxisName
        {
            get
            {
                return GetIndexedValue("YAxisName", typeof(string)) as string;
            }
        }

        // Typed as short like XAxisPrecisions, so only a boxed short unboxes without error.
        [Category("UTAH_YAxis")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public short YAxisPrecisions
        {
            get
            {
                return (short)(this.GetIndexedValue("YAxisPrecisions", typeof(short)));
            }
        }

        // Read-only string.
        [Category("UTAH_YAxis")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string YAxisRemove
        {
            get
            {
                return GetIndexedValue("YAxisRemove", typeof(string)) as string;
            }
        }

        // Read-only string.
        [Category("UTAH_YAxis")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string YAxisRename
        {
            get
            {
                return GetIndexedValue("YAxisRename", typeof(string)) as string;
            }
        }

        // Read-only int.
        [Category("UTAH_YAxis")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public int YAxisRepos
        {
            get
            {
                return (int)(this.GetIndexedValue("YAxisRepos", typeof(int)));
            }
        }

        // Read-only enum unboxed as AxisScalingType.
        [Category("UTAH_YAxis")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public AxisScalingType YAxisScalingType
        {
            get
            {
                return (AxisScalingType)(this.GetIndexedValue("YAxisScalingType", typeof(AxisScalingType)));
            }
        }

        // Read-only string.
        [Category("UTAH_YAxis")]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public string YAxisTrendWindow
        {
            get
            {
                return GetIndexedValue("YAxisTrendWindow", typeof(string)) as string;
            }
        }

        // Read-only bool.
        [Category("UTAH_YAxis")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.String | /* 1 */
                               SupportedDynamicTypes.Tag | /* 2 */
                               SupportedDynamicTypes.PictureReference) /* 8 */
        ]
        public bool YAxisVisible
        {
            get
            {
                return (bool)(this.GetIndexedValue("YAxisVisible", typeof(bool)));
            }
        }

        // Each script event has add and remove accessors with empty bodies, so no handler is
        // stored and nothing here can raise it; only the ScriptEvent attribute carries information
        // about the event.
        [ScriptEvent(ScriptEventAttribute.Event.Activate)]
        public event EventHandler Activate { add { } remove { } }

        // Empty accessors like Activate: subscribing or unsubscribing has no effect.
        [ScriptEvent(ScriptEventAttribute.Event.Loaded)]
        public event EventHandler Loaded { add { } remove { } }

        // Same empty-accessor declaration; the attribute names the property change event kind.
        [ScriptEvent(ScriptEventAttribute.Event.PropertyChanged)]
        public event EventHandler PropertyChanged { add { } remove { } }

        // Empty accessors; handlers attached here are discarded.
        [ScriptEvent(ScriptEventAttribute.Event.StatusbarElementPropertyChanged)]
        public event EventHandler StatusbarElementPropertyChanged { add { } remove { } }

        // Empty accessors; nothing in this class raises the event.
        [ScriptEvent(ScriptEventAttribute.Event.ToolbarButtonClicked)]
        public event EventHandler ToolbarButtonClicked { add { } remove { } }

        // Empty accessors, declared only for the attribute.
        [ScriptEvent(ScriptEventAttribute.Event.ToolbarButtonPropertyChanged)]
        public event EventHandler ToolbarButtonPropertyChanged { add { } remove { } }

        // Empty accessors; subscribing stores nothing.
        [ScriptEvent(ScriptEventAttribute.Event.TrendPropertyChanged)]
        public event EventHandler TrendPropertyChanged { add { } remove { } }

        // Empty accessors; declared only so the attribute is present.
        [ScriptEvent(ScriptEventAttribute.Event.TrendWindowPropertyChanged)]
        public event EventHandler TrendWindowPropertyChanged { add { } remove { } }

        // Empty accessors, matching the other axis event below.
        [ScriptEvent(ScriptEventAttribute.Event.XAxisPropertyChanged)]
        public event EventHandler XAxisPropertyChanged { add { } remove { } }

        // Empty accessors; like every event here, handlers are neither stored nor invoked.
        [ScriptEvent(ScriptEventAttribute.Event.YAxisPropertyChanged)]
        public event EventHandler YAxisPropertyChanged { add { } remove { } }
    }
}

#pragma warning restore 1591
