namespace Siemens.Welrator.Hmi.Utah.Device
{
	using System;
	using System.ComponentModel;
	using Siemens.Welrator.Hmi.Utah.Common.Base;
	using WelratorHmiUtahCommonBase = Siemens.Welrator.Hmi.Utah.Common.Base;
	/// <summary>
	/// Base class for every object proxy that is derived from Siemens_Welrator_Hmi_Utah_GraphX_Controls_SysDiagControl
	/// </summary>
	[AnimationAppearanceBackColor(new string[] { "InfoArea_BackgroundColor" })]
	[AnimationAppearanceFlashing(new string[] { "Flashing" })]
	[AnimationAppearanceForeColor(new string[] { "InfoArea_DefaultTextColor" })]
	[ScriptEventGroup("OCX")]
	[Designer(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.SysDiagViewer.Designers.ScreenItemViewSysDiagControlDesigner))]
	public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_SysDiagControl: DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
	{
		// This proxy exposes the viewer's settings to the property grid and writes each change
		// back to the object by property name. The base constructor takes a direct cast to
		// HmiScreenItem, so any other object throws InvalidCastException before the field is set.
		public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_SysDiagControl(IPropertyAccess BaseHmiObject): base((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)BaseHmiObject)
		{
			this.baseHmiObject = BaseHmiObject;
		}

		// Every setter in this class writes through this field by property name, so it must stay
		// in step with BaseHmiObject.
		IPropertyAccess baseHmiObject;

		/// <summary>
		/// Gets or sets the HMI object that is accessed by this proxy.
		/// </summary>
		public override IHmiObject BaseHmiObject
		{
			get
			{
				return base.BaseHmiObject;
			}
			set
			{
				// The base object is replaced first and the write target second, so both refer to
				// the same object afterwards. The 'as' cast leaves the field null when the new
				// object does not implement IPropertyAccess.
				base.BaseHmiObject = value;
				this.baseHmiObject = value as WelratorHmiUtahCommonBase.IPropertyAccess;
			}
		}

		/// <summary>
		/// Creates a new instance of this proxy.
		/// </summary>
		/// <returns>The created proxy for Siemens_Welrator_Hmi_Utah_GraphX_Controls_SysDiagControl.</returns>
		public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
		{
			// This is a direct cast, so an object that does not implement IPropertyAccess throws
			// InvalidCastException here rather than giving a proxy.
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_SysDiagControl((WelratorHmiUtahCommonBase.IPropertyAccess)hmiObject);
		}
		/// <summary>
		/// Gets the type of the actual object the proxy references.
		/// </summary>
		/// <returns>The type of the actual object the proxy references.</returns>
		public static System.Type GetTargetType()
		{
            // The type is registered once, on the first call while the flag is still set. Later
            // calls skip straight to Resolve. Registration must come before Resolve, or the name
            // below has nothing to resolve to.
            if(DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_SysDiagControl.IsNotRegistered) 
            { 
                WelratorHmiUtahCommonBase.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.Controls.SysDiagControl", "Siemens.Welrator.Hmi.GraphX.Controls.SysDiagViewer"); 
                DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_SysDiagControl.IsNotRegistered = false; 
            }
           // This key must be exactly the first argument given to RegisterType above.
           return WelratorHmiUtahCommonBase.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.Controls.SysDiagControl");
		}

		/// <summary>
		/// AllTagTypesAllowed
		/// </summary>
		public new static  Boolean AllTagTypesAllowed
		{
			get
			{
				// 'new' hides the inherited member. The value always comes from ScreenItemView, so
				// the two cannot disagree.
				return Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemView.AllTagTypesAllowed;
			}
		}

		/// <summary>
		/// MaxToolbarRows
		/// Get the max number of toolbar rows allowed on the design time.
		/// </summary>
		[Browsable(false)]
		public static Int32 MaxToolbarRows
		{
			get
			{
				// This is fixed at 2 and is not read from the object.
				return 2;
			}
		}

		/// <summary>
		/// NavigationButtons
		/// </summary>
		public static Int32[] NavigationButtons
		{
			get
			{
				// This returns the shared static array itself, not a copy, so a write into its
				// elements is seen by every caller.
				return DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_SysDiagControl.s_NavigationButtons;
			}
		}

		/// <summary>
		/// SupportsInplaceEdit
		/// Gets whether this HmiScreenItem supports the InplaceEdit feature.
		/// </summary>
		public static Boolean SupportsInplaceEdit
		{
			get
			{
				// This always returns true for this screen item.
				return true;
			}
		}

		/// <summary>
		/// The height of UTAH standard toolbar button.
		/// </summary>
		public static UInt16 ToolbarButtonHeight
		{
			get
			{
				// This is a constant, not a stored property, so it cannot be changed per instance.
				return 40;
			}
		}

		/// <summary>
		/// The width of UTAH standard toolbar button.
		/// </summary>
		public static UInt16 ToolbarButtonWidth
		{
			get
			{
				// This is a constant like the height above, and is the same for every instance.
				return 56;
			}
		}

		/// <summary>
		/// The icon style to be used on the toolbar
		/// </summary>
        [Browsable(false)]
		public static String ToolbarIconStyle
		{
			get
			{
				// This reads the control's own static value, so the designer uses the same icon
				// style as the control.
				return Siemens.Welrator.Hmi.Utah.GraphX.Controls.SysDiagControl.ToolbarIconStyle;
			}
		}

		/// <summary>
		/// Gets whether the UTAH standard visualstyle should be used or if the 
		/// SCADA renderer style should be used.
		/// </summary>
        [Browsable(false)]
		public static Boolean UseScadaRendererStyle
		{
			get
			{
				// This is taken from the control type rather than from the object, so it is the
				// same for every instance.
				return Siemens.Welrator.Hmi.Utah.GraphX.Controls.SysDiagControl.UseScadaRendererStyle;
			}
		}

		/// <summary>
		/// UseSystemScrollbarWidth
		/// </summary>
		public static Boolean UseSystemScrollbarWidth
		{
			get
			{
				// This always returns false and does not depend on the object.
				return false;
			}
		}
		/// <summary>
		/// Gets or sets the Authorization
		/// </summary>
		[Browsable(true)]
		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(HmiObjectHandleTypeConverter))]
		[ApplicableType(".RTSecurity.HmiRTAuthorization")]
		[Category("UTAH_Security")]
		[SupportedDynamicTypes(WelratorHmiUtahCommonBase.SupportedDynamicTypes.None)]
		public WelratorHmiUtahCommonBase.HmiObjectHandle Authorization
		{
			get
			{
				// The 'as' cast returns null when no handle is stored or the value is of another
				// type.
				return GetIndexedValue("Authorization", typeof(WelratorHmiUtahCommonBase.HmiObjectHandle)) as WelratorHmiUtahCommonBase.HmiObjectHandle;
			}
			set
			{
				baseHmiObject["Authorization"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the BackgroundColor
		/// </summary>
		[DefaultValue(typeof(System.Drawing.Color), "0xCCCCCC")]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Category("UTAH_Appearance")]
		[SupportedDynamicTypes(WelratorHmiUtahCommonBase.SupportedDynamicTypes.None)]
		public System.Drawing.Color BackgroundColor
		{
			get
			{
				// The stored color goes through GetNearestColor before it is returned. A read
				// after a write therefore gives that result, not necessarily the exact color
				// written. The setter stores the value unchanged.
				return GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("BackgroundColor", typeof(System.Drawing.Color)))));
			}
			set
			{
				baseHmiObject["BackgroundColor"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the BorderBackColor
		/// </summary>
		[DefaultValue(typeof(System.Drawing.Color), "White")]
		[Browsable(true)]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Category("ControlFrame")]
		public System.Drawing.Color BorderBackColor
		{
			get
			{
				return GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("BorderBackColor", typeof(System.Drawing.Color)))));
			}
			set
			{
				baseHmiObject["BorderBackColor"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the BorderColor
		/// </summary>
		[DefaultValue(typeof(System.Drawing.Color), "Black")]
		[Browsable(true)]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Category("ControlFrame")]
		public System.Drawing.Color BorderColor
		{
			get
			{
				return GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("BorderColor", typeof(System.Drawing.Color)))));
			}
			set
			{
				baseHmiObject["BorderColor"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the BorderWidth
		/// </summary>
		[DefaultValue(typeof(Int32), "0")]
		[Browsable(true)]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Category("ControlFrame")]
		[Range(MinValue = 0, MaxValue = 10)]
		public Int32 BorderWidth
		{
			get
			{
				// The value is clamped on read only. The setter stores whatever it gets, so a
				// stored 12 stays stored but reads as 10, and -3 reads as 0. The bounds match the
				// Range attribute, 0 to 10.
				return BorderWidth_GetNearestLimit(((int)(this.GetIndexedValue("BorderWidth", typeof(int)))));
			}
			set
			{
				baseHmiObject["BorderWidth"] = value;
			}
		}
		/// <summary>
		/// Returns if a potential value for BorderWidth is acceptable.
		/// </summary>
		public  Boolean BorderWidth_IsValid(Int32 currentValue)
		{
			// Both bounds are inclusive, so 0 and 10 are valid.
			return currentValue >= 0 && currentValue <= 10;
		}
		/// <summary>
		/// Returns the nearest valid Value for BorderWidth.
		/// </summary>
		private Int32 BorderWidth_GetNearestLimit(Int32 currentValue)
		{
			// Values below the range map to the minimum and values above it to the maximum. Values
			// in range pass through.
			if (currentValue < 0)
			{
				return 0;
			}
			else if (currentValue > 10)
			{
				return 10;
			}
			return currentValue;
		}

		/// <summary>
		/// Gets or sets the Bounds
		/// Specifies the boundaries of the control.
		/// </summary>
		[Browsable(false)]
		public System.Drawing.Rectangle Bounds
		{
			get
			{
				// This is an unboxing cast, so a null or non-Rectangle value from GetIndexedValue
				// throws instead of giving an empty rectangle.
				return ((System.Drawing.Rectangle)(this.GetIndexedValue("Bounds", typeof(System.Drawing.Rectangle))));
			}
			set
			{
				baseHmiObject["Bounds"] = value;
			}
		}

		/// <summary>
		/// Gets the BufferViewColumnOrder
		/// </summary>
		[Browsable(false)]
		public Int32[] BufferViewColumnOrder
		{
			get
			{
				// This is read-only here. The 'as' cast gives null when no Int32[] is stored, so
				// callers must handle null.
				return GetIndexedValue("BufferViewColumnOrder", typeof(Int32[])) as int[];
			}
		}

		/// <summary>
		/// Gets or sets the BufferViewInternalRowOrder
		/// </summary>
		[DefaultValue(new int[]{19, 20, 21, 22, 23, 24})]
		[Browsable(false)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Int32[] BufferViewInternalRowOrder
		{
			get
			{
				// The 'as' cast gives null when the stored value is absent or not an Int32[]. The
				// setter stores the array reference it is given.
				return GetIndexedValue("BufferViewInternalRowOrder", typeof(Int32[])) as int[];
			}
			set
			{
				baseHmiObject["BufferViewInternalRowOrder"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the BusyText
		/// </summary>
		[DefaultValue((string)null)]
		[Browsable(true)]
		[NoCache(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TextCategory(CategoryName = "HMIScreenTC_RuntimeText01")]
		[SupportedDynamicTypes(WelratorHmiUtahCommonBase.SupportedDynamicTypes.None)]
		[HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
		[Category("UTAH_General")]
		public String BusyText
		{
			get
			{
				// The value is read as a string even though HandleAs marks it for handling as a
				// text handle. The 'as' cast yields null for any non-string value.
				return GetIndexedValue("BusyText", typeof(System.String)) as string;
			}
			set
			{
				baseHmiObject["BusyText"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the ButtonBackColor
		/// </summary>
		[DefaultValue(typeof(System.Drawing.Color), "0xCCCCCC")]
		[Browsable(true)]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Category("ButtonFillStyle")]
		public System.Drawing.Color ButtonBackColor
		{
			get
			{
				return GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("ButtonBackColor", typeof(System.Drawing.Color)))));
			}
			set
			{
				baseHmiObject["ButtonBackColor"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the ButtonBackFillStyle
		/// </summary>
		[DefaultValue(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Solid)]
		[Browsable(true)]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIFillStyleTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Category("ButtonFillStyle")]
		[Range(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.None, Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.LinearGradientRight, Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.LinearGradientUp)]
		public Siemens.Welrator.Hmi.Utah.GraphX.FillStyle ButtonBackFillStyle
		{
			get
			{
				Siemens.Welrator.Hmi.Utah.GraphX.FillStyle lResult_ButtonBackFillStyle;
					// The stored value is read first and checked against
					// ButtonBackFillStyle_IsValid. An unaccepted value is replaced by the object's
					// default only when one exists. Otherwise it is returned as read, so this
					// getter can still hand back a style outside the accepted set.
					lResult_ButtonBackFillStyle = ((Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)(this.GetIndexedValue("ButtonBackFillStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle))));
					PropertyResults lResultState_ButtonBackFillStyle;
				if(!ButtonBackFillStyle_IsValid(lResult_ButtonBackFillStyle))
				{
					object lobj_ButtonBackFillStyle = GetDefaultValue("ButtonBackFillStyle", out lResultState_ButtonBackFillStyle);
					// A default counts only when its state is not DefaultValueNotSet. The cast
					// below assumes the returned object is a FillStyle, and unboxing anything else
					// throws.
					if(lResultState_ButtonBackFillStyle != PropertyResults.DefaultValueNotSet )
					{
						lResult_ButtonBackFillStyle = (Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)lobj_ButtonBackFillStyle;
					}
				}
				return lResult_ButtonBackFillStyle;
			}
			set
			{
				baseHmiObject["ButtonBackFillStyle"] = value;
			}
		}
		/// <summary>
		/// Returns if a potential value for ButtonBackFillStyle is acceptable.
		/// </summary>
		public  Boolean ButtonBackFillStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle currentValue)
		{
			// The accepted members are exactly those named in the Range attribute on
			// ButtonBackFillStyle: None, LinearGradientRight and LinearGradientUp. Any other
			// member, or an undefined numeric value, returns false. Change this list and the
			// attribute together.
			switch (currentValue)
			{
				case Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.None:
				case Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.LinearGradientRight:
				case Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.LinearGradientUp:
					return true;
			}
			return false;
		}

		/// <summary>
		/// Gets or sets the ButtonBorderBackColor
		/// </summary>
		[DefaultValue(typeof(System.Drawing.Color), "0x696969")]
		[Browsable(true)]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Category("ButtonBorder")]
		public System.Drawing.Color ButtonBorderBackColor
		{
			get
			{
				return GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("ButtonBorderBackColor", typeof(System.Drawing.Color)))));
			}
			set
			{
				baseHmiObject["ButtonBorderBackColor"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the ButtonBorderColor
		/// </summary>
		[DefaultValue(typeof(System.Drawing.Color), "0xE3E3E3")]
		[Browsable(true)]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Category("ButtonBorder")]
		public System.Drawing.Color ButtonBorderColor
		{
			get
			{
				return GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("ButtonBorderColor", typeof(System.Drawing.Color)))));
			}
			set
			{
				baseHmiObject["ButtonBorderColor"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the ButtonBorderWidth
		/// </summary>
		[DefaultValue(typeof(Int32), "2")]
		[Browsable(true)]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Category("ButtonBorder")]
		[Range(MinValue = 0, MaxValue = 5)]
		public Int32 ButtonBorderWidth
		{
			get
			{
				// The value is clamped on read to 0 to 5, as in the Range attribute. For example,
				// a stored 7 reads as 5. The setter does not clamp.
				return ButtonBorderWidth_GetNearestLimit(((int)(this.GetIndexedValue("ButtonBorderWidth", typeof(int)))));
			}
			set
			{
				baseHmiObject["ButtonBorderWidth"] = value;
			}
		}
		/// <summary>
		/// Returns if a potential value for ButtonBorderWidth is acceptable.
		/// </summary>
		public  Boolean ButtonBorderWidth_IsValid(Int32 currentValue)
		{
			return currentValue >= 0 && currentValue <= 5;
		}
		/// <summary>
		/// Returns the nearest valid Value for ButtonBorderWidth.
		/// </summary>
		private Int32 ButtonBorderWidth_GetNearestLimit(Int32 currentValue)
		{
			if (currentValue < 0)
			{
				return 0;
			}
			else if (currentValue > 5)
			{
				return 5;
			}
			return currentValue;
		}

		/// <summary>
		/// Gets or sets the ButtonCornerRadius
		/// Specifies the corner radius of the rectangle.
		/// </summary>
		[DefaultValue(typeof(Int32), "0")]
		[Browsable(true)]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Category("ButtonBorder")]
		[Range(MinValue = 0, MaxValue = 10)]
		public Int32 ButtonCornerRadius
		{
			get
			{
				// The value is clamped on read to 0 to 10. For example, a stored -1 reads as 0 and
				// 25 reads as 10. The setter stores the raw value.
				return ButtonCornerRadius_GetNearestLimit(((int)(this.GetIndexedValue("ButtonCornerRadius", typeof(int)))));
			}
			set
			{
				baseHmiObject["ButtonCornerRadius"] = value;
			}
		}
		/// <summary>
		/// Returns if a potential value for ButtonCornerRadius is acceptable.
		/// </summary>
		public  Boolean ButtonCornerRadius_IsValid(Int32 currentValue)
		{
			return currentValue >= 0 && currentValue <= 10;
		}
		/// <summary>
		/// Returns the nearest valid Value for ButtonCornerRadius.
		/// </summary>
		private Int32 ButtonCornerRadius_GetNearestLimit(Int32 currentValue)
		{
			if (currentValue < 0)
			{
				return 0;
			}
			else if (currentValue > 10)
			{
				return 10;
			}
			return currentValue;
		}

		/// <summary>
		/// Gets or sets the ButtonEdgeStyle
		/// </summary>
		[DefaultValue(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Style3D)]
		[Browsable(true)]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIEnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Category("ButtonBorder")]
		[Range(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Invisible, Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Style3D, Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.StyleDashed)]
		public Siemens.Welrator.Hmi.Utah.GraphX.LineStyle ButtonEdgeStyle
		{
			get
			{
				Siemens.Welrator.Hmi.Utah.GraphX.LineStyle lResult_ButtonEdgeStyle;
					// This follows the same pattern as ButtonBackFillStyle. An edge style outside
					// ButtonEdgeStyle_IsValid is swapped for the default when one is set, and
					// otherwise returned unchanged.
					lResult_ButtonEdgeStyle = ((Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)(this.GetIndexedValue("ButtonEdgeStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle))));
					PropertyResults lResultState_ButtonEdgeStyle;
				if(!ButtonEdgeStyle_IsValid(lResult_ButtonEdgeStyle))
				{
					object lobj_ButtonEdgeStyle = GetDefaultValue("ButtonEdgeStyle", out lResultState_ButtonEdgeStyle);
					// The fallback is applied only when a default is set. The cast below expects
					// the default object to be a LineStyle.
					if(lResultState_ButtonEdgeStyle != PropertyResults.DefaultValueNotSet )
					{
						lResult_ButtonEdgeStyle = (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)lobj_ButtonEdgeStyle;
					}
				}
				return lResult_ButtonEdgeStyle;
			}
			set
			{
				baseHmiObject["ButtonEdgeStyle"] = value;
			}
		}
		/// <summary>
		/// Returns if a potential value for ButtonEdgeStyle is acceptable.
		/// </summary>
		public  Boolean ButtonEdgeStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle currentValue)
		{
			// This must match the members in the Range attribute on ButtonEdgeStyle: Invisible,
			// Style3D and StyleDashed.
			switch (currentValue)
			{
				case Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Invisible:
				case Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Style3D:
				case Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.StyleDashed:
					return true;
			}
			return false;
		}

		/// <summary>
		/// Gets or sets the ButtonFirstGradientColor
		/// </summary>
		[DefaultValue(typeof(System.Drawing.Color), "LightGray")]
		[Browsable(true)]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Category("ButtonFillStyle")]
		[Description("ButtonFirstGradientColor")]
		public System.Drawing.Color ButtonFirstGradientColor
		{
			get
			{
				return GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("ButtonFirstGradientColor", typeof(System.Drawing.Color)))));
			}
			set
			{
				baseHmiObject["ButtonFirstGradientColor"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the ButtonFirstGradientOffset
		/// </summary>
		[DefaultValue(typeof(Int32), "14")]
		[Browsable(true)]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Category("ButtonFillStyle")]
		[Description("ButtonFirstGradientOffset")]
		[Range(MinValue = 0, MaxValue = 15)]
		public Int32 ButtonFirstGradientOffset
		{
			get
			{
				// Unlike the width and radius properties, this offset is returned as stored,
				// without clamping. ButtonFirstGradientOffset_IsValid is the only range check in
				// this class.
				return (int)(this.GetIndexedValue("ButtonFirstGradientOffset", typeof(int)));
			}
			set
			{
				baseHmiObject["ButtonFirstGradientOffset"] = value;
			}
		}
		/// <summary>
		/// Returns if a potential value for ButtonFirstGradientOffset is acceptable.
		/// </summary>
		public  Boolean ButtonFirstGradientOffset_IsValid(Int32 currentValue)
		{
			return currentValue >= 0 && currentValue <= 15;
		}

		/// <summary>
		/// Gets or sets the ButtonMiddleGradientColor
		/// </summary>
		[DefaultValue(typeof(System.Drawing.Color), "0xCCCCCC")]
		[Browsable(true)]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Category("ButtonFillStyle")]
		public System.Drawing.Color ButtonMiddleGradientColor
		{
			get
			{
				return GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("ButtonMiddleGradientColor", typeof(System.Drawing.Color)))));
			}
			set
			{
				baseHmiObject["ButtonMiddleGradientColor"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the ButtonSecondGradientColor
		/// </summary>
		[DefaultValue(typeof(System.Drawing.Color), "DarkGray")]
		[Browsable(true)]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Category("ButtonFillStyle")]
		[Description("ButtonSecondGradientColor")]
		public System.Drawing.Color ButtonSecondGradientColor
		{
			get
			{
				return GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("ButtonSecondGradientColor", typeof(System.Drawing.Color)))));
			}
			set
			{
				baseHmiObject["ButtonSecondGradientColor"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the ButtonSecondGradientOffset
		/// </summary>
		[DefaultValue(typeof(Int32), "14")]
		[Browsable(true)]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Category("ButtonFillStyle")]
		[Description("ButtonSecondGradientOffset")]
		[Range(MinValue = 0, MaxValue = 15)]
		public Int32 ButtonSecondGradientOffset
		{
			get
			{
				// This offset is returned as stored, without clamping. The 0 to 15 range is
				// checked only by ButtonSecondGradientOffset_IsValid.
				return (int)(this.GetIndexedValue("ButtonSecondGradientOffset", typeof(int)));
			}
			set
			{
				baseHmiObject["ButtonSecondGradientOffset"] = value;
			}
		}
		/// <summary>
		/// Returns if a potential value for ButtonSecondGradientOffset is acceptable.
		/// </summary>
		public  Boolean ButtonSecondGradientOffset_IsValid(Int32 currentValue)
		{
			return currentValue >= 0 && currentValue <= 15;
		}

		/// <summary>
		/// Gets or sets the BV_ColumnWidth_Date
		/// </summary>
		[DefaultValue(typeof(Int32), "100")]
		[Browsable(true)]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Category("BufferView")]
		[SupportedDynamicTypes(WelratorHmiUtahCommonBase.SupportedDynamicTypes.None)]
		[Range(MinValue = 1, MaxValue = 5000)]
		public Int32 BV_ColumnWidth_Date
		{
			get
			{
				// Column widths clamp to 1 to 5000 on read, so zero is never returned. A stored 0
				// reads as 1 and 6000 reads as 5000. The setter stores the raw value.
				return BV_ColumnWidth_Date_GetNearestLimit(((int)(this.GetIndexedValue("BV_ColumnWidth_Date", typeof(int)))));
			}
			set
			{
				baseHmiObject["BV_ColumnWidth_Date"] = value;
			}
		}
		/// <summary>
		/// Returns if a potential value for BV_ColumnWidth_Date is acceptable.
		/// </summary>
		public  Boolean BV_ColumnWidth_Date_IsValid(Int32 currentValue)
		{
			// The lower bound is 1, not 0, matching the clamp below and the Range attribute.
			return currentValue >= 1 && currentValue <= 5000;
		}
		/// <summary>
		/// Returns the nearest valid Value for BV_ColumnWidth_Date.
		/// </summary>
		private Int32 BV_ColumnWidth_Date_GetNearestLimit(Int32 currentValue)
		{
			if (currentValue < 1)
			{
				return 1;
			}
			else if (currentValue > 5000)
			{
				return 5000;
			}
			return currentValue;
		}

		/// <summary>
		/// Gets or sets the BV_ColumnWidth_Event
		/// </summary>
		[DefaultValue(typeof(Int32), "310")]
		[Browsable(true)]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Category("BufferView")]
		[SupportedDynamicTypes(WelratorHmiUtahCommonBase.SupportedDynamicTypes.None)]
		[Range(MinValue = 1, MaxValue = 5000)]
		public Int32 BV_ColumnWidth_Event
		{
			get
			{
				// This uses the same 1 to 5000 clamp as the date column. For example, a stored 0
				// reads as 1.
				return BV_ColumnWidth_Event_GetNearestLimit(((int)(this.GetIndexedValue("BV_ColumnWidth_Event", typeof(int)))));
			}
			set
			{
				baseHmiObject["BV_ColumnWidth_Event"] = value;
			}
		}
		/// <summary>
		/// Returns if a potential value for BV_ColumnWidth_Event is acceptable.
		/// </summary>
		public  Boolean BV_ColumnWidth_Event_IsValid(Int32 currentValue)
		{
			return currentValue >= 1 && currentValue <= 5000;
		}
		/// <summary>
		/// Returns the nearest valid Value for BV_ColumnWidth_Event.
		/// </summary>
		private Int32 BV_ColumnWidth_Event_GetNearestLimit(Int32 currentValue)
		{
			if (currentValue < 1)
			{
				return 1;
			}
			else if (currentValue > 5000)
			{
				return 5000;
			}
			return currentValue;
		}

		/// <summary>
		/// Gets or sets the BV_ColumnWidth_EventSeverity
		/// </summary>
		[DefaultValue(typeof(Int32), "24")]
		[Browsable(true)]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Category("BufferView")]
		[SupportedDynamicTypes(WelratorHmiUtahCommonBase.SupportedDynamicTypes.None)]
		[Range(MinValue = 1, MaxValue = 5000)]
		public Int32 BV_ColumnWidth_EventSeverity
		{
			get
			{
				// This uses the same 1 to 5000 clamp. A stored -5 reads as 1.
				return BV_ColumnWidth_EventSeverity_GetNearestLimit(((int)(this.GetIndexedValue("BV_ColumnWidth_EventSeverity", typeof(int)))));
			}
			set
			{
				baseHmiObject["BV_ColumnWidth_EventSeverity"] = value;
			}
		}
		/// <summary>
		/// Returns if a potential value for BV_ColumnWidth_EventSeverity is acceptable.
		/// </summary>
		public  Boolean BV_ColumnWidth_EventSeverity_IsValid(Int32 currentValue)
		{
			return currentValue >= 1 && currentValue <= 5000;
		}
		/// <summary>
		/// Returns the nearest valid Value for BV_ColumnWidth_EventSeverity.
		/// </summary>
		private Int32 BV_ColumnWidth_EventSeverity_GetNearestLimit(Int32 currentValue)
		{
			if (currentValue < 1)
			{
				return 1;
			}
			else if (currentValue > 5000)
			{
				return 5000;
			}
			return currentValue;
		}

		/// <summary>
		/// Gets or sets the BV_ColumnWidth_EventState
		/// </summary>
		[DefaultValue(typeof(Int32), "24")]
		[Browsable(true)]
		[Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Category("BufferView")]
		[SupportedDynamicTypes(WelratorHmiUtahCommonBase.SupportedDynamicTypes.None)]
		[Range(MinValue = 1, MaxValue = 5000)]
		public Int32 BV_ColumnWidth_EventState
		{
			get
			{
				// This uses the same 1 to 5000 clamp. A stored 9000 reads as 5000.
				return BV_ColumnWidth_EventState_GetNearestLimit(((int)(this.GetIndexedValue("BV_ColumnWidth_EventState", typeof(int)))));
			}
			set
			{
				baseHmiObject["BV_ColumnWidth_EventState"] = value;
			}
		}
		/// <summary>
		/// Returns if a potential value for BV_ColumnWidth_EventState is acceptable.
		/// </summary>
		public  Boolean BV_ColumnWidth_EventState_IsValid(Int32 currentValue)
		{
			return currentValue >= 1 && currentValue <= 5000;
		}
		/// <summary>
		/// Returns the nearest valid Value for BV_ColumnWidth_EventState.
		/// </summary>
		private Int32 BV_ColumnWidth_EventState_GetNearestLimit(Int32 currentValue)
		{
			if (currentValue < 1)
			{
				return 1;
			}
			else if (currentValue > 5000)
			{
				return 5000;
			}
			return currentValue;
		}
	}
}
