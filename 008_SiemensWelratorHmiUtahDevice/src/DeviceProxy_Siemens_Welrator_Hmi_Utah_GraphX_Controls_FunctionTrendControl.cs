using System.Linq;
using Siemens.Welrator.Hmi.Utah.Common.Utilities.CrossReferenceServices;
using Siemens.Welrator.Hmi.Utah.Common.UI;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.Theming;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
namespace Siemens.Welrator.Hmi.Utah.Device
{
    /// <summary>
    /// This class is internally used by the engineering infrastructure
    /// to show the dynamic properties dialog, manage the object configuration, etc.
    /// It must be considered 'private' and is not meant to be used in script or in C# scripting/device actions,
    /// except as a parameter in the indexer which takes a property name.
    /// The supported APIs and use can change at any time without notice.
    /// </summary>
    [PropertiesInfoForReports(new[] { "Caption", "ShowTitle", "Closeable", "Moveable", "Sizeable", "BorderColor", "BorderWidth", "PrintJob", "RTPersistenceType", "RTPersistence", "RTPersistenceAuthorization", "Enabled", "ToolbarVisible", "ToolbarAlignment", "ToolbarButtonClick", "ToolbarShowTooltips", "ToolbarUseHotKeys", "ToolbarBackColor", "ToolbarUseBackColor", "ToolbarButtons", "ToolbarButtonIndex", "ToolbarButtonName", "ToolbarButtonId", "ToolbarButtonVisible", "ToolbarButtonEnabled", "ToolbarButtonLocked", "ToolbarButtonHotKey", "ToolbarButtonBeginGroup", "ToolbarButtonUserDefined", "ToolbarButtonTooltipText", "ToolbarButtonActive", "ToolbarButtonAuthorization", "ToolbarButtonAdd", "ToolbarButtonRemove", "ToolbarButtonRename", "ToolbarButtonRepos", "ToolbarButtonCount", "StatusbarVisible", "StatusbarBackColor", "StatusbarUseBackColor", "StatusbarText", "StatusbarFont", "StatusbarFontColor", "StatusbarElements", "StatusbarShowTooltips", "StatusbarElementIndex", "StatusbarElementName", "StatusbarElementId", "StatusbarElementVisible", "StatusbarElementUserDefined", "StatusbarElementText", "StatusbarElementIconId", "StatusbarElementWidth", "StatusbarElementAutoSize", "StatusbarElementTooltipText", "StatusbarElementAdd", "StatusbarElementRemove", "StatusbarElementRename", "StatusbarElementRepos", "StatusbarElementCount", "ExportFilename", "ExportDirectoryname", "ExportFormatGuid", "ExportFormatName", "ExportSelection", "ExportShowDialog", "ExportFilenameChangeable", "ExportDirectoryChangeable", "ExportParameters", "ExportFileExtension", "ExportDelimiter", "ExportFormat", "ApplyProjectSettingsForDesignMode", "ControlDesignMode", "Visible", "ShowRuler", "ShowStatisticRuler", "ShowRulerInAxis", "ShowScrollbars", "LoadDataImmediately", "TrendWindowName", "TrendWindowIndex", "TrendWindowVisible", "TrendWindowRulerLayer", "TrendWindowRulerStyle", "TrendWindowRulerWidth", "TrendWindowRulerColor", "TrendWindowSpacePortion", "TrendWindowFineGrid", "TrendWindowCoarseGrid", "TrendWindowVerticalGrid", "TrendWindowHorizontalGrid", "TrendWindowFineGridColor", "TrendWindowCoarseGridColor", "TrendWindowGridInTrendColor", "TrendWindowForegroundTrendGrid", "TrendWindowAdd", "TrendWindowRemove", "TrendWindowRename", "TrendWindowRepos", "TrendWindowCount", "TrendName", "TrendIndex", "TrendLabel", "TrendTrendWindow", "TrendVisible", "TrendColor", "TrendLineType", "TrendLineStyle", "TrendLineWidth", "TrendFill", "TrendPointStyle", "TrendPointWidth", "TrendExtendedColorSet", "TrendPointColor", "TrendFillColor", "TrendLowerLimitColoring", "TrendLowerLimitColor", "TrendLowerLimit", "TrendUpperLimitColoring", "TrendUpperLimitColor", "TrendUpperLimit", "TrendUncertainColoring", "TrendUncertainColor", "TrendProvider", "TrendProviderCLSID", "TrendAdd", "TrendRemove", "TrendRename", "TrendRepos", "TrendCount", "TrendXAxis", "TrendYAxis", "TrendTagNameX", "TrendTagNameY", "TrendSelectTagNameX", "TrendSelectTagNameY", "TrendRangeType", "TrendTimeRangeFactor", "TrendTimeRangeBase", "TrendBeginTime", "TrendEndTime", "TrendMeasurePoints", "TrendActualize", "XAxisName", "XAxisIndex", "XAxisLabel", "XAxisTrendWindow", "XAxisAlignment", "XAxisVisible", "XAxisColor", "XAxisInTrendColor", "XAxisScalingType", "XAxisAutoRange", "XAxisBeginValue", "XAxisEndValue", "XAxisPrecisions", "XAxisAutoPrecisions", "XAxisExponentialFormat", "XAxisAdd", "XAxisRemove", "XAxisRename", "XAxisRepos", "XAxisCount", "YAxisName", "YAxisIndex", "YAxisLabel", "YAxisTrendWindow", "YAxisAlignment", "YAxisVisible", "YAxisColor", "YAxisInTrendColor", "YAxisScalingType", "YAxisAutoRange", "YAxisBeginValue", "YAxisEndValue", "YAxisPrecisions", "YAxisAutoPrecisions", "YAxisExponentialFormat", "YAxisAdd", "YAxisRemove", "YAxisRename", "YAxisRepos", "YAxisCount" }, new Type[] { typeof(String), typeof(WindowHeaderStyle), typeof(bool), typeof(bool), typeof(bool), typeof(Color), typeof(int), typeof(HmiObjectHandle), typeof(RTPersistenceType), typeof(RTPersistence), typeof(HmiObjectHandle), typeof(bool), typeof(bool), typeof(ToolbarPosition), typeof(int), typeof(bool), typeof(bool), typeof(Color), typeof(bool), typeof(CoreCollectionWrapper), typeof(int), typeof(string), typeof(int), typeof(bool), typeof(bool), typeof(bool), typeof(int), typeof(bool), typeof(bool), typeof(string), typeof(bool), typeof(int), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int), typeof(bool), typeof(Color), typeof(bool), typeof(string), typeof(Font), typeof(Color), typeof(CoreCollectionWrapper), typeof(bool), typeof(int), typeof(string), typeof(int), typeof(bool), typeof(bool), typeof(string), typeof(int), typeof(int), typeof(bool), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int), typeof(string), typeof(string), typeof(string), typeof(string), typeof(ExportRange), typeof(bool), typeof(bool), typeof(bool), typeof (object), typeof(string), typeof(string), typeof(ExportFormatType), typeof(bool), typeof (RTControlModes), typeof(bool), typeof(bool), typeof(bool), typeof(bool), typeof(ScrollbarVisibility), typeof(bool), typeof(string), typeof(int), typeof(bool), typeof(RulerLayer), typeof(RulerStyle), typeof(int), typeof(Color), typeof(int), typeof(bool), typeof(bool), typeof(bool), typeof(bool), typeof(Color), typeof(Color), typeof(bool), typeof(bool), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int), typeof(string), typeof(int), typeof(string), typeof(string), typeof(bool), typeof(Color), typeof(TrendLineType), typeof(LineStyle), typeof(int), typeof(bool), typeof(PointStyle), typeof(int), typeof(bool), typeof(Color), typeof(Color), typeof(bool), typeof(Color), typeof(double), typeof(bool), typeof(Color), typeof(double), typeof(bool), typeof(Color), typeof(DataSourceType), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int), typeof(string), typeof(string), typeof(string), typeof(string), typeof(bool), typeof(bool), typeof(TimeRangeMode), typeof(short), typeof(TagLoggingTimeUnit), typeof(DateTime), typeof(DateTime), typeof(int), typeof(bool), typeof(String), typeof(int), typeof(string), typeof(string), typeof(AxisAlignment), typeof(bool), typeof(Color), typeof(bool), typeof(AxisScalingType), typeof(bool), typeof(double), typeof(double), typeof(short), typeof(bool), typeof(bool), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int), typeof(string), typeof(int), typeof(string), typeof(string), typeof(AxisAlignment), typeof(bool), typeof(Color), typeof(bool), typeof(AxisScalingType), typeof(bool), typeof(double), typeof(double), typeof(short), typeof(bool), typeof(bool), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int) }, new string[] { "", "None", "false", "false", "false", "", "", "", "", "", "", "", "false", "", "", "false", "false", "", "", "", "", "", "0", "false", "false", "false", "0", "false", "false", "", "false", "0", "", "", "", "0", "0", "false", "", "", "", "", "", "", "false", "0", "", "0", "false", "false", "", "0", "0", "true", "", "", "", "", "0", "0", "", "", "", "", "", "false", "", "", "", "", "", "Unicode", "true", "Default", "true", "false", "false", "false", "No", "false", "", "0", "false", "Layer_2",  "Simple","0", "Black", "1", "true", "true", "true", "true", "Black", "Black", "false", "false", "", "", "", "0", "0", "", "0", "", "", "false","Black","Interpolated","Solid","","false","Point","0","false","Black","Black","false","Black","0.0","false","Black","0.0","false","Black","None","","","","","0","0","","","","","false","false","EndTime","0","Second","2000/01/01","2000/01/01","0","false","","0","","","Standard","false","Black","false","Linear","true","0.0","0.0","0","true","false","","","","0","0","","0","","","Standard","false","Black","false","Linear","true","0.0","0.0","0","true","false","","","","0","0" })]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_FunctionTrendControl : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {
        // Kept beside the base-class reference because every setter writes through this indexer.
        // The BaseHmiObject setter must update both together, or writes go to a different object
        // than reads.
        private IPropertyAccess baseHmiObject;

        // Static, so the type mapping in GetTargetType is registered at most once per application
        // domain and then shared by all instances.
        private static bool IsNotRegistered = true;

        // Only these six elements are offered. The getter hands out this same array instance, so
        // changing an entry changes the list for every caller.
        private static FunctionTrendControlStatusbarElements[] s_AvailableStatusbarElements = { FunctionTrendControlStatusbarElements.Text, FunctionTrendControlStatusbarElements.Language, FunctionTrendControlStatusbarElements.UCS, FunctionTrendControlStatusbarElements.Authorization, FunctionTrendControlStatusbarElements.Message, FunctionTrendControlStatusbarElements.UserDefined };
        // Only these buttons are offered. They cover trend windows 1 to 4, each with its own
        // layout buttons. The getter returns this shared instance, so changing an entry changes
        // the list for every caller.
        private static FunctionTrendControlDefaultToolbarButtons[] s_AvailableToolbarButtons = { FunctionTrendControlDefaultToolbarButtons.Print, FunctionTrendControlDefaultToolbarButtons.Halt, FunctionTrendControlDefaultToolbarButtons.ScaleX, FunctionTrendControlDefaultToolbarButtons.ScaleY, FunctionTrendControlDefaultToolbarButtons.ClearViewX, FunctionTrendControlDefaultToolbarButtons.ClearViewY, FunctionTrendControlDefaultToolbarButtons.ResetWindow, FunctionTrendControlDefaultToolbarButtons.Zoom, FunctionTrendControlDefaultToolbarButtons.RulerOn, FunctionTrendControlDefaultToolbarButtons.RulerOff, FunctionTrendControlDefaultToolbarButtons.StatisticRulerOn, FunctionTrendControlDefaultToolbarButtons.StatisticRulerOff, FunctionTrendControlDefaultToolbarButtons.SettingsDialog, FunctionTrendControlDefaultToolbarButtons.Export, FunctionTrendControlDefaultToolbarButtons.ScrollLeft, FunctionTrendControlDefaultToolbarButtons.ScrollRight, FunctionTrendControlDefaultToolbarButtons.ScrollUpZY, FunctionTrendControlDefaultToolbarButtons.ScrollDownZY, FunctionTrendControlDefaultToolbarButtons.ZoomInX, FunctionTrendControlDefaultToolbarButtons.ZoomOutX, FunctionTrendControlDefaultToolbarButtons.ZoomInY, FunctionTrendControlDefaultToolbarButtons.ZoomOutY, FunctionTrendControlDefaultToolbarButtons.ZoomInUpZY, FunctionTrendControlDefaultToolbarButtons.ZoomOutDownZY, FunctionTrendControlDefaultToolbarButtons.DataView, FunctionTrendControlDefaultToolbarButtons.DataViewClose, FunctionTrendControlDefaultToolbarButtons.TrendWindow1, FunctionTrendControlDefaultToolbarButtons.HorizontalYTWnd1, FunctionTrendControlDefaultToolbarButtons.HorizontalXTWnd1, FunctionTrendControlDefaultToolbarButtons.VerticalTWnd1, FunctionTrendControlDefaultToolbarButtons.TrendWindow2, FunctionTrendControlDefaultToolbarButtons.HorizontalYTWnd2, FunctionTrendControlDefaultToolbarButtons.HorizontalXTWnd2, FunctionTrendControlDefaultToolbarButtons.VerticalTWnd2, FunctionTrendControlDefaultToolbarButtons.TrendWindow3, FunctionTrendControlDefaultToolbarButtons.HorizontalYTWnd3, FunctionTrendControlDefaultToolbarButtons.HorizontalXTWnd3, FunctionTrendControlDefaultToolbarButtons.VerticalTWnd3, FunctionTrendControlDefaultToolbarButtons.TrendWindow4, FunctionTrendControlDefaultToolbarButtons.HorizontalYTWnd4, FunctionTrendControlDefaultToolbarButtons.HorizontalXTWnd4, FunctionTrendControlDefaultToolbarButtons.VerticalTWnd4 };


        // The argument must be an HmiScreenItem as well as an IPropertyAccess. The base call casts
        // it and throws InvalidCastException for any other type.
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_FunctionTrendControl(IPropertyAccess BaseHmiObject)
            : base((HmiScreenItem)BaseHmiObject)
        {
            // Kept typed as IPropertyAccess so the setters can use its string indexer without
            // casting each time.
            this.baseHmiObject = BaseHmiObject;
        }

        /// <summary>
        /// Gets or sets the base HMI object.
        /// </summary>
        /// <value>The base HMI object.</value>
        public override IHmiObject BaseHmiObject
        {
            get
            {
                return base.BaseHmiObject;
            }
            set
            {
                // The base is updated first so reads through GetIndexedValue and writes through
                // the indexer refer to the same object.
                base.BaseHmiObject = value;
                // The "as" cast gives null for an object that does not implement IPropertyAccess.
                // After that, every setter in this class throws NullReferenceException while the
                // base still holds the object.
                this.baseHmiObject = value as IPropertyAccess;
            }
        }

        public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
        {
            // Throws InvalidCastException unless hmiObject implements IPropertyAccess, and the
            // constructor also needs it to be an HmiScreenItem.
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_FunctionTrendControl((IPropertyAccess)hmiObject);
        }

        // Returns the runtime type of the trend control. The name must be registered before
        // Resolve can find it.
        public static System.Type GetTargetType()
        {
            // The mapping from this name to the second name is registered on the first call only.
            // Later calls go straight to Resolve.
            if (DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_FunctionTrendControl.IsNotRegistered)
            {
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.Controls.FunctionTrendControl", "Siemens.Welrator.Hmi.GraphX.Controls.FunctionTrendControl");
                // Cleared only after RegisterType returns, so if registration throws, the next
                // call tries again.
                DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_FunctionTrendControl.IsNotRegistered = false;
            }

            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.Controls.FunctionTrendControl");        
        }

        /// <summary>
        /// Gets whether tags of all types are allowed or only a restricted set.
        /// </summary>
        public static bool AllTagTypesAllowed
        {
            // Always false, so only a restricted set of tag types is allowed for this control.
            get { return false; }
        }

        /// <summary>
        /// Gets an array with all available statusbar elements.
        /// </summary>
        public static FunctionTrendControlStatusbarElements[] AvailableStatusbarElements
        {
            // Returns the shared static array, not a copy.
            get { return s_AvailableStatusbarElements; }
        }

        /// <summary>
        /// Gets an array with all available toolbar buttons.
        /// </summary>
        public static FunctionTrendControlDefaultToolbarButtons[] AvailableToolbarButtons
        {
            // Returns the shared static array, not a copy.
            get { return s_AvailableToolbarButtons; }
        }

        /// <summary>
        /// Gets whether this object supports user defined toolbar buttons or not.
        /// </summary>
        public static bool SupportsUserDefinedToolbarButtons
        {
            // Always false, so only the buttons listed in AvailableToolbarButtons can be used,
            // with no user-defined ones.
            get { return false; }
        }

        /// <summary>
        /// Gets or sets the value which defines whether a dynamized value of the "BackColor" has to
        /// be taken over from the project settings.
        /// </summary>
        /// <value>Boolean</value>
        [DefaultValue(typeof(bool), "False")]
        [Range(false)]
        [Category("UTAH_Appearance")]
        [Browsable(false)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool ApplyProjectSettingsForDesignMode
        {
            get
            {       
                // The getter does not validate. A stored true is returned even though
                // ApplyProjectSettingsForDesignMode_IsValid rejects it.
                return (bool)this.GetIndexedValue("ApplyProjectSettingsForDesignMode", typeof(bool));
            }
            set
            {
                this.baseHmiObject["ApplyProjectSettingsForDesignMode"] = value;
            }
        }
        /// <summary>
        /// This checks the consistency of the value "True".
        /// </summary>
        public bool ApplyProjectSettingsForDesignMode_IsValid(bool currentValue)
        {
            // Only false is valid, matching Range(false). True is the one rejected value.
            if (currentValue)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gets or sets the value of the property "BackColor".
        /// Determines the background color of the control. The transparent color can also be set.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value><see cref="Color" /></value>
        [DefaultValue(typeof(Color), "0xCCCCCC")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_Appearance")]
        [MapProperty("CtlBackColor")]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [Editor(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color BackColor
        {
            get
            {       
                // The stored colour is mapped to the nearest colour the device supports, so a
                // value read back can differ from the one written.
                return base.GetNearestColor((Color)this.GetIndexedValue("BackColor", typeof(Color)));
            }
            set
            {
                // Stored as given, without mapping to the nearest colour. Only the getter adjusts
                // it.
                this.baseHmiObject["BackColor"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "BorderColor".
        /// Determines the color of the border. The transparent color can also be set.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value><see cref="Color" /></value>
        [DefaultValue(typeof(Color), "Black")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_Appearance")]
        [MapProperty("BorderColor")]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [Editor(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color BorderColor
        {
            get
            {       
                // The stored colour is mapped to the nearest supported colour, so the value read
                // back can differ from the one written.
                return base.GetNearestColor((Color)this.GetIndexedValue("BorderColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["BorderColor"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "BorderWidth".
        /// Determines the width of the border.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value>
        /// Int32 <para xml:space="preserve">Default value: 0 (Pixels)</para>
        /// </value>
        [DefaultValue(typeof(int), "0")]
        [Range(MinValue = 0, MaxValue = 2147483647)]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_Appearance")]
        [MapProperty("BorderWidth")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public int BorderWidth
        {
            get
            {       
                // Returned unchecked. BorderWidth_IsValid is not applied here, so a negative
                // stored value comes back as is.
                return (int)this.GetIndexedValue("BorderWidth", typeof(int));
            }
            set
            {
                this.baseHmiObject["BorderWidth"] = value;
            }
        }
        /// <summary>
        /// This checks the consistency of the value between 0 and 2147483647.
        /// </summary>
        public bool BorderWidth_IsValid(int currentValue)
        {
            // The valid range is 0 and up; any negative width is rejected.
            if ((currentValue < 0) || (currentValue > 2147483647))      { return false; }
            return true;
        }

        /// <summary>
        /// Gets or sets the value of the property "Bounds".
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).<br></br>Property is cached and is written to _pictModified.xml actively.
        /// </para>
        /// </summary>
        /// <value><see cref="Rectangle" /></value>
        [Browsable(false)]
        public Rectangle Bounds
        {
            get
            {       
                return (Rectangle)this.GetIndexedValue("Bounds", typeof(Rectangle));
            }
            set
            {
                this.baseHmiObject["Bounds"] = value;
            }
        }

        /// <summary>
        /// Gets the value of the property "CanBeGrouped".
        /// Specifies whether the control can be grouped or not.
        /// <para>Property is dynamizable.</para>
        /// </summary>
        /// <value>Boolean<para xml:space="preserve">Default value: True</para></value>
        [DefaultValue(typeof(bool), "true")]
        [SupportedDynamicTypes]
        [Browsable(false)]
        public bool CanBeGrouped
        {
            get
            {       
                // Read-only, with no setter. Whether the item can be grouped comes from the
                // underlying object.
                return (bool)this.GetIndexedValue("CanBeGrouped", typeof(bool));
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "ConnectTrendWindows".
        /// Determines whether the trend windows are connected to each other.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value>Boolean<para xml:space="preserve">Default value: False</para></value>
        [DefaultValue(typeof(bool), "False")]
        [Range(false)]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_Appearance")]
        [MapProperty("ConnectTrendWindows")]
        [Browsable(false)]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool ConnectTrendWindows
        {
            get
            {       
                // A stored true is returned as is, even though ConnectTrendWindows_IsValid rejects
                // it.
                return (bool)this.GetIndexedValue("ConnectTrendWindows", typeof(bool));
            }
            set
            {
                this.baseHmiObject["ConnectTrendWindows"] = value;
            }
        }
        /// <summary>
        /// This checks the consistency of the value "True".
        /// </summary>
        public bool ConnectTrendWindows_IsValid(bool currentValue)
        {
            // Only false is valid, matching Range(false) and the TrendWindows limit of exactly one
            // window.
            if (currentValue)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gets or sets the value of the property "ControlDesignMode".
        /// Determines which theme has to be used.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value><see cref="RTControlModes" /><para xml:space="preserve">Default value: Default</para></value>
        [DefaultValue(typeof(RTControlModes), "Default")]
        [Range(RTControlModes.Default, RTControlModes.SetInProject)]
        [ScriptPropertyNameForScreenItems("SkinName")]
        [ScriptPropertyTypeForScreenItems("char*", "")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_Appearance")]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Browsable(false)]
        [Editor(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public RTControlModes ControlDesignMode
        {
            get
            {
                // An invalid stored value is replaced with the registered default. If no default
                // is registered, the invalid value is returned unchanged.
                RTControlModes propertyResult = (RTControlModes)this.GetIndexedValue("ControlDesignMode", typeof(RTControlModes));
                // Starts as NoCheck and is overwritten by GetDefaultValue only when the stored
                // value is invalid.
                PropertyResults GetDefaultValueResult = PropertyResults.NoCheck;
                if (!this.ControlDesignMode_IsValid(propertyResult))
                {
                    object tmpObject = base.GetDefaultValue("ControlDesignMode", out GetDefaultValueResult);
                    // Falls back only when a default actually exists. Casting a missing default
                    // would fail or give a meaningless mode.
                    if (GetDefaultValueResult != PropertyResults.DefaultValueNotSet)
                    {
                        propertyResult = (RTControlModes)tmpObject;
                    }
                }
                return propertyResult;
            }
            set
            {
                this.baseHmiObject["ControlDesignMode"] = value;
            }
        }
        /// <summary>
        /// This checks the consistency of the values: "Default", "SetInProject"
        /// </summary>
        public bool ControlDesignMode_IsValid(RTControlModes currentValue)
        {
            // Only Default and SetInProject are accepted. Any other RTControlModes member, or an
            // undefined numeric value, is invalid.
            if ((currentValue != RTControlModes.Default) && (currentValue != RTControlModes.SetInProject))      { return false; }
            return true;
        }

        /// <summary>
        /// Gets or sets the value of the property "Enabled".
        /// Determines whether the control can be operated during Runtime.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.DynamizationChange | SupportedDynamicTypes.DynamizationDifference | SupportedDynamicTypes.MouseInput | SupportedDynamicTypes.KeyboardInput" />).</para>
        /// </summary>
        /// <value>Boolean<para xml:space="preserve">Default value: True</para></value>
        [DefaultValue(typeof(bool), "True")]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.DynamizationDifference)]
        [Category("UTAH_Security")]
        [Browsable(true)]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool Enabled
        {
            get
            {       
                return (bool)this.GetIndexedValue("Enabled", typeof(bool));
            }
            set
            {
                this.baseHmiObject["Enabled"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "Font".
        /// Determines the text font.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value><see cref="Font" /></value>
        [DefaultValue(typeof(System.Drawing.Font), "Tahoma, 17px")]
        [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [FontStyleRange()]
        [NoCache(true)]
        [Category("UTAH_TextFormat")]
        [MapProperty("CtlFont")]
        [TypeConverter(typeof(UIFontTypeConverter))]
        [Editor(typeof(FontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public System.Drawing.Font Font
        {
            get
            {       
                // The "as" cast gives null if the stored value is not a Font. The result is then
                // passed to GetNearestFont, which maps it to a font the device supports.
                return base.GetNearestFont(this.GetIndexedValue("Font", typeof(System.Drawing.Font)) as System.Drawing.Font);
            }
            set
            {
                this.baseHmiObject["Font"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "GraphDirection".
        /// Determines which side the graph is drawn from.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value><see cref="GraphDirection" /><para xml:space="preserve">Default value: FromRight</para></value>
        [DefaultValue(typeof(GraphDirection), "FromRight")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_General")]
        [MapProperty("GraphDirection")]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Editor(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.GraphDirection GraphDirection
        {
            get
            {       
                return (GraphDirection)this.GetIndexedValue("GraphDirection", typeof(GraphDirection));
            }
            set
            {
                this.baseHmiObject["GraphDirection"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "Height".
        /// Determines the height of the control.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.DynamizationDifference" />).</para>
        /// </summary>
        /// <value>
        /// Int32 <para xml:space="preserve">Default value: 300 (Pixels)</para>
        /// </value>
        [DefaultValue(typeof(int), "300")]
        [Range(MinValue = 0, MaxValue = 5000)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_Layout")]
        [Browsable(true)]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        public int Height
        {
            get
            {       
                // Read values are clamped to 0 to 5000, for example 6200 reads as 5000 and -3
                // reads as 0. The setter does not clamp, so the stored value can stay out of
                // range.
                return this.Height_GetNearestLimit((int)this.GetIndexedValue("Height", typeof(int)));
            }
            set
            {
                // Written unclamped. Range checks happen only through Height_IsValid and when
                // reading.
                this.baseHmiObject["Height"] = value;
            }
        }
        /// <summary>
        /// This checks the consistency of the limits: 0 - 5000
        /// </summary>
        public bool Height_IsValid(int currentValue)
        {
            // Both ends are inclusive: 0 and 5000 are valid, 5001 is not.
            if ((currentValue < 0) || (currentValue > 5000))      { return false; }
            return true;
        }
        /// <summary>
        /// This method syncs the value with the limits.
        /// </summary>
        private int Height_GetNearestLimit(int currentValue)
        {
            // Uses the same bounds as Height_IsValid, so a clamped value always passes that check.
            if (currentValue < 0) {return 0;}
            if (currentValue > 5000) {return 5000;}
            return currentValue;
        }

        /// <summary>
        /// Gets or sets the value of the property "Layer".
        /// Determines the layer on which the object lies. The column order of the dynamic dialog corresponds to the increasing order of draw and update for the output color. Draw and update occur in increasing index order. Refer to "Color Management" system manual for more details.
        /// <para>Property is dynamizable.</para>
        /// </summary>
        /// <value>
        /// Int32 <para xml:space="preserve">Default value: 0</para>
        /// </value>
        [DefaultValue(typeof(int), "0")]
        [PropertyChangedEvent]
        [SupportedDynamicTypes]
        [Category("UTAH_Misc")]
        [Browsable(true)]
        [Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen")]
        public int Layer
        {
            get
            {       
                return (int)this.GetIndexedValue("Layer", typeof(int));
            }
            set
            {
                this.baseHmiObject["Layer"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "Left".
        /// Determines the x position of the control.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.DynamizationDifference | SupportedDynamicTypes.HMIPosition2D" />).</para>
        /// </summary>
        /// <value>
        /// Int32 <para xml:space="preserve">Default value: 0 (Pixels)</para>
        /// </value>
        [DefaultValue(typeof(int), "0")]
        [Range(MinValue = -32767, MaxValue = 32767)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.DynamizationDifference)]
        [Category("UTAH_Layout")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        public int Left
        {
            get
            {       
                // Returned unchecked. Left_IsValid is separate and not applied here.
                return (int)this.GetIndexedValue("Left", typeof(int));
            }
            set
            {
                this.baseHmiObject["Left"] = value;
            }
        }
        /// <summary>
        /// This checks the consistency of the value between -32767 and 32767.
        /// </summary>
        public bool Left_IsValid(int currentValue)
        {
            // The lower bound is -32767, not -32768, so the range is symmetric around 0.
            if ((currentValue < -32767)) { return false; }
            if ((currentValue > 32767))       { return false; }
            return true;
        }

        /// <summary>
        /// Gets or sets the value of the property "LineColor".
        /// Determines the color of the line. The transparent color can also be set.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value><see cref="Color" /><para xml:space="preserve">Default value: 0x7e7d68</para></value>
        [DefaultValue(typeof(Color), "0x7E7D68")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_Appearance")]
        [MapProperty("LineColor")]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [Editor(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color LineColor
        {
            get
            {       
                // The value is mapped to the nearest supported colour on read, while the setter
                // stores it raw.
                return base.GetNearestColor((Color)this.GetIndexedValue("LineColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["LineColor"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "LineWidth".
        /// Determines the width of the grid lines in pixels.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value>
        /// Int32 <para xml:space="preserve">Default value: 1 (Pixels)</para>
        /// </value>
        [DefaultValue(typeof(int), "1")]
        [Range(MinValue = 0, MaxValue = 2147483647)]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_Appearance")]
        [MapProperty("LineWidth")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        public int LineWidth
        {
            get
            {       
                // Returned unchecked. LineWidth_IsValid is not applied here.
                return (int)this.GetIndexedValue("LineWidth", typeof(int));
            }
            set
            {
                this.baseHmiObject["LineWidth"] = value;
            }
        }
        /// <summary>
        /// This checks the consistency of the value between 0 and 2147483647.
        /// </summary>
        public bool LineWidth_IsValid(int currentValue)
        {
            // The valid range is 0 and up; negative widths are rejected.
            if ((currentValue < 0) || (currentValue > 2147483647))      { return false; }
            return true;
        }

        /// <summary>
        /// Gets or sets the value of the property "LoadDataImmediately".
        /// Determines immediate visibility of the control during data loading from the CSV file.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value>Boolean<para xml:space="preserve">Default value: True</para></value>
        [DefaultValue(typeof(bool), "True")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_General")]
        [MapProperty("LoadDataImmediately")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool LoadDataImmediately
        {
            get
            {       
                return (bool)this.GetIndexedValue("LoadDataImmediately", typeof(bool));
            }
            set
            {
                this.baseHmiObject["LoadDataImmediately"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "Location".
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).<br></br>Property is cached and is written to _pictModified.xml actively.
        /// </para>
        /// </summary>
        /// <value><see cref="Point" /></value>
        [Category("UTAH_Layout")]
        public Point Location
        {
            get
            {       
                return (Point)this.GetIndexedValue("Location", typeof(Point));
            }
            set
            {
                this.baseHmiObject["Location"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "Name".
        /// Determines the name of the screen object.
        /// <para>Property is dynamizable.</para>
        /// </summary>
        /// <value>String</value>
        [PropertyChangedEvent]
        [SupportedDynamicTypes]
        [CharacterRestriction()]
        [Category("UTAH_Misc")]
        [Browsable(true)]
        public string Name
        {
            get
            {       
                // The "as" cast gives null when no string is stored.
                return this.GetIndexedValue("Name", typeof(string)) as string;
            }
            set
            {
                this.baseHmiObject["Name"] = value;
            }
        }

        /// <summary>
        /// Gets the value of the property "Object".
        /// Gets a reference to the OCX control.
        /// <para>Property is dynamizable.</para>
        /// </summary>
        /// <value>
        /// Object
        /// </value>
        [Browsable(false)]
        public object Object
        {
            get
            {       
                // Read-only, with no setter. The value is returned uncast as object.
                return this.GetIndexedValue("Object", typeof(object));
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "OcxGuid".
        /// An object of typ 'OLE control' is determined by its GUID.
        /// <para>Property is dynamizable.</para>
        /// </summary>
        /// <value>Guid</value>
        [Browsable(false)]
        public Guid OcxGuid
        {
            get
            {       
                return (Guid)this.GetIndexedValue("OcxGuid", typeof(Guid));
            }
            set
            {
                this.baseHmiObject["OcxGuid"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "OcxState".
        /// OLE Control state (used for internal reasons only). Not visible in the user layer.
        /// <para>Property is dynamizable.</para>
        /// </summary>
        /// <value>State</value>
        [NotCloned()]
        [Browsable(false)]
        public System.Windows.Forms.AxHost.State OcxState
        {
            get
            {       
                // The "as" cast gives null when the stored value is not an AxHost.State. NotCloned
                // keeps it out of copies of the item.
                return this.GetIndexedValue("OcxState", typeof(System.Windows.Forms.AxHost.State)) as System.Windows.Forms.AxHost.State;
            }
            set
            {
                this.baseHmiObject["OcxState"] = value;
            }
        }

        /// <summary>
        /// Gets the value of the property "OcxStateForEs2Rt".
        /// if a byte array serialization of the OCX state is passable for ES2Rt, this property provides the bytes.
        /// <para>Property is dynamizable.</para>
        /// </summary>
        /// <value>
        /// Byte Array 
        /// </value>
        [NotCloned()]
        [Browsable(false)]
        public byte[] OcxStateForEs2Rt
        {
            get
            {       
                // Read-only. The "as" cast gives null when the stored value is not a byte array.
                return this.GetIndexedValue("OcxStateForEs2Rt", typeof(byte[])) as byte[];
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "Online".
        /// Determines whether the actual live data is drawn in the trend window.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.DynamizationDifference" />).</para>
        /// </summary>
        /// <value>Boolean<para xml:space="preserve">Default value: True</para></value>
        [DefaultValue(typeof(bool), "True")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_General")]
        [MapProperty("Online")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool Online
        {
            get
            {       
                return (bool)this.GetIndexedValue("Online", typeof(bool));
            }
            set
            {
                this.baseHmiObject["Online"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "ShowRuler".
        /// Determines whether the ruler is displayed.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value>Boolean<para xml:space="preserve">Default value: False</para></value>
        [DefaultValue(typeof(bool), "False")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_General")]
        [MapProperty("ShowRuler")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool ShowRuler
        {
            get
            {       
                return (bool)this.GetIndexedValue("ShowRuler", typeof(bool));
            }
            set
            {
                this.baseHmiObject["ShowRuler"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "ShowRulerInAxis".
        /// Determines whether the ruler value is displayed at the axes.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value>Boolean<para xml:space="preserve">Default value: False</para></value>
        [DefaultValue(typeof(bool), "False")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_Appearance")]
        [MapProperty("ShowRulerInAxis")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool ShowRulerInAxis
        {
            get
            {       
                return (bool)this.GetIndexedValue("ShowRulerInAxis", typeof(bool));
            }
            set
            {
                this.baseHmiObject["ShowRulerInAxis"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "ShowScrollbars".
        /// Determines status of the scroll bars.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value><see cref="ScrollbarVisibility" /><para xml:space="preserve">Default value: No</para></value>
        [DefaultValue(typeof(ScrollbarVisibility), "No")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_Window")]
        [MapProperty("ShowScrollbars")]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Editor(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.ScrollbarVisibility ShowScrollbars
        {
            get
            {       
                return (ScrollbarVisibility)this.GetIndexedValue("ShowScrollbars", typeof(ScrollbarVisibility));
            }
            set
            {
                this.baseHmiObject["ShowScrollbars"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "ShowTitle".
        /// Determines the alignment or whether the title is displayed at all.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value><see cref="WindowHeaderStyle" /><para xml:space="preserve">Default value: None</para></value>
        [DefaultValue(typeof(WindowHeaderStyle), "None")]
        [Range(WindowHeaderStyle.None)]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_Window")]
        [MapProperty("ShowTitle")]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Editor(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Browsable(false)]
        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.WindowHeaderStyle ShowTitle
        {
            get
            {       
                // Returned unchecked. Only None passes ShowTitle_IsValid.
                return (WindowHeaderStyle)this.GetIndexedValue("ShowTitle", typeof(WindowHeaderStyle));
            }
            set
            {
                this.baseHmiObject["ShowTitle"] = value;
            }
        }
        /// <summary>
        /// This checks the consistency of the value "None".
        /// </summary>
        public bool ShowTitle_IsValid(WindowHeaderStyle currentValue)
        {
            // None is the single allowed header style, matching Range(WindowHeaderStyle.None).
            if ((currentValue != WindowHeaderStyle.None)) { return false; }
            return true;
        }

        /// <summary>
        /// Gets or sets the value of the property "ShowTrendIcon".
        /// Determines whether the trend legend padlock icon is displayed.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value>Boolean<para xml:space="preserve">Default value: True</para></value>
        [DefaultValue(typeof(bool), "True")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_Appearance")]
        [MapProperty("ShowTrendIcon")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool ShowTrendIcon
        {
            get
            {       
                return (bool)this.GetIndexedValue("ShowTrendIcon", typeof(bool));
            }
            set
            {
                this.baseHmiObject["ShowTrendIcon"] = value;
            }
        }

        /// <summary>
        /// Gets the value of the property "Size".
        /// Determines the size of the control.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value>Int32 x Int32</value>
        /// <returns>Int32 x Int32<para xml:space="preserve">Default value: 480, 300</para></returns>
        [DefaultValue(typeof(Size), "480,300")]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_Layout")]
        [Browsable(false)]
        public Size Size
        {
            get
            {       
                // Width and height have their own clamped properties, but this value is read
                // without clamping.
                return (Size)this.GetIndexedValue("Size", typeof(Size));
            }
            set
            {
                this.baseHmiObject["Size"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "Sizeable".
        /// Determines whether the window with title bar can be resized.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.DynamizationChange | SupportedDynamicTypes.DynamizationDifference | SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value>Boolean<para xml:space="preserve">Default value: false</para></value>
        [DefaultValue(typeof(bool), "false")]
        [Range(false)]
        [SupportedDynamicTypes(SupportedDynamicTypes.None | SupportedDynamicTypes.DynamizationChange | SupportedDynamicTypes.DynamizationDifference)]
        [Category("UTAH_Window")]
        [MapProperty("Sizeable")]
        [Browsable(false)]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool Sizeable
        {
            get
            {
                // Because only false is valid, an invalid true is turned into false here. As a
                // result, this getter always returns false.
                bool propertyResult = (bool)this.GetIndexedValue("Sizeable", typeof(bool));
                if (!this.Sizeable_IsValid(propertyResult))
                {
                    // Negating an invalid value is the same as returning the single valid value,
                    // false.
                    return !propertyResult;
                }
                return propertyResult;
            }
            set
            {
                // A stored true stays stored, but it is never read back as true.
                this.baseHmiObject["Sizeable"] = value;
            }
        }
        /// <summary>
        /// This checks the consistency of the value "False".
        /// </summary>
        public bool Sizeable_IsValid(bool currentValue)
        {
            // Only false is valid.
            if (currentValue) {return false;}
            return true;
        }

        /// <summary>
        /// Gets or sets the value of the property "StatusbarBackColor".
        /// Determines the color of the statusbar.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value><see cref="Color" /><para xml:space="preserve">Default value: 0xece9d8</para></value>
        [DefaultValue(typeof(Color), "0xECE9D8")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_Statusbar/General")]
        [MapProperty("StatusbarBackColor")]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [Editor(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color StatusbarBackColor
        {
            get
            {       
                // Mapped to the nearest supported colour on read.
                return base.GetNearestColor((Color)this.GetIndexedValue("StatusbarBackColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["StatusbarBackColor"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "StatusbarElements".
        /// Statusbar elements to display.
        /// <para>Property is dynamizable.</para>
        /// </summary>
        /// <value><see cref="CoreCollectionWrapper" /></value>
        [IgnoreForScripting()]
        [IgnoreReference()]
        [Category("UTAH_Statusbar/Elements")]
        [TypeConverter(typeof(ChildCollectionTypeConverter))]
        [Editor(typeof(UIControlStatusbarElementGridEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public CoreCollectionWrapper StatusbarElements
        {
            get
            {       
                // The "as" cast gives null if the stored value is not a CoreCollectionWrapper. The
                // offered element types are listed in AvailableStatusbarElements.
                return this.GetIndexedValue("StatusbarElements", typeof(CoreCollectionWrapper)) as CoreCollectionWrapper;
            }
            set
            {
                this.baseHmiObject["StatusbarElements"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "StatusbarFont".
        /// Determines the font of the statusbar elements.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value><see cref="Font" /></value>
        [DefaultValue(typeof(Font), "Tahoma, 17px")]
        [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [FontStyleRange()]
        [NoCache(true)]
        [Category("UTAH_TextFormat")]
        [MapProperty("StatusbarFont")]
        [TypeConverter(typeof(UIFontTypeConverter))]
        [Editor(typeof(FontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Font StatusbarFont
        {
            get
            {       
                // The "as" cast gives null for a non-Font value before GetNearestFont maps the
                // result.
                return base.GetNearestFont(this.GetIndexedValue("StatusbarFont", typeof(Font)) as Font);
            }
            set
            {
                this.baseHmiObject["StatusbarFont"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "StatusbarFontColor".
        /// Determines the font color of the statusbar.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value><see cref="Color" /><para xml:space="preserve">Default value: 0x000000</para></value>
        [DefaultValue(typeof(Color), "0x000000")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_TextFormat")]
        [MapProperty("StatusbarFontColor")]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [Editor(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color StatusbarFontColor
        {
            get
            {       
                // Mapped to the nearest supported colour on read.
                return base.GetNearestColor((Color)this.GetIndexedValue("StatusbarFontColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["StatusbarFontColor"] = value;
            }
        }

        /// <summary>
        /// Gets the value of the property "StatusbarText".
        /// Displays the text in the userdefined statusbar element.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value>String</value>
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_Statusbar/General")]
        public string StatusbarText
        {
            get
            {       
                // Read-only, with no setter here. The "as" cast gives null when nothing is stored.
                return this.GetIndexedValue("StatusbarText", typeof(string)) as string;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "StatusbarUseBackColor".
        /// Determines whether the statusbar has it's own background color.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value>Boolean<para xml:space="preserve">Default value: False</para></value>
        [DefaultValue(typeof(bool), "False")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_Statusbar/General")]
        [MapProperty("StatusbarUseBackColor")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool StatusbarUseBackColor
        {
            get
            {       
                return (bool)this.GetIndexedValue("StatusbarUseBackColor", typeof(bool));
            }
            set
            {
                this.baseHmiObject["StatusbarUseBackColor"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "StatusbarVisible".
        /// Determines whether the statusbar is visible.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value>Boolean<para xml:space="preserve">Default value: True</para></value>
        [DefaultValue(typeof(bool), "True")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_Statusbar/General")]
        [MapProperty("StatusbarVisible")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool StatusbarVisible
        {
            get
            {       
                return (bool)this.GetIndexedValue("StatusbarVisible", typeof(bool));
            }
            set
            {
                this.baseHmiObject["StatusbarVisible"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "TabIndex".
        /// Determines the sequence in which the objects at the screen are activated with the TAB key. -1 means that this object is not part of tab order chain.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.DynamizationDifference" />).</para>
        /// </summary>
        /// <value>
        /// Int32 <para xml:space="preserve">Default value: 1</para>
        /// </value>
        [DefaultValue(typeof(int), "1")]
        [Range(MinValue = -1, MaxValue = 32767)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_General")]
        [Browsable(false)]
        public int TabIndex
        {
            get
            {       
                // -1 is allowed and takes the object out of the tab order. The value is returned
                // without checking it against TabIndex_IsValid.
                return (int)this.GetIndexedValue("TabIndex", typeof(int));
            }
            set
            {
                this.baseHmiObject["TabIndex"] = value;
            }
        }
        /// <summary>
        /// This checks the consistency of the value between -1 and 32767.
        /// </summary>
        public bool TabIndex_IsValid(int currentValue)
        {
            // -1 is the lowest valid value because it means not in the tab order. -2 and below are
            // rejected.
            if ((currentValue < -1)) { return false; }
            if ((currentValue > 32767))       { return false; }
            return true;
        }

        /// <summary>
        /// Gets or sets the value of the property "TabIndexAlpha".
        /// Physical index controled by Wincc. Having this property, we do not touch the TabIndex property, which is used by the user.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value>
        /// Int32 <para xml:space="preserve">Default value: -1</para>
        /// </value>
        [DefaultValue(typeof(int), "-1")]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Browsable(false)]
        public int TabIndexAlpha
        {
            get
            {       
                // Kept separate from TabIndex so that TabIndex remains the value the user
                // controls.
                return (int)this.GetIndexedValue("TabIndexAlpha", typeof(int));
            }
            set
            {
                this.baseHmiObject["TabIndexAlpha"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "ToolbarAlignment".
        /// Determines the position of the toolbar.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value><see cref="ToolbarPosition" /><para xml:space="preserve">Default value: Bottom</para></value>
        [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.ToolbarPosition), "Bottom")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("Toolbar/General")]
        [MapProperty("ToolbarAlignment")]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Editor(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.ToolbarPosition ToolbarAlignment
        {
            get
            {       
                return (ToolbarPosition)this.GetIndexedValue("ToolbarAlignment", typeof(ToolbarPosition));
            }
            set
            {
                this.baseHmiObject["ToolbarAlignment"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "ToolbarBackColor".
        /// Determines the color of the toolbar.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value><see cref="Color" /><para xml:space="preserve">Default value: 0xece9d8</para></value>
        [DefaultValue(typeof(Color), "0xECE9D8")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("Toolbar/General")]
        [MapProperty("ToolbarBackColor")]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [Editor(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color ToolbarBackColor
        {
            get
            {       
                // Mapped to the nearest supported colour on read.
                return base.GetNearestColor((Color)this.GetIndexedValue("ToolbarBackColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["ToolbarBackColor"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "ToolbarButtons".
        /// List of buttons in the toolbar.
        /// <para>Property is dynamizable.</para>
        /// </summary>
        /// <value><see cref="CoreCollectionWrapper" /></value>
        [IgnoreForScripting()]
        [IgnoreReference()]
        [Category("Toolbar/Buttons")]
        [TypeConverter(typeof(ChildCollectionTypeConverter))]
        [Editor(typeof(UIControlToolbarButtonGridEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public CoreCollectionWrapper ToolbarButtons
        {
            get
            {       
                // The "as" cast gives null on a type mismatch. Only the buttons in
                // AvailableToolbarButtons are offered, and none are user-defined.
                return this.GetIndexedValue("ToolbarButtons", typeof(CoreCollectionWrapper)) as CoreCollectionWrapper;
            }
            set
            {
                this.baseHmiObject["ToolbarButtons"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "ToolbarUseBackColor".
        /// Determines whether the the toolbar has its own background color.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value>Boolean<para xml:space="preserve">Default value: false</para></value>
        [DefaultValue(typeof(bool), "false")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("Toolbar/General")]
        [MapProperty("ToolbarUseBackColor")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool ToolbarUseBackColor
        {
            get
            {       
                return (bool)this.GetIndexedValue("ToolbarUseBackColor", typeof(bool));
            }
            set
            {
                this.baseHmiObject["ToolbarUseBackColor"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "ToolbarUseHotKeys".
        /// Determines whether hot keys are dynamizable in a toolbar button.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value>Boolean<para xml:space="preserve">Default value: false</para></value>
        [DefaultValue(typeof(bool), "false")]
        [Range(false)]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("Toolbar/General")]
        [MapProperty("ToolbarUseHotKeys")]
        [Browsable(false)]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool ToolbarUseHotKeys
        {
            get
            {       
                // A stored true is returned as is, even though ToolbarUseHotKeys_IsValid rejects
                // it.
                return (bool)this.GetIndexedValue("ToolbarUseHotKeys", typeof(bool));
            }
            set
            {
                this.baseHmiObject["ToolbarUseHotKeys"] = value;
            }
        }
        /// <summary>
        /// This checks the consistency of the value "True".
        /// </summary>
        public bool ToolbarUseHotKeys_IsValid(bool currentValue)
        {
            // Only false is valid, matching Range(false).
            if (currentValue)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gets or sets the value of the property "ToolbarVisible".
        /// Determines whether the toolbar is visible.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value>Boolean<para xml:space="preserve">Default value: true</para></value>
        [DefaultValue(typeof(bool), "true")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("Toolbar/General")]
        [MapProperty("ToolbarVisible")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool ToolbarVisible
        {
            get
            {       
                return (bool)this.GetIndexedValue("ToolbarVisible", typeof(bool));
            }
            set
            {
                this.baseHmiObject["ToolbarVisible"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "Top".
        /// Determines the y position of the control.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.DynamizationDifference | SupportedDynamicTypes.HMIPosition2D" />).</para>
        /// </summary>
        /// <value>
        /// Int32 <para xml:space="preserve">Default value: 0 (Pixels)</para>
        /// </value>
        [DefaultValue(typeof(int), "0")]
        [Range(MinValue = -32767, MaxValue = 32767)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.DynamizationDifference)]
        [Category("UTAH_Layout")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        public int Top
        {
            get
            {       
                // Returned unchecked. Top_IsValid applies the same ±32767 bounds as Left.
                return (int)this.GetIndexedValue("Top", typeof(int));
            }
            set
            {
                this.baseHmiObject["Top"] = value;
            }
        }
        /// <summary>
        /// This checks the consistency of the value between -32767 and 32767.
        /// </summary>
        public bool Top_IsValid(int currentValue)
        {
            // The lower bound is -32767, not -32768, so the range is symmetric around 0.
            if ((currentValue < -32767)) { return false; }
            if ((currentValue > 32767))       { return false; }
            return true;
        }

        /// <summary>
        /// Gets the value of the property "TrendBeginTime".
        /// Displays the start time.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.StatusbarExchange" />).</para>
        /// </summary>
        /// <value>DateTime</value>
        [SupportedDynamicTypes(SupportedDynamicTypes.StatusbarExchange)]
        [Category("UTAH_Trend")]
        public System.DateTime TrendBeginTime
        {
            get
            {       
                // Read-only, with no setter here. It unboxes directly, so a stored value that is
                // not a DateTime throws.
                return (DateTime)this.GetIndexedValue("TrendBeginTime", typeof(DateTime));
            }
        }

        /// <summary>
        /// Gets the value of the property "TrendEndTime".
        /// Displays the end time.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.StatusbarExchange" />).</para>
        /// </summary>
        /// <value>DateTime</value>
        [SupportedDynamicTypes(SupportedDynamicTypes.StatusbarExchange)]
        [Category("UTAH_Trend")]
        public System.DateTime TrendEndTime
        {
            get
            {       
                return (DateTime)this.GetIndexedValue("TrendEndTime", typeof(DateTime));
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "TrendIndex".
        /// Determines the index of the trend.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.StatusbarExchange" />).</para>
        /// </summary>
        /// <value>
        /// Int32 <para xml:space="preserve">Default value: 0</para>
        /// </value>
        [DefaultValue(typeof(int), "0")]
        [Range(MinValue = 0, MaxValue = 2147483647)]
        [SupportedDynamicTypes(SupportedDynamicTypes.StatusbarExchange)]
        [Category("UTAH_Trend")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        public int TrendIndex
        {
            get
            {       
                // Returned unchecked. TrendIndex_IsValid rejects only negative values.
                return (int)this.GetIndexedValue("TrendIndex", typeof(int));
            }
            set
            {
                this.baseHmiObject["TrendIndex"] = value;
            }
        }
        /// <summary>
        /// This checks the consistency of the value between 0 and 2147483647.
        /// </summary>
        public bool TrendIndex_IsValid(int currentValue)
        {
            // Any non-negative index is valid. The check does not compare it with the number of
            // trends.
            if ((currentValue < 0) || (currentValue > 2147483647))      { return false; }
            return true;
        }

        /// <summary>
        /// Gets the value of the property "TrendMeasurePoints".
        /// Displays the count of measure points.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.StatusbarExchange" />).</para>
        /// </summary>
        /// <value>
        /// Int32
        /// </value>
        [SupportedDynamicTypes(SupportedDynamicTypes.StatusbarExchange)]
        [Category("UTAH_Trend")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        public int TrendMeasurePoints
        {
            get
            {       
                // Read-only, with no setter here.
                return (int)this.GetIndexedValue("TrendMeasurePoints", typeof(int));
            }
        }

        /// <summary>
        /// Gets the value of the property "TrendRangeType".
        /// Displays the time range mode of the trend.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.StatusbarExchange" />).</para>
        /// </summary>
        /// <value><see cref="TimeRangeMode" /></value>
        [SupportedDynamicTypes(SupportedDynamicTypes.StatusbarExchange)]
        [Category("UTAH_Trend")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.TimeRangeMode TrendRangeType
        {
            get
            {       
                // Read-only, with no setter here.
                return (TimeRangeMode)this.GetIndexedValue("TrendRangeType", typeof(TimeRangeMode));
            }
        }

        /// <summary>
        /// Gets the value of the property "Trends".
        /// Function trends that are to be displayed.
        /// <para>Property is dynamizable.</para>
        /// </summary>
        /// <value><see cref="CoreCollectionWrapper" /></value>
        [IgnoreForScripting()]
        [IgnoreReference()]
        [NumberOfItems(Minimum = 1)]
        [Category("UTAH_Trend")]
        [TypeConverter(typeof(ChildCollectionTypeConverter))]
        [Editor(typeof(UIFunctionTrendGridEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public CoreCollectionWrapper Trends
        {
            get
            {       
                // The editor requires at least one trend, through NumberOfItems Minimum = 1. This
                // getter does not enforce that.
                return this.GetIndexedValue("Trends", typeof(CoreCollectionWrapper)) as CoreCollectionWrapper;
            }
            set
            {
                this.baseHmiObject["Trends"] = value;
            }
        }

        /// <summary>
        /// Gets the value of the property "TrendTimeRangeBase".
        /// Displays the base time unit.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.StatusbarExchange" />).</para>
        /// </summary>
        /// <value><see cref="TagLoggingTimeUnit" /></value>
        [SupportedDynamicTypes(SupportedDynamicTypes.StatusbarExchange)]
        [Category("UTAH_Trend")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.TagLoggingTimeUnit TrendTimeRangeBase
        {
            get
            {       
                // Read-only, with no setter here.
                return (TagLoggingTimeUnit)this.GetIndexedValue("TrendTimeRangeBase", typeof(TagLoggingTimeUnit));
            }
        }

        /// <summary>
        /// Gets the value of the property "TrendTimeRangeFactor".
        /// Displays the time range factor.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.StatusbarExchange" />).</para>
        /// </summary>
        /// <value>
        /// Int16
        /// </value>
        [SupportedDynamicTypes(SupportedDynamicTypes.StatusbarExchange)]
        [Category("UTAH_Trend")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        public short TrendTimeRangeFactor
        {
            get
            {       
                // Stored as Int16, so the factor is limited to -32768 to 32767.
                return (short)this.GetIndexedValue("TrendTimeRangeFactor", typeof(short));
            }
        }

        /// <summary>
        /// Gets the value of the property "TrendWindows".
        /// Trend windows which are to be displayed.
        /// <para>Property is dynamizable.</para>
        /// </summary>
        /// <value><see cref="CoreCollectionWrapper" /></value>
        [IgnoreForScripting()]
        [IgnoreReference()]
        [NumberOfItems(Minimum = 1, Maximum = 1)]
        [Category("UTAH_TrendWindow")]
        [TypeConverter(typeof(FunctionTrendControlTrendWindowCollectionTypeConverter))]
        [Editor(typeof(UITrendWindowGridEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public CoreCollectionWrapper TrendWindows
        {
            get
            {       
                // Exactly one trend window is expected, through NumberOfItems Minimum = Maximum =
                // 1. This matches ConnectTrendWindows allowing only false.
                return this.GetIndexedValue("TrendWindows", typeof(CoreCollectionWrapper)) as CoreCollectionWrapper;
            }
            set
            {
                this.baseHmiObject["TrendWindows"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "UseTrendNameAsLabel".
        /// Determines whether the trend name for the trend windows should be used as label.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.None" />).</para>
        /// </summary>
        /// <value>Boolean<para xml:space="preserve">Default value: False</para></value>
        [DefaultValue(typeof(bool), "False")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_Misc")]
        [MapProperty("UseTrendNameAsLabel")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool UseTrendNameAsLabel
        {
            get
            {       
                return (bool)this.GetIndexedValue("UseTrendNameAsLabel", typeof(bool));
            }
            set
            {
                this.baseHmiObject["UseTrendNameAsLabel"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "Visible".
        /// Determines whether the control is displayed during the Runtime.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.DynamizationDifference | SupportedDynamicTypes.DynamizationChange" />).</para>
        /// </summary>
        /// <value>Boolean<para xml:space="preserve">Default value: true</para></value>
        [DefaultValue(typeof(bool), "true")]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.DynamizationDifference)]
        [Category("UTAH_Misc")]
        [Browsable(false)]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        public bool Visible
        {
            get
            {       
                return (bool)this.GetIndexedValue("Visible", typeof(bool));
            }
            set
            {
                this.baseHmiObject["Visible"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "Width".
        /// Determines the width of the control.
        /// <para>Property is dynamizable (<see cref="SupportedDynamicTypes.DynamizationDifference" />).</para>
        /// </summary>
        /// <value>
        /// Int32 <para xml:space="preserve">Default value: 480 (Pixels)</para>
        /// </value>
        [DefaultValue(typeof(int), "480")]
        [Range(MinValue = 0, MaxValue = 5000)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_Layout")]
        [Browsable(true)]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        public int Width
        {
            get
            {       
                // Clamped to 0 to 5000 on read, for example 7000 reads as 5000. The setter stores
                // the value unclamped.
                return this.Width_GetNearestLimit((int)this.GetIndexedValue("Width", typeof(int)));
            }
            set
            {
                this.baseHmiObject["Width"] = value;
            }
        }
        /// <summary>
        /// This checks the consistency of the limits: 0 - 5000
        /// </summary>
        public bool Width_IsValid(int currentValue)
        {
            // Both ends are inclusive, the same as Height.
            if ((currentValue < 0) || (currentValue > 5000))      { return false; }
            return true;
        }
        /// <summary>
        /// This method syncs the value with the limits.
        /// </summary>
        private int Width_GetNearestLimit(int currentValue)
        {
            // Uses the same bounds as Width_IsValid, so a clamped value always passes that check.
            if (currentValue < 0) {return 0;}
            if (currentValue > 5000) {return 5000;}
            return currentValue;
        }

        /// <summary>
        /// Gets or sets the value of the property "XAxes".
        /// Determines the value axis that is used by the function trend control.
        /// <para>Property is dynamizable.</para>
        /// </summary>
        /// <value><see cref="CoreCollectionWrapper" /></value>
        [IgnoreForScripting()]
        [IgnoreReference()]
        [NumberOfItems(Minimum = 1)]
        [Category("UTAH_XAxis")]
        [TypeConverter(typeof(FunctionTrendControlAxisCollectionTypeConverter))]
        [Editor(typeof(UIValueAxisGridEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public CoreCollectionWrapper XAxes
        {
            get
            {       
                // At least one X axis is required by the editor, through NumberOfItems. The "as"
                // cast gives null on a type mismatch.
                return this.GetIndexedValue("XAxes", typeof(CoreCollectionWrapper)) as CoreCollectionWrapper;
            }
            set
            {
                this.baseHmiObject["XAxes"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property "YAxes".
        /// Determines the value axis that is used by the function trend control.
        /// <para>Property is dynamizable.</para>
        /// </summary>
        /// <value><see cref="CoreCollectionWrapper" /></value>
        [IgnoreForScripting()]
        [IgnoreReference()]
        [NumberOfItems(Minimum = 1)]
        [Category("UTAH_YAxis")]
        [TypeConverter(typeof(FunctionTrendControlAxisCollectionTypeConverter))]
        [Editor(typeof(UIValueAxisGridEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public CoreCollectionWrapper YAxes
        {
            get
            {       
                // At least one Y axis is required by the editor, through NumberOfItems. The "as"
                // cast gives null on a type mismatch.
                return this.GetIndexedValue("YAxes", typeof(CoreCollectionWrapper)) as CoreCollectionWrapper;
            }
            set
            {
                this.baseHmiObject["YAxes"] = value;
            }
        }
    }
}
