/*
 * Exposes an online trend control's settings as typed properties of a device proxy. Each getter
 * asks GetIndexedValue for a named value and casts it, and each setter writes the value back under
 * the same name through the IPropertyAccess indexer held in baseHmiObject. Some getters change
 * what they read: colors and fonts pass through the base's nearest-match helpers, Height and Width
 * are clamped to 0..10000, and three enum properties fall back to a registered default when the
 * stored value fails their IsValid check. Attributes on the class and on each member carry report,
 * editor, scripting and dynamic-binding metadata. GetTargetType registers a type-name alias once,
 * guarded by a static flag, before resolving it, and CreateProxy wraps another object in a proxy
 * of this same class.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
    using Siemens.Welrator.Hmi.Utah.Common.UI;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
    using Siemens.Welrator.Hmi.Utah.GraphX;
    using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
    using Siemens.Welrator.Hmi.Utah.Theming;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;

    // The report attribute takes three arrays that line up by position: a property name, its type,
    // and its default written as text. Caption pairs with typeof(string) and an empty default, and
    // ShowTitle pairs with WindowHeaderStyle and "None". Inserting or deleting one entry means
    // making the same change at the same place in the other two arrays, or every later name pairs
    // with the wrong type and default. The list is separate data: editing a property's
    // DefaultValue attribute below leaves the text here unchanged. Not every property appears in
    // it; Height, Width, Left, Top and Font are absent.
    [PropertiesInfoForReports(new string[] { "Caption", "ShowTitle", "Closeable", "Moveable", "Sizeable", "BorderColor", "BorderWidth", "PrintJob", "RTPersistenceType", "RTPersistence", "RTPersistenceAuthorization", "Enabled", "ToolbarVisible", "ToolbarAlignment", "ToolbarButtonClick", "ToolbarShowTooltips", "ToolbarUseHotKeys", "ToolbarBackColor", "ToolbarUseBackColor", "ToolbarButtons", "ToolbarButtonIndex", "ToolbarButtonName", "ToolbarButtonId", "ToolbarButtonVisible", "ToolbarButtonEnabled", "ToolbarButtonLocked", "ToolbarButtonHotKey", "ToolbarButtonBeginGroup", "ToolbarButtonUserDefined", "ToolbarButtonTooltipText", "ToolbarButtonActive", "ToolbarButtonAuthorization", "ToolbarButtonAdd", "ToolbarButtonRemove", "ToolbarButtonRename", "ToolbarButtonRepos", "ToolbarButtonCount", "StatusbarVisible", "StatusbarBackColor", "StatusbarUseBackColor", "StatusbarText", "StatusbarFont", "StatusbarFontColor", "StatusbarElements", "StatusbarShowTooltips", "StatusbarElementIndex", "StatusbarElementName", "StatusbarElementId", "StatusbarElementVisible", "StatusbarElementUserDefined", "StatusbarElementText", "StatusbarElementIconId", "StatusbarElementWidth", "StatusbarElementAutoSize", "StatusbarElementTooltipText", "StatusbarElementAdd", "StatusbarElementRemove", "StatusbarElementRename", "StatusbarElementRepos", "StatusbarElementCount", "ExportFilename", "ExportDirectoryname", "ExportFormatGuid", "ExportFormatName", "ExportSelection", "ExportShowDialog", "ExportFilenameChangeable", "ExportDirectoryChangeable", "ExportParameters", "ExportFileExtension", "ExportDelimiter", "ExportFormat", "ApplyProjectSettingsForDesignMode", "ControlDesignMode", "Visible", "ShowRuler", "ShowStatisticRuler", "ShowRulerInAxis", "ShowScrollbars", "LoadDataImmediately", "TrendWindowName", "TrendWindowIndex", "TrendWindowVisible", "TrendWindowRulerLayer", "TrendWindowRulerStyle", "TrendWindowRulerWidth", "TrendWindowRulerColor", "TrendWindowSpacePortion", "TrendWindowFineGrid", "TrendWindowCoarseGrid", "TrendWindowVerticalGrid", "TrendWindowHorizontalGrid", "TrendWindowFineGridColor", "TrendWindowCoarseGridColor", "TrendWindowGridInTrendColor", "TrendWindowForegroundTrendGrid", "TrendWindowAdd", "TrendWindowRemove", "TrendWindowRename", "TrendWindowRepos", "TrendWindowCount", "TrendName", "TrendIndex", "TrendLabel", "TrendTrendWindow", "TrendVisible", "TrendColor", "TrendLineType", "TrendLineStyle", "TrendLineWidth", "TrendFill", "TrendPointStyle", "TrendPointWidth", "TrendExtendedColorSet", "TrendPointColor", "TrendFillColor", "TrendLowerLimitColoring", "TrendLowerLimitColor", "TrendLowerLimit", "TrendUpperLimitColoring", "TrendUpperLimitColor", "TrendUpperLimit", "TrendUncertainColoring", "TrendUncertainColor", "TrendProvider", "TrendProviderCLSID", "TrendAdd", "TrendRemove", "TrendRename", "TrendRepos", "TrendCount", "TrendWindowStatisticRulerStyle", "TrendWindowStatisticRulerWidth", "TrendWindowStatisticRulerColor", "TrendTimeAxis", "TrendValueAxis", "TrendTagName", "TrendSelectTagName", "TrendAutoRangeSource", "TrendAutoRangeBeginValue", "TrendAutoRangeEndValue", "TrendAutoRangeBeginTagName", "TrendAutoRangeEndTagName", "TimeAxisName", "TimeAxisIndex", "TimeAxisLabel", "TimeAxisTrendWindow", "TimeAxisAlignment", "TimeAxisVisible", "TimeAxisColor", "TimeAxisInTrendColor", "TimeAxisRangeType", "TimeAxisTimeRangeFactor", "TimeAxisTimeRangeBase", "TimeAxisBeginTime", "TimeAxisEndTime", "TimeAxisMeasurePoints", "TimeAxisTimeFormat", "TimeAxisDateFormat", "TimeAxisShowDate", "TimeAxisOnline", "TimeAxisAdd", "TimeAxisRemove", "TimeAxisRename", "TimeAxisRepos", "TimeAxisCount", "ValueAxisName", "ValueAxisIndex", "ValueAxisLabel", "ValueAxisTrendWindow", "ValueAxisAlignment", "ValueAxisVisible", "ValueAxisColor", "ValueAxisInTrendColor", "ValueAxisScalingType", "ValueAxisAutoRange", "ValueAxisBeginValue", "ValueAxisEndValue", "ValueAxisPrecisions", "ValueAxisAutoPrecisions", "ValueAxisExponentialFormat", "ValueAxisAdd", "ValueAxisRemove", "ValueAxisRename", "ValueAxisRepos", "ValueAxisCount" }, new Type[] { 
        typeof(string), typeof(WindowHeaderStyle), typeof(bool), typeof(bool), typeof(bool), typeof(Color), typeof(int), typeof(HmiObjectHandle), typeof(RTPersistenceType), typeof(RTPersistence), typeof(HmiObjectHandle), typeof(bool), typeof(bool), typeof(ToolbarPosition), typeof(int), typeof(bool), typeof(bool), typeof(Color), typeof(bool), typeof(CoreCollectionWrapper), typeof(int), typeof(string), typeof(int), typeof(bool), typeof(bool), typeof(bool), typeof(int), typeof(bool), typeof(bool), typeof(string), typeof(bool), typeof(int), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int), typeof(bool), typeof(Color), typeof(bool), typeof(string), typeof(Font), typeof(Color), typeof(CoreCollectionWrapper), typeof(bool), typeof(int), typeof(string), typeof(int), typeof(bool), typeof(bool), typeof(string), 
        typeof(int), typeof(int), typeof(bool), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int), typeof(string), typeof(string), typeof(string), typeof(string), typeof(ExportRange), typeof(bool), typeof(bool), typeof(bool), typeof(object), typeof(string), typeof(string), typeof(ExportFormatType), typeof(bool), typeof(RTControlModes), typeof(bool), typeof(bool), typeof(bool), typeof(bool), typeof(ScrollbarVisibility), typeof(bool), typeof(string), typeof(int), typeof(bool), typeof(RulerLayer), typeof(RulerStyle), typeof(int), typeof(Color), typeof(int), typeof(bool), typeof(bool), typeof(bool), 
        typeof(bool), typeof(Color), typeof(Color), typeof(bool), typeof(bool), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int), typeof(string), typeof(int), typeof(string), typeof(string), typeof(bool), typeof(Color), typeof(TrendLineType), typeof(LineStyle), typeof(int), typeof(bool), typeof(PointStyle), typeof(int), typeof(bool), typeof(Color), typeof(Color), typeof(bool), typeof(Color), typeof(double), typeof(bool), typeof(Color), typeof(double), typeof(bool), typeof(Color), typeof(DataSourceType), 
        typeof(string), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int), typeof(RulerStyle), typeof(int), typeof(Color), typeof(string), typeof(string), typeof(string), typeof(bool), typeof(AutorangeSourceType), typeof(double), typeof(double), typeof(string), typeof(string), typeof(string), typeof(int), typeof(string), typeof(string), typeof(AxisAlignment), typeof(bool), typeof(Color), typeof(bool), typeof(TimeRangeMode), typeof(short), typeof(TagLoggingTimeUnit), typeof(DateTime), typeof(DateTime), typeof(int), typeof(string), typeof(string), typeof(bool), 
        typeof(bool), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int), typeof(string), typeof(int), typeof(string), typeof(string), typeof(AxisAlignment), typeof(bool), typeof(Color), typeof(bool), typeof(AxisScalingType), typeof(bool), typeof(double), typeof(double), typeof(short), typeof(bool), typeof(bool), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int)
     }, new string[] { 
        "", "None", "false", "false", "false", "", "", "", "", "", "", "", "false", "", "", "false", "false", "", "", "", "", "", "0", "false", "false", "false", "0", "false", "false", "", "false", "0", "", "", "", "0", "0", "false", "", "", "", "", 
        "", "", "false", "0", "", "0", "false", "false", "", "0", "0", "true", "", "", "", "", "0", "0", "", "", "", "", "", "false", "", "", "", "", "", "Unicode", "true", "Default", "true", "false", "false", "false", "No", 
        "false", "", "0", "false", "Layer_2", "Simple", "0", "Black", "1", "true", "true", "true", "true", "Black", "Black", "false", "false", "", "", "", "0", "0", "", "0", "", "", "false", "Black", "Interpolated", "Solid", "", "false", "Point", "0", "false", "Black", "Black", "false", "Black", "0.0", 
        "false", "Black", "0.0", "false", "Black", "None", "", "", "", "", "0", "0", "Simple", "0", "Black", "", "", "", "false", "DisplayedData", "0.0", "0.0", "", "", "", "0", "", "", "Standard", "false", "Black", "false", "EndTime", 
        "0", "Second", "2000/01/01", "2000/01/01", "0", "", "", "false", "false", "", "", "", "0", "0", "", "0", "", "", "Standard", "false", "Black", "false", "Linear", "true", "0.0", "0.0", "0", "true", "false", "", "", "", "0", "0"
     })]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_OnlineTrendControl : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {
        // Holds the wrapped object as IPropertyAccess so every setter can write by name through
        // its string indexer; reads do not use it and go through GetIndexedValue instead. Only the
        // constructor and the BaseHmiObject setter assign it, which keeps it pointing at the same
        // object the base proxy holds.
        private IPropertyAccess baseHmiObject;

        // The same argument goes to the base as an HmiScreenItem and is kept here as
        // IPropertyAccess, so it must be both. An argument that is not an HmiScreenItem throws
        // InvalidCastException at the base call before the field is set. A null argument passes
        // that cast and leaves the field null.
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_OnlineTrendControl(IPropertyAccess BaseHmiObject) : base((HmiScreenItem) BaseHmiObject)
        {
            this.baseHmiObject = BaseHmiObject;
        }

        public override IHmiObject BaseHmiObject
        {
            get
            {
                // The getter adds nothing to the base and returns whatever object it holds.
                return base.BaseHmiObject;
            }
            set
            {
                // The base is updated first, so it already holds the new object even if the cast
                // on the next line yields null.
                base.BaseHmiObject = value;
                // The as cast turns a value that is not IPropertyAccess into null rather than
                // throwing. After such an assignment the base still holds the object, but every
                // setter in this class would dereference a null field and throw
                // NullReferenceException.
                this.baseHmiObject = value as IPropertyAccess;
            }
        }

        public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
        {
            // The explicit cast throws InvalidCastException when hmiObject is not IPropertyAccess,
            // and the constructor then also requires it to be an HmiScreenItem. Because this
            // overrides the base method, code that knows only the base proxy type can create
            // proxies of this class.
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_OnlineTrendControl((IPropertyAccess) hmiObject);
        }

        public static System.Type GetTargetType()
        {
            // IsNotRegistered is static, so this check covers every instance of this proxy class,
            // not just this one. It starts true and is set to false only here.
            if (IsNotRegistered)
            {
                TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.Controls.OnlineTrendControl", "Siemens.Welrator.Hmi.GraphX.Controls.OnlineTrendControl");
                // The flag is cleared only after RegisterType returns. If registration throws, the
                // flag stays true and the next call tries to register again.
                IsNotRegistered = false;
            }
            // Resolve runs on every call, including the first one right after registering, and
            // always looks up the first name that was passed to RegisterType.
            return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.Controls.OnlineTrendControl");
        }

        // Always true; the getter holds no state and consults nothing else.
        public static bool AllTagTypesAllowed
        {
            get
            {
                return true;
            }
        }

        // Forwards to the control class's own static limit, so this proxy reports whatever
        // OnlineTrendControl declares, and a change there shows here without edits.
        public static int MaximumNumberOfTimeAxes
        {
            get
            {
                return OnlineTrendControl.MaximumNumberOfTimeAxes;
            }
        }

        // Same forwarding as MaximumNumberOfTimeAxes, but for value axes; the two maxima are
        // separate values on OnlineTrendControl.
        public static int MaximumNumberOfValueAxes
        {
            get
            {
                return OnlineTrendControl.MaximumNumberOfValueAxes;
            }
        }
   
        // Lower-bound counterpart of MaximumNumberOfTimeAxes. It is read from OnlineTrendControl
        // on every access and is not cached in this class.
        public static int MinimumNumberOfTimeAxes
        {
            get
            {
                return OnlineTrendControl.MinimumNumberOfTimeAxes;
            }
        }

        // Lower bound for value axes, forwarded on each read like the other three limits.
        public static int MinimumNumberOfValueAxes
        {
            get
            {
                return OnlineTrendControl.MinimumNumberOfValueAxes;
            }
        }
    
        // RefreshProperties.Repaint asks a property grid to redraw after this value changes. Like
        // most boolean properties here, the getter unboxes with a direct cast, so the stored value
        // must be a boxed bool; a null or another type throws instead of yielding false.
        [DefaultValue(typeof(bool), "True"), Browsable(true), Category("UTAH_Appearance"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.Repaint)]
        public bool ApplyProjectSettingsForDesignMode
        {
            get
            {
                return (bool) this.GetIndexedValue("ApplyProjectSettingsForDesignMode", typeof(bool));
            }
            set
            {
                // The setter writes through the indexer without reading the old value or checking
                // the new one. Every check in this class happens in a getter or in a separate
                // IsValid method, never on write.
                this.baseHmiObject["ApplyProjectSettingsForDesignMode"] = value;
            }
        }
    
        // MapProperty names CtlBackColor, while the getter and setter use the key BackColor, so
        // two names are in play and renaming one does not rename the other. TextGrp is added to
        // the dynamic types here; most colors in this class lack it.
        [DefaultValue(typeof(Color), "0xECE9D8"), MapProperty("CtlBackColor"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.TextGrp | SupportedDynamicTypes.Text), Category("UTAH_Appearance"), TypeConverter(typeof(ColorToRGBConverter))]
        public Color BackColor
        {
            get
            {
                // The stored color passes through GetNearestColor before it is returned, so a read
                // may differ from what was written. The setter stores the value unchanged. Several
                // trend and axis colors further down skip this step and return the raw value.
                return base.GetNearestColor((Color) this.GetIndexedValue("BackColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["BackColor"] = value;
            }
        }
    
        // BorderColor defaults to Black and has the same read path as BackColor: the raw value
        // from GetIndexedValue, then GetNearestColor. Writes go straight to the indexer.
        [DefaultValue(typeof(Color), "Black"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), MapProperty("BorderColor"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Category("UTAH_Appearance"), TypeConverter(typeof(ColorToRGBConverter))]
        public Color BorderColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("BorderColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["BorderColor"] = value;
            }
        }
    
        // Range and UISpinEditorPrxLimits give the editor bounds of 0 to 0x7fffffff. Neither the
        // getter nor the setter enforces them, so a negative width written through the setter is
        // stored and read back as it is.
        [DefaultValue(typeof(int), "0"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.Repaint), Range(MinValue=0, MaxValue=0x7fffffff), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), MapProperty("BorderWidth"), Category("UTAH_Appearance")]
        public int BorderWidth
        {
            get
            {
                // Plain unboxing to int with no clamp, unlike the Height and Width getters.
                return (int) this.GetIndexedValue("BorderWidth", typeof(int));
            }
            set
            {
                this.baseHmiObject["BorderWidth"] = value;
            }
        }

        // The upper test always holds for an int, because 0x7fffffff is int.MaxValue, so only
        // negative values fail. For example, -1 gives false, while 0 and 5000 give true.
        public bool BorderWidth_IsValid(int currentValue)
        {
            return ((currentValue >= 0) && (currentValue <= 0x7fffffff));
        }
    
        // Bounds, Location and Size are each read and written under their own keys. This class
        // does not derive one from another or keep them in step.
        [Browsable(false)]
        public Rectangle Bounds
        {
            get
            {
                // Rectangle is a struct, so a null or non-Rectangle stored value makes this
                // unboxing cast throw.
                return (Rectangle) this.GetIndexedValue("Bounds", typeof(Rectangle));
            }
            set
            {
                this.baseHmiObject["Bounds"] = value;
            }
        }

    
        // Read-only through the proxy because there is no setter. The SupportedDynamicTypes
        // attribute here takes no argument, unlike the Lang, Tag and Text set used on most
        // members.
        [DefaultValue(typeof(bool), "false"), SupportedDynamicTypes, Browsable(false)]
        public bool CanBeGrouped
        {
            get
            {
                return (bool) this.GetIndexedValue("CanBeGrouped", typeof(bool));
            }
        }
    
        // Caption is marked NoCache and HandleAs, with a handle type name and a second type name.
        // The setter accepts any string, including null.
        [DefaultValue((string) null), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), TextCategory(CategoryName="HMIScreenTC_RuntimeText08"), NoCache(true), MapProperty("Caption"), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText"), Category("UTAH_Window")]
        public string Caption
        {
            get
            {
                // The getter uses as, so a stored value that is not a string comes back as null
                // rather than throwing.
                return (this.GetIndexedValue("Caption", typeof(string)) as string);
            }
            set
            {
                this.baseHmiObject["Caption"] = value;
            }
        }
    
        // Closeable, Moveable, Sizeable and ShowTitle make up the UTAH_Window category together
        // with ShowScrollbars. Each is an independent key, and no getter here reads another.
        [DefaultValue(typeof(bool), "true"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), MapProperty("Closeable"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_Window")]
        public bool Closeable
        {
            get
            {
                return (bool) this.GetIndexedValue("Closeable", typeof(bool));
            }
            set
            {
                this.baseHmiObject["Closeable"] = value;
            }
        }
        
        // ConnectTrendWindows is not in the report list on the class, but it is still stored and
        // read under its own key like the listed properties.
        [DefaultValue(typeof(bool), "False"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), MapProperty("ConnectTrendWindows"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Browsable(true), Category("UTAH_Appearance")]
        public bool ConnectTrendWindows
        {
            get
            {
                return (bool) this.GetIndexedValue("ConnectTrendWindows", typeof(bool));
            }
            set
            {
                this.baseHmiObject["ConnectTrendWindows"] = value;
            }
        }
    
        // The attributes give a script type of char* and a script name, SkinName, that differs
        // from the property name. Range lists Full and Assist, the same two members
        // ControlDesignMode_IsValid accepts. The getter checks the stored value against those two
        // and falls back to the registered default for anything else.
        [ScriptPropertyTypeForScreenItems("char*", ""), DefaultValue(typeof(RTControlModes), "Default"), Range(RTControlModes.Full, RTControlModes.Assist), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), ScriptPropertyNameForScreenItems("SkinName"), Browsable(true), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Appearance"), TypeConverter(typeof(UIEnumTypeConverter))]
        public RTControlModes ControlDesignMode
        {
            get
            {
                // Unboxing cast: the stored value must be a boxed RTControlModes, or this line
                // throws before validation can run.
                RTControlModes modes = (RTControlModes) this.GetIndexedValue("ControlDesignMode", typeof(RTControlModes));
                PropertyResults results;
                // A stored value other than Full or Assist fails IsValid, so GetDefaultValue is
                // asked for the default. A stored Full or Assist skips this block and is returned
                // unchanged.
                if (!this.ControlDesignMode_IsValid(modes))
                {
                    object defaultValue = base.GetDefaultValue("ControlDesignMode", out results);
                    // When GetDefaultValue reports IgnoredDefault, its returned object is dropped
                    // and the invalid stored value is returned after all. Any other result
                    // replaces the stored value with the default. results is assigned only inside
                    // this branch, which is why it is read only here.
                    if (results != PropertyResults.IgnoredDefault)
                    {
                        // The default object is unboxed, so it must itself be an RTControlModes. A
                        // different type throws InvalidCastException, and null throws
                        // NullReferenceException.
                        modes = (RTControlModes) defaultValue;
                    }
                }
                return modes;
            }
            set
            {
                this.baseHmiObject["ControlDesignMode"] = value;
            }
        }

        // Accepts exactly Full and Assist. Any other member, or an out-of-range integer cast to
        // RTControlModes, falls through the switch and returns false.
        public bool ControlDesignMode_IsValid(RTControlModes currentValue)
        {
            switch (currentValue)
            {
                case RTControlModes.Full:
                case RTControlModes.Assist:
                    return true;
            }
            return false;
        }
    
        // Enabled carries PropertyChangedEvent, as do Height, Width, Left, Top, Layer, Name, Size,
        // Visible and the two tab indexes. The setter here does nothing beyond the indexer write.
        [DefaultValue(typeof(bool), "True"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), PropertyChangedEvent, Browsable(true), Category("UTAH_Security")]
        public bool Enabled
        {
            get
            {
                return (bool) this.GetIndexedValue("Enabled", typeof(bool));
            }
            set
            {
                this.baseHmiObject["Enabled"] = value;
            }
        }
    
        // CharacterRestriction limits the text to one line of exactly one character, since
        // MinTextLength and MaxTextLength are both 1. The setter does not check this, so a longer
        // string written directly is stored as given.
        [DefaultValue(typeof(string), ";"), Editor(typeof(UICsvDelimiterEditor), typeof(UITypeEditor)), CharacterRestriction(IsMultiline=false, MaxTextLength=1, MinTextLength=1), Category("UTAH_DataExport")]
        public string ExportDelimiter
        {
            get
            {
                return (this.GetIndexedValue("ExportDelimiter", typeof(string)) as string);
            }
            set
            {
                this.baseHmiObject["ExportDelimiter"] = value;
            }
        }
    
        // ExportDirectoryChangeable and ExportFilenameChangeable are independent flags. This proxy
        // does not use them to block writes to ExportDirectoryname or ExportFilename.
        [DefaultValue(typeof(bool), "true"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), MapProperty("ExportDirectoryChangeable"), Category("UTAH_DataExport")]
        public bool ExportDirectoryChangeable
        {
            get
            {
                return (bool) this.GetIndexedValue("ExportDirectoryChangeable", typeof(bool));
            }
            set
            {
                this.baseHmiObject["ExportDirectoryChangeable"] = value;
            }
        }
    
        // ExportDirectoryname has no MapProperty attribute, unlike its neighbours ExportFilename
        // and ExportFileExtension, but it is still read and written under its own key.
        [DefaultValue(typeof(string), ""), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_DataExport")]
        public string ExportDirectoryname
        {
            get
            {
                return (this.GetIndexedValue("ExportDirectoryname", typeof(string)) as string);
            }
            set
            {
                this.baseHmiObject["ExportDirectoryname"] = value;
            }
        }
    
        // The default csv sits beside the default delimiter ; above. Both are plain strings, and
        // nothing here ties the extension to ExportFormat or ExportFormatGuid.
        [DefaultValue(typeof(string), "csv"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), MapProperty("ExportFileExtension"), Category("UTAH_DataExport")]
        public string ExportFileExtension
        {
            get
            {
                return (this.GetIndexedValue("ExportFileExtension", typeof(string)) as string);
            }
            set
            {
                this.baseHmiObject["ExportFileExtension"] = value;
            }
        }
   
        // The default is the literal text @OBJECTNAME. This class stores and returns the string
        // unchanged and substitutes nothing into it.
        [DefaultValue(typeof(string), "@OBJECTNAME"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), MapProperty("ExportFilename"), Category("UTAH_DataExport")]
        public string ExportFilename
        {
            get
            {
                return (this.GetIndexedValue("ExportFilename", typeof(string)) as string);
            }
            set
            {
                this.baseHmiObject["ExportFilename"] = value;
            }
        }
    
        [DefaultValue(typeof(bool), "true"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), MapProperty("ExportFilenameChangeable"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_DataExport")]
        public bool ExportFilenameChangeable
        {
            get
            {
                return (bool) this.GetIndexedValue("ExportFilenameChangeable", typeof(bool));
            }
            set
            {
                this.baseHmiObject["ExportFilenameChangeable"] = value;
            }
        }
    
        // SupportedDynamicTypes.None is given here, unlike the other export settings. The enum is
        // unboxed directly, so the stored value must be a boxed ExportFormatType.
        [DefaultValue(typeof(ExportFormatType), "Unicode"), SupportedDynamicTypes(SupportedDynamicTypes.None), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), Browsable(true), Category("UTAH_DataExport"), TypeConverter(typeof(UIEnumTypeConverter))]
        public ExportFormatType ExportFormat
        {
            get
            {
                return (ExportFormatType) this.GetIndexedValue("ExportFormat", typeof(ExportFormatType));
            }
            set
            {
                this.baseHmiObject["ExportFormat"] = value;
            }
        }
    
        // The default is a brace-wrapped GUID kept as a string, not a Guid. The getter returns it
        // as text and neither parses nor checks it.
        [DefaultValue(typeof(string), "{C49C9C51-E2F4-4FB8-BBC1-9299168FB9FE}"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), MapProperty("ExportFormatGuid"), Category("UTAH_DataExport")]
        public string ExportFormatGuid
        {
            get
            {
                return (this.GetIndexedValue("ExportFormatGuid", typeof(string)) as string);
            }
            set
            {
                this.baseHmiObject["ExportFormatGuid"] = value;
            }
        }
    
        // Has a getter only, so the name is whatever the host stores and cannot be set through
        // this proxy, even when ExportFormatGuid is changed.
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_DataExport")]
        public string ExportFormatName
        {
            get
            {
                return (this.GetIndexedValue("ExportFormatName", typeof(string)) as string);
            }
        }
    
        // Typed object with a VARIANT script type, so the getter passes through whatever is stored
        // without any cast. Callers must check its runtime type themselves.
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), ScriptPropertyTypeForScreenItems("VARIANT", ""), Category("UTAH_DataExport")]
        public object ExportParameters
        {
            get
            {
                return this.GetIndexedValue("ExportParameters", typeof(object));
            }
        }
   
        // ExportRange is unboxed directly. The default All is enum text for the designer, and this
        // getter never applies it.
        [DefaultValue(typeof(ExportRange), "All"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_DataExport"), TypeConverter(typeof(UIEnumTypeConverter)), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), MapProperty("ExportSelection")]
        public ExportRange ExportSelection
        {
            get
            {
                return (ExportRange) this.GetIndexedValue("ExportSelection", typeof(ExportRange));
            }
            set
            {
                this.baseHmiObject["ExportSelection"] = value;
            }
        }
    
        // ExportShowDialog is stored like the other export flags; nothing in this class reads it.
        [DefaultValue(typeof(bool), "true"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), MapProperty("ExportShowDialog"), Category("UTAH_DataExport")]
        public bool ExportShowDialog
        {
            get
            {
                return (bool) this.GetIndexedValue("ExportShowDialog", typeof(bool));
            }
            set
            {
                this.baseHmiObject["ExportShowDialog"] = value;
            }
        }

        // MapProperty points at CtlFont while the key used below is Font, the same split as
        // BackColor and CtlBackColor. The default Tahoma, 16px is text for the converter, and the
        // getter itself never falls back to it.
        [DefaultValue(typeof(Font), "Tahoma, 16px"), SupportedDynamicTypes(SupportedDynamicTypes.None), FontStyleRange, Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(UITypeEditor)), TypeConverter(typeof(UIFontTypeConverter)), NoCache(true), MapProperty("CtlFont"), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"), Category("UTAH_TextFormat")]
        public Font Font
        {
            get
            {
                // The as cast yields null for a missing or non-Font value. That null is passed on
                // to GetNearestFont, which decides what a read returns in that case.
                Font currentFont = this.GetIndexedValue("Font", typeof(Font)) as Font;
                return base.GetNearestFont(currentFont);
            }
            set
            {
                this.baseHmiObject["Font"] = value;
            }
        }
    
        // GraphDirection carries TextGrp as well as Lang, Tag and Text. The getter returns the
        // stored enum without an IsValid check, so an undefined numeric value passes through.
        [DefaultValue(typeof(GraphDirection), "FromRight"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.TextGrp | SupportedDynamicTypes.Text), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), Category("UTAH_General"), TypeConverter(typeof(UIEnumTypeConverter)), MapProperty("GraphDirection")]
        public GraphDirection GraphDirection
        {
            get
            {
                return (GraphDirection) this.GetIndexedValue("GraphDirection", typeof(GraphDirection));
            }
            set
            {
                this.baseHmiObject["GraphDirection"] = value;
            }
        }
    
        // The Range of 0 to 0x2710 (10000) is enforced on read only: the getter clamps through
        // Height_GetNearestLimit, while the setter stores the raw value. Writing 12000 therefore
        // stores 12000 but reads back as 10000.
        [DefaultValue(typeof(int), "30"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Range(MinValue=0, MaxValue=0x2710), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), PropertyChangedEvent, Browsable(true), Category("UTAH_Layout")]
        public int Height
        {
            get
            {
                // The value is unboxed to int first and then clamped, so a non-int stored value
                // throws before the clamp can run.
                return this.Height_GetNearestLimit((int) this.GetIndexedValue("Height", typeof(int)));
            }
            set
            {
                this.baseHmiObject["Height"] = value;
            }
        }

        // Uses the same bounds as the clamp below, 0 to 10000 inclusive: -1 and 10001 are invalid,
        // and 0 and 10000 are valid. Because the setter does not check, this is the way to test a
        // value before writing it.
        public bool Height_IsValid(int currentValue)
        {
            return ((currentValue >= 0) && (currentValue <= 0x2710));
        }
    
        // Clamps into 0..10000: -5 returns 0, 15000 returns 10000, and 300 returns 300. The two
        // bounds are repeated as literals here, in Height_IsValid and in the Range attribute, so
        // changing the limit means changing all three.
        private int Height_GetNearestLimit(int currentValue)
        {
            if (currentValue < 0)
            {
                return 0;
            }
            if (currentValue > 0x2710)
            {
                return 0x2710;
            }
            return currentValue;
        }
  
        // Editor and TypeConverter are given as assembly-qualified type names in strings, so the
        // types are found by name when the designer needs them rather than at compile time. A
        // wrong name fails only at that point.
        [DefaultValue(typeof(int), "0"), Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(UITypeEditor)), PropertyChangedEvent, Browsable(true), Category("UTAH_Misc"), TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen"), SupportedDynamicTypes]
        public int Layer
        {
            get
            {
                return (int) this.GetIndexedValue("Layer", typeof(int));
            }
            set
            {
                this.baseHmiObject["Layer"] = value;
            }
        }
   
        // Left allows -32767 to 0x7fff (32767), a range symmetric around zero. Unlike Height and
        // Width, the getter does not clamp, so an out-of-range stored value is returned as it is.
        [DefaultValue(typeof(int), "0"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Range(MinValue=-32767, MaxValue=0x7fff), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), PropertyChangedEvent, Category("UTAH_Layout")]
        public int Left
        {
            get
            {
                return (int) this.GetIndexedValue("Left", typeof(int));
            }
            set
            {
                this.baseHmiObject["Left"] = value;
            }
        }

        // For example, -32768 is rejected because the lower bound is -32767, while -32767, 0 and
        // 32767 all pass.
        public bool Left_IsValid(int currentValue)
        {
            return ((currentValue >= -32767) && (currentValue <= 0x7fff));
        }
    
        // LineColor's read goes through GetNearestColor like BackColor; its default is 0x7E7D68.
        [DefaultValue(typeof(Color), "0x7E7D68"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), MapProperty("LineColor"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Category("UTAH_Appearance"), TypeConverter(typeof(ColorToRGBConverter))]
        public Color LineColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("LineColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["LineColor"] = value;
            }
        }
  
        // Default width 1, with the same 0..int.MaxValue range as BorderWidth. Only the editor
        // sees the Range, and LineWidth_IsValid repeats it.
        [DefaultValue(typeof(int), "1"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Range(MinValue=0, MaxValue=0x7fffffff), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), MapProperty("LineWidth"), Category("UTAH_Appearance")]
        public int LineWidth
        {
            get
            {
                return (int) this.GetIndexedValue("LineWidth", typeof(int));
            }
            set
            {
                this.baseHmiObject["LineWidth"] = value;
            }
        }
    
        // As with BorderWidth_IsValid, the upper bound cannot fail for an int, so this is only a
        // test that the value is not negative.
        public bool LineWidth_IsValid(int currentValue)
        {
            return ((currentValue >= 0) && (currentValue <= 0x7fffffff));
        }
    
        // Defaults to True like Online. Both are plain flags read by key, and neither getter
        // consults the other.
        [DefaultValue(typeof(bool), "True"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), MapProperty("LoadDataImmediately"), Category("UTAH_General")]
        public bool LoadDataImmediately
        {
            get
            {
                return (bool) this.GetIndexedValue("LoadDataImmediately", typeof(bool));
            }
            set
            {
                this.baseHmiObject["LoadDataImmediately"] = value;
            }
        }
    
        // Location has only a Category attribute: no default, range or dynamic types. The setter
        // writes only the Location key, not Left or Top.
        [Category("UTAH_Layout")]
        public Point Location
        {
            get
            {
                return (Point) this.GetIndexedValue("Location", typeof(Point));
            }
            set
            {
                this.baseHmiObject["Location"] = value;
            }
        }
    
        [DefaultValue(typeof(bool), "true"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), MapProperty("Moveable"), Category("UTAH_Window")]
        public bool Moveable
        {
            get
            {
                return (bool) this.GetIndexedValue("Moveable", typeof(bool));
            }
            set
            {
                this.baseHmiObject["Moveable"] = value;
            }
        }
    
        // Name carries PropertyChangedEvent and a CharacterRestriction with no arguments. The
        // setter stores any string, including null or empty, without checking it.
        [PropertyChangedEvent, Browsable(true), SupportedDynamicTypes, Category("UTAH_Misc"), CharacterRestriction]
        public string Name
        {
            get
            {
                return (this.GetIndexedValue("Name", typeof(string)) as string);
            }
            set
            {
                this.baseHmiObject["Name"] = value;
            }
        }
    
        // Read-only passthrough of whatever the host stores under Object. No cast is applied, so
        // the caller gets the raw object.
        [Browsable(false)]
        public object Object
        {
            get
            {
                return this.GetIndexedValue("Object", typeof(object));
            }
        }

        // OcxGuid is unboxed directly, so the stored value must be a boxed Guid; a null stored
        // value throws here.
        [Browsable(false)]
        public Guid OcxGuid
        {
            get
            {
                return (Guid) this.GetIndexedValue("OcxGuid", typeof(Guid));
            }
            set
            {
                this.baseHmiObject["OcxGuid"] = value;
            }
        }
  
        // Marked NotCloned, as is OcxStateForEs2Rt below. The getter returns null when the stored
        // value is not an AxHost.State because it uses as.
        [NotCloned, Browsable(false)]
        public System.Windows.Forms.AxHost.State OcxState
        {
            get
            {
                return (this.GetIndexedValue("OcxState", typeof(System.Windows.Forms.AxHost.State)) as System.Windows.Forms.AxHost.State);
            }
            set
            {
                this.baseHmiObject["OcxState"] = value;
            }
        }
    
        // Read-only byte array under its own key. The as cast returns null for any other stored
        // type, and this class returns the array it gets without making a copy.
        [Browsable(false), NotCloned]
        public byte[] OcxStateForEs2Rt
        {
            get
            {
                return (this.GetIndexedValue("OcxStateForEs2Rt", typeof(byte[])) as byte[]);
            }
        }
       
        // Online is stored separately from TimeAxisOnline, a read-only key further down; neither
        // getter reads the other.
        [DefaultValue(typeof(bool), "True"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), MapProperty("Online"), Category("UTAH_General")]
        public bool Online
        {
            get
            {
                return (bool) this.GetIndexedValue("Online", typeof(bool));
            }
            set
            {
                this.baseHmiObject["Online"] = value;
            }
        }

        // PercentageAxis and the two properties after it form a group of a flag, an alignment and
        // a color. Each is stored under its own key, with no checks between them here.
        [DefaultValue(typeof(bool), "False"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), MapProperty("PercentageAxis"), Category("UTAH_Appearance")]
        public bool PercentageAxis
        {
            get
            {
                return (bool) this.GetIndexedValue("PercentageAxis", typeof(bool));
            }
            set
            {
                this.baseHmiObject["PercentageAxis"] = value;
            }
        }

        // MapProperty names PercentageAxisAlign, a shorter name than the PercentageAxisAlignment
        // key used by the getter and setter.
        [DefaultValue(typeof(AxisAlignment), "Opposite"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), MapProperty("PercentageAxisAlign"), Category("UTAH_Appearance"), TypeConverter(typeof(UIEnumTypeConverter))]
        public AxisAlignment PercentageAxisAlignment
        {
            get
            {
                return (AxisAlignment) this.GetIndexedValue("PercentageAxisAlignment", typeof(AxisAlignment));
            }
            set
            {
                this.baseHmiObject["PercentageAxisAlignment"] = value;
            }
        }
    
        // Defaults to 0x000000, black, and the read goes through GetNearestColor like the other
        // general colors.
        [DefaultValue(typeof(Color), "0x000000"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), MapProperty("PercentageAxisColor"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Category("UTAH_Appearance"), TypeConverter(typeof(ColorToRGBConverter))]
        public Color PercentageAxisColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("PercentageAxisColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["PercentageAxisColor"] = value;
            }
        }
    
        // ApplicableType names the object type, editor, converter, default-value source and match
        // rule the designer uses for this handle. The proxy's getter and setter consult none of
        // them and accept any HmiObjectHandle, including null.
        [ApplicableType(".Report.HmiPrintConfiguration", EditorName="Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor", TypeConverter="Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", DefaultValueName="PrintJob_Default;Siemens.Welrator.Hmi.Common.UI.dll;Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.ObjectPickerDeleteConnectionInfo", ValidationStyle=ValidationStyle.MustBeMatched), ScriptPropertyTypeForScreenItems("char*", ""), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag), Category("UTAH_General")]
        public HmiObjectHandle PrintJob
        {
            get
            {
                // as HmiObjectHandle returns null rather than throwing when the stored value is
                // some other type.
                return (this.GetIndexedValue("PrintJob", typeof(HmiObjectHandle)) as HmiObjectHandle);
            }
            set
            {
                this.baseHmiObject["PrintJob"] = value;
            }
        }
    
        // Range lists Discard and Restore, the same two members RTPersistence_IsValid accepts. The
        // getter uses the same fallback steps as ControlDesignMode.
        [DefaultValue(typeof(RTPersistence), "Discard"), Range(RTPersistence.Discard, RTPersistence.Restore), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), TypeConverter(typeof(UIEnumTypeConverter)), MapProperty("RTPersistence"), Category("UTAH_Security")]
        public RTPersistence RTPersistence
        {
            get
            {
                RTPersistence persistence = (RTPersistence) this.GetIndexedValue("RTPersistence", typeof(RTPersistence));
                PropertyResults results;
                // A stored value other than Discard or Restore triggers a default lookup. When the
                // lookup result is IgnoredDefault, the invalid value is returned unchanged.
                if (!this.RTPersistence_IsValid(persistence))
                {
                    object defaultValue = base.GetDefaultValue("RTPersistence", out results);
                    if (results != PropertyResults.IgnoredDefault)
                    {
                        // The default object is unboxed into RTPersistence, so a null or
                        // differently typed default throws here.
                        persistence = (RTPersistence) defaultValue;
                    }
                }
                return persistence;
            }
            set
            {
                this.baseHmiObject["RTPersistence"] = value;
            }
        }

        // Accepts Discard and Restore only. An undefined numeric value cast to RTPersistence falls
        // through the switch and returns false.
        public bool RTPersistence_IsValid(RTPersistence currentValue)
        {
            switch (currentValue)
            {
                case RTPersistence.Discard:
                case RTPersistence.Restore:
                    return true;
            }
            return false;
        }
    
        // Handle to an authorization object, with the same kind of ApplicableType metadata as
        // PrintJob but no DefaultValueName. The getter returns null for a stored value that is not
        // an HmiObjectHandle.
        [Category("UTAH_Security"), ApplicableType(".RTSecurity.HmiRTAuthorization", EditorName="Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor", TypeConverter="Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", ValidationStyle=ValidationStyle.MustBeMatched), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public HmiObjectHandle RTPersistenceAuthorization
        {
            get
            {
                return (this.GetIndexedValue("RTPersistenceAuthorization", typeof(HmiObjectHandle)) as HmiObjectHandle);
            }
            set
            {
                this.baseHmiObject["RTPersistenceAuthorization"] = value;
            }
        }
  
        // RTPersistenceType has no SupportedDynamicTypes attribute and asks for a property-grid
        // repaint after changes. Its getter does not validate the enum, unlike RTPersistence.
        [DefaultValue(typeof(RTPersistenceType), "No"), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.Repaint), MapProperty("RTPersistenceType"), Category("UTAH_Security"), TypeConverter(typeof(UIEnumTypeConverter))]
        public RTPersistenceType RTPersistenceType
        {
            get
            {
                return (RTPersistenceType) this.GetIndexedValue("RTPersistenceType", typeof(RTPersistenceType));
            }
            set
            {
                this.baseHmiObject["RTPersistenceType"] = value;
            }
        }

        // ShowRuler, ShowRulerInAxis and ShowStatisticRuler are three separate keys. No getter
        // checks another, so a combination such as ShowRulerInAxis true with ShowRuler false is
        // stored and returned as given.
        [DefaultValue(typeof(bool), "False"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), MapProperty("ShowRuler"), Category("UTAH_General")]
        public bool ShowRuler
        {
            get
            {
                return (bool) this.GetIndexedValue("ShowRuler", typeof(bool));
            }
            set
            {
                this.baseHmiObject["ShowRuler"] = value;
            }
        }

        [DefaultValue(typeof(bool), "False"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), MapProperty("ShowRulerInAxis"), Category("UTAH_Appearance")]
        public bool ShowRulerInAxis
        {
            get
            {
                return (bool) this.GetIndexedValue("ShowRulerInAxis", typeof(bool));
            }
            set
            {
                this.baseHmiObject["ShowRulerInAxis"] = value;
            }
        }

        // ScrollbarVisibility is unboxed directly; the OnDemand default is designer metadata only.
        [DefaultValue(typeof(ScrollbarVisibility), "OnDemand"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), MapProperty("ShowScrollbars"), Category("UTAH_Window"), TypeConverter(typeof(UIEnumTypeConverter))]
        public ScrollbarVisibility ShowScrollbars
        {
            get
            {
                return (ScrollbarVisibility) this.GetIndexedValue("ShowScrollbars", typeof(ScrollbarVisibility));
            }
            set
            {
                this.baseHmiObject["ShowScrollbars"] = value;
            }
        }

        [DefaultValue(typeof(bool), "False"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), MapProperty("ShowStatisticRuler"), Category("UTAH_General")]
        public bool ShowStatisticRuler
        {
            get
            {
                return (bool) this.GetIndexedValue("ShowStatisticRuler", typeof(bool));
            }
            set
            {
                this.baseHmiObject["ShowStatisticRuler"] = value;
            }
        }
   
        // The setter stores any WindowHeaderStyle value. The getter returns it without the IsValid
        // fallback used by ControlDesignMode, RTPersistence and TimeBase.
        [DefaultValue(typeof(WindowHeaderStyle), "Standard"), Browsable(true), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), MapProperty("ShowTitle"), Category("UTAH_Window"), TypeConverter(typeof(UIEnumTypeConverter))]
        public WindowHeaderStyle ShowTitle
        {
            get
            {
                return (WindowHeaderStyle) this.GetIndexedValue("ShowTitle", typeof(WindowHeaderStyle));
            }
            set
            {
                this.baseHmiObject["ShowTitle"] = value;
            }
        }

        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), MapProperty("ShowTrendIcon"), Category("UTAH_Appearance"), DefaultValue(typeof(bool), "True")]
        public bool ShowTrendIcon
        {
            get
            {
                return (bool) this.GetIndexedValue("ShowTrendIcon", typeof(bool));
            }
            set
            {
                this.baseHmiObject["ShowTrendIcon"] = value;
            }
        }

        // The default 60,30 matches the Width default of 60 and the Height default of 30, but Size
        // is a separate key. Its getter does not clamp the way Width and Height do, and the
        // property is hidden from the property grid.
        [DefaultValue(typeof(Size), "60,30"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), PropertyChangedEvent, Category("UTAH_Layout"), Browsable(false)]
        public Size Size
        {
            get
            {
                return (Size) this.GetIndexedValue("Size", typeof(Size));
            }
            set
            {
                this.baseHmiObject["Size"] = value;
            }
        }
    
        [DefaultValue(typeof(bool), "true"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), MapProperty("Sizeable"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Browsable(true), Category("UTAH_Window")]
        public bool Sizeable
        {
            get
            {
                return (bool) this.GetIndexedValue("Sizeable", typeof(bool));
            }
            set
            {
                this.baseHmiObject["Sizeable"] = value;
            }
        }
    
        // Defaults to the same 0xECE9D8 as BackColor and ToolbarBackColor and is adjusted by
        // GetNearestColor on read. StatusbarUseBackColor is a separate key that this getter does
        // not read.
        [DefaultValue(typeof(Color), "0xECE9D8"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), MapProperty("StatusbarBackColor"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Category("UTAH_Statusbar/General"), TypeConverter(typeof(ColorToRGBConverter))]
        public Color StatusbarBackColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("StatusbarBackColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["StatusbarBackColor"] = value;
            }
        }
  
        // The statusbar element members from here to StatusbarElementWidth have getters only,
        // except StatusbarElementIndex and the StatusbarElements collection. Each getter simply
        // reads its own key.
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Statusbar/Elements")]
        public string StatusbarElementAdd
        {
            get
            {
                return (this.GetIndexedValue("StatusbarElementAdd", typeof(string)) as string);
            }
        }
   
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Statusbar/Elements")]
        public bool StatusbarElementAutoSize
        {
            get
            {
                return (bool) this.GetIndexedValue("StatusbarElementAutoSize", typeof(bool));
            }
        }
    
        // The count is read from its own key, not computed from the StatusbarElements collection,
        // so the two values come from different keys.
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Statusbar/Elements")]
        public int StatusbarElementCount
        {
            get
            {
                return (int) this.GetIndexedValue("StatusbarElementCount", typeof(int));
            }
        }
  
        [Category("UTAH_Statusbar/Elements"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public int StatusbarElementIconId
        {
            get
            {
                return (int) this.GetIndexedValue("StatusbarElementIconId", typeof(int));
            }
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Statusbar/Elements")]
        public int StatusbarElementId
        {
            get
            {
                return (int) this.GetIndexedValue("StatusbarElementId", typeof(int));
            }
        }
    
        // One of the two writable statusbar element members. Its Range matches
        // StatusbarElementIndex_IsValid, 0 to int.MaxValue, so any non-negative int is accepted.
        [DefaultValue(typeof(int), "0"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Range(MinValue=0, MaxValue=0x7fffffff), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Statusbar/Elements")]
        public int StatusbarElementIndex
        {
            get
            {
                return (int) this.GetIndexedValue("StatusbarElementIndex", typeof(int));
            }
            set
            {
                this.baseHmiObject["StatusbarElementIndex"] = value;
            }
        }

        // The same non-negativity test as the other index validators: 0 and 7 pass, and -1 fails.
        // It is not compared with StatusbarElementCount.
        public bool StatusbarElementIndex_IsValid(int currentValue)
        {
            return ((currentValue >= 0) && (currentValue <= 0x7fffffff));
        }
  
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Statusbar/Elements")]
        public string StatusbarElementName
        {
            get
            {
                return (this.GetIndexedValue("StatusbarElementName", typeof(string)) as string);
            }
        }
  
        [Category("UTAH_Statusbar/Elements"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public string StatusbarElementRemove
        {
            get
            {
                return (this.GetIndexedValue("StatusbarElementRemove", typeof(string)) as string);
            }
        }
   
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Statusbar/Elements")]
        public string StatusbarElementRename
        {
            get
            {
                return (this.GetIndexedValue("StatusbarElementRename", typeof(string)) as string);
            }
        }
    
        [Category("UTAH_Statusbar/Elements"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        public int StatusbarElementRepos
        {
            get
            {
                return (int) this.GetIndexedValue("StatusbarElementRepos", typeof(int));
            }
        }
    
        // The whole element collection is exchanged through one key as a CoreCollectionWrapper and
        // carries IgnoreForScripting and IgnoreReference. Unlike Trends or TimeAxes, it has no
        // NumberOfItems attribute.
        [Editor(typeof(UIControlStatusbarElementGridEditor), typeof(UITypeEditor)), IgnoreForScripting, Category("UTAH_Statusbar/Elements"), IgnoreReference, TypeConverter(typeof(ChildCollectionTypeConverter))]
        public CoreCollectionWrapper StatusbarElements
        {
            get
            {
                // as CoreCollectionWrapper returns null rather than throwing when the stored value
                // is another type.
                return (this.GetIndexedValue("StatusbarElements", typeof(CoreCollectionWrapper)) as CoreCollectionWrapper);
            }
            set
            {
                this.baseHmiObject["StatusbarElements"] = value;
            }
        }
   
        [Category("UTAH_Statusbar/Elements"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public string StatusbarElementText
        {
            get
            {
                return (this.GetIndexedValue("StatusbarElementText", typeof(string)) as string);
            }
        }
   
        [Category("UTAH_Statusbar/Elements"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public string StatusbarElementTooltipText
        {
            get
            {
                return (this.GetIndexedValue("StatusbarElementTooltipText", typeof(string)) as string);
            }
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_Statusbar/Elements")]
        public bool StatusbarElementUserDefined
        {
            get
            {
                return (bool) this.GetIndexedValue("StatusbarElementUserDefined", typeof(bool));
            }
        }
    
        [Category("UTAH_Statusbar/Elements"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool StatusbarElementVisible
        {
            get
            {
                return (bool) this.GetIndexedValue("StatusbarElementVisible", typeof(bool));
            }
        }
    
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("UTAH_Statusbar/Elements"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public int StatusbarElementWidth
        {
            get
            {
                return (int) this.GetIndexedValue("StatusbarElementWidth", typeof(int));
            }
        }
   
        // StatusbarFont has its own key and MapProperty, but the same default, converter and
        // nearest-font read path as Font.
        [DefaultValue(typeof(Font), "Tahoma, 16px"), SupportedDynamicTypes(SupportedDynamicTypes.None), FontStyleRange, Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(UITypeEditor)), TypeConverter(typeof(UIFontTypeConverter)), NoCache(true), MapProperty("StatusbarFont"), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"), Category("UTAH_TextFormat")]
        public Font StatusbarFont
        {
            get
            {
                Font currentFont = this.GetIndexedValue("StatusbarFont", typeof(Font)) as Font;
                return base.GetNearestFont(currentFont);
            }
            set
            {
                this.baseHmiObject["StatusbarFont"] = value;
            }
        }
    
        // The statusbar font color defaults to 0x000000 and, unlike the trend colors further down,
        // is adjusted by GetNearestColor on read.
        [DefaultValue(typeof(Color), "0x000000"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), MapProperty("StatusbarFontColor"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Category("UTAH_TextFormat"), TypeConverter(typeof(ColorToRGBConverter))]
        public Color StatusbarFontColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("StatusbarFontColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["StatusbarFontColor"] = value;
            }
        }
    
        // Separate from ToolbarShowTooltips; each bar's tooltip flag has its own key and its own
        // default.
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Statusbar/General"), DefaultValue(typeof(bool), "True"), MapProperty("StatusbarShowTooltips"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool StatusbarShowTooltips
        {
            get
            {
                return (bool) this.GetIndexedValue("StatusbarShowTooltips", typeof(bool));
            }
            set
            {
                this.baseHmiObject["StatusbarShowTooltips"] = value;
            }
        }
    
        // StatusbarText has no setter, so its value can only be read through this proxy.
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Statusbar/General")]
        public string StatusbarText
        {
            get
            {
                return (this.GetIndexedValue("StatusbarText", typeof(string)) as string);
            }
        }
    
        [DefaultValue(typeof(bool), "False"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), MapProperty("StatusbarUseBackColor"), Category("UTAH_Statusbar/General")]
        public bool StatusbarUseBackColor
        {
            get
            {
                return (bool) this.GetIndexedValue("StatusbarUseBackColor", typeof(bool));
            }
            set
            {
                this.baseHmiObject["StatusbarUseBackColor"] = value;
            }
        }
    
        [DefaultValue(typeof(bool), "True"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), MapProperty("StatusbarVisible"), Category("UTAH_Statusbar/General")]
        public bool StatusbarVisible
        {
            get
            {
                return (bool) this.GetIndexedValue("StatusbarVisible", typeof(bool));
            }
            set
            {
                this.baseHmiObject["StatusbarVisible"] = value;
            }
        }
    
        // TabIndex defaults to 1 and TabIndexAlpha to -1. Both are hidden from the property grid
        // and stored as plain ints with no range check, so the setter takes -1 like any other
        // value.
        [DefaultValue(typeof(int), "1"), PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Browsable(false), Category("UTAH_General")]
        public int TabIndex
        {
            get
            {
                return (int) this.GetIndexedValue("TabIndex", typeof(int));
            }
            set
            {
                this.baseHmiObject["TabIndex"] = value;
            }
        }
    
        // SupportedDynamicTypes.None here, while TabIndex allows Lang, Tag and Text bindings.
        [SupportedDynamicTypes(SupportedDynamicTypes.None), DefaultValue(typeof(int), "-1"), PropertyChangedEvent, Browsable(false)]
        public int TabIndexAlpha
        {
            get
            {
                return (int) this.GetIndexedValue("TabIndexAlpha", typeof(int));
            }
            set
            {
                this.baseHmiObject["TabIndexAlpha"] = value;
            }
        }
   
        // One of four collections tagged NumberOfItems, with Trends, TrendWindows and ValueAxes.
        // MinimumNumberOfTimeAxes and MaximumNumberOfTimeAxes above report the control's limits,
        // but this setter does not check the count.
        [NumberOfItems, Editor(typeof(UITimeAxisGridEditor), typeof(UITypeEditor)), IgnoreForScripting, Category("TimeAxis"), IgnoreReference, TypeConverter(typeof(ChildCollectionTypeConverter))]
        public CoreCollectionWrapper TimeAxes
        {
            get
            {
                return (this.GetIndexedValue("TimeAxes", typeof(CoreCollectionWrapper)) as CoreCollectionWrapper);
            }
            set
            {
                this.baseHmiObject["TimeAxes"] = value;
            }
        }
    
        // The time axis members from TimeAxisAdd to TimeAxisVisible are read-only except
        // TimeAxisIndex. Each reads its own key, and no link to the TimeAxes collection is made
        // here.
        [Category("TimeAxis"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public string TimeAxisAdd
        {
            get
            {
                return (this.GetIndexedValue("TimeAxisAdd", typeof(string)) as string);
            }
        }
    
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("TimeAxis"), TypeConverter(typeof(UIEnumTypeConverter))]
        public AxisAlignment TimeAxisAlignment
        {
            get
            {
                return (AxisAlignment) this.GetIndexedValue("TimeAxisAlignment", typeof(AxisAlignment));
            }
        }
   
        // DateTime is a value type, so this unboxing cast throws when the stored value is null or
        // not a DateTime.
        [Category("TimeAxis"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public DateTime TimeAxisBeginTime
        {
            get
            {
                return (DateTime) this.GetIndexedValue("TimeAxisBeginTime", typeof(DateTime));
            }
        }
   
        // Unlike the general colors above, this getter returns the stored color as it is, without
        // GetNearestColor.
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), Category("TimeAxis")]
        public Color TimeAxisColor
        {
            get
            {
                return (Color) this.GetIndexedValue("TimeAxisColor", typeof(Color));
            }
        }
    
        [Category("TimeAxis"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        public int TimeAxisCount
        {
            get
            {
                return (int) this.GetIndexedValue("TimeAxisCount", typeof(int));
            }
        }
   
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("TimeAxis")]
        public string TimeAxisDateFormat
        {
            get
            {
                return (this.GetIndexedValue("TimeAxisDateFormat", typeof(string)) as string);
            }
        }
  
        // Begin and end times are separate keys, returned exactly as stored and in whatever order
        // they hold; nothing here compares them.
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("TimeAxis")]
        public DateTime TimeAxisEndTime
        {
            get
            {
                return (DateTime) this.GetIndexedValue("TimeAxisEndTime", typeof(DateTime));
            }
        }
   
        // TimeAxisIndex is the only writable time axis member. Its Range of 0 to int.MaxValue
        // matches TimeAxisIndex_IsValid.
        [DefaultValue(typeof(int), "0"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Range(MinValue=0, MaxValue=0x7fffffff), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("TimeAxis")]
        public int TimeAxisIndex
        {
            get
            {
                return (int) this.GetIndexedValue("TimeAxisIndex", typeof(int));
            }
            set
            {
                this.baseHmiObject["TimeAxisIndex"] = value;
            }
        }

        // Returns false only for negative indexes. It does not compare against TimeAxisCount, so
        // an index past the last axis still passes.
        public bool TimeAxisIndex_IsValid(int currentValue)
        {
            return ((currentValue >= 0) && (currentValue <= 0x7fffffff));
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("TimeAxis"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool TimeAxisInTrendColor
        {
            get
            {
                return (bool) this.GetIndexedValue("TimeAxisInTrendColor", typeof(bool));
            }
        }
    
        [Category("TimeAxis"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public string TimeAxisLabel
        {
            get
            {
                return (this.GetIndexedValue("TimeAxisLabel", typeof(string)) as string);
            }
        }

        // An int with a spin editor but no Range attribute, so the value is read as stored with no
        // bounds given in this class.
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("TimeAxis")]
        public int TimeAxisMeasurePoints
        {
            get
            {
                return (int) this.GetIndexedValue("TimeAxisMeasurePoints", typeof(int));
            }
        }
  
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("TimeAxis")]
        public string TimeAxisName
        {
            get
            {
                return (this.GetIndexedValue("TimeAxisName", typeof(string)) as string);
            }
        }
    
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("TimeAxis")]
        public bool TimeAxisOnline
        {
            get
            {
                return (bool) this.GetIndexedValue("TimeAxisOnline", typeof(bool));
            }
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), Category("TimeAxis"), TypeConverter(typeof(UIEnumTypeConverter))]
        public TimeRangeMode TimeAxisRangeType
        {
            get
            {
                return (TimeRangeMode) this.GetIndexedValue("TimeAxisRangeType", typeof(TimeRangeMode));
            }
        }
   
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("TimeAxis")]
        public string TimeAxisRemove
        {
            get
            {
                return (this.GetIndexedValue("TimeAxisRemove", typeof(string)) as string);
            }
        }
    
        [Category("TimeAxis"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public string TimeAxisRename
        {
            get
            {
                return (this.GetIndexedValue("TimeAxisRename", typeof(string)) as string);
            }
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("TimeAxis")]
        public int TimeAxisRepos
        {
            get
            {
                return (int) this.GetIndexedValue("TimeAxisRepos", typeof(int));
            }
        }
    
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("TimeAxis")]
        public bool TimeAxisShowDate
        {
            get
            {
                return (bool) this.GetIndexedValue("TimeAxisShowDate", typeof(bool));
            }
        }
   
        // The time and date format strings are returned as text. This class neither parses them
        // nor applies them to TimeAxisBeginTime or TimeAxisEndTime.
        [Category("TimeAxis"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public string TimeAxisTimeFormat
        {
            get
            {
                return (this.GetIndexedValue("TimeAxisTimeFormat", typeof(string)) as string);
            }
        }
    
        // TagLoggingTimeUnit is unboxed directly like the other enums in this group. It is read
        // separately from TimeAxisTimeRangeFactor and TimeAxisRangeType.
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), Category("TimeAxis"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), TypeConverter(typeof(UIEnumTypeConverter))]
        public TagLoggingTimeUnit TimeAxisTimeRangeBase
        {
            get
            {
                return (TagLoggingTimeUnit) this.GetIndexedValue("TimeAxisTimeRangeBase", typeof(TagLoggingTimeUnit));
            }
        }
    
        // Unboxing needs an exact type match: a stored boxed short works, but a boxed int of the
        // same value throws InvalidCastException.
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("TimeAxis")]
        public short TimeAxisTimeRangeFactor
        {
            get
            {
                return (short) this.GetIndexedValue("TimeAxisTimeRangeFactor", typeof(short));
            }
        }
  
        [Category("TimeAxis"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public string TimeAxisTrendWindow
        {
            get
            {
                return (this.GetIndexedValue("TimeAxisTrendWindow", typeof(string)) as string);
            }
        }
  
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("TimeAxis"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public bool TimeAxisVisible
        {
            get
            {
                return (bool) this.GetIndexedValue("TimeAxisVisible", typeof(bool));
            }
        }
    
        // Range lists DeviceSetting, Server and Local, the three members TimeBase_IsValid accepts,
        // and TextGrp is among the dynamic types. The getter falls back to the registered default
        // in the same way as ControlDesignMode.
        [DefaultValue(typeof(TimeBase), "DeviceSetting"), Range(TimeBase.DeviceSetting, TimeBase.Server, TimeBase.Local), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.TextGrp | SupportedDynamicTypes.Text), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), Category("UTAH_General"), TypeConverter(typeof(UIEnumTypeConverter))]
        public TimeBase TimeBase
        {
            get
            {
                TimeBase timeBase = (TimeBase) this.GetIndexedValue("TimeBase", typeof(TimeBase));
                PropertyResults results;
                // A stored Local passes and is returned. An undefined numeric value fails, and
                // GetDefaultValue supplies the replacement unless it reports IgnoredDefault.
                if (!this.TimeBase_IsValid(timeBase))
                {
                    object defaultValue = base.GetDefaultValue("TimeBase", out results);
                    if (results != PropertyResults.IgnoredDefault)
                    {
                        // The default must be a boxed TimeBase, or this unboxing throws.
                        timeBase = (TimeBase) defaultValue;
                    }
                }
                return timeBase;
            }
            set
            {
                this.baseHmiObject["TimeBase"] = value;
            }
        }

        // Accepts three members, listed in a different order from the Range attribute; the order
        // makes no difference to the switch.
        public bool TimeBase_IsValid(TimeBase currentValue)
        {
            switch (currentValue)
            {
                case TimeBase.DeviceSetting:
                case TimeBase.Local:
                case TimeBase.Server:
                    return true;
            }
            return false;
        }
    
        // Each Toolbar/General setting that has a setter, from here through ToolbarVisible, writes
        // one key. ToolbarButtonClick, also in Toolbar/General, is read-only.
        [DefaultValue(typeof(ToolbarPosition), "Top"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("Toolbar/General"), MapProperty("ToolbarAlignment"), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), TypeConverter(typeof(UIEnumTypeConverter))]
        public ToolbarPosition ToolbarAlignment
        {
            get
            {
                return (ToolbarPosition) this.GetIndexedValue("ToolbarAlignment", typeof(ToolbarPosition));
            }
            set
            {
                this.baseHmiObject["ToolbarAlignment"] = value;
            }
        }
    
        // Same 0xECE9D8 default and nearest-color read as BackColor and StatusbarBackColor.
        // ToolbarUseBackColor is a separate key that this getter does not read.
        [DefaultValue(typeof(Color), "0xECE9D8"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), MapProperty("ToolbarBackColor"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Category("Toolbar/General"), TypeConverter(typeof(ColorToRGBConverter))]
        public Color ToolbarBackColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("ToolbarBackColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["ToolbarBackColor"] = value;
            }
        }
   
        // The toolbar button members from here to ToolbarButtonVisible have getters only, apart
        // from ToolbarButtonIndex and the ToolbarButtons collection.
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("Toolbar/Buttons")]
        public bool ToolbarButtonActive
        {
            get
            {
                return (bool) this.GetIndexedValue("ToolbarButtonActive", typeof(bool));
            }
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("Toolbar/Buttons")]
        public string ToolbarButtonAdd
        {
            get
            {
                return (this.GetIndexedValue("ToolbarButtonAdd", typeof(string)) as string);
            }
        }
    
        // ToolbarButtonAuthorization is an int here, while RTPersistenceAuthorization above is an
        // HmiObjectHandle; the two are read in different ways.
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("Toolbar/Buttons"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public int ToolbarButtonAuthorization
        {
            get
            {
                return (int) this.GetIndexedValue("ToolbarButtonAuthorization", typeof(int));
            }
        }
    
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("Toolbar/Buttons")]
        public bool ToolbarButtonBeginGroup
        {
            get
            {
                return (bool) this.GetIndexedValue("ToolbarButtonBeginGroup", typeof(bool));
            }
        }
   
        // A read-only int in the Toolbar/General category, read from its own key. No event or
        // handler in this class is connected to it.
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("Toolbar/General")]
        public int ToolbarButtonClick
        {
            get
            {
                return (int) this.GetIndexedValue("ToolbarButtonClick", typeof(int));
            }
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("Toolbar/Buttons")]
        public int ToolbarButtonCount
        {
            get
            {
                return (int) this.GetIndexedValue("ToolbarButtonCount", typeof(int));
            }
        }
    
        [Category("Toolbar/Buttons"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool ToolbarButtonEnabled
        {
            get
            {
                return (bool) this.GetIndexedValue("ToolbarButtonEnabled", typeof(bool));
            }
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("Toolbar/Buttons")]
        public int ToolbarButtonHotKey
        {
            get
            {
                return (int) this.GetIndexedValue("ToolbarButtonHotKey", typeof(int));
            }
        }
  
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("Toolbar/Buttons")]
        public int ToolbarButtonId
        {
            get
            {
                return (int) this.GetIndexedValue("ToolbarButtonId", typeof(int));
            }
        }
   
        // Writable, with a default of 0 but no Range attribute and no IsValid method, unlike
        // TrendIndex and TimeAxisIndex. The setter stores any int, negatives included.
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), DefaultValue(typeof(int), "0"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("Toolbar/Buttons")]
        public int ToolbarButtonIndex
        {
            get
            {
                return (int) this.GetIndexedValue("ToolbarButtonIndex", typeof(int));
            }
            set
            {
                this.baseHmiObject["ToolbarButtonIndex"] = value;
            }
        }
   
       
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("Toolbar/Buttons")]
        public bool ToolbarButtonLocked
        {
            get
            {
                return (bool) this.GetIndexedValue("ToolbarButtonLocked", typeof(bool));
            }
        }
   
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("Toolbar/Buttons")]
        public string ToolbarButtonName
        {
            get
            {
                return (this.GetIndexedValue("ToolbarButtonName", typeof(string)) as string);
            }
        }
   
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("Toolbar/Buttons")]
        public string ToolbarButtonRemove
        {
            get
            {
                return (this.GetIndexedValue("ToolbarButtonRemove", typeof(string)) as string);
            }
        }
    
        [Category("Toolbar/Buttons"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public string ToolbarButtonRename
        {
            get
            {
                return (this.GetIndexedValue("ToolbarButtonRename", typeof(string)) as string);
            }
        }
   
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("Toolbar/Buttons")]
        public int ToolbarButtonRepos
        {
            get
            {
                return (int) this.GetIndexedValue("ToolbarButtonRepos", typeof(int));
            }
        }
   
        // The button collection has its own grid editor and, like StatusbarElements, no
        // NumberOfItems attribute.
        [Editor(typeof(UIControlToolbarButtonGridEditor), typeof(UITypeEditor)), IgnoreForScripting, IgnoreReference, Category("Toolbar/Buttons"), TypeConverter(typeof(ChildCollectionTypeConverter))]
        public CoreCollectionWrapper ToolbarButtons
        {
            get
            {
                return (this.GetIndexedValue("ToolbarButtons", typeof(CoreCollectionWrapper)) as CoreCollectionWrapper);
            }
            set
            {
                this.baseHmiObject["ToolbarButtons"] = value;
            }
        }
  
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("Toolbar/Buttons")]
        public string ToolbarButtonTooltipText
        {
            get
            {
                return (this.GetIndexedValue("ToolbarButtonTooltipText", typeof(string)) as string);
            }
        }
  
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("Toolbar/Buttons"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool ToolbarButtonUserDefined
        {
            get
            {
                return (bool) this.GetIndexedValue("ToolbarButtonUserDefined", typeof(bool));
            }
        }
   
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("Toolbar/Buttons")]
        public bool ToolbarButtonVisible
        {
            get
            {
                return (bool) this.GetIndexedValue("ToolbarButtonVisible", typeof(bool));
            }
        }
   
        // Separate from StatusbarShowTooltips. ToolbarUseHotKeys and ToolbarVisible below are
        // further independent flags in the same category.
        [DefaultValue(typeof(bool), "true"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), MapProperty("ToolbarShowTooltips"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("Toolbar/General")]
        public bool ToolbarShowTooltips
        {
            get
            {
                return (bool) this.GetIndexedValue("ToolbarShowTooltips", typeof(bool));
            }
            set
            {
                this.baseHmiObject["ToolbarShowTooltips"] = value;
            }
        }
    
        [DefaultValue(typeof(bool), "false"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("Toolbar/General"), MapProperty("ToolbarUseBackColor"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool ToolbarUseBackColor
        {
            get
            {
                return (bool) this.GetIndexedValue("ToolbarUseBackColor", typeof(bool));
            }
            set
            {
                this.baseHmiObject["ToolbarUseBackColor"] = value;
            }
        }
    
        [DefaultValue(typeof(bool), "true"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("Toolbar/General"), MapProperty("ToolbarUseHotKeys"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Browsable(true)]
        public bool ToolbarUseHotKeys
        {
            get
            {
                return (bool) this.GetIndexedValue("ToolbarUseHotKeys", typeof(bool));
            }
            set
            {
                this.baseHmiObject["ToolbarUseHotKeys"] = value;
            }
        }
    
        [DefaultValue(typeof(bool), "true"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("Toolbar/General"), MapProperty("ToolbarVisible")]
        public bool ToolbarVisible
        {
            get
            {
                return (bool) this.GetIndexedValue("ToolbarVisible", typeof(bool));
            }
            set
            {
                this.baseHmiObject["ToolbarVisible"] = value;
            }
        }

        // Top mirrors Left: a range of -32767 to 32767 for the editor, and no clamping on read or
        // write.
        [DefaultValue(typeof(int), "0"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Range(MinValue=-32767, MaxValue=0x7fff), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), PropertyChangedEvent, Category("UTAH_Layout")]
        public int Top
        {
            get
            {
                return (int) this.GetIndexedValue("Top", typeof(int));
            }
            set
            {
                this.baseHmiObject["Top"] = value;
            }
        }

        // Same bounds as Left_IsValid: -32768 fails and 32767 passes.
        public bool Top_IsValid(int currentValue)
        {
            return ((currentValue >= -32767) && (currentValue <= 0x7fff));
        }
  
        // The trend members from TrendAdd to TrendVisible are read-only except TrendIndex and the
        // Trends collection.
        [Category("UTAH_Trend"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public string TrendAdd
        {
            get
            {
                return (this.GetIndexedValue("TrendAdd", typeof(string)) as string);
            }
        }
  
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Trend")]
        public string TrendAutoRangeBeginTagName
        {
            get
            {
                return (this.GetIndexedValue("TrendAutoRangeBeginTagName", typeof(string)) as string);
            }
        }
    
        // Double values are unboxed, so the stored object must be a boxed double. A boxed float or
        // int of the same value throws InvalidCastException.
        [TypeConverter(typeof(DoubleTypeConverter)), Category("UTAH_Trend"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public double TrendAutoRangeBeginValue
        {
            get
            {
                return (double) this.GetIndexedValue("TrendAutoRangeBeginValue", typeof(double));
            }
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Trend")]
        public string TrendAutoRangeEndTagName
        {
            get
            {
                return (this.GetIndexedValue("TrendAutoRangeEndTagName", typeof(string)) as string);
            }
        }
 
        // Begin and end values are separate keys, so a begin above the end is returned exactly as
        // stored.
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Trend"), TypeConverter(typeof(DoubleTypeConverter))]
        public double TrendAutoRangeEndValue
        {
            get
            {
                return (double) this.GetIndexedValue("TrendAutoRangeEndValue", typeof(double));
            }
        }
    
        [TypeConverter(typeof(UIEnumTypeConverter)), Category("UTAH_Trend"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        public AutorangeSourceType TrendAutoRangeSource
        {
            get
            {
                return (AutorangeSourceType) this.GetIndexedValue("TrendAutoRangeSource", typeof(AutorangeSourceType));
            }
        }
    
        // Trend colors are returned raw, without GetNearestColor, unlike BackColor or
        // StatusbarFontColor.
        [Category("UTAH_Trend"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter))]
        public Color TrendColor
        {
            get
            {
                return (Color) this.GetIndexedValue("TrendColor", typeof(Color));
            }
        }
  
        // Read from its own key and not derived from the Trends collection in this class.
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("UTAH_Trend"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public int TrendCount
        {
            get
            {
                return (int) this.GetIndexedValue("TrendCount", typeof(int));
            }
        }
  
        [Category("UTAH_Trend"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool TrendExtendedColorSet
        {
            get
            {
                return (bool) this.GetIndexedValue("TrendExtendedColorSet", typeof(bool));
            }
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Trend"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool TrendFill
        {
            get
            {
                return (bool) this.GetIndexedValue("TrendFill", typeof(bool));
            }
        }
    
        [Category("UTAH_Trend"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter))]
        public Color TrendFillColor
        {
            get
            {
                return (Color) this.GetIndexedValue("TrendFillColor", typeof(Color));
            }
        }
   
        // TrendIndex is the only writable trend member besides Trends. Range and
        // TrendIndex_IsValid both allow 0 to int.MaxValue.
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), DefaultValue(typeof(int), "0"), Range(MinValue=0, MaxValue=0x7fffffff), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Trend")]
        public int TrendIndex
        {
            get
            {
                return (int) this.GetIndexedValue("TrendIndex", typeof(int));
            }
            set
            {
                this.baseHmiObject["TrendIndex"] = value;
            }
        }
  
        // Only checks that the value is not negative. It does not compare with TrendCount, so 50
        // passes even when fewer trends exist.
        public bool TrendIndex_IsValid(int currentValue)
        {
            return ((currentValue >= 0) && (currentValue <= 0x7fffffff));
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Trend")]
        public string TrendLabel
        {
            get
            {
                return (this.GetIndexedValue("TrendLabel", typeof(string)) as string);
            }
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), Category("UTAH_Trend"), TypeConverter(typeof(UIEnumTypeConverter))]
        public LineStyle TrendLineStyle
        {
            get
            {
                return (LineStyle) this.GetIndexedValue("TrendLineStyle", typeof(LineStyle));
            }
        }
    
        // The property type is TrendLineTypeScada with a matching converter. The getter unboxes to
        // that enum, so the stored value must be of it.
        [Category("UTAH_Trend"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), TypeConverter(typeof(TrendLineTypeScadaTypeConverter))]
        public TrendLineTypeScada TrendLineType
        {
            get
            {
                return (TrendLineTypeScada) this.GetIndexedValue("TrendLineType", typeof(TrendLineTypeScada));
            }
        }
    
        [Category("UTAH_Trend"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        public int TrendLineWidth
        {
            get
            {
                return (int) this.GetIndexedValue("TrendLineWidth", typeof(int));
            }
        }
    
        // Read independently of TrendUpperLimit, so the pair is returned exactly as stored, in
        // whatever order the values hold.
        [TypeConverter(typeof(DoubleTypeConverter)), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Trend")]
        public double TrendLowerLimit
        {
            get
            {
                return (double) this.GetIndexedValue("TrendLowerLimit", typeof(double));
            }
        }
   
        [Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Trend")]
        public Color TrendLowerLimitColor
        {
            get
            {
                return (Color) this.GetIndexedValue("TrendLowerLimitColor", typeof(Color));
            }
        }
    
        // The coloring flag, the limit and the color are three separate keys, and this getter
        // reads only the flag.
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Trend")]
        public bool TrendLowerLimitColoring
        {
            get
            {
                return (bool) this.GetIndexedValue("TrendLowerLimitColoring", typeof(bool));
            }
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Trend")]
        public string TrendName
        {
            get
            {
                return (this.GetIndexedValue("TrendName", typeof(string)) as string);
            }
        }
  
        [Category("UTAH_Trend"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public Color TrendPointColor
        {
            get
            {
                return (Color) this.GetIndexedValue("TrendPointColor", typeof(Color));
            }
        }
    
        [Category("UTAH_Trend"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), TypeConverter(typeof(UIEnumTypeConverter))]
        public PointStyle TrendPointStyle
        {
            get
            {
                return (PointStyle) this.GetIndexedValue("TrendPointStyle", typeof(PointStyle));
            }
        }
    
        [Category("UTAH_Trend"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        public int TrendPointWidth
        {
            get
            {
                return (int) this.GetIndexedValue("TrendPointWidth", typeof(int));
            }
        }
    
        // DataSourceType is unboxed directly. TrendProviderCLSID below is a separate string key
        // that this getter does not consult.
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), Category("UTAH_Trend"), TypeConverter(typeof(UIEnumTypeConverter))]
        public DataSourceType TrendProvider
        {
            get
            {
                return (DataSourceType) this.GetIndexedValue("TrendProvider", typeof(DataSourceType));
            }
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Trend")]
        public string TrendProviderCLSID
        {
            get
            {
                return (this.GetIndexedValue("TrendProviderCLSID", typeof(string)) as string);
            }
        }
  
        [Category("UTAH_Trend"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public string TrendRemove
        {
            get
            {
                return (this.GetIndexedValue("TrendRemove", typeof(string)) as string);
            }
        }
    
        [Category("UTAH_Trend"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public string TrendRename
        {
            get
            {
                return (this.GetIndexedValue("TrendRename", typeof(string)) as string);
            }
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("UTAH_Trend")]
        public int TrendRepos
        {
            get
            {
                return (int) this.GetIndexedValue("TrendRepos", typeof(int));
            }
        }
    
        // The trend collection, tagged NumberOfItems and edited through its own grid editor,
        // carries IgnoreForScripting and IgnoreReference like the other collections.
        [Category("UTAH_Trend"), Editor(typeof(UIOnlineTrendGridEditor), typeof(UITypeEditor)), NumberOfItems, IgnoreForScripting, IgnoreReference, TypeConverter(typeof(ChildCollectionTypeConverter))]
        public CoreCollectionWrapper Trends
        {
            get
            {
                return (this.GetIndexedValue("Trends", typeof(CoreCollectionWrapper)) as CoreCollectionWrapper);
            }
            set
            {
                this.baseHmiObject["Trends"] = value;
            }
        }
    
        [Category("UTAH_Trend"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool TrendSelectTagName
        {
            get
            {
                return (bool) this.GetIndexedValue("TrendSelectTagName", typeof(bool));
            }
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Trend")]
        public string TrendTagName
        {
            get
            {
                return (this.GetIndexedValue("TrendTagName", typeof(string)) as string);
            }
        }
    
        // TrendTimeAxis, TrendValueAxis and TrendTrendWindow are strings, so a trend's axes and
        // window are given here as text, not as indexes.
        [Category("UTAH_Trend"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public string TrendTimeAxis
        {
            get
            {
                return (this.GetIndexedValue("TrendTimeAxis", typeof(string)) as string);
            }
        }
   
        [Category("UTAH_Trend"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public string TrendTrendWindow
        {
            get
            {
                return (this.GetIndexedValue("TrendTrendWindow", typeof(string)) as string);
            }
        }
   
        [Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Category("UTAH_Trend"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), TypeConverter(typeof(ColorToRGBConverter))]
        public Color TrendUncertainColor
        {
            get
            {
                return (Color) this.GetIndexedValue("TrendUncertainColor", typeof(Color));
            }
        }
    
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Trend")]
        public bool TrendUncertainColoring
        {
            get
            {
                return (bool) this.GetIndexedValue("TrendUncertainColoring", typeof(bool));
            }
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Trend"), TypeConverter(typeof(DoubleTypeConverter))]
        public double TrendUpperLimit
        {
            get
            {
                return (double) this.GetIndexedValue("TrendUpperLimit", typeof(double));
            }
        }
    
        [Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Category("UTAH_Trend"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), TypeConverter(typeof(ColorToRGBConverter))]
        public Color TrendUpperLimitColor
        {
            get
            {
                return (Color) this.GetIndexedValue("TrendUpperLimitColor", typeof(Color));
            }
        }
   
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Trend"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool TrendUpperLimitColoring
        {
            get
            {
                return (bool) this.GetIndexedValue("TrendUpperLimitColoring", typeof(bool));
            }
        }
   
        // TrendValueAlign and TrendValueUnit do not appear in the report list on the class, though
        // they are read in the same way as the listed trend members.
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Trend"), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), TypeConverter(typeof(UIEnumTypeConverter))]
        public TrendValueAlignment TrendValueAlign
        {
            get
            {
                return (TrendValueAlignment) this.GetIndexedValue("TrendValueAlign", typeof(TrendValueAlignment));
            }
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Trend")]
        public string TrendValueAxis
        {
            get
            {
                return (this.GetIndexedValue("TrendValueAxis", typeof(string)) as string);
            }
        }
  
        [Category("UTAH_Trend"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public string TrendValueUnit
        {
            get
            {
                return (this.GetIndexedValue("TrendValueUnit", typeof(string)) as string);
            }
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_Trend"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool TrendVisible
        {
            get
            {
                return (bool) this.GetIndexedValue("TrendVisible", typeof(bool));
            }
        }
   
        // The trend window members from TrendWindowAdd to TrendWindowVisible are read-only except
        // TrendWindowIndex and the TrendWindows collection.
        [Category("UTAH_TrendWindow"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public string TrendWindowAdd
        {
            get
            {
                return (this.GetIndexedValue("TrendWindowAdd", typeof(string)) as string);
            }
        }
   
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_TrendWindow")]
        public bool TrendWindowCoarseGrid
        {
            get
            {
                return (bool) this.GetIndexedValue("TrendWindowCoarseGrid", typeof(bool));
            }
        }
   
        // The coarse and fine grids each have a flag and a color. The color getters return stored
        // values without GetNearestColor.
        [Category("UTAH_TrendWindow"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), TypeConverter(typeof(ColorToRGBConverter))]
        public Color TrendWindowCoarseGridColor
        {
            get
            {
                return (Color) this.GetIndexedValue("TrendWindowCoarseGridColor", typeof(Color));
            }
        }
    
        [Category("UTAH_TrendWindow"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public int TrendWindowCount
        {
            get
            {
                return (int) this.GetIndexedValue("TrendWindowCount", typeof(int));
            }
        }
    
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_TrendWindow"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public bool TrendWindowFineGrid
        {
            get
            {
                return (bool) this.GetIndexedValue("TrendWindowFineGrid", typeof(bool));
            }
        }
    
        [Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Category("UTAH_TrendWindow"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), TypeConverter(typeof(ColorToRGBConverter))]
        public Color TrendWindowFineGridColor
        {
            get
            {
                return (Color) this.GetIndexedValue("TrendWindowFineGridColor", typeof(Color));
            }
        }
    
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_TrendWindow")]
        public bool TrendWindowForegroundTrendGrid
        {
            get
            {
                return (bool) this.GetIndexedValue("TrendWindowForegroundTrendGrid", typeof(bool));
            }
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_TrendWindow")]
        public bool TrendWindowGridInTrendColor
        {
            get
            {
                return (bool) this.GetIndexedValue("TrendWindowGridInTrendColor", typeof(bool));
            }
        }
    
        [Category("UTAH_TrendWindow"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool TrendWindowHorizontalGrid
        {
            get
            {
                return (bool) this.GetIndexedValue("TrendWindowHorizontalGrid", typeof(bool));
            }
        }
   
        // A writable index with Range 0 to int.MaxValue, matching TrendWindowIndex_IsValid.
        [DefaultValue(typeof(int), "0"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Range(MinValue=0, MaxValue=0x7fffffff), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_TrendWindow")]
        public int TrendWindowIndex
        {
            get
            {
                return (int) this.GetIndexedValue("TrendWindowIndex", typeof(int));
            }
            set
            {
                this.baseHmiObject["TrendWindowIndex"] = value;
            }
        }
   
        // Passes any non-negative int; the trend window count is not consulted.
        public bool TrendWindowIndex_IsValid(int currentValue)
        {
            return ((currentValue >= 0) && (currentValue <= 0x7fffffff));
        }
  
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_TrendWindow")]
        public string TrendWindowName
        {
            get
            {
                return (this.GetIndexedValue("TrendWindowName", typeof(string)) as string);
            }
        }

        [Category("UTAH_TrendWindow"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public string TrendWindowRemove
        {
            get
            {
                return (this.GetIndexedValue("TrendWindowRemove", typeof(string)) as string);
            }
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_TrendWindow")]
        public string TrendWindowRename
        {
            get
            {
                return (this.GetIndexedValue("TrendWindowRename", typeof(string)) as string);
            }
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("UTAH_TrendWindow")]
        public int TrendWindowRepos
        {
            get
            {
                return (int) this.GetIndexedValue("TrendWindowRepos", typeof(int));
            }
        }
   
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_TrendWindow"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter))]
        public Color TrendWindowRulerColor
        {
            get
            {
                return (Color) this.GetIndexedValue("TrendWindowRulerColor", typeof(Color));
            }
        }
   
        // RulerLayer has no Editor or TypeConverter attribute, unlike RulerStyle next to it,
        // though both are enums unboxed the same way.
        [Category("UTAH_TrendWindow"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public RulerLayer TrendWindowRulerLayer
        {
            get
            {
                return (RulerLayer) this.GetIndexedValue("TrendWindowRulerLayer", typeof(RulerLayer));
            }
        }
 
        [Category("UTAH_TrendWindow"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), TypeConverter(typeof(UIEnumTypeConverter))]
        public RulerStyle TrendWindowRulerStyle
        {
            get
            {
                return (RulerStyle) this.GetIndexedValue("TrendWindowRulerStyle", typeof(RulerStyle));
            }
        }
    
        [Category("UTAH_TrendWindow"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        public int TrendWindowRulerWidth
        {
            get
            {
                return (int) this.GetIndexedValue("TrendWindowRulerWidth", typeof(int));
            }
        }
    
        // Tagged NumberOfItems like Trends and the axis collections. The setter replaces the
        // stored collection as a whole through one key.
        [Category("UTAH_TrendWindow"), Editor(typeof(UITrendWindowGridEditor), typeof(UITypeEditor)), IgnoreForScripting, IgnoreReference, NumberOfItems, TypeConverter(typeof(ChildCollectionTypeConverter))]
        public CoreCollectionWrapper TrendWindows
        {
            get
            {
                return (this.GetIndexedValue("TrendWindows", typeof(CoreCollectionWrapper)) as CoreCollectionWrapper);
            }
            set
            {
                this.baseHmiObject["TrendWindows"] = value;
            }
        }
   
        // A plain int with a spin editor and no range given in this class.
        [Category("UTAH_TrendWindow"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        public int TrendWindowSpacePortion
        {
            get
            {
                return (int) this.GetIndexedValue("TrendWindowSpacePortion", typeof(int));
            }
        }
    
        // The statistic ruler color, style and width mirror the ordinary ruler trio above but use
        // their own keys.
        [Category("UTAH_TrendWindow"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter))]
        public Color TrendWindowStatisticRulerColor
        {
            get
            {
                return (Color) this.GetIndexedValue("TrendWindowStatisticRulerColor", typeof(Color));
            }
        }
    
        [Category("UTAH_TrendWindow"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), TypeConverter(typeof(UIEnumTypeConverter))]
        public RulerStyle TrendWindowStatisticRulerStyle
        {
            get
            {
                return (RulerStyle) this.GetIndexedValue("TrendWindowStatisticRulerStyle", typeof(RulerStyle));
            }
        }
    
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_TrendWindow")]
        public int TrendWindowStatisticRulerWidth
        {
            get
            {
                return (int) this.GetIndexedValue("TrendWindowStatisticRulerWidth", typeof(int));
            }
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_TrendWindow")]
        public bool TrendWindowVerticalGrid
        {
            get
            {
                return (bool) this.GetIndexedValue("TrendWindowVerticalGrid", typeof(bool));
            }
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_TrendWindow")]
        public bool TrendWindowVisible
        {
            get
            {
                return (bool) this.GetIndexedValue("TrendWindowVisible", typeof(bool));
            }
        }
   
        // A stored flag only. The TrendLabel and TrendName getters above read their own keys and
        // do not consult it.
        [DefaultValue(typeof(bool), "False"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_Misc"), MapProperty("UseTrendNameAsLabel")]
        public bool UseTrendNameAsLabel
        {
            get
            {
                return (bool) this.GetIndexedValue("UseTrendNameAsLabel", typeof(bool));
            }
            set
            {
                this.baseHmiObject["UseTrendNameAsLabel"] = value;
            }
        }
   
        // The fourth NumberOfItems collection. MinimumNumberOfValueAxes and
        // MaximumNumberOfValueAxes report the control's limits, which this setter does not apply.
        [Editor(typeof(UIValueAxisGridEditor), typeof(UITypeEditor)), NumberOfItems, IgnoreForScripting, IgnoreReference, Category("UTAH_ValueAxis"), TypeConverter(typeof(ChildCollectionTypeConverter))]
        public CoreCollectionWrapper ValueAxes
        {
            get
            {
                return (this.GetIndexedValue("ValueAxes", typeof(CoreCollectionWrapper)) as CoreCollectionWrapper);
            }
            set
            {
                this.baseHmiObject["ValueAxes"] = value;
            }
        }
  
        // The value axis members from ValueAxisAdd to ValueAxisVisible are read-only except
        // ValueAxisIndex and the ValueAxes collection.
        [Category("UTAH_ValueAxis"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public string ValueAxisAdd
        {
            get
            {
                return (this.GetIndexedValue("ValueAxisAdd", typeof(string)) as string);
            }
        }
    
        [Category("UTAH_ValueAxis"), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), TypeConverter(typeof(UIEnumTypeConverter))]
        public AxisAlignment ValueAxisAlignment
        {
            get
            {
                return (AxisAlignment) this.GetIndexedValue("ValueAxisAlignment", typeof(AxisAlignment));
            }
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_ValueAxis")]
        public bool ValueAxisAutoPrecisions
        {
            get
            {
                return (bool) this.GetIndexedValue("ValueAxisAutoPrecisions", typeof(bool));
            }
        }
   
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_ValueAxis")]
        public bool ValueAxisAutoRange
        {
            get
            {
                return (bool) this.GetIndexedValue("ValueAxisAutoRange", typeof(bool));
            }
        }
    
        // Begin and end values are boxed doubles read separately. ValueAxisAutoRange is another
        // key and is not consulted here.
        [Category("UTAH_ValueAxis"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), TypeConverter(typeof(DoubleTypeConverter))]
        public double ValueAxisBeginValue
        {
            get
            {
                return (double) this.GetIndexedValue("ValueAxisBeginValue", typeof(double));
            }
        }
    
        [Category("UTAH_ValueAxis"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter))]
        public Color ValueAxisColor
        {
            get
            {
                return (Color) this.GetIndexedValue("ValueAxisColor", typeof(Color));
            }
        }
   
        [Category("UTAH_ValueAxis"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        public int ValueAxisCount
        {
            get
            {
                return (int) this.GetIndexedValue("ValueAxisCount", typeof(int));
            }
        }
    
        [Category("UTAH_ValueAxis"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), TypeConverter(typeof(DoubleTypeConverter))]
        public double ValueAxisEndValue
        {
            get
            {
                return (double) this.GetIndexedValue("ValueAxisEndValue", typeof(double));
            }
        }
    
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_ValueAxis")]
        public bool ValueAxisExponentialFormat
        {
            get
            {
                return (bool) this.GetIndexedValue("ValueAxisExponentialFormat", typeof(bool));
            }
        }
   
        // Writable like the other group indexes, but with no Range attribute and no IsValid
        // method, so this class gives the designer no bounds for it.
        [DefaultValue(typeof(int), "0"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("UTAH_ValueAxis")]
        public int ValueAxisIndex
        {
            get
            {
                return (int) this.GetIndexedValue("ValueAxisIndex", typeof(int));
            }
            set
            {
                this.baseHmiObject["ValueAxisIndex"] = value;
            }
        }
    
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_ValueAxis")]
        public bool ValueAxisInTrendColor
        {
            get
            {
                return (bool) this.GetIndexedValue("ValueAxisInTrendColor", typeof(bool));
            }
        }
   
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_ValueAxis")]
        public string ValueAxisLabel
        {
            get
            {
                return (this.GetIndexedValue("ValueAxisLabel", typeof(string)) as string);
            }
        }
   
        [Category("UTAH_ValueAxis"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public string ValueAxisName
        {
            get
            {
                return (this.GetIndexedValue("ValueAxisName", typeof(string)) as string);
            }
        }
    
        // A short, like TimeAxisTimeRangeFactor, so the stored value must be exactly a boxed
        // short.
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("UTAH_ValueAxis")]
        public short ValueAxisPrecisions
        {
            get
            {
                return (short) this.GetIndexedValue("ValueAxisPrecisions", typeof(short));
            }
        }
   
        [SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Category("UTAH_ValueAxis")]
        public string ValueAxisRemove
        {
            get
            {
                return (this.GetIndexedValue("ValueAxisRemove", typeof(string)) as string);
            }
        }
    
        [Category("UTAH_ValueAxis"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public string ValueAxisRename
        {
            get
            {
                return (this.GetIndexedValue("ValueAxisRename", typeof(string)) as string);
            }
        }
    
        [Category("UTAH_ValueAxis"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        public int ValueAxisRepos
        {
            get
            {
                return (int) this.GetIndexedValue("ValueAxisRepos", typeof(int));
            }
        }
    
        [Category("UTAH_ValueAxis"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), TypeConverter(typeof(UIEnumTypeConverter))]
        public AxisScalingType ValueAxisScalingType
        {
            get
            {
                return (AxisScalingType) this.GetIndexedValue("ValueAxisScalingType", typeof(AxisScalingType));
            }
        }
   
        [Category("UTAH_ValueAxis"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public string ValueAxisTrendWindow
        {
            get
            {
                return (this.GetIndexedValue("ValueAxisTrendWindow", typeof(string)) as string);
            }
        }
    
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_ValueAxis"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text)]
        public bool ValueAxisVisible
        {
            get
            {
                return (bool) this.GetIndexedValue("ValueAxisVisible", typeof(bool));
            }
        }
  
        // The Editor is named by a string that includes its assembly, while the same editor type
        // is given by typeof elsewhere in this class. The string form is resolved by name when it
        // is needed.
        [DefaultValue(typeof(bool), "true"), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), PropertyChangedEvent, Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor)), Browsable(true), Category("UTAH_Misc")]
        public bool Visible
        {
            get
            {
                return (bool) this.GetIndexedValue("Visible", typeof(bool));
            }
            set
            {
                this.baseHmiObject["Visible"] = value;
            }
        }

        // Width mirrors Height: an editor range of 0 to 10000, clamped on read by
        // Width_GetNearestLimit, stored unclamped by the setter, with a default of 60.
        [PropertyChangedEvent, DefaultValue(typeof(int), "60"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Range(MinValue=0, MaxValue=0x2710), SupportedDynamicTypes(SupportedDynamicTypes.Lang | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Text), Browsable(true), Category("UTAH_Layout")]
        public int Width
        {
            get
            {
                // Unboxed to int first, so a non-int stored value throws before the clamp runs.
                return this.Width_GetNearestLimit((int) this.GetIndexedValue("Width", typeof(int)));
            }
            set
            {
                this.baseHmiObject["Width"] = value;
            }
        }

        // For example, 10000 passes, while 10001 and -1 fail.
        public bool Width_IsValid(int currentValue)
        {
            return ((currentValue >= 0) && (currentValue <= 0x2710));
        }
  
        // Clamp applied on read: -20 becomes 0, 20000 becomes 10000, and 60 stays 60. Its bounds
        // repeat those in Width_IsValid and the Range attribute.
        private int Width_GetNearestLimit(int currentValue)
        {
            if (currentValue < 0)
            {
                return 0;
            }
            if (currentValue > 0x2710)
            {
                return 0x2710;
            }
            return currentValue;
        }

    
        // The twelve events here carry ScriptEvent numbers 0 through 11, each used once, and
        // Activate has 0. Both accessors are empty, so adding or removing a handler stores nothing
        // in this class and no handler is called from here.
        [ScriptEvent(0)]
        public event EventHandler Activate
        {
            add
            {
            }
            remove
            {
            }
        }
    
        // Number 11, the highest of the ids used here.
        [ScriptEvent(11)]
        public event EventHandler LayoutChanged
        {
            add
            {
            }
            remove
            {
            }
        }
    
        // Number 1; like the others, its accessors keep no handler.
        [ScriptEvent(1)]
        public event EventHandler Loaded
        {
            add
            {
            }
            remove
            {
            }
        }
    
        // Number 3. This event shares its name with the PropertyChangedEvent attribute on several
        // properties, but nothing in this class links the two.
        [ScriptEvent(3)]
        public event EventHandler PropertyChanged
        {
            add
            {
            }
            remove
            {
            }
        }
  
        // Number 10. ShowRuler and ShowStatisticRuler are plain stored values with no tie to this
        // event here.
        [ScriptEvent(10)]
        public event EventHandler RulerChanged
        {
            add
            {
            }
            remove
            {
            }
        }
    
        // Numbers 4 to 9 go to the per-element property-change events: 5 for statusbar elements, 4
        // for toolbar buttons, 6 for trend windows, 7 for trends, 8 for time axes and 9 for value
        // axes.
        [ScriptEvent(5)]
        public event EventHandler StatusbarElementPropertyChanged
        {
            add
            {
            }
            remove
            {
            }
        }
    
        [ScriptEvent(8)]
        public event EventHandler TimeAxisPropertyChanged
        {
            add
            {
            }
            remove
            {
            }
        }
    
        // Number 2, separate from ToolbarButtonClick, the read-only int property above.
        [ScriptEvent(2)]
        public event EventHandler ToolbarButtonClicked
        {
            add
            {
            }
            remove
            {
            }
        }
   
        [ScriptEvent(4)]
        public event EventHandler ToolbarButtonPropertyChanged
        {
            add
            {
            }
            remove
            {
            }
        }
    
        [ScriptEvent(7)]
        public event EventHandler TrendPropertyChanged
        {
            add
            {
            }
            remove
            {
            }
        }
  
        [ScriptEvent(6)]
        public event EventHandler TrendWindowPropertyChanged
        {
            add
            {
            }
            remove
            {
            }
        }
    
        [ScriptEvent(9)]
        public event EventHandler ValueAxisPropertyChanged
        {
            add
            {
            }
            remove
            {
            }
        }

        // Starts true and is set to false once, in GetTargetType, after RegisterType returns.
        // Because it is static, it is shared by every instance of this class.
        private static bool IsNotRegistered = true;
    }
}
