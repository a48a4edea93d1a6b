using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.GraphX;
using System.ComponentModel;
using System.Drawing.Design;
using Siemens.Welrator.Hmi.BL.GraphX.Interfaces;
using System.Collections.Generic;

namespace Siemens.Welrator.Hmi.Utah.Device
{
	/// <summary>
	/// The DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Bar implements all properties of the control.
	/// </summary>
	[ColorPropertyNames(Pipette_TextColor = "ScaleColor", Pipette_BackColor = "BackColor", Pipette_BorderBackColor = "BorderBackColor", Pipette_BorderColor = "BorderColor", Pipette_BorderStyle = "EdgeStyle", Pipette_BorderWidth = "BorderWidth")]
	[ColorsWithTransparency(false)]
	[Designer(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Design.ScreenItemViewDesigner))]
	[DesignerCategory("None")]
	[DefaultProperty("ProcessValue")]
	[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.InvisiblePropertyConverter))]
	[FontPropertyName(FontPropertyName = "Font")]
	[AnimationAppearanceBackColor(new string[] { "BarBackColor", "BackColor" })]
	[AnimationAppearanceFlashing(new string[] { "Flashing" })]
	[AnimationAppearanceForeColor(new string[] { "ForeColor" })]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Bar : Siemens.Welrator.Hmi.Utah.Device.DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {

		/// <summary>
		/// interface to access internal property implementations.
		/// </summary>
		private IPropertyAccess baseHmiObject;

        // The argument must implement both IPropertyAccess and HmiScreenItem. The base constructor
        // casts it to HmiScreenItem, and every setter in this class writes through the
        // IPropertyAccess view kept here.
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Bar(IPropertyAccess BaseHmiObject) : base((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)BaseHmiObject)
        {
			//set internal property interface
			this.baseHmiObject = BaseHmiObject;
        }

        public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
        {
            get
            {
                // Reads are served by the base class through GetIndexedValue, so only the setter
                // needs to keep the local field in step.
                return base.BaseHmiObject;
            }
            set
            {
                // The base object is replaced first so that both views are switched together.
                base.BaseHmiObject = value;

				//reset internal property interface
				this.baseHmiObject = value as IPropertyAccess;
            }
        }

		/// <summary>
		/// CreateProxy typecasts a given IHmiObject to DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Bar instance.
		/// </summary>
		public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
		{
			// Throws InvalidCastException when hmiObject does not implement IPropertyAccess. A new
			// proxy is created on every call, and no instance is shared.
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Bar((IPropertyAccess)hmiObject);
		}

		/// <summary>
        /// GetTargetType
        /// </summary>
        public static System.Type GetTargetType()
        {
            // The registration runs once per process. The flag is static and shared by all
            // instances, so later calls go straight to Resolve.
            if (IsNotRegistered)
            {
                // Maps the runtime control's full type name to the assembly it is loaded from.
                // This must happen before Resolve can find the type.
                TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.Bar", "Siemens.Welrator.Hmi.GraphX.GraphXScreen");
                // The flag is cleared only after RegisterType returns. If registration throws, the
                // next call tries again.
                IsNotRegistered = false;
            }
            // Always resolves by full type name, so this string must match the one registered
            // above.
            return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.Bar");
        }

		public static bool AllTagTypesAllowed
		{
			get
			{
				// Always false, so this control is never offered every tag type.
				return false;
			}
		}

		#region Property Declarations

		/// <summary>
		/// Gets/Sets AlarmLowerLimit.
		/// Specifies the lower alarm limit as absolute value.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(double), "0")]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.DoubleTypeConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public double AlarmLowerLimit
		{
			get
			{
				return (double)this.GetIndexedValue("AlarmLowerLimit", typeof(double));
			}
			set
			{
				this.baseHmiObject["AlarmLowerLimit"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets AlarmLowerLimitColor.
		/// Defines colour to be used if preset lower alarm limit is crossed.
		/// </summary>
		[Browsable(true)]
		[Category("Limits")]
		[DefaultValue(typeof(System.Drawing.Color), "Yellow")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public System.Drawing.Color AlarmLowerLimitColor
		{
			get
			{
				return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("AlarmLowerLimitColor", typeof(System.Drawing.Color)));
			}
			set
			{
				this.baseHmiObject["AlarmLowerLimitColor"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets AlarmLowerLimitEnabled.
		/// Enabled Flag of Attribute AlarmLowerLimit.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public bool AlarmLowerLimitEnabled
		{
			get
			{
				return (bool)this.GetIndexedValue("AlarmLowerLimitEnabled", typeof(bool));
			}
			set
			{
				this.baseHmiObject["AlarmLowerLimitEnabled"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets AlarmLowerLimitRelative.
		/// Limit is relative(%) to extreme value of scale, else absolute.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public bool AlarmLowerLimitRelative
		{
			get
			{
				return (bool)this.GetIndexedValue("AlarmLowerLimitRelative", typeof(bool));
			}
			set
			{
				this.baseHmiObject["AlarmLowerLimitRelative"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets AlarmUpperLimit.
		/// Specifies the high alarm limit as absolute value.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(double), "0")]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.DoubleTypeConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public double AlarmUpperLimit
		{
			get
			{
				return (double)this.GetIndexedValue("AlarmUpperLimit", typeof(double));
			}
			set
			{
				this.baseHmiObject["AlarmUpperLimit"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets AlarmUpperLimitColor.
		/// Defines colour to be used if preset upper alarm limit is crossed.
		/// </summary>
		[Browsable(true)]
		[Category("Limits")]
		[DefaultValue(typeof(System.Drawing.Color), "Red")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public System.Drawing.Color AlarmUpperLimitColor
		{
			get
			{
				return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("AlarmUpperLimitColor", typeof(System.Drawing.Color)));
			}
			set
			{
				this.baseHmiObject["AlarmUpperLimitColor"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets AlarmUpperLimitEnabled.
		/// Enabled Flag of Attribute AlarmUpperLimit.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public bool AlarmUpperLimitEnabled
		{
			get
			{
				return (bool)this.GetIndexedValue("AlarmUpperLimitEnabled", typeof(bool));
			}
			set
			{
				this.baseHmiObject["AlarmUpperLimitEnabled"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets AlarmUpperLimitRelative.
		/// Limit is relative(%) to extreme value of scale, else absolute.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public bool AlarmUpperLimitRelative
		{
			get
			{
				return (bool)this.GetIndexedValue("AlarmUpperLimitRelative", typeof(bool));
			}
			set
			{
				this.baseHmiObject["AlarmUpperLimitRelative"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets Authorization.
		/// Authorization.
		/// </summary>
		[Category("UTAH_Security")]
		[Browsable(false)]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter))]
		[SupportedDynamicTypes(0)]
		[ApplicableType(".RTSecurity.HmiRTAuthorization")]
		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
		[PropertyChangedEvent()]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle Authorization
		{
			get
			{
				return this.GetIndexedValue("Authorization", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
			}
			set
			{
				this.baseHmiObject["Authorization"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets AverageLast15Values.
		/// Consider last 15 values for average calculation.
		/// </summary>
		[Category("AppearancePlus")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public bool AverageLast15Values
		{
			get
			{
				return (bool)this.GetIndexedValue("AverageLast15Values", typeof(bool));
			}
			set
			{
				this.baseHmiObject["AverageLast15Values"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets BackColor.
		/// Background shape color.
		/// </summary>
		[Category("UTAH_Appearance")]
		[DefaultValue(typeof(System.Drawing.Color), "0xCCCCCC")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public System.Drawing.Color BackColor
		{
			get
			{
				return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("BackColor", typeof(System.Drawing.Color)));
			}
			set
			{
				this.baseHmiObject["BackColor"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets BackFillStyle.
		/// Control background shape fill style.
		/// </summary>
		[Category("UTAH_Appearance")]
		[Browsable(false)]
		[DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle), "Solid")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIFillStyleTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[Range(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Solid)]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public Siemens.Welrator.Hmi.Utah.GraphX.FillStyle BackFillStyle
		{
			get
			{
				// The stored value is read raw. Only the returned copy is corrected, and the
				// stored value is left unchanged.
				Siemens.Welrator.Hmi.Utah.GraphX.FillStyle current = (Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)this.GetIndexedValue("BackFillStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle));
				PropertyResults status;
				// Solid is the only fill style this device accepts. Any other stored value is
				// replaced by the registered default when read.
				if (!BackFillStyle_IsValid(current))
				{
					var tempValue = GetDefaultValue("BackFillStyle", out status);
					// If no default could be read (status NotAccessed), the unsupported stored
					// value is returned as it is, not replaced.
					if (status != PropertyResults.NotAccessed)
					{
						current = (Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)tempValue;
					}
				}
				return current;
			}
			set
			{
				// The setter stores the value without checking it. The correction happens only on
				// read.
				this.baseHmiObject["BackFillStyle"] = value;
			}
		}

		public bool BackFillStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle currentValue)
		{
			// A value is valid only when it equals Solid.
			if (!((currentValue == Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Solid)))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Gets/Sets BarBackColor.
		/// Color of bar background.
		/// </summary>
		[Category("UTAH_Appearance")]
		[Browsable(false)]
		[DefaultValue(typeof(System.Drawing.Color), "0x9999CC")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public System.Drawing.Color BarBackColor
		{
			get
			{
				return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("BarBackColor", typeof(System.Drawing.Color)));
			}
			set
			{
				this.baseHmiObject["BarBackColor"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets BarBackFillStyle.
		/// Bar background fill style.
		/// </summary>
		[Category("UTAH_Appearance")]
		[Browsable(false)]
		[DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle), "Solid")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIFillStyleTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[Range(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Solid)]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public Siemens.Welrator.Hmi.Utah.GraphX.FillStyle BarBackFillStyle
		{
			get
			{
				// Same rule as BackFillStyle: only Solid is accepted, and any other value reads as
				// the registered default.
				Siemens.Welrator.Hmi.Utah.GraphX.FillStyle current = (Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)this.GetIndexedValue("BarBackFillStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle));
				PropertyResults status;
				if (!BarBackFillStyle_IsValid(current))
				{
					var tempValue = GetDefaultValue("BarBackFillStyle", out status);
					// When no default is available, the stored value passes through uncorrected.
					if (status != PropertyResults.NotAccessed)
					{
						current = (Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)tempValue;
					}
				}
				return current;
			}
			set
			{
				this.baseHmiObject["BarBackFillStyle"] = value;
			}
		}

		public bool BarBackFillStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle currentValue)
		{
			// A value is valid only when it equals Solid.
			if (!((currentValue == Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Solid)))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Gets/Sets BarBackFlashingColorOff.
		/// Bar background color, flashing state off.
		/// </summary>
		[Category("UTAH_Flashing")]
		[Browsable(false)]
		[DefaultValue(typeof(System.Drawing.Color), "Black")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[IgnoreForScripting()]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public System.Drawing.Color BarBackFlashingColorOff
		{
			get
			{
				return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("BarBackFlashingColorOff", typeof(System.Drawing.Color)));
			}
			set
			{
				this.baseHmiObject["BarBackFlashingColorOff"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets BarBackFlashingColorOn.
		/// Bar background color, flashing state on.
		/// </summary>
		[Category("UTAH_Flashing")]
		[Browsable(false)]
		[DefaultValue(typeof(System.Drawing.Color), "White")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[IgnoreForScripting()]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public System.Drawing.Color BarBackFlashingColorOn
		{
			get
			{
				return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("BarBackFlashingColorOn", typeof(System.Drawing.Color)));
			}
			set
			{
				this.baseHmiObject["BarBackFlashingColorOn"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets BarBackFlashingEnabled.
		/// if set: flashing enabled for background colour of bar.
		/// </summary>
		[Category("UTAH_Flashing")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[IgnoreForScripting()]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public bool BarBackFlashingEnabled
		{
			get
			{
				return (bool)this.GetIndexedValue("BarBackFlashingEnabled", typeof(bool));
			}
			set
			{
				this.baseHmiObject["BarBackFlashingEnabled"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets BarBackFlashingRate.
		/// Flashing rate of background colour of bar if enabled.
		/// </summary>
		[Category("UTAH_Flashing")]
		[Browsable(false)]
		[DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate), "Medium")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[IgnoreForScripting()]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate BarBackFlashingRate
		{
			get
			{
				return (Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate)this.GetIndexedValue("BarBackFlashingRate", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate));
			}
			set
			{
				this.baseHmiObject["BarBackFlashingRate"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets BarEdgeStyle.
		/// Edge style of bar (not border of control - see attribute BorderStyle).
		/// </summary>
		[Category("AppearancePlus")]
		[Browsable(false)]
		[DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle), "Solid")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIEnumEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[Range(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.No, Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Solid, Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Transparent)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[SupportedDynamicTypes()]
		[PropertyChangedEvent()]
		[IgnoreForScripting()]
		public Siemens.Welrator.Hmi.Utah.GraphX.LineStyle BarEdgeStyle
		{
			get
			{
				// The bar edge accepts only No, Solid or Transparent. Any other stored style reads
				// as the registered default.
				Siemens.Welrator.Hmi.Utah.GraphX.LineStyle current = (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)this.GetIndexedValue("BarEdgeStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle));
				PropertyResults status;
				if (!BarEdgeStyle_IsValid(current))
				{
					var tempValue = GetDefaultValue("BarEdgeStyle", out status);
					// When no default is available, the unsupported style is returned unchanged.
					if (status != PropertyResults.NotAccessed)
					{
						current = (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)tempValue;
					}
				}
				return current;
			}
			set
			{
				this.baseHmiObject["BarEdgeStyle"] = value;
			}
		}

		public bool BarEdgeStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle currentValue)
		{
			// The single | evaluates all three comparisons. For bools the result is the same as
			// ||.
			if (!((currentValue == Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.No | 
							currentValue == Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Solid | 
							currentValue == Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Transparent)))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Gets/Sets BarOrientation.
		/// Bar orientation determines direction of progress per item.  Up - View 'Up' has same direction as 'Right' and 'Down' that of 'Left'.
		/// </summary>
		[Category("UTAH_Layout")]
		[DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.BarOrientation), "Up")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public Siemens.Welrator.Hmi.Utah.GraphX.BarOrientation BarOrientation
		{
			get
			{
				return (Siemens.Welrator.Hmi.Utah.GraphX.BarOrientation)this.GetIndexedValue("BarOrientation", typeof(Siemens.Welrator.Hmi.Utah.GraphX.BarOrientation));
			}
			set
			{
				this.baseHmiObject["BarOrientation"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets BorderBackColor.
		/// Background color of border. This color is only relevant the border is hatched (see attribute BorderStyle).
		/// </summary>
		[Category("AppearancePlus")]
		[Browsable(true)]
		[DefaultValue(typeof(System.Drawing.Color), "White")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public System.Drawing.Color BorderBackColor
		{
			get
			{
				return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("BorderBackColor", typeof(System.Drawing.Color)));
			}
			set
			{
				this.baseHmiObject["BorderBackColor"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets BorderColor.
		/// Border (not bar border) line color.
		/// </summary>
		[Category("AppearancePlus")]
		[Browsable(true)]
		[DefaultValue(typeof(System.Drawing.Color), "Black")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public System.Drawing.Color BorderColor
		{
			get
			{
				return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("BorderColor", typeof(System.Drawing.Color)));
			}
			set
			{
				this.baseHmiObject["BorderColor"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets BorderFlashingColorOff.
		/// Border line color, flashing state off.
		/// </summary>
		[Category("UTAH_Flashing")]
		[Browsable(false)]
		[DefaultValue(typeof(System.Drawing.Color), "Aqua")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public System.Drawing.Color BorderFlashingColorOff
		{
			get
			{
				return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("BorderFlashingColorOff", typeof(System.Drawing.Color)));
			}
			set
			{
				this.baseHmiObject["BorderFlashingColorOff"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets BorderFlashingColorOn.
		/// Border line color, flashing state on.
		/// </summary>
		[Category("UTAH_Flashing")]
		[Browsable(false)]
		[DefaultValue(typeof(System.Drawing.Color), "Red")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public System.Drawing.Color BorderFlashingColorOn
		{
			get
			{
				return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("BorderFlashingColorOn", typeof(System.Drawing.Color)));
			}
			set
			{
				this.baseHmiObject["BorderFlashingColorOn"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets BorderFlashingEnabled.
		/// if set: flashing enabled for border color.
		/// </summary>
		[Category("UTAH_Flashing")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public bool BorderFlashingEnabled
		{
			get
			{
				return (bool)this.GetIndexedValue("BorderFlashingEnabled", typeof(bool));
			}
			set
			{
				this.baseHmiObject["BorderFlashingEnabled"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets BorderFlashingRate.
		/// Flashing rate of border line color.
		/// </summary>
		[Category("UTAH_Flashing")]
		[Browsable(false)]
		[DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate), "Medium")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate BorderFlashingRate
		{
			get
			{
				return (Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate)this.GetIndexedValue("BorderFlashingRate", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate));
			}
			set
			{
				this.baseHmiObject["BorderFlashingRate"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets BorderStyle.
		/// Border style
		/// 0: None, 1: FixedSingle, 2: Fixed3D, 3: Hatched, 4: Large3D, 5: ThemedBorder.
		/// </summary>
		[Category("AppearancePlus")]
		[Browsable(false)]
		[DefaultValue(typeof(int), "0")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIBorderStyleEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
        [PropertyChangedEvent()]
        public int BorderStyle
        {
            get
            {
                // Returned as a raw int with no range check. The editor maps the number to a
                // style.
                return (int)this.GetIndexedValue("BorderStyle", typeof(int));
            }
            set
            {
                this.baseHmiObject["BorderStyle"] = value;
            }
        }

        /// <summary>
        /// Gets/Sets BorderWidth.
        /// Border width, measured in pixels. -  Note: Attribute value is ignored if style is 'None' or 'Hatched'.
        /// </summary>
        [Category("AppearancePlus")]
		[Browsable(true)]
		[DefaultValue(typeof(int), "1")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Range(MinValue = 0, MaxValue = 10)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public int BorderWidth
		{
			get
			{
				// The getter clamps to 0..10 while the setter stores the raw value. For example, a
				// stored 15 reads as 10 and a stored -3 reads as 0.
				return BorderWidth_GetNearestLimit((int)this.GetIndexedValue("BorderWidth", typeof(int)));
			}
			set
			{
				this.baseHmiObject["BorderWidth"] = value;
			}
		}

		public bool BorderWidth_IsValid(int currentValue)
		{
			// The bounds match the Range attribute, 0 to 10 inclusive.
			return currentValue >= 0 &&	currentValue <= 10;
		}

        // Clamps to the nearest end of 0..10, which gives the value this device can show.
        private int BorderWidth_GetNearestLimit(int currentValue)
        {
            if (currentValue < 0)
            {
                return 0;
            }
            if (currentValue > 10)
            {
                return 10;
            }
            return currentValue;
        }

        /// <summary>
        /// Gets/Sets BorderWidth3D.
        /// Width of 2D of bar (view). - Attribute is ignored - Provided for compatibility reasons.
        /// </summary>
        [Browsable(false)]
		[DefaultValue(typeof(int), "2")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Range(MinValue = 0, MaxValue = 30)]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
        public int BorderWidth3D
        {
            get
            {
                // Returned without clamping, unlike BorderWidth.
                return (int)this.GetIndexedValue("BorderWidth3D", typeof(int));
            }
            set
            {
                this.baseHmiObject["BorderWidth3D"] = value;
            }
        }

		public bool BorderWidth3D_IsValid(int currentValue)
		{
			// The bounds match the Range attribute, 0 to 30 inclusive.
			return currentValue >= 0 &&	currentValue <= 30;
		}

        /// <summary>
        /// Gets/Sets Bounds.
        /// Absolute position on screen.
        /// </summary>
        [Browsable(false)]
		public System.Drawing.Rectangle Bounds
		{
			get
			{
				return (System.Drawing.Rectangle)this.GetIndexedValue("Bounds", typeof(System.Drawing.Rectangle));
			}
			set
			{
				this.baseHmiObject["Bounds"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets CanBeGrouped.
		/// UAS internal property.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(typeof(bool), "true")]
		[SupportedDynamicTypes()]
		public bool CanBeGrouped
		{
			// Read-only on this proxy, since there is no setter.
			get
			{
				return (bool)this.GetIndexedValue("CanBeGrouped", typeof(bool));
			}
		}

		/// <summary>
		/// Gets/Sets ColorChangeHysteresis.
		/// Difference in scale absolute dimension (relative to one scale partition) causing changing colour of non-animated bar (required only, if EnableColorChangeHysteresis is 'True' (set)).
		/// </summary>
		[Category("AppearancePlus")]
		[Browsable(false)]
		[DefaultValue(typeof(double), "0")]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public double ColorChangeHysteresis
		{
			get
			{
				return (double)this.GetIndexedValue("ColorChangeHysteresis", typeof(double));
			}
			set
			{
				this.baseHmiObject["ColorChangeHysteresis"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets ColorChangeHysteresisEnabled.
		/// Changing scale colour of non-animated bar depending on current value has tolerance (see Attribut ColorChangeHysteresis) if 'True' (set).
		/// </summary>
		[Category("AppearancePlus")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public bool ColorChangeHysteresisEnabled
		{
			get
			{
				return (bool)this.GetIndexedValue("ColorChangeHysteresisEnabled", typeof(bool));
			}
			set
			{
				this.baseHmiObject["ColorChangeHysteresisEnabled"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets CompatibilityMode.
		/// Defines if the control is in compatibility mode to HMI_2 system controls - Attribute is ignored - Provided for compatibility reasons.
		/// </summary>
		[Category("UTAH_Appearance")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[Range(false)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public bool CompatibilityMode
		{
			get
			{
				// This device supports only false. The stored value is read raw and corrected only
				// in the returned copy.
				bool current = (bool)this.GetIndexedValue("CompatibilityMode", typeof(bool));
				if (!CompatibilityMode_IsValid(current))
				{
					// The only invalid value is true, so negating it yields false. This getter
					// therefore always returns false, whatever is stored.
					return !current;
				}
				return current;
			}
			set
			{
				this.baseHmiObject["CompatibilityMode"] = value;
			}
		}

		public bool CompatibilityMode_IsValid(bool currentValue)
		{
			// True is the invalid value and false the valid one, matching Range(false).
			if ((currentValue == true))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Gets/Sets CornerRadius.
		/// Determines the radius of rounding the corners of the flat border, measured in pixels - Note: Attribute value is ignored if style is 'None' or 'Hatched' (see option 'BorderStyle').
		/// </summary>
		[Category("AppearancePlus")]
		[Browsable(true)]
		[DefaultValue(typeof(int), "0")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Range(MinValue = 0, MaxValue = 20)]
		public int CornerRadius
		{
			get
			{
				// A stored value outside 0..20 is clamped on read. For example, 25 reads as 20 and
				// -1 reads as 0.
				return CornerRadius_GetNearestLimit((int)this.GetIndexedValue("CornerRadius", typeof(int)));
			}
			set
			{
				this.baseHmiObject["CornerRadius"] = value;
			}
		}

		public bool CornerRadius_IsValid(int currentValue)
		{
			return currentValue >= 0 &&	currentValue <= 20;
		}

        // Clamps to the nearest end of 0..20.
        private int CornerRadius_GetNearestLimit(int currentValue)
        {
            if (currentValue < 0)
            {
                return 0;
            }
            if (currentValue > 20)
            {
                return 20;
            }
            return currentValue;
        }

        /// <summary>
        /// Gets/Sets CornerStyle.
        /// Determines the style of rounding the corners of the flat border. - Note: Attribute value is ignored if style is 'None' or 'Hatched' (see option 'BorderStyle').
        /// </summary>
        [Category("AppearancePlus")]
		[Browsable(false)]
		[DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle), "Round")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[SupportedDynamicTypes()]
		[PropertyChangedEvent()]
		public Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle CornerStyle
		{
			get
			{
				return (Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle)this.GetIndexedValue("CornerStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle));
			}
			set
			{
				this.baseHmiObject["CornerStyle"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets CountDivisions.
		/// Number of large scale ticks (scale partitions in draw direction) - Note: Relevant for computing scale limit values only (remember: Attribute LargeTickLabelingStep provides scale labeling frequency(!)).
		/// </summary>
		[Category("Scales")]
		[Browsable(false)]
		[DefaultValue(typeof(int), "0")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIIOOutputCountDivisionsEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIIOOutputCountDivisionsConverter))]
		[Range(MinValue = 0, MaxValue = 100)]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public int CountDivisions
		{
			get
			{
				// Returned unclamped. The range is checked only by CountDivisions_IsValid.
				return (int)this.GetIndexedValue("CountDivisions", typeof(int));
			}
			set
			{
				this.baseHmiObject["CountDivisions"] = value;
			}
		}

		public bool CountDivisions_IsValid(int currentValue)
		{
			// Valid range is 0 to 100 inclusive.
			return currentValue >= 0 &&	currentValue <= 100;
		}

        /// <summary>
        /// Gets/Sets CountSubDivisions.
        /// Number of small scale ticks per scale gradation (scale partitions in draw direction). - Note: Attribute value is ignored  in 'Auto Scaling Mode'.
        /// </summary>
        [Category("Scales")]
		[Browsable(true)]
		[DefaultValue(typeof(int), "5")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Range(MinValue = 1, MaxValue = 1000)]
		[IgnoreForScripting()]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public int CountSubDivisions
		{
			get
			{
				// Returned unclamped.
				return (int)this.GetIndexedValue("CountSubDivisions", typeof(int));
			}
			set
			{
				this.baseHmiObject["CountSubDivisions"] = value;
			}
		}

		public bool CountSubDivisions_IsValid(int currentValue)
		{
			// Valid range is 1 to 1000, so zero subdivisions is rejected.
			return currentValue >= 1 &&	currentValue <= 1000;
		}

        /// <summary>
        /// Gets/Sets DrawInsideFrame.
        /// Indicates if bar is drawn inside border of controls bounding box (True) or if controls bounding box is drawn all-around bar (False) - Note: True is default since set membership with former control versions - Attribute value is ignored - Provided for compatibility reasons.
        /// </summary>
        [Category("AppearancePlus")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "true")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[Range(true)]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public bool DrawInsideFrame
		{
			get
			{
				// Returned as stored. DrawInsideFrame_IsValid accepts only true.
				return (bool)this.GetIndexedValue("DrawInsideFrame", typeof(bool));
			}
			set
			{
				this.baseHmiObject["DrawInsideFrame"] = value;
			}
		}

		public bool DrawInsideFrame_IsValid(bool currentValue)
		{
			// Only true is valid, matching Range(true).
			if ((currentValue == false))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Gets/Sets EdgeStyle.
		/// Bar edge line style.
		/// </summary>
		[Category("AppearancePlus")]
		[DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle), "Solid")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIEnumEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[Range(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Solid, Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.DashDot, Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Transparent)]
		[Browsable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[SupportedDynamicTypes()]
		[PropertyChangedEvent()]
		public Siemens.Welrator.Hmi.Utah.GraphX.LineStyle EdgeStyle
		{
			get
			{
				// The control border accepts Solid, DashDot or Transparent. Any other stored style
				// reads as the registered default.
				Siemens.Welrator.Hmi.Utah.GraphX.LineStyle current = (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)this.GetIndexedValue("EdgeStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle));
				PropertyResults status;
				if (!EdgeStyle_IsValid(current))
				{
					var tempValue = GetDefaultValue("EdgeStyle", out status);
					// When no default is available, the unsupported style is returned unchanged.
					if (status != PropertyResults.NotAccessed)
					{
						current = (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)tempValue;
					}
				}
				return current;
			}
			set
			{
				this.baseHmiObject["EdgeStyle"] = value;
			}
		}

		public bool EdgeStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle currentValue)
		{
			// The single | evaluates every comparison, which gives the same result as || for
			// bools.
			if (!((currentValue == Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Solid | 
							currentValue == Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.DashDot | 
							currentValue == Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Transparent)))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Gets/Sets Enabled.
		/// Enable Mode.
		/// Screen Item can be triggered if 'True'. Control will be grayed out.
		/// </summary>
		[Category("UTAH_Security")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "True")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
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
		/// Gets/Sets FillPatternColor.
		/// Fill pattern color.
		/// </summary>
		[Category("UTAH_Appearance")]
		[Browsable(false)]
		[DefaultValue(typeof(System.Drawing.Color), "Lime")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public System.Drawing.Color FillPatternColor
		{
			get
			{
				// Like every colour getter here, it returns the nearest colour the device
				// supports, while the raw colour stays stored.
				return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("FillPatternColor", typeof(System.Drawing.Color)));
			}
			set
			{
				this.baseHmiObject["FillPatternColor"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets Flashing.
		/// Flashing types
		/// 0 : No flashing  ; 1 : Colour flashing.
		/// </summary>
		[Category("UTAH_Flashing")]
		[Browsable(false)]
		[DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType), "None")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[Range(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType.None, Siemens.Welrator.Hmi.Utah.GraphX.FlashingType.Color)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.UnsortedEnumDisplay()]
		[IgnoreForScripting()]
		[SupportedDynamicTypes(SupportedDynamicTypes.Script)]
		[PropertyChangedEvent()]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Siemens.Welrator.Hmi.Utah.GraphX.FlashingType Flashing
		{
			get
			{
				// Only None and Color flashing are supported. Any other stored type reads as the
				// registered default.
				Siemens.Welrator.Hmi.Utah.GraphX.FlashingType current = (Siemens.Welrator.Hmi.Utah.GraphX.FlashingType)this.GetIndexedValue("Flashing", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType));
				PropertyResults status;
				if (!Flashing_IsValid(current))
				{
					var tempValue = GetDefaultValue("Flashing", out status);
					// When no default is available, the stored type is returned unchanged.
					if (status != PropertyResults.NotAccessed)
					{
						current = (Siemens.Welrator.Hmi.Utah.GraphX.FlashingType)tempValue;
					}
				}
				return current;
			}
			set
			{
				this.baseHmiObject["Flashing"] = value;
			}
		}

		public bool Flashing_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType currentValue)
		{
			// Exactly two values pass: None and Color.
			if (!((currentValue == Siemens.Welrator.Hmi.Utah.GraphX.FlashingType.None | 
							currentValue == Siemens.Welrator.Hmi.Utah.GraphX.FlashingType.Color)))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Gets/Sets Font.
		/// Control font (multi-lingual demo support, formatted text)
		/// Note: The dependency/or underlying properties are only for HMI_2 compatibility purpose (Migration).
		/// </summary>
		[Category("UTAH_TextFormat")]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIFontTypeConverter))]
		[DefaultValue(typeof(System.Drawing.Font), "Tahoma,15px")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(UITypeEditor))]
		[HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
		[IgnoreForScripting()]
		[NoCache(true)]
		[FontStyleRange(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline)]
		[SupportedDynamicTypes()]
		[PropertyChangedEvent()]
		public System.Drawing.Font Font
		{
			get
			{
				// The as-cast gives null if the stored value is not a Font, and that null is
				// handed to GetNearestFont. The getter returns the nearest supported font, and the
				// stored font is left as it is.
				return GetNearestFont(this.GetIndexedValue("Font", typeof(System.Drawing.Font)) as System.Drawing.Font);
			}
			set
			{
				// The font is stored as given. Substitution happens only when reading.
				this.baseHmiObject["Font"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets FontBold.
		/// Control font bold.
		/// </summary>
		[Category("UTAH_TextFormat")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "False")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[UnderlyingMultilingualFontProperty("Font")]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public bool FontBold
		{
			get
			{
				return (bool)this.GetIndexedValue("FontBold", typeof(bool));
			}
			set
			{
				this.baseHmiObject["FontBold"] = value;
			}
		}
		/// <summary>
		/// Gets/Sets FontName.
		/// Control font family name.
		/// </summary>
		[Category("UTAH_TextFormat")]
		[Browsable(false)]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FontNameConverter))]
		[DefaultValue(typeof(string), "Arial")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontNameEditor), typeof(UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.NoSearchAndRepelace()]
		[UnderlyingMultilingualFontProperty("Font")]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public string FontName
		{
			get
			{
				// Returns null when the stored value is not a string.
				return this.GetIndexedValue("FontName", typeof(string)) as string;
			}
			set
			{
				this.baseHmiObject["FontName"] = value;
			}
		}
		/// <summary>
		/// Gets/Sets FontSize.
		/// Control font size, in pixel.
		/// </summary>
		[Category("UTAH_TextFormat")]
		[Browsable(false)]
		[DefaultValue(typeof(int), "16")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[UnderlyingMultilingualFontProperty("Font")]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public int FontSize
		{
			get
			{
				return (int)this.GetIndexedValue("FontSize", typeof(int));
			}
			set
			{
				this.baseHmiObject["FontSize"] = value;
			}
		}

        /// <summary>
        /// Gets/Sets ForeColor.
        /// Foreground color.
        /// </summary>
        [Category("UTAH_Appearance")]
		[DefaultValue(typeof(System.Drawing.Color), "Blue")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public System.Drawing.Color ForeColor
		{
			get
			{
				return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("ForeColor", typeof(System.Drawing.Color)));
			}
			set
			{
				this.baseHmiObject["ForeColor"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets ForeColorTransparency.
		/// Specifies the transparency for 'First color' in the range 0...100 (default 0). 0: the color is opaque  100: the color is completely transparent - Attribute is ignored - Provided for compatibility reasons.
		/// </summary>
		[Category("UTAH_Appearance")]
		[Browsable(false)]
		[DefaultValue(typeof(int), "0")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Range(MinValue = 0, MaxValue = 100)]
		public int ForeColorTransparency
		{
			get
			{
				// The getter clamps to 0..100. For example, a stored 120 reads as 100.
				return ForeColorTransparency_GetNearestLimit((int)this.GetIndexedValue("ForeColorTransparency", typeof(int)));
			}
			set
			{
				this.baseHmiObject["ForeColorTransparency"] = value;
			}
		}

		public bool ForeColorTransparency_IsValid(int currentValue)
		{
			return currentValue >= 0 &&	currentValue <= 100;
		}

        // Clamps to the nearest end of 0..100.
        private int ForeColorTransparency_GetNearestLimit(int currentValue)
        {
            if (currentValue < 0)
            {
                return 0;
            }
            if (currentValue > 100)
            {
                return 100;
            }
            return currentValue;
        }

        /// <summary>
        /// Gets/Sets Height.
        /// Height of control, measured in device related graphic units.
        /// </summary>
        [Category("UTAH_Layout")]
		[Browsable(true)]
		[DefaultValue(typeof(int), "200")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Range(MinValue = 0, MaxValue = 5000)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public int Height
		{
			get
			{
				// The getter clamps to 0..5000. For example, 6000 reads as 5000 and -10 reads as
				// 0. The setter does not clamp.
				return Height_GetNearestLimit((int)this.GetIndexedValue("Height", typeof(int)));
			}
			set
			{
				this.baseHmiObject["Height"] = value;
			}
		}

		public bool Height_IsValid(int currentValue)
		{
			return currentValue >= 0 &&	currentValue <= 5000;
		}

        // Clamps to the nearest end of 0..5000.
        private int Height_GetNearestLimit(int currentValue)
        {
            if (currentValue < 0)
            {
                return 0;
            }
            if (currentValue > 5000)
            {
                return 5000;
            }
            return currentValue;
        }

        /// <summary>
        /// Gets/Sets InnerHeight.
        /// Specifies the Innerheight of Control - Attribute is ignored - Provided for compatibility reasons.
        /// Note: Since Runtime Settings: 'InnerWidth' 'InnerHeight' are HMI_2 style and they are not the same as 'internal'/'client' dimensions.
        /// </summary>
        [Category("UTAH_Layout")]
		[Browsable(false)]
		[DefaultValue(typeof(int), "1")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[PropertyChangedEvent()]
		public int InnerHeight
		{
			get
			{
				// Read-only on this proxy, since there is no setter.
				return (int)this.GetIndexedValue("InnerHeight", typeof(int));
			}
		}

        /// <summary>
        /// Gets/Sets InnerWidth.
        /// Specifies the Innerwidth of Control - Attribute is ignored - Provided for compatibility reasons.
        /// Note: Since Runtime Settings: 'InnerWidth' 'InnerHeight' are HMI_2 style and they are not the same as 'internal'/'client' dimensions.
        /// </summary>
        [Category("UTAH_Layout")]
		[Browsable(false)]
		[DefaultValue(typeof(int), "1")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[PropertyChangedEvent()]
		public int InnerWidth
		{
			get
			{
				// Read-only on this proxy, since there is no setter.
				return (int)this.GetIndexedValue("InnerWidth", typeof(int));
			}
		}

		/// <summary>
		/// Gets/Sets IntegerDigits.
		/// Number of digits displayed left of decimal point.
		/// </summary>
		[Category("Labels")]
		[DefaultValue(typeof(int), "3")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Range(MinValue = 1, MaxValue = 255)]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public int IntegerDigits
		{
			get
			{
				return (int)this.GetIndexedValue("IntegerDigits", typeof(int));
			}
			set
			{
				this.baseHmiObject["IntegerDigits"] = value;
			}
		}

		public bool IntegerDigits_IsValid(int currentValue)
		{
			// Valid range is 1 to 255 digits.
			return currentValue >= 1 &&	currentValue <= 255;
		}

        /// <summary>
        /// Gets/Sets LargeTickLabelingStep.
        /// Scale (number) labeling frequency: Every n-th large scale tick gets labelled - Number 0 means: not labelled at all (See also section 'Scale Settings').
        /// </summary>
        [Category("Scales")]
		[DefaultValue(typeof(int), "2")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Range(MinValue = 0, MaxValue = 1000)]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public int LargeTickLabelingStep
		{
			get
			{
				return (int)this.GetIndexedValue("LargeTickLabelingStep", typeof(int));
			}
			set
			{
				this.baseHmiObject["LargeTickLabelingStep"] = value;
			}
		}

		public bool LargeTickLabelingStep_IsValid(int currentValue)
		{
			// Zero is valid here and means no labels at all. The upper bound is 1000.
			return currentValue >= 0 &&	currentValue <= 1000;
		}

        /// <summary>
        /// Gets/Sets LargeTicksBold.
        /// Boldfaced large scale ticks - Attribute is ignored - Provided for compatibility reasons.
        /// </summary>
        [Category("Scales")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public bool LargeTicksBold
		{
			get
			{
				return (bool)this.GetIndexedValue("LargeTicksBold", typeof(bool));
			}
			set
			{
				this.baseHmiObject["LargeTicksBold"] = value;
			}
		}

        /// <summary>
        /// Gets/Sets LargeTicksSize.
        /// Length of large scale ticks, measured in pixels (scale length determined by drawing direction).
        /// </summary>
        [Category("Scales")]
		[Browsable(false)]
		[DefaultValue(typeof(int), "7")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Range(MinValue = 0, MaxValue = 2147483647)]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public int LargeTicksSize
		{
			get
			{
				return (int)this.GetIndexedValue("LargeTicksSize", typeof(int));
			}
			set
			{
				this.baseHmiObject["LargeTicksSize"] = value;
			}
		}

		public bool LargeTicksSize_IsValid(int currentValue)
		{
			// The upper bound equals int.MaxValue, so only negative values fail this check.
			return currentValue >= 0 &&	currentValue <= 2147483647;
		}

        /// <summary>
        /// Gets/Sets Layer.
        /// Screen layer.
        /// </summary>
        [Category("UTAH_Misc")]
		[Browsable(true)]
		[DefaultValue(typeof(int), "0")]
		[Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(UITypeEditor))]
		[TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen")]
		[Range(MinValue = 0, MaxValue = 31)]
		[SupportedDynamicTypes()]
		[PropertyChangedEvent()]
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

		public bool Layer_IsValid(int currentValue)
		{
			// Valid layers are 0 to 31, which is 32 layers.
			return currentValue >= 0 &&	currentValue <= 31;
		}

        /// <summary>
        /// Gets/Sets Left.
        /// Absolute x-position of space around the control (edge of boundig box).
        /// </summary>
        [Category("UTAH_Layout")]
		[Browsable(true)]
		[DefaultValue(typeof(int), "0")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Range(MinValue = -32767, MaxValue = 32767)]
		[SupportedDynamicTypes(SupportedDynamicTypes.Script)]
		[PropertyChangedEvent()]
		public int Left
		{
			get
			{
				return (int)this.GetIndexedValue("Left", typeof(int));
			}
			set
			{
				this.baseHmiObject["Left"] = value;
			}
		}

		public bool Left_IsValid(int currentValue)
		{
			// The range is symmetric, ±32767. int values below -32767 fail.
			return currentValue >= -32767 &&	currentValue <= 32767;
		}

		/// <summary>
		/// Gets/Sets Limit4LowerLimit.
		/// Specifies the lower limit as absolute value.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(double), "0")]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.DoubleTypeConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public double Limit4LowerLimit
		{
			get
			{
				return (double)this.GetIndexedValue("Limit4LowerLimit", typeof(double));
			}
			set
			{
				this.baseHmiObject["Limit4LowerLimit"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets Limit4LowerLimitColor.
		/// Defines colour to be used if preset lower alarm limit is crossed.
		/// </summary>
		[Browsable(false)]
		[Category("Limits")]
		[DefaultValue(typeof(System.Drawing.Color), "White")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public System.Drawing.Color Limit4LowerLimitColor
		{
			get
			{
				return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("Limit4LowerLimitColor", typeof(System.Drawing.Color)));
			}
			set
			{
				this.baseHmiObject["Limit4LowerLimitColor"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets Limit4LowerLimitEnabled.
		/// Enabled Flag of Attribute Limit4LowerLimit.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public bool Limit4LowerLimitEnabled
		{
			get
			{
				return (bool)this.GetIndexedValue("Limit4LowerLimitEnabled", typeof(bool));
			}
			set
			{
				this.baseHmiObject["Limit4LowerLimitEnabled"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets Limit4LowerLimitRelative.
		/// Limit is relative(%) to extreme value of scale, else absolute.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public bool Limit4LowerLimitRelative
		{
			get
			{
				return (bool)this.GetIndexedValue("Limit4LowerLimitRelative", typeof(bool));
			}
			set
			{
				this.baseHmiObject["Limit4LowerLimitRelative"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets Limit4UpperLimit.
		/// Specifies the upper alarm limit as absolute value.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(double), "0")]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.DoubleTypeConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public double Limit4UpperLimit
		{
			get
			{
				return (double)this.GetIndexedValue("Limit4UpperLimit", typeof(double));
			}
			set
			{
				this.baseHmiObject["Limit4UpperLimit"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets Limit4UpperLimitColor.
		/// Defines colour to be used if preset upper alarm limit is crossed.
		/// </summary>
		[Browsable(false)]
		[Category("Limits")]
		[DefaultValue(typeof(System.Drawing.Color), "White")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public System.Drawing.Color Limit4UpperLimitColor
		{
			get
			{
				return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("Limit4UpperLimitColor", typeof(System.Drawing.Color)));
			}
			set
			{
				this.baseHmiObject["Limit4UpperLimitColor"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets Limit4UpperLimitEnabled.
		/// Enabled Flag of Attribute Limit4UpperLimit.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public bool Limit4UpperLimitEnabled
		{
			get
			{
				return (bool)this.GetIndexedValue("Limit4UpperLimitEnabled", typeof(bool));
			}
			set
			{
				this.baseHmiObject["Limit4UpperLimitEnabled"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets Limit4UpperLimitRelative.
		/// Limit is relative(%) to extreme value of scale, else absolute.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public bool Limit4UpperLimitRelative
		{
			get
			{
				return (bool)this.GetIndexedValue("Limit4UpperLimitRelative", typeof(bool));
			}
			set
			{
				this.baseHmiObject["Limit4UpperLimitRelative"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets Limit5LowerLimit.
		/// Specifies the lower limit as absolute value.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(double), "0")]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.DoubleTypeConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public double Limit5LowerLimit
		{
			get
			{
				return (double)this.GetIndexedValue("Limit5LowerLimit", typeof(double));
			}
			set
			{
				this.baseHmiObject["Limit5LowerLimit"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets Limit5LowerLimitColor.
		/// Defines colour to be used if preset lower alarm limit is crossed.
		/// </summary>
		[Browsable(false)]
		[Category("Limits")]
		[DefaultValue(typeof(System.Drawing.Color), "White")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public System.Drawing.Color Limit5LowerLimitColor
		{
			get
			{
				return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("Limit5LowerLimitColor", typeof(System.Drawing.Color)));
			}
			set
			{
				this.baseHmiObject["Limit5LowerLimitColor"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets Limit5LowerLimitEnabled.
		/// Enabled Flag of Attribute Limit5LowerLimit.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public bool Limit5LowerLimitEnabled
		{
			get
			{
				return (bool)this.GetIndexedValue("Limit5LowerLimitEnabled", typeof(bool));
			}
			set
			{
				this.baseHmiObject["Limit5LowerLimitEnabled"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets Limit5LowerLimitRelative.
		/// Limit is relative(%) to extreme value of scale, else absolute.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public bool Limit5LowerLimitRelative
		{
			get
			{
				return (bool)this.GetIndexedValue("Limit5LowerLimitRelative", typeof(bool));
			}
			set
			{
				this.baseHmiObject["Limit5LowerLimitRelative"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets Limit5UpperLimit.
		/// Specifies the upper alarm limit as absolute value.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(double), "0")]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.DoubleTypeConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public double Limit5UpperLimit
		{
			get
			{
				return (double)this.GetIndexedValue("Limit5UpperLimit", typeof(double));
			}
			set
			{
				this.baseHmiObject["Limit5UpperLimit"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets Limit5UpperLimitColor.
		/// Defines colour to be used if preset upper alarm limit is crossed.
		/// </summary>
		[Browsable(false)]
		[Category("Limits")]
		[DefaultValue(typeof(System.Drawing.Color), "White")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public System.Drawing.Color Limit5UpperLimitColor
		{
			get
			{
				return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("Limit5UpperLimitColor", typeof(System.Drawing.Color)));
			}
			set
			{
				this.baseHmiObject["Limit5UpperLimitColor"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets Limit5UpperLimitEnabled.
		/// Enabled Flag of Attribute Limit5UpperLimit.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public bool Limit5UpperLimitEnabled
		{
			get
			{
				return (bool)this.GetIndexedValue("Limit5UpperLimitEnabled", typeof(bool));
			}
			set
			{
				this.baseHmiObject["Limit5UpperLimitEnabled"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets Limit5UpperLimitRelative.
		/// Limit is relative(%) to extreme value of scale, else absolute.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public bool Limit5UpperLimitRelative
		{
			get
			{
				return (bool)this.GetIndexedValue("Limit5UpperLimitRelative", typeof(bool));
			}
			set
			{
				this.baseHmiObject["Limit5UpperLimitRelative"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets LimitRangeCollection.
		/// Limit ranges.
		/// </summary>
		[Category("Limits")]
		[Browsable(true)]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.DataBinding.LimitsRangesTypeConverter))]
		[Editor("Siemens.Welrator.Hmi.Utah.GraphX.PropertyView.LimitsRangesDropDownEditor, Siemens.Welrator.Hmi.GraphX.PropertyView", typeof(UITypeEditor))]
		public List<BrowsableLimitRange> LimitRangeCollection
		{
			get
			{
				// Returns null when the stored value is not a List of BrowsableLimitRange.
				return this.GetIndexedValue("LimitRangeCollection", typeof(List<BrowsableLimitRange>)) as List<BrowsableLimitRange>;
			}
			set
			{
				this.baseHmiObject["LimitRangeCollection"] = value;
			}
		}

        /// <summary>
        /// Gets/Sets LineEndShapeStyle.
        /// Determines the shape of the ends of intersecting lines within a Screen Item.
        /// </summary>
        [Category("AppearancePlus")]
		[Browsable(false)]
		[DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle), "Round")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIEnumEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[SupportedDynamicTypes()]
		[PropertyChangedEvent()]
		public Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle LineEndShapeStyle
		{
			get
			{
				return (Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle)this.GetIndexedValue("LineEndShapeStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle));
			}
			set
			{
				this.baseHmiObject["LineEndShapeStyle"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets Location.
		/// x,y-Position of the object (control) - top left edge of control (bounding box)
		/// If set in RT: 'Law of leverage' is applied to graphic symbols.
		/// </summary>
		[Category("UTAH_Layout")]
		[Browsable(false)]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[IgnoreForScripting()]
		public System.Drawing.Point Location
		{
			get
			{
				return (System.Drawing.Point)this.GetIndexedValue("Location", typeof(System.Drawing.Point));
			}
			set
			{
				this.baseHmiObject["Location"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets MaximumValue.
		/// Specifies the absolute value from the scale panel that stands for the maximum value.
		/// </summary>
		[Category("UTAH_General")]
		[DefaultValue(typeof(double), "100")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(NumericTypeConverter))]
		[Direction(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyDirections.Read_Only)]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public double MaximumValue
		{
			get
			{
				return (double)this.GetIndexedValue("MaximumValue", typeof(double));
			}
			set
			{
				this.baseHmiObject["MaximumValue"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets MinimumValue.
		/// Specifies the absolute value from the scale panel that stands for the minimum value.
		/// </summary>
		[Category("UTAH_General")]
		[DefaultValue(typeof(double), "0")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(NumericTypeConverter))]
		[Direction(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyDirections.Read_Only)]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public double MinimumValue
		{
			get
			{
				return (double)this.GetIndexedValue("MinimumValue", typeof(double));
			}
			set
			{
				this.baseHmiObject["MinimumValue"] = value;
			}
		}

        /// <summary>
        /// Gets/Sets Name.
        /// Name of Screen Item.
        /// </summary>
        [Category("UTAH_Misc")]
        [Browsable(true)]
		[CharacterRestriction()]
		[SupportedDynamicTypes()]
		[PropertyChangedEvent()]
		public string Name
		{
			get
			{
				// Returns null when the stored value is not a string.
				return this.GetIndexedValue("Name", typeof(string)) as string;
			}
			set
			{
				this.baseHmiObject["Name"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets Precision.
		/// Number of displayed digits on the output.
		/// Note:  Integers are automatically aligned to the right corresponding to 'IntegerDigits'.
		/// </summary>
		[Category("Labels")]
		[DefaultValue(typeof(int), "0")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Range(MinValue = 0, MaxValue = 14)]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public int Precision
		{
			get
			{
				return (int)this.GetIndexedValue("Precision", typeof(int));
			}
			set
			{
				this.baseHmiObject["Precision"] = value;
			}
		}

		public bool Precision_IsValid(int currentValue)
		{
			// Valid range is 0 to 14 decimal places.
			return currentValue >= 0 &&	currentValue <= 14;
		}

        /// <summary>
        /// Gets/Sets ProcessValue.
        /// Process value, which controls height of shape (float).
        /// </summary>
        [Category("UTAH_General")]
		[DefaultValue(typeof(double), "0")]
		[TypeConverter(typeof(NumericTypeConverter))]
		[Direction(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyDirections.Read_Only)]
		[SupportedDynamicTypes(SupportedDynamicTypes.Tag)]
		[PropertyChangedEvent()]
		public double ProcessValue
		{
			get
			{
				return (double)this.GetIndexedValue("ProcessValue", typeof(double));
			}
			set
			{
				this.baseHmiObject["ProcessValue"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets ScaleColor.
		/// Scale color.
		/// </summary>
		[Category("UTAH_Appearance")]
		[DefaultValue(typeof(System.Drawing.Color), "Black")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public System.Drawing.Color ScaleColor
		{
			get
			{
				return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("ScaleColor", typeof(System.Drawing.Color)));
			}
			set
			{
				this.baseHmiObject["ScaleColor"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets ScaleGradation.
		/// Scale value of difference of minimum and maximum Scale partition.
		/// </summary>
		[Category("Scales")]
		[DefaultValue(typeof(double), "10")]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.DoubleTypeConverter))]
		[Range(MinValue = 0)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public double ScaleGradation
		{
			get
			{
				return (double)this.GetIndexedValue("ScaleGradation", typeof(double));
			}
			set
			{
				this.baseHmiObject["ScaleGradation"] = value;
			}
		}

		public bool ScaleGradation_IsValid(double currentValue)
		{
			// Only negative values fail. Zero passes, and NaN passes too because every comparison
			// with NaN is false.
			if (((double)currentValue < (double)0))
			{
				return false;
			}
			return true;
		}

        /// <summary>
        /// Gets/Sets ScaleLabelFieldLength.
        /// Length of field this label is displayed in measured in number of characters (label length up to this limit will be centered).
        /// </summary>
        [Category("Scales")]
		[Browsable(false)]
		[DefaultValue(typeof(int), "3")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Range(MinValue = 1, MaxValue = 255)]
		[IgnoreForScripting()]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public int ScaleLabelFieldLength
		{
			get
			{
				// The getter clamps to 1..255. For example, a stored 0 reads as 1 and 300 reads as
				// 255.
				return ScaleLabelFieldLength_GetNearestLimit((int)this.GetIndexedValue("ScaleLabelFieldLength", typeof(int)));
			}
			set
			{
				this.baseHmiObject["ScaleLabelFieldLength"] = value;
			}
		}

		public bool ScaleLabelFieldLength_IsValid(int currentValue)
		{
			return currentValue >= 1 &&	currentValue <= 255;
		}

        // Clamps to the nearest end of 1..255.
        private int ScaleLabelFieldLength_GetNearestLimit(int currentValue)
        {
            if (currentValue < 1)
            {
                return 1;
            }
            if (currentValue > 255)
            {
                return 255;
            }
            return currentValue;
        }

        /// <summary>
        /// Gets/Sets ScaleLabelingDoubleLined.
        /// Labelling Scale of the bar with double-lined labels.
        /// </summary>
        [Category("Labels")]
		[Browsable(true)]
		[DefaultValue(typeof(bool), "False")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[IgnoreForScripting()]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[RefreshProperties(RefreshProperties.Repaint)]
		public bool ScaleLabelingDoubleLined
		{
			get
			{
				return (bool)this.GetIndexedValue("ScaleLabelingDoubleLined", typeof(bool));
			}
			set
			{
				this.baseHmiObject["ScaleLabelingDoubleLined"] = value;
			}
		}

        /// <summary>
        /// Gets/Sets ScalePosition.
        /// Scale position determines where graduated scale is drawn (and interconnected process value).
        /// </summary>
        [Category("UTAH_Layout")]
		[DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.ScalePosition), "RightDown")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public Siemens.Welrator.Hmi.Utah.GraphX.ScalePosition ScalePosition
		{
			get
			{
				return (Siemens.Welrator.Hmi.Utah.GraphX.ScalePosition)this.GetIndexedValue("ScalePosition", typeof(Siemens.Welrator.Hmi.Utah.GraphX.ScalePosition));
			}
			set
			{
				this.baseHmiObject["ScalePosition"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets ScaleStart.
		/// Scale value, that corresponds to leftmost/lowest visible scale tick (needed for anim calculation as 'zero plane').
		/// </summary>
		[Category("Scales")]
		[Browsable(false)]
		[DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.BarScaleStart), "Zero")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[Range(Siemens.Welrator.Hmi.Utah.GraphX.BarScaleStart.ScaleExtremeVal)]
		[IgnoreForScripting()]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public Siemens.Welrator.Hmi.Utah.GraphX.BarScaleStart ScaleStart
		{
			get
			{
				// The only supported start is ScaleExtremeVal. Any other stored value, including
				// the attribute default Zero, reads as the registered default.
				Siemens.Welrator.Hmi.Utah.GraphX.BarScaleStart current = (Siemens.Welrator.Hmi.Utah.GraphX.BarScaleStart)this.GetIndexedValue("ScaleStart", typeof(Siemens.Welrator.Hmi.Utah.GraphX.BarScaleStart));
				PropertyResults status;
				if (!ScaleStart_IsValid(current))
				{
					var tempValue = GetDefaultValue("ScaleStart", out status);
					// When no default is available, the stored value is returned unchanged.
					if (status != PropertyResults.NotAccessed)
					{
						current = (Siemens.Welrator.Hmi.Utah.GraphX.BarScaleStart)tempValue;
					}
				}
				return current;
			}
			set
			{
				this.baseHmiObject["ScaleStart"] = value;
			}
		}

		public bool ScaleStart_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.BarScaleStart currentValue)
		{
			// A value is valid only when it equals ScaleExtremeVal.
			if (!((currentValue == Siemens.Welrator.Hmi.Utah.GraphX.BarScaleStart.ScaleExtremeVal)))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Gets/Sets ScalingType.
		/// Scaling type defines how process value is interpolated from value to visual valance (i.e. height of bar).
		/// </summary>
		[Category("Scales")]
		[Browsable(false)]
		[DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.BarScalingType), "Linear")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[Range(Siemens.Welrator.Hmi.Utah.GraphX.BarScalingType.Linear)]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public Siemens.Welrator.Hmi.Utah.GraphX.BarScalingType ScalingType
		{
			get
			{
				// Only Linear scaling is supported. Any other stored value reads as the registered
				// default.
				Siemens.Welrator.Hmi.Utah.GraphX.BarScalingType current = (Siemens.Welrator.Hmi.Utah.GraphX.BarScalingType)this.GetIndexedValue("ScalingType", typeof(Siemens.Welrator.Hmi.Utah.GraphX.BarScalingType));
				PropertyResults status;
				if (!ScalingType_IsValid(current))
				{
					var tempValue = GetDefaultValue("ScalingType", out status);
					// When no default is available, the stored type is returned unchanged.
					if (status != PropertyResults.NotAccessed)
					{
						current = (Siemens.Welrator.Hmi.Utah.GraphX.BarScalingType)tempValue;
					}
				}
				return current;
			}
			set
			{
				this.baseHmiObject["ScalingType"] = value;
			}
		}

		public bool ScalingType_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.BarScalingType currentValue)
		{
			// A value is valid only when it equals Linear.
			if (!((currentValue == Siemens.Welrator.Hmi.Utah.GraphX.BarScalingType.Linear)))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Gets/Sets SegmentColoring.
		/// Determines how colors are applied if scale segments are set. Scale Segments are defined in RT using method .ScaleSegments() interface.
		/// </summary>
		[Category("UTAH_Appearance")]
		[DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.BarSegmentColoring), "Entire")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public Siemens.Welrator.Hmi.Utah.GraphX.BarSegmentColoring SegmentColoring
		{
			get
			{
				return (Siemens.Welrator.Hmi.Utah.GraphX.BarSegmentColoring)this.GetIndexedValue("SegmentColoring", typeof(Siemens.Welrator.Hmi.Utah.GraphX.BarSegmentColoring));
			}
			set
			{
				this.baseHmiObject["SegmentColoring"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets ShowBadTagState.
		/// If 'True' (set): An exclamation mark will be drawn on the screen item when the values tag isn't accessible, for example because it has been deleted or because the machine is in RUN mode.
		/// </summary>
		[Category("UTAH_Misc")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "True")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes()]
		[PropertyChangedEvent()]
		public bool ShowBadTagState
		{
			get
			{
				return (bool)this.GetIndexedValue("ShowBadTagState", typeof(bool));
			}
			set
			{
				this.baseHmiObject["ShowBadTagState"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets ShowLargeTicksOnly.
		/// Show only large ticks and not small ticks.
		/// </summary>
		[Category("Scales")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.Tag | SupportedDynamicTypes.Animation | SupportedDynamicTypes.Script)]
		[PropertyChangedEvent()]
		public bool ShowLargeTicksOnly
		{
			get
			{
				return (bool)this.GetIndexedValue("ShowLargeTicksOnly", typeof(bool));
			}
			set
			{
				this.baseHmiObject["ShowLargeTicksOnly"] = value;
			}
		}

        /// <summary>
        /// Gets/Sets ShowLimitLines.
        /// Specifies that limit lines are to be shown.
        /// </summary>
        [Category("UTAH_Appearance")]
		[Browsable(true)]
		[DefaultValue(typeof(bool), "true")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[IgnoreForScripting()]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public bool ShowLimitLines
		{
			get
			{
				return (bool)this.GetIndexedValue("ShowLimitLines", typeof(bool));
			}
			set
			{
				this.baseHmiObject["ShowLimitLines"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets ShowLimitMarkers.
		/// Specifies that limit markers are to be shown.
		/// </summary>
		[Category("UTAH_Appearance")]
		[Browsable(true)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public bool ShowLimitMarkers
		{
			get
			{
				return (bool)this.GetIndexedValue("ShowLimitMarkers", typeof(bool));
			}
			set
			{
				this.baseHmiObject["ShowLimitMarkers"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets ShowLimitRanges.
		/// Specifies that limit ranges are to be shown - consider ensuring that appropriate .Limit4<Name of Range>%Limit is set to 'True' in order to display defined ranges.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[Range(false)]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		[RefreshProperties(RefreshProperties.All)]
		public bool ShowLimitRanges
		{
			get
			{
				// Only false is supported, so a stored true is read back as false. The stored
				// value is not changed.
				bool current = (bool)this.GetIndexedValue("ShowLimitRanges", typeof(bool));
				if (!ShowLimitRanges_IsValid(current))
				{
					// The only invalid value is true, so negating it always yields false.
					return !current;
				}
				return current;
			}
			set
			{
				this.baseHmiObject["ShowLimitRanges"] = value;
			}
		}

		public bool ShowLimitRanges_IsValid(bool currentValue)
		{
			// True is invalid, matching Range(false).
			if ((currentValue == true))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Gets/Sets ShowProcessValue.
		/// Show additional Labelling box displaying current process value - Attribute is ignored - Provided for compatibility reasons.
		/// </summary>
		[Category("Labels")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "False")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[Range(false)]
		public bool ShowProcessValue
		{
			get
			{
				// Only false is supported on this device. A stored true is corrected only in the
				// returned value.
				bool current = (bool)this.GetIndexedValue("ShowProcessValue", typeof(bool));
				if (!ShowProcessValue_IsValid(current))
				{
					// Negating the single invalid value, true, gives false, so this getter always
					// returns false.
					return !current;
				}
				return current;
			}
			set
			{
				this.baseHmiObject["ShowProcessValue"] = value;
			}
		}

		public bool ShowProcessValue_IsValid(bool currentValue)
		{
			// True is invalid, matching Range(false).
			if ((currentValue == true))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Gets/Sets ShowScale.
		/// Specifies that an additional scale will be displayed.
		/// </summary>
		[Category("Scales")]
		[DefaultValue(typeof(bool), "True")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[RefreshProperties(RefreshProperties.Repaint)]
		public bool ShowScale
		{
			get
			{
				return (bool)this.GetIndexedValue("ShowScale", typeof(bool));
			}
			set
			{
				this.baseHmiObject["ShowScale"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets ShowSignForPositiveLabel.
		/// Positive label values will or will not be prefixed with '+'.
		/// </summary>
		[Category("Labels")]
		[Browsable(true)]
		[DefaultValue(typeof(bool), "False")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[Range(false)]
		[IgnoreForScripting()]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public bool ShowSignForPositiveLabel
		{
			get
			{
				// Only false is supported. The raw stored flag is not rewritten.
				bool current = (bool)this.GetIndexedValue("ShowSignForPositiveLabel", typeof(bool));
				if (!ShowSignForPositiveLabel_IsValid(current))
				{
					// The single invalid value is true, so the getter always returns false.
					return !current;
				}
				return current;
			}
			set
			{
				this.baseHmiObject["ShowSignForPositiveLabel"] = value;
			}
		}

		public bool ShowSignForPositiveLabel_IsValid(bool currentValue)
		{
			// True is invalid, matching Range(false).
			if ((currentValue == true))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Gets/Sets ShowTickLabels.
		/// 'True' (set): Labels for large scale ticks (scale partitions in draw direction) shall be printed; blank space occupied nevertheless.
		/// </summary>
		[Category("Labels")]
		[Browsable(true)]
		[DefaultValue(typeof(bool), "True")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[IgnoreForScripting()]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[RefreshProperties(RefreshProperties.Repaint)]
		public bool ShowTickLabels
		{
			get
			{
				return (bool)this.GetIndexedValue("ShowTickLabels", typeof(bool));
			}
			set
			{
				this.baseHmiObject["ShowTickLabels"] = value;
			}
		}

        /// <summary>
        /// Gets/Sets ShowTrendIndicator.
        /// If set, a trend indicator will be drawn.
        /// </summary>
        [Category("AppearancePlus")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public bool ShowTrendIndicator
		{
			get
			{
				return (bool)this.GetIndexedValue("ShowTrendIndicator", typeof(bool));
			}
			set
			{
				this.baseHmiObject["ShowTrendIndicator"] = value;
			}
		}

        /// <summary>
        /// Gets/Sets Size.
        /// Specifies the height and width of control height .
        /// </summary>
        [Category("UTAH_Layout")]
		[Browsable(false)]
		[DefaultValue(typeof(System.Drawing.Size), "100,200")]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[IgnoreForScripting()]
		public System.Drawing.Size Size
		{
			get
			{
				return (System.Drawing.Size)this.GetIndexedValue("Size", typeof(System.Drawing.Size));
			}
			set
			{
				this.baseHmiObject["Size"] = value;
			}
		}

        /// <summary>
        /// Gets/Sets StartValue.
        /// Specifies the lower limit of the scale according to an absolute value (see also 'ScaleStart').
        /// </summary>
        [Category("UTAH_General")]
		[Browsable(false)]
		[DefaultValue(typeof(double), "0")]
		[SupportedDynamicTypes(SupportedDynamicTypes.Tag | SupportedDynamicTypes.Animation | SupportedDynamicTypes.Script)]
		[PropertyChangedEvent()]
		public double StartValue
		{
			get
			{
				return (double)this.GetIndexedValue("StartValue", typeof(double));
			}
			set
			{
				this.baseHmiObject["StartValue"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets TabIndex.
		/// Display order of elements of pane or screen item within screen (runtime) - Attribute is ignored - Provided for compatibility reasons.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(typeof(int), "-1")]
		[Range(MinValue = -1, MaxValue = 32767)]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public int TabIndex
		{
			get
			{
				return (int)this.GetIndexedValue("TabIndex", typeof(int));
			}
			set
			{
				this.baseHmiObject["TabIndex"] = value;
			}
		}

		public bool TabIndex_IsValid(int currentValue)
		{
			// The valid range is -1 to 32767, with -1 as the default.
			return currentValue >= -1 &&	currentValue <= 32767;
		}
		/// <summary>
		/// Gets/Sets ToleranceLowerLimit.
		/// Specifies the lower tolerance limit as absolute value.
		/// </summary>
		[Browsable(false)]
		[Category("Limits")]
		[DefaultValue(typeof(double), "0")]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.DoubleTypeConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public double ToleranceLowerLimit
		{
			get
			{
				return (double)this.GetIndexedValue("ToleranceLowerLimit", typeof(double));
			}
			set
			{
				this.baseHmiObject["ToleranceLowerLimit"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets ToleranceLowerLimitColor.
		/// Defines colour to be used, if preset lower tolerance limit is crossed.
		/// </summary>
		[Browsable(false)]
		[Category("Limits")]
		[DefaultValue(typeof(System.Drawing.Color), "Yellow")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public System.Drawing.Color ToleranceLowerLimitColor
		{
			get
			{
				return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("ToleranceLowerLimitColor", typeof(System.Drawing.Color)));
			}
			set
			{
				this.baseHmiObject["ToleranceLowerLimitColor"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets ToleranceLowerLimitEnabled.
		/// Enabled Flag of Attribute ToleranceLowerLimit.
		/// </summary>
		[Browsable(false)]
		[Category("Limits")]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public bool ToleranceLowerLimitEnabled
		{
			get
			{
				return (bool)this.GetIndexedValue("ToleranceLowerLimitEnabled", typeof(bool));
			}
			set
			{
				this.baseHmiObject["ToleranceLowerLimitEnabled"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets ToleranceLowerLimitRelative.
		/// Limit is relative(%) to extreme value of scale, else absolute.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public bool ToleranceLowerLimitRelative
		{
			get
			{
				return (bool)this.GetIndexedValue("ToleranceLowerLimitRelative", typeof(bool));
			}
			set
			{
				this.baseHmiObject["ToleranceLowerLimitRelative"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets ToleranceUpperLimit.
		/// Specifies the upper tolerance limit as absolute value.
		/// </summary>
		[Browsable(false)]
		[Category("Limits")]
		[DefaultValue(typeof(double), "0")]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.DoubleTypeConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public double ToleranceUpperLimit
		{
			get
			{
				return (double)this.GetIndexedValue("ToleranceUpperLimit", typeof(double));
			}
			set
			{
				this.baseHmiObject["ToleranceUpperLimit"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets ToleranceUpperLimitColor.
		/// Defines colour to be used, if preset upper tolerance limit is crossed.
		/// </summary>
		[Browsable(false)]
		[Category("Limits")]
		[DefaultValue(typeof(System.Drawing.Color), "Yellow")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public System.Drawing.Color ToleranceUpperLimitColor
		{
			get
			{
				return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("ToleranceUpperLimitColor", typeof(System.Drawing.Color)));
			}
			set
			{
				this.baseHmiObject["ToleranceUpperLimitColor"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets ToleranceUpperLimitEnabled.
		/// Enabled Flag of Attribute ToleranceUpperLimit.
		/// </summary>
		[Browsable(false)]
		[Category("Limits")]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public bool ToleranceUpperLimitEnabled
		{
			get
			{
				return (bool)this.GetIndexedValue("ToleranceUpperLimitEnabled", typeof(bool));
			}
			set
			{
				this.baseHmiObject["ToleranceUpperLimitEnabled"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets ToleranceUpperLimitRelative.
		/// Limit is relative(%) to extreme value of scale, else absolute.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public bool ToleranceUpperLimitRelative
		{
			get
			{
				return (bool)this.GetIndexedValue("ToleranceUpperLimitRelative", typeof(bool));
			}
			set
			{
				this.baseHmiObject["ToleranceUpperLimitRelative"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets ToolTipText.
		/// Tool tip text to be displayed during runtime.
		/// </summary>
		[Browsable(false)]
		[Category("UTAH_Misc")]
		[DefaultValue(typeof(string), "")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", @".Globalization.HmiText")]
		[NoCache(true)]
		[TextCategory(CategoryName = "HMIScreenTC_InfoHelpScreen02")]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public string ToolTipText
		{
			get
			{
				// Returns null when the stored value is not a string.
				return this.GetIndexedValue("ToolTipText", typeof(string)) as string;
			}
			set
			{
				this.baseHmiObject["ToolTipText"] = value;
			}
		}

        /// <summary>
        /// Gets/Sets Top.
        /// Absolute y-position of the upper edge of control (bounding box).
        /// </summary>
        [Category("UTAH_Layout")]
		[Browsable(true)]
		[DefaultValue(typeof(int), "0")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Range(MinValue = -32767, MaxValue = 32767)]
		[SupportedDynamicTypes(SupportedDynamicTypes.Script)]
		[PropertyChangedEvent()]
		public int Top
		{
			get
			{
				return (int)this.GetIndexedValue("Top", typeof(int));
			}
			set
			{
				this.baseHmiObject["Top"] = value;
			}
		}

		public bool Top_IsValid(int currentValue)
		{
			// The range is symmetric, ±32767.
			return currentValue >= -32767 &&	currentValue <= 32767;
		}

        /// <summary>
        /// Gets/Sets Transparency.
        /// Specifies the transparency in the range 0.100.
        /// </summary>
        [Category("UTAH_Designs")]
		[Browsable(false)]
		[DefaultValue(typeof(int), "0")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Range(MinValue = 0, MaxValue = 100)]
		[SupportedDynamicTypes(SupportedDynamicTypes.Tag | SupportedDynamicTypes.Animation | SupportedDynamicTypes.Script)]
		[PropertyChangedEvent()]
		public int Transparency
		{
			get
			{
				return (int)this.GetIndexedValue("Transparency", typeof(int));
			}
			set
			{
				this.baseHmiObject["Transparency"] = value;
			}
		}

		public bool Transparency_IsValid(int currentValue)
		{
			// Valid range is 0 to 100 inclusive.
			return currentValue >= 0 &&	currentValue <= 100;
		}

        /// <summary>
        /// Gets/Sets TrendIndicatorColor.
        /// Change colour of TrendIndicatorColor (when visible).
        /// </summary>
        [Category("AppearancePlus")]
		[Browsable(false)]
		[DefaultValue(typeof(System.Drawing.Color), "Black")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public System.Drawing.Color TrendIndicatorColor
		{
			get
			{
				return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("TrendIndicatorColor", typeof(System.Drawing.Color)));
			}
			set
			{
				this.baseHmiObject["TrendIndicatorColor"] = value;
			}
		}

        /// <summary>
        /// Gets/Sets Unit.
        /// Unit of process value.
        /// </summary>
        [Category("Labels")]
        [DefaultValue(typeof(string), "")]
		[NoSearchAndRepelace()]
		[CharacterRestriction(MinTextLength = 0, MaxTextLength = 64, IsMultiline = false)]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public string Unit
		{
			get
			{
				// Returns null when the stored value is not a string.
				return this.GetIndexedValue("Unit", typeof(string)) as string;
			}
			set
			{
				this.baseHmiObject["Unit"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets UseAutoScaling.
		/// 'True' (set): Automatically sets square length of colorbar required to draw scale ticks and their labels (exceeds .Top/.Left coordinates if neccessary).
		/// </summary>
		[Category("Scales")]
		[Browsable(true)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[IgnoreForScripting()]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[RefreshProperties(RefreshProperties.All)]
		public bool UseAutoScaling
		{
			get
			{
				return (bool)this.GetIndexedValue("UseAutoScaling", typeof(bool));
			}
			set
			{
				this.baseHmiObject["UseAutoScaling"] = value;
			}
		}

        /// <summary>
        /// Gets/Sets UseDesignColorSchema.
        /// If set: global color schema defined on page level is used. Otherwise, controls local appearance related properties are applied.
        /// </summary>
        [Category("UTAH_Designs")]
		[Browsable(true)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public bool UseDesignColorSchema
		{
			get
			{
				return (bool)this.GetIndexedValue("UseDesignColorSchema", typeof(bool));
			}
			set
			{
				this.baseHmiObject["UseDesignColorSchema"] = value;
			}
		}

        /// <summary>
        /// Gets/Sets UseDesignShadowSettings.
        /// decides if shadow settings from desing are used.
        /// </summary>
        [Category("UTAH_Designs")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.Tag | SupportedDynamicTypes.Animation | SupportedDynamicTypes.Script)]
		[PropertyChangedEvent()]
		public bool UseDesignShadowSettings
		{
			get
			{
				return (bool)this.GetIndexedValue("UseDesignShadowSettings", typeof(bool));
			}
			set
			{
				this.baseHmiObject["UseDesignShadowSettings"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets UseExponentialFormat.
		/// Use exponential format in the output label.
		/// </summary>
		[Category("Labels")]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public bool UseExponentialFormat
		{
			get
			{
				return (bool)this.GetIndexedValue("UseExponentialFormat", typeof(bool));
			}
			set
			{
				this.baseHmiObject["UseExponentialFormat"] = value;
			}
		}

        /// <summary>
        /// Gets/Sets Visible.
        /// Visibility.
        /// </summary>
        [Category("UTAH_Misc")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "True")]
		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.Script)]
		[PropertyChangedEvent()]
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
		/// Gets/Sets WarningLowerLimit.
		/// Specifies the lower warning limit as absolute value.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(double), "0")]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.DoubleTypeConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public double WarningLowerLimit
		{
			get
			{
				return (double)this.GetIndexedValue("WarningLowerLimit", typeof(double));
			}
			set
			{
				this.baseHmiObject["WarningLowerLimit"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets WarningLowerLimitColor.
		/// Defines colour to be used if preset lower warning limit is crossed.
		/// </summary>
		[Browsable(false)]
		[Category("Limits")]
		[DefaultValue(typeof(System.Drawing.Color), "Fuchsia")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public System.Drawing.Color WarningLowerLimitColor
		{
			get
			{
				return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("WarningLowerLimitColor", typeof(System.Drawing.Color)));
			}
			set
			{
				this.baseHmiObject["WarningLowerLimitColor"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets WarningLowerLimitEnabled.
		/// Enabled Flag of Attribute WarningLowerLimit.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public bool WarningLowerLimitEnabled
		{
			get
			{
				return (bool)this.GetIndexedValue("WarningLowerLimitEnabled", typeof(bool));
			}
			set
			{
				this.baseHmiObject["WarningLowerLimitEnabled"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets WarningLowerLimitRelative.
		/// Limit is relative(%) to extreme value of scale, else absolute.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public bool WarningLowerLimitRelative
		{
			get
			{
				return (bool)this.GetIndexedValue("WarningLowerLimitRelative", typeof(bool));
			}
			set
			{
				this.baseHmiObject["WarningLowerLimitRelative"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets WarningUpperLimit.
		/// Specifies the high warning limit as absolute value.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(double), "0")]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.DoubleTypeConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public double WarningUpperLimit
		{
			get
			{
				return (double)this.GetIndexedValue("WarningUpperLimit", typeof(double));
			}
			set
			{
				this.baseHmiObject["WarningUpperLimit"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets WarningUpperLimitColor.
		/// Defines colour to be used if preset upper warning limit is crossed.
		/// </summary>
		[Browsable(false)]
		[Category("Limits")]
		[DefaultValue(typeof(System.Drawing.Color), "Fuchsia")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public System.Drawing.Color WarningUpperLimitColor
		{
			get
			{
				return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("WarningUpperLimitColor", typeof(System.Drawing.Color)));
			}
			set
			{
				this.baseHmiObject["WarningUpperLimitColor"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets WarningUpperLimitEnabled.
		/// Enabled Flag of Attribute WarningUpperLimit.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public bool WarningUpperLimitEnabled
		{
			get
			{
				return (bool)this.GetIndexedValue("WarningUpperLimitEnabled", typeof(bool));
			}
			set
			{
				this.baseHmiObject["WarningUpperLimitEnabled"] = value;
			}
		}

		/// <summary>
		/// Gets/Sets WarningUpperLimitRelative.
		/// Limit is relative(%) to extreme value of scale, else absolute.
		/// </summary>
		[Category("Limits")]
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		[PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphXPropertyAccessAdapter))]
		public bool WarningUpperLimitRelative
		{
			get
			{
				return (bool)this.GetIndexedValue("WarningUpperLimitRelative", typeof(bool));
			}
			set
			{
				this.baseHmiObject["WarningUpperLimitRelative"] = value;
			}
		}

        /// <summary>
        /// Gets/Sets Width.
        /// Width of control, measured in device related graphic units.
        /// </summary>
        [Category("UTAH_Layout")]
		[Browsable(true)]
		[DefaultValue(typeof(int), "100")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Range(MinValue = 0, MaxValue = 5000)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public int Width
		{
			get
			{
				// The getter clamps to 0..5000. For example, 7000 reads as 5000. The setter stores
				// the raw value.
				return Width_GetNearestLimit((int)this.GetIndexedValue("Width", typeof(int)));
			}
			set
			{
				this.baseHmiObject["Width"] = value;
			}
		}

		public bool Width_IsValid(int currentValue)
		{
			return currentValue >= 0 &&	currentValue <= 5000;
		}

        // Clamps to the nearest end of 0..5000.
        private int Width_GetNearestLimit(int currentValue)
        {
            if (currentValue < 0)
            {
                return 0;
            }
            if (currentValue > 5000)
            {
                return 5000;
            }
            return currentValue;
        }

		/// <summary>
		/// Gets/Sets ZeroPoint.
		/// Percentage of bar height that must be below the zero point - Attribute is ignored - Provided for compatibility reasons.
		/// </summary>
		[Category("Scales")]
		[Browsable(false)]
		[DefaultValue(typeof(int), "50")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Range(MinValue = 0, MaxValue = 100)]
		[SupportedDynamicTypes(0)]
		[PropertyChangedEvent()]
		public int ZeroPoint
		{
			get
			{
				return (int)this.GetIndexedValue("ZeroPoint", typeof(int));
			}
			set
			{
				this.baseHmiObject["ZeroPoint"] = value;
			}
		}

		public bool ZeroPoint_IsValid(int currentValue)
		{
			// Valid range is 0 to 100 inclusive.
			return currentValue >= 0 &&	currentValue <= 100;
		}
		#endregion

		// Static, so it is shared by all proxies of this type. It starts true and is cleared after
		// the first successful registration in GetTargetType.
		private static bool IsNotRegistered = true;

	}//class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Bar
}//namespace Siemens.Welrator.Hmi.Utah.Device
