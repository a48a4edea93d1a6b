/*
 * Exposes one screen item as a typed property bag for design-time editing, with its Type
 * attributes and ScriptEvent markers as shown. Every getter reads through the inherited
 * GetIndexedValue with the property's own name and expected type, and every setter writes through
 * the indexer of the stored IPropertyAccess object, so reads and writes reach one underlying item.
 * Reads can adjust a value before returning it. Integers with a limit helper are clamped, enums
 * failing their validity check fall back to the item's default, and colors and fonts pass through
 * inherited nearest-match helpers. Setters store whatever they are given; the public _IsValid
 * methods expose the same bounds for callers to check before writing.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Drawing.Design;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.UI.TypeTrees;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
using Siemens.Welrator.Hmi.Utah.GraphX.Design;
using Siemens.Welrator.Hmi.Utah.Styles;

namespace Siemens.Welrator.Hmi.Utah.Device
{
	/// <summary>
	/// The attribute set binds the proxy to its designer, toolbox image and the property names that
	/// the font and color pipette tools target, so renaming TableHeaderFont, BackColor, BorderColor
	/// or TableHeaderForeColor breaks those string references.
	/// </summary>
	[ScriptEventGroup("OCX"), AnimationAppearanceForeColor(new string[]{""}), AnimationAppearanceBackColor(new string[]{""}), AnimationAppearanceFlashing(new string[]{"Flashing"}), Designer(typeof(ScreenItemViewStatusForceDesigner)), ToolboxBitmap(typeof(StatusForce), "StatusForce.SmallImage"), FontPropertyName(FontPropertyName = "TableHeaderFont"), ColorPropertyNames(Pipette_BackColor="BackColor", Pipette_BorderColor="BorderColor", Pipette_TextColor="TableHeaderForeColor")]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_StatusForce : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
	{
		// The write target for every setter in this class; reads instead go through the base
		// class, so this field must always refer to the same object the base holds.
		IPropertyAccess baseHmiObject;

        // The argument is cast to HmiScreenItem for the base constructor, so passing an
        // IPropertyAccess that is not a HmiScreenItem throws InvalidCastException before this
        // field is assigned.
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_StatusForce(IPropertyAccess BaseHmiObject)
            : base((HmiScreenItem)BaseHmiObject)
        {
            baseHmiObject = BaseHmiObject;
        }

		// Overridden so that replacing the wrapped object updates both references together;
		// without the setter's second assignment, reads would follow the new object while writes
		// still went to the old one.
		public override IHmiObject BaseHmiObject {
			get { return base.BaseHmiObject; }
			// The as-cast leaves the field null when the new object does not implement
			// IPropertyAccess, and the setters below dereference it without a check.
			set { base.BaseHmiObject = value; baseHmiObject = value as IPropertyAccess; }
		}

		// Factory used to wrap another object in a fresh proxy of this same type; the cast throws
		// InvalidCastException when the object is not an IPropertyAccess, and the constructor then
		// needs it to be a HmiScreenItem as well.
		public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject) 
		{
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_StatusForce((IPropertyAccess)hmiObject);
		}

		// Process-wide flag shared by all instances, so the type-name registration in
		// GetTargetType happens once per process rather than once per proxy.
		private static bool   IsNotRegistered   = true;
		// Registers the mapping between the two type names on the first call, then resolves the
		// first name on every call. For example, the first call registers and resolves; a second
		// call skips straight to TypeResolver.Resolve.
		public static Type GetTargetType()
		{
			if (IsNotRegistered)
			{
				// Registration must come before the Resolve below, otherwise the first lookup
				// would run without this mapping in place.
				TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.StatusForce","Siemens.Welrator.Hmi.GraphX.Controls.PropertyView");
				// Cleared only after RegisterType returns, so if registration throws, the flag
				// stays set and the next call tries again.
				IsNotRegistered = false;
			}

			return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.StatusForce");
		}

		// Constant false for this item type; nothing in this class changes it.
		public static bool AllTagTypesAllowed
		{
			get { return false; }
		}


		// The enum getter casts the stored value directly, without the validity and default
		// fallback that other enum properties here apply.
		[Category("UTAH_Appearance"), DefaultValue(typeof(StatusForceAppearance), "Appearance3D"), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), TypeConverter(typeof(UIEnumTypeConverter)), RefreshProperties(RefreshProperties.Repaint), Browsable(false), MapProperty("Appearance")]
		public StatusForceAppearance Appearance
		{
			get
			{
				// GetIndexedValue returns object, so this unboxing cast throws if the stored value
				// is not a StatusForceAppearance.
				return (StatusForceAppearance) GetIndexedValue("Appearance", typeof(StatusForceAppearance));
			}
			set
			{
				// Setters write straight into the wrapped object without range or validity checks;
				// any clamping or default substitution happens only when the value is read back.
				baseHmiObject["Appearance"] = value;
			}
		}
		// The as-cast yields null rather than throwing when the stored value is missing or of
		// another type.
		[Category("UTAH_Security"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor)), TypeConverter(typeof(HmiObjectHandleTypeConverter)), ApplicableType(".RTSecurity.HmiRTAuthorization"), PropertyChangedEvent, SupportedDynamicTypes(), Browsable(false)]
		public HmiObjectHandle Authorization
		{
			get
			{
				return  GetIndexedValue("Authorization", typeof(HmiObjectHandle)) as HmiObjectHandle;
			}
			set
			{
				baseHmiObject["Authorization"] = value;
			}
		}
		// Declared with new, so it hides the inherited BackColor; code that reaches this object
		// through a base-typed reference gets the base member instead.
		[Category("UTAH_Appearance"), DefaultValue(typeof(Color), "0xCCCCCC"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), MapProperty("BackColor"), PropertyChangedEvent, SupportedDynamicTypes()]
		public new Color BackColor
		{
			get
			{
				// The stored color is passed through the inherited GetNearestColor before
				// returning, so a read can differ from the value last written.
				return GetNearestColor((Color) GetIndexedValue("BackColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["BackColor"] = value;
			}
		}
		// Same read pattern as the other color properties: unbox the stored Color, then hand it to
		// GetNearestColor.
		[Category("ControlFrame"), DefaultValue(typeof(Color), "White"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), Browsable(true)]
		public Color BorderBackColor
		{
			get
			{
				return GetNearestColor((Color) GetIndexedValue("BorderBackColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["BorderBackColor"] = value;
			}
		}
		[Category("ControlFrame"), DefaultValue(typeof(Color), "Black"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), Browsable(true)]
		public Color BorderColor
		{
			get
			{
				return GetNearestColor((Color) GetIndexedValue("BorderColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["BorderColor"] = value;
			}
		}
		// The getter clamps to the same 0 to 10 range declared in the Range attribute, through
		// BorderWidth_GetNearestLimit.
		[Category("ControlFrame"), DefaultValue(typeof(int), "0"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.Repaint), Range(MinValue=0, MaxValue=10), Browsable(true)]
		public int BorderWidth
		{
			get
			{
				// The unbox to int throws if the stored value is not an int; clamping only happens
				// after a successful cast.
				return BorderWidth_GetNearestLimit((int) GetIndexedValue("BorderWidth", typeof(int)));
			}
			set
			{
				baseHmiObject["BorderWidth"] = value;
			}
		}
		// Inclusive check on the same bounds the getter clamps to, e.g. 0 and 10 are valid, while
		// -1 and 11 are not.
		public bool BorderWidth_IsValid(int currentValue)
		{
			return currentValue >= 0 && currentValue <= 10;
		}
		// Clamps into 0 to 10: a stored 14 reads back as 10, a stored -2 as 0, and 7 passes
		// through unchanged.
		private int BorderWidth_GetNearestLimit(int currentValue)
		{
			if (currentValue < 0)
				return 0;
			if (currentValue > 10)
				return 10;
			return currentValue;
		}
		// Whole bounding rectangle of the item, read and written under a single key, next to the
		// separate Left, Top, Width, Height, Location and Size keys.
		[Browsable(false)]
		public Rectangle Bounds
		{
			get
			{
				return (Rectangle) GetIndexedValue("Bounds", typeof(Rectangle));
			}
			set
			{
				baseHmiObject["Bounds"] = value;
			}
		}
		[Category("ButtonFillStyle"), DefaultValue(typeof(Color), "0xCCCCCC"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), Browsable(true)]
		public Color ButtonBackColor
		{
			get
			{
				return GetNearestColor((Color) GetIndexedValue("ButtonBackColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["ButtonBackColor"] = value;
			}
		}
		// Unlike the integer properties, invalid enum values are not clamped; they are replaced by
		// the item's default value when that lookup succeeds.
		[Category("ButtonFillStyle"), DefaultValue(typeof(FillStyle), "Solid"), Editor(typeof(UIFillStyleTypeEditor), typeof(UITypeEditor)), TypeConverter(typeof(UIEnumTypeConverter)), RefreshProperties(RefreshProperties.Repaint), Range(FillStyle.T_FslFillStyleTypeUndefined, FillStyle.FslInvisibleBorder, FillStyle.FslNone), Browsable(true)]
		public FillStyle ButtonBackFillStyle
		{
			get
			{
				// The raw stored value is kept as the result unless the validity check below
				// rejects it.
				FillStyle value = (FillStyle) GetIndexedValue("ButtonBackFillStyle", typeof(FillStyle));

                PropertyResults result;
				// The default is fetched only for a rejected value, so valid reads cost a single
				// lookup.
				if (!ButtonBackFillStyle_IsValid(value))
				{
                    // GetDefaultValue reports through result whether the default could be obtained
                    // at all.
                    object defaultValue = GetDefaultValue("ButtonBackFillStyle", out result);
                    // When default access fails, the invalid stored value is returned unchanged,
                    // so callers can still receive a value outside the accepted set.
                    if (result != PropertyResults.AccessFailed)
					    value = (FillStyle) defaultValue;
				}
				return value;
			}
			set
			{
				baseHmiObject["ButtonBackFillStyle"] = value;
			}
		}
		// Accepts exactly the three members named in the Range attribute; every other FillStyle
		// member is rejected and triggers the default fallback in the getter.
		public bool ButtonBackFillStyle_IsValid(FillStyle currentValue)
		{
			switch (currentValue)
			{
				case FillStyle.T_FslFillStyleTypeUndefined:
				case FillStyle.FslInvisibleBorder:
				case FillStyle.FslNone:
					return true;
				default:
					return false;
			}
		}
		[Category("ButtonBorder"), DefaultValue(typeof(Color), "0x696969"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), Browsable(true)]
		public Color ButtonBorderBackColor
		{
			get
			{
				return GetNearestColor((Color) GetIndexedValue("ButtonBorderBackColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["ButtonBorderBackColor"] = value;
			}
		}
		[Category("ButtonBorder"), DefaultValue(typeof(Color), "0xE3E3E3"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), Browsable(true)]
		public Color ButtonBorderColor
		{
			get
			{
				return GetNearestColor((Color) GetIndexedValue("ButtonBorderColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["ButtonBorderColor"] = value;
			}
		}
		// Clamped on read into 0 to 5 through ButtonBorderWidth_GetNearestLimit, a narrower range
		// than the frame's BorderWidth.
		[Category("ButtonBorder"), DefaultValue(typeof(int), "2"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.Repaint), Range(MinValue=0, MaxValue=5), Browsable(true)]
		public int ButtonBorderWidth
		{
			get
			{
				return ButtonBorderWidth_GetNearestLimit((int) GetIndexedValue("ButtonBorderWidth", typeof(int)));
			}
			set
			{
				baseHmiObject["ButtonBorderWidth"] = value;
			}
		}
		// Inclusive 0 to 5 check matching the Range attribute; for example 5 is valid and 6 is
		// not.
		public bool ButtonBorderWidth_IsValid(int currentValue)
		{
			return currentValue >= 0 && currentValue <= 5;
		}
		// A stored 9 reads back as 5 and a stored -1 as 0.
		private int ButtonBorderWidth_GetNearestLimit(int currentValue)
		{
			if (currentValue < 0)
				return 0;
			if (currentValue > 5)
				return 5;
			return currentValue;
		}
		// Same 0 to 10 clamp-on-read pattern as BorderWidth, applied to the button corner radius.
		[Category("ButtonBorder"), DefaultValue(typeof(int), "0"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Range(MinValue=0, MaxValue=10), Browsable(true)]
		public int ButtonCornerRadius
		{
			get
			{
				return ButtonCornerRadius_GetNearestLimit((int) GetIndexedValue("ButtonCornerRadius", typeof(int)));
			}
			set
			{
				baseHmiObject["ButtonCornerRadius"] = value;
			}
		}
		public bool ButtonCornerRadius_IsValid(int currentValue)
		{
			return currentValue >= 0 && currentValue <= 10;
		}
		// Values above 10 collapse to 10 and negatives to 0, so the getter never returns anything
		// outside 0 to 10.
		private int ButtonCornerRadius_GetNearestLimit(int currentValue)
		{
			if (currentValue < 0)
				return 0;
			if (currentValue > 10)
				return 10;
			return currentValue;
		}
		// Enum read with default fallback; the accepted set is checked by ButtonEdgeStyle_IsValid.
		[Category("ButtonBorder"), DefaultValue(typeof(LineStyle), "Style3D"), Editor(typeof(UIEnumEditor), typeof(UITypeEditor)), TypeConverter(typeof(UIEnumTypeConverter)), RefreshProperties(RefreshProperties.Repaint), Range(LineStyle.T_FslLineStyleTypeUndefined, LineStyle.FslInvisible, LineStyle.FslInsetFeldBackground), Browsable(true)]
		public LineStyle ButtonEdgeStyle
		{
			get
			{
				// A rejected value is replaced only when GetDefaultValue does not report
				// AccessFailed.
				LineStyle value = (LineStyle) GetIndexedValue("ButtonEdgeStyle", typeof(LineStyle));

                PropertyResults result;
				if (!ButtonEdgeStyle_IsValid(value))
				{
                    object defaultValue = GetDefaultValue("ButtonEdgeStyle", out result);
                    if (result != PropertyResults.AccessFailed)
					    value = (LineStyle) defaultValue;
				}
				return value;
			}
			set
			{
				baseHmiObject["ButtonEdgeStyle"] = value;
			}
		}
		// Accepts three LineStyle members, the same set EdgeStyle accepts; TableHeaderEdgeStyle
		// accepts a smaller set.
		public bool ButtonEdgeStyle_IsValid(LineStyle currentValue)
		{
			switch (currentValue)
			{
				case LineStyle.T_FslLineStyleTypeUndefined:
				case LineStyle.FslInvisible:
				case LineStyle.FslInsetFeldBackground:
					return true;
				default:
					return false;
			}
		}
		[Category("ButtonFillStyle"), Description("ButtonFirstGradientColor"), DefaultValue(typeof(Color), "LightGray"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), Browsable(true)]
		public Color ButtonFirstGradientColor
		{
			get
			{
				return GetNearestColor((Color) GetIndexedValue("ButtonFirstGradientColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["ButtonFirstGradientColor"] = value;
			}
		}
		// Clamped on read into 0 to 15, the same range the attribute declares.
		[Category("ButtonFillStyle"), Description("ButtonFirstGradientOffset"), DefaultValue(typeof(int), "14"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Range(MinValue=0, MaxValue=15), Browsable(true)]
		public int ButtonFirstGradientOffset
		{
			get
			{
				return ButtonFirstGradientOffset_GetNearestLimit((int) GetIndexedValue("ButtonFirstGradientOffset", typeof(int)));
			}
			set
			{
				baseHmiObject["ButtonFirstGradientOffset"] = value;
			}
		}
		public bool ButtonFirstGradientOffset_IsValid(int currentValue)
		{
			return currentValue >= 0 && currentValue <= 15;
		}
		// A stored 20 reads back as 15, -4 as 0, and 14 unchanged.
		private int ButtonFirstGradientOffset_GetNearestLimit(int currentValue)
		{
			if (currentValue < 0)
				return 0;
			if (currentValue > 15)
				return 15;
			return currentValue;
		}
		[Category("ButtonFillStyle"), DefaultValue(typeof(Color), "0xCCCCCC"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), RefreshProperties(RefreshProperties.Repaint), Browsable(true)]
		public Color ButtonMiddleGradientColor
		{
			get
			{
				return GetNearestColor((Color) GetIndexedValue("ButtonMiddleGradientColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["ButtonMiddleGradientColor"] = value;
			}
		}
		// Raw byte array passed through as stored; the as-cast returns null when no byte array is
		// held under this key.
		[MapProperty("ButtonPositions"), Browsable(false)]
		public byte[] ButtonPositions
		{
			get
			{
				// The same array object held by the wrapped item may be returned here, so changing
				// its elements in place would not go through the setter.
				return GetIndexedValue("ButtonPositions", typeof(byte[])) as byte[];
			}
			set
			{
				baseHmiObject["ButtonPositions"] = value;
			}
		}
		[Category("ButtonFillStyle"), Description("ButtonSecondGradientColor"), DefaultValue(typeof(Color), "DarkGray"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), Browsable(true)]
		public Color ButtonSecondGradientColor
		{
			get
			{
				return GetNearestColor((Color) GetIndexedValue("ButtonSecondGradientColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["ButtonSecondGradientColor"] = value;
			}
		}
		// Same 0 to 15 clamp-on-read as ButtonFirstGradientOffset, through its own limit helper.
		[Category("ButtonFillStyle"), Description("ButtonSecondGradientOffset"), DefaultValue(typeof(int), "14"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Range(MinValue=0, MaxValue=15), Browsable(true)]
		public int ButtonSecondGradientOffset
		{
			get
			{
				return ButtonSecondGradientOffset_GetNearestLimit((int) GetIndexedValue("ButtonSecondGradientOffset", typeof(int)));
			}
			set
			{
				baseHmiObject["ButtonSecondGradientOffset"] = value;
			}
		}
		public bool ButtonSecondGradientOffset_IsValid(int currentValue)
		{
			return currentValue >= 0 && currentValue <= 15;
		}
		// Identical clamp logic to the first offset: above 15 gives 15, below 0 gives 0.
		private int ButtonSecondGradientOffset_GetNearestLimit(int currentValue)
		{
			if (currentValue < 0)
				return 0;
			if (currentValue > 15)
				return 15;
			return currentValue;
		}
		// Read-only through this proxy: there is no setter, so the value can only change in the
		// wrapped object itself.
		[DefaultValue(typeof(bool), "true"), SupportedDynamicTypes(), Browsable(false), Range(true)]
		public bool CanBeGrouped
		{
			get
			{
				return (bool) GetIndexedValue("CanBeGrouped", typeof(bool));
			}
		}
		// Only true is accepted, matching Range(true); false is the single rejected input.
		public bool CanBeGrouped_IsValid(bool currentValue)
		{
			if (false == currentValue)
				return false;
			return true;
		}
		// Column order array, returned as stored or null when the value is not an int array.
		[Category("UTAH_General"), PropertyChangedEvent, MapProperty("ColumnOrder"), Browsable(false)]
		public int[] ColumnOrder
		{
			get
			{
				return GetIndexedValue("ColumnOrder", typeof(int[])) as int[];
			}
			set
			{
				baseHmiObject["ColumnOrder"] = value;
			}
		}
		[Category("UTAH_General"), DefaultValue(typeof(bool), "true"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), PropertyChangedEvent, SupportedDynamicTypes(), MapProperty("ColumnsMoveable")]
		public bool ColumnsMoveable
		{
			get
			{
				return (bool) GetIndexedValue("ColumnsMoveable", typeof(bool));
			}
			set
			{
				baseHmiObject["ColumnsMoveable"] = value;
			}
		}
		// Column heading texts are read-only here; each returns null when the stored value is not
		// a string.
		[Category("UTAH_General"), DefaultValue(null), Description("ColumnTextBit"), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText"), TextCategory(CategoryName="HMIScreenTC_Screen08"), RefreshProperties(RefreshProperties.All), NoCache(true), Browsable(false)]
		public string ColumnTextBit
		{
			get
			{
				// The as-cast never throws, so a missing or differently typed entry reads as null.
				return GetIndexedValue("ColumnTextBit", typeof(string)) as string;
			}
		}
		[Category("UTAH_General"), DefaultValue(null), Description("ColumnTextConnection"), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText"), TextCategory(CategoryName="HMIScreenTC_Screen08"), RefreshProperties(RefreshProperties.All), NoCache(true), Browsable(false)]
		public string ColumnTextConnection
		{
			get
			{
				return GetIndexedValue("ColumnTextConnection", typeof(string)) as string;
			}
		}
		[Category("UTAH_General"), DefaultValue(null), Description("ColumnTextDataType"), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText"), TextCategory(CategoryName="HMIScreenTC_Screen08"), RefreshProperties(RefreshProperties.All), NoCache(true), Browsable(false)]
		public string ColumnTextDataType
		{
			get
			{
				return GetIndexedValue("ColumnTextDataType", typeof(string)) as string;
			}
		}
		[Category("UTAH_General"), DefaultValue(null), Description("ColumnTextDbNumber"), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText"), TextCategory(CategoryName="HMIScreenTC_Screen08"), RefreshProperties(RefreshProperties.All), NoCache(true), Browsable(false)]
		public string ColumnTextDbNumber
		{
			get
			{
				return GetIndexedValue("ColumnTextDbNumber", typeof(string)) as string;
			}
		}
		[Category("UTAH_General"), DefaultValue(null), Description("ColumnTextFormat"), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText"), TextCategory(CategoryName="HMIScreenTC_Screen08"), RefreshProperties(RefreshProperties.All), NoCache(true), Browsable(false)]
		public string ColumnTextFormat
		{
			get
			{
				return GetIndexedValue("ColumnTextFormat", typeof(string)) as string;
			}
		}
		[Category("UTAH_General"), DefaultValue(null), Description("ColumnTextOffset"), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText"), TextCategory(CategoryName="HMIScreenTC_Screen08"), RefreshProperties(RefreshProperties.All), NoCache(true), Browsable(false)]
		public string ColumnTextOffset
		{
			get
			{
				return GetIndexedValue("ColumnTextOffset", typeof(string)) as string;
			}
		}
		[Category("UTAH_General"), DefaultValue(null), Description("ColumnTextRead"), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText"), TextCategory(CategoryName="HMIScreenTC_Screen08"), RefreshProperties(RefreshProperties.All), NoCache(true), Browsable(false)]
		public string ColumnTextRead
		{
			get
			{
				return GetIndexedValue("ColumnTextRead", typeof(string)) as string;
			}
		}
		[Category("UTAH_General"), DefaultValue(null), Description("ColumnTextType"), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText"), TextCategory(CategoryName="HMIScreenTC_Screen08"), RefreshProperties(RefreshProperties.All), NoCache(true), Browsable(false)]
		public string ColumnTextType
		{
			get
			{
				return GetIndexedValue("ColumnTextType", typeof(string)) as string;
			}
		}
		[Category("UTAH_General"), DefaultValue(null), Description("ColumnTextWrite"), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText"), TextCategory(CategoryName="HMIScreenTC_Screen08"), RefreshProperties(RefreshProperties.All), NoCache(true), Browsable(false)]
		public string ColumnTextWrite
		{
			get
			{
				return GetIndexedValue("ColumnTextWrite", typeof(string)) as string;
			}
		}
		// Column widths, handled like ColumnOrder: no validation, null when the stored value is
		// not an int array.
		[Category("UTAH_General"), PropertyChangedEvent, MapProperty("ColumnWidth"), Browsable(false)]
		public int[] ColumnWidth
		{
			get
			{
				return GetIndexedValue("ColumnWidth", typeof(int[])) as int[];
			}
			set
			{
				baseHmiObject["ColumnWidth"] = value;
			}
		}
		// Frame corner radius clamps into 0 to 20, twice the button and header radius limits.
		[Category("ControlFrame"), DefaultValue(typeof(int), "0"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Range(MinValue=0, MaxValue=20), Browsable(true)]
		public int CornerRadius
		{
			get
			{
				return CornerRadius_GetNearestLimit((int) GetIndexedValue("CornerRadius", typeof(int)));
			}
			set
			{
				baseHmiObject["CornerRadius"] = value;
			}
		}
		public bool CornerRadius_IsValid(int currentValue)
		{
			return currentValue >= 0 && currentValue <= 20;
		}
		// A stored 25 reads back as 20 and -1 as 0.
		private int CornerRadius_GetNearestLimit(int currentValue)
		{
			if (currentValue < 0)
				return 0;
			if (currentValue > 20)
				return 20;
			return currentValue;
		}
		// The proxy reads and writes under the key CountVisibleItems, while the MapProperty
		// attribute carries VisibleItems; the getter returns the stored int with no clamp.
		[Category("UTAH_General"), DefaultValue(typeof(int), "8"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), PropertyChangedEvent, SupportedDynamicTypes(), MapProperty("VisibleItems"), Browsable(false)]
		public int CountVisibleItems
		{
			get
			{
				return (int) GetIndexedValue("CountVisibleItems", typeof(int));
			}
			set
			{
				baseHmiObject["CountVisibleItems"] = value;
			}
		}
		// Read-only handle; with no setter, the style is assigned only outside this proxy.
		[Category("UTAH_Designs"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor)), TypeConverter(typeof(HmiObjectHandleTypeConverter)), ApplicableType("Siemens.Welrator.Hmi.Utah.Styles.HmiStyleVersion", GenericBrowserId="StyleView"), NoGroupProperty, NoCache(), Browsable(true)]
		public HmiObjectHandle DeviceStyle
		{
			get
			{
				return GetIndexedValue("DeviceStyle", typeof(HmiObjectHandle)) as HmiObjectHandle;
			}
		}
		// Frame edge style, read with the same fallback-to-default pattern as ButtonEdgeStyle.
		[Category("ControlFrame"), DefaultValue(typeof(LineStyle), "Solid"), Editor(typeof(UIEnumEditor), typeof(UITypeEditor)), TypeConverter(typeof(UIEnumTypeConverter)), RefreshProperties(RefreshProperties.Repaint), Range(LineStyle.T_FslLineStyleTypeUndefined, LineStyle.FslInvisible, LineStyle.FslInsetFeldBackground), Browsable(true)]
		public LineStyle EdgeStyle
		{
			get
			{
				// The stored value is returned as is when EdgeStyle_IsValid accepts it.
				LineStyle value = (LineStyle) GetIndexedValue("EdgeStyle", typeof(LineStyle));

                PropertyResults result;
				if (!EdgeStyle_IsValid(value))
				{
                    object defaultValue = GetDefaultValue("EdgeStyle", out result);
                    if (result != PropertyResults.AccessFailed)
					    value = (LineStyle) defaultValue;
				}
				return value;
			}
			set
			{
				baseHmiObject["EdgeStyle"] = value;
			}
		}
		// Accepts T_FslLineStyleTypeUndefined, FslInvisible and FslInsetFeldBackground; any other
		// LineStyle falls back to the default on read.
		public bool EdgeStyle_IsValid(LineStyle currentValue)
		{
			switch (currentValue)
			{
				case LineStyle.T_FslLineStyleTypeUndefined:
				case LineStyle.FslInvisible:
				case LineStyle.FslInsetFeldBackground:
					return true;
				default:
					return false;
			}
		}
		// Plain boolean pass-through; the unbox throws if the stored value is not a bool.
		[Category("UTAH_Security"), DefaultValue(typeof(bool), "true"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Device)]
		public bool Enabled
		{
			get
			{
				return (bool) GetIndexedValue("Enabled", typeof(bool));
			}
			set
			{
				baseHmiObject["Enabled"] = value;
			}
		}
		// Read-only column order under its own key, separate from the writable ColumnOrder above.
		[Browsable(false)]
		public int[] ES2RT_ColumnOrder
		{
			get
			{
				return GetIndexedValue("ES2RT_ColumnOrder", typeof(int[])) as int[];
			}
		}
		// Read-only counterpart of ColumnWidth, kept under a separate key.
		[Browsable(false)]
		public int[] ES2RT_ColumnWidth
		{
			get
			{
				return GetIndexedValue("ES2RT_ColumnWidth", typeof(int[])) as int[];
			}
		}
		// Boolean read and written directly, with no checks on either side.
		[Category("UTAH_Layout"), DefaultValue(typeof(bool), "false"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.Repaint), PropertyChangedEvent, SupportedDynamicTypes()]
		public bool FitToSize
		{
			get
			{
				return (bool) GetIndexedValue("FitToSize", typeof(bool));
			}
			set
			{
				baseHmiObject["FitToSize"] = value;
			}
		}
		// The accepted values are checked case by case in Flashing_IsValid, not as a range between
		// the two members.
		[Category("UTAH_Flashing"), DefaultValue(typeof(FlashingType), "None"), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), TypeConverter(typeof(UIEnumTypeConverter)), UnsortedEnumDisplay, PropertyChangedEvent, SupportedDynamicTypes(), Range(FlashingType.None, FlashingType.BorderBackground)]
		public FlashingType Flashing
		{
			get
			{
				FlashingType value = (FlashingType) GetIndexedValue("Flashing", typeof(FlashingType));

                PropertyResults result;
				// Any FlashingType other than the two accepted ones is swapped for the default,
				// provided the default can be read.
				if (!Flashing_IsValid(value))
				{
                    object defaultValue = GetDefaultValue("Flashing", out result);
                    if (result != PropertyResults.AccessFailed)
					    value = (FlashingType) defaultValue;
				}
				return value;
			}
			set
			{
				baseHmiObject["Flashing"] = value;
			}
		}
		// Only None and BorderBackground pass; every other member, including any lying between
		// them, is rejected.
		public bool Flashing_IsValid(FlashingType currentValue)
		{
			if (currentValue != FlashingType.None && currentValue != FlashingType.BorderBackground)
				return false;
			return true;
		}
		// Read through GetNearestColor like the other colors, so the returned color can differ
		// from the one written.
		[Category("UTAH_Appearance"), DefaultValue(typeof(Color), "0x007acc"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), PropertyChangedEvent, SupportedDynamicTypes(), MapProperty("FocusColor")]
		public Color FocusColor
		{
			get
			{
				return GetNearestColor((Color) GetIndexedValue("FocusColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["FocusColor"] = value;
			}
		}
		// No clamp on read: a stored 0 or 12 is returned as is, even though FocusWidth_IsValid
		// accepts only 1 to 10.
		[Category("UTAH_Appearance"), DefaultValue(typeof(int), "2"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), PropertyChangedEvent, SupportedDynamicTypes(), Range(MinValue=1, MaxValue=10), MapProperty("FocusWidth")]
		public int FocusWidth
		{
			get
			{
				return (int) GetIndexedValue("FocusWidth", typeof(int));
			}
			set
			{
				baseHmiObject["FocusWidth"] = value;
			}
		}
		// Lower bound is 1, not 0, unlike the other width checks in this class.
		public bool FocusWidth_IsValid(int currentValue)
		{
			return currentValue >= 1 && currentValue <= 10;
		}
		// Returned unclamped; Height_IsValid holds the 0 to 5000 bounds for callers that check
		// before writing.
		[Category("UTAH_Layout"), DefaultValue(typeof(int), "300"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.None), Range(MinValue=0, MaxValue=5000), Browsable(true)]
		public int Height
		{
			get
			{
				return (int) GetIndexedValue("Height", typeof(int));
			}
			set
			{
				baseHmiObject["Height"] = value;
			}
		}
		// Inclusive, so both 0 and 5000 are valid, while 5001 is not.
		public bool Height_IsValid(int currentValue)
		{
			return currentValue >= 0 && currentValue <= 5000;
		}
		[Category("UTAH_General"), DefaultValue(typeof(bool), "false"), PropertyChangedEvent, SupportedDynamicTypes(), MapProperty("IsRunningUnderCE"), Browsable(false)]
		public bool IsRunningUnderCE
		{
			get
			{
				return (bool) GetIndexedValue("IsRunningUnderCE", typeof(bool));
			}
			set
			{
				baseHmiObject["IsRunningUnderCE"] = value;
			}
		}
		// Layer index passed through as stored; its editor and converter are named by string and
		// loaded by name rather than referenced as types.
		[Category("UTAH_Misc"), DefaultValue(typeof(int), "0"), Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(UITypeEditor)), TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen"), PropertyChangedEvent, SupportedDynamicTypes(), Browsable(true)]
		public int Layer
		{
			get
			{
				return (int) GetIndexedValue("Layer", typeof(int));
			}
			set
			{
				baseHmiObject["Layer"] = value;
			}
		}
		// Signed position returned as stored; the range is symmetric, -32767 to 32767, so -32768
		// fails Left_IsValid.
		[Category("UTAH_Layout"), DefaultValue(typeof(int), "0"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Device), Range(MinValue=-32767, MaxValue=32767), Browsable(true)]
		public int Left
		{
			get
			{
				return (int) GetIndexedValue("Left", typeof(int));
			}
			set
			{
				baseHmiObject["Left"] = value;
			}
		}
		// For example, -32767 passes and -32768 fails.
		public bool Left_IsValid(int currentValue)
		{
			return currentValue >= -32767 && currentValue <= 32767;
		}
		// The four list-area values are hidden from browsing and pass through unchecked, each
		// unboxed as int.
		[DefaultValue(typeof(int), "0"), Browsable(false)]
		public int ListAreaHeight
		{
			get
			{
				return (int) GetIndexedValue("ListAreaHeight", typeof(int));
			}
			set
			{
				baseHmiObject["ListAreaHeight"] = value;
			}
		}
		[DefaultValue(typeof(int), "0"), Browsable(false)]
		public int ListAreaLeft
		{
			get
			{
				return (int) GetIndexedValue("ListAreaLeft", typeof(int));
			}
			set
			{
				baseHmiObject["ListAreaLeft"] = value;
			}
		}
		[DefaultValue(typeof(int), "0"), Browsable(false)]
		public int ListAreaTop
		{
			get
			{
				return (int) GetIndexedValue("ListAreaTop", typeof(int));
			}
			set
			{
				baseHmiObject["ListAreaTop"] = value;
			}
		}
		[DefaultValue(typeof(int), "0"), Browsable(false)]
		public int ListAreaWidth
		{
			get
			{
				return (int) GetIndexedValue("ListAreaWidth", typeof(int));
			}
			set
			{
				baseHmiObject["ListAreaWidth"] = value;
			}
		}
		// Point read under its own key, next to separate Left and Top keys; this proxy does not
		// derive one from the other.
		[Category("UTAH_Layout")]
		public Point Location
		{
			get
			{
				return (Point) GetIndexedValue("Location", typeof(Point));
			}
			set
			{
				baseHmiObject["Location"] = value;
			}
		}
		// Name string, null when the stored value is not a string; CharacterRestriction is
		// declared as an attribute, but the setter itself does not check the characters.
		[Category("UTAH_Misc"), SupportedDynamicTypes(), PropertyChangedEvent, CharacterRestriction(), Browsable(true)]
		public string Name
		{
			get
			{
				return GetIndexedValue("Name", typeof(string)) as string;
			}
			set
			{
				baseHmiObject["Name"] = value;
			}
		}
		// The frame padding values are hidden ints with no range check on read or write.
		[Category("ControlFrame"), Description("PaddingBottom"), DefaultValue(typeof(int), "0"), EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Browsable(false)]
		public int PaddingBottom
		{
			get
			{
				return (int) GetIndexedValue("PaddingBottom", typeof(int));
			}
			set
			{
				baseHmiObject["PaddingBottom"] = value;
			}
		}
		[Category("ControlFrame"), Description("PaddingLeft"), DefaultValue(typeof(int), "0"), EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Browsable(false)]
		public int PaddingLeft
		{
			get
			{
				return (int) GetIndexedValue("PaddingLeft", typeof(int));
			}
			set
			{
				baseHmiObject["PaddingLeft"] = value;
			}
		}
		[Category("ControlFrame"), Description("PaddingRight"), DefaultValue(typeof(int), "0"), EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Browsable(false)]
		public int PaddingRight
		{
			get
			{
				return (int) GetIndexedValue("PaddingRight", typeof(int));
			}
			set
			{
				baseHmiObject["PaddingRight"] = value;
			}
		}
		[Category("ControlFrame"), Description("PaddingTop"), DefaultValue(typeof(int), "0"), EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Browsable(false)]
		public int PaddingTop
		{
			get
			{
				return (int) GetIndexedValue("PaddingTop", typeof(int));
			}
			set
			{
				baseHmiObject["PaddingTop"] = value;
			}
		}
		// The getter and setter use the key PLCFilter, while MapProperty carries Mode; reads fall
		// back to the default for any value other than S7_300.
		[Category("UTAH_General"), DefaultValue(typeof(StatusForceType), "S7_300"), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), TypeConverter(typeof(UIEnumTypeConverter)), PropertyChangedEvent, SupportedDynamicTypes(), Range(StatusForceType.S7_300), MapProperty("Mode"), Browsable(false)]
		public StatusForceType PLCFilter
		{
			get
			{
				// The stored value stays the result only when PLCFilter_IsValid accepts it.
				StatusForceType value = (StatusForceType) GetIndexedValue("PLCFilter", typeof(StatusForceType));

                PropertyResults result;
				if (!PLCFilter_IsValid(value))
				{
                    object defaultValue = GetDefaultValue("PLCFilter", out result);
                    if (result != PropertyResults.AccessFailed)
					    value = (StatusForceType) defaultValue;
				}
				return value;
			}
			set
			{
				baseHmiObject["PLCFilter"] = value;
			}
		}
		// Exactly one member is valid, so any other StatusForceType read from the item is replaced
		// by the default when available.
		public bool PLCFilter_IsValid(StatusForceType currentValue)
		{
			if (currentValue != StatusForceType.S7_300)
				return false;
			return true;
		}
		// Selection colors use the same nearest-color read path as the other colors.
		[Category("UTAH_Appearance"), DefaultValue(typeof(Color), "Blue"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), PropertyChangedEvent, SupportedDynamicTypes(), MapProperty("SelectionBackColor")]
		public Color SelectionBackColor
		{
			get
			{
				return GetNearestColor((Color) GetIndexedValue("SelectionBackColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["SelectionBackColor"] = value;
			}
		}
		[Category("UTAH_Appearance"), DefaultValue(typeof(Color), "White"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), PropertyChangedEvent, SupportedDynamicTypes(), MapProperty("SelectionForeColor")]
		public Color SelectionForeColor
		{
			get
			{
				return GetNearestColor((Color) GetIndexedValue("SelectionForeColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["SelectionForeColor"] = value;
			}
		}
		// Stored and returned as an Int16 array, null when the stored value has another type; the
		// declared default lists nine entries.
		[Category("UTAH_General"), DefaultValue(new Int16[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 }), Editor(typeof(UIDropDownVisibleItemsEditor), typeof(UITypeEditor)), TypeConverter(typeof(UIStatusForceSetOfVisibleColTypeConverter)), PropertyChangedEvent, SupportedDynamicTypes(), MapProperty("VisibleColumns")]
		public Int16[] SetOfVisibleColumns
		{
			get
			{
				// The array comes back as stored, with no check on its length or entries.
				return GetIndexedValue("SetOfVisibleColumns", typeof(Int16[])) as Int16[];
			}
			set
			{
				baseHmiObject["SetOfVisibleColumns"] = value;
			}
		}
		// Read and write use ShowReadButton while the attribute names ReadButtonVisible, just as
		// ShowWriteButton pairs with WriteButtonVisible.
		[Category("UTAH_Toolbar"), DefaultValue(typeof(bool), "true"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), PropertyChangedEvent, SupportedDynamicTypes(), MapProperty("ReadButtonVisible")]
		public bool ShowReadButton
		{
			get
			{
				return (bool) GetIndexedValue("ShowReadButton", typeof(bool));
			}
			set
			{
				baseHmiObject["ShowReadButton"] = value;
			}
		}
		[Category("UTAH_Appearance"), DefaultValue(typeof(bool), "True"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), PropertyChangedEvent, SupportedDynamicTypes(), MapProperty("GridVisible")]
		public bool ShowTableGridlines
		{
			get
			{
				return (bool) GetIndexedValue("ShowTableGridlines", typeof(bool));
			}
			set
			{
				baseHmiObject["ShowTableGridlines"] = value;
			}
		}
		[Category("UTAH_Toolbar"), DefaultValue(typeof(bool), "true"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), PropertyChangedEvent, SupportedDynamicTypes(), MapProperty("WriteButtonVisible")]
		public bool ShowWriteButton
		{
			get
			{
				return (bool) GetIndexedValue("ShowWriteButton", typeof(bool));
			}
			set
			{
				baseHmiObject["ShowWriteButton"] = value;
			}
		}
		// Size under its own key; the proxy does not keep it in step with Width and Height.
		[Category("UTAH_Layout"), DefaultValue(typeof(Size), "480,300"), PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.None), Browsable(false)]
		public Size Size
		{
			get
			{
				return (Size) GetIndexedValue("Size", typeof(Size));
			}
			set
			{
				baseHmiObject["Size"] = value;
			}
		}
		// Style handle, readable and writable here, unlike DeviceStyle which has no setter.
		[Category("UTAH_Designs"), Editor("Siemens.Welrator.Hmi.Utah.Styles.ObjectPicker.UiStyleItemBrowserEditor, Siemens.Welrator.Hmi.Styles.SnapIn.Scan", typeof(UITypeEditor)), TypeConverter(typeof(HmiObjectHandleTypeConverter)), NoGroupProperty, ApplicableType(".Styles.HmiStyleItem", Subtype="StatusForce", EditorName="Siemens.Welrator.Hmi.Utah.Styles.ObjectPicker.UiStyleItemBrowserEditor, Siemens.Welrator.Hmi.Styles.SnapIn.Scan"), Browsable(true)]
		public HmiObjectHandle StyleItem
		{
			get
			{
				return  GetIndexedValue("StyleItem", typeof(HmiObjectHandle)) as HmiObjectHandle;
			}
			set
			{
				baseHmiObject["StyleItem"] = value;
			}
		}
		// Returned unclamped; TabIndex_IsValid allows -1 as the lowest value.
		[Category("UTAH_General"), DefaultValue(typeof(Int32), "1"), PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Layout | SupportedDynamicTypes.Device | SupportedDynamicTypes.Talk), Range(MinValue=-1, MaxValue=32767), Browsable(false)]
		public int TabIndex
		{
			get
			{
				return (int) GetIndexedValue("TabIndex", typeof(int));
			}
			set
			{
				baseHmiObject["TabIndex"] = value;
			}
		}
		// Range -1 to 32767 inclusive: -1 is valid and -2 is not.
		public bool TabIndex_IsValid(int currentValue)
		{
			return currentValue >= -1 && currentValue <= 32767;
		}
		[Category("UTAH_Appearance"), DefaultValue(typeof(Color), "White"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), PropertyChangedEvent, SupportedDynamicTypes(), MapProperty("TableBackColor")]
		public Color TableBackColor
		{
			get
			{
				return GetNearestColor((Color) GetIndexedValue("TableBackColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["TableBackColor"] = value;
			}
		}
		[Category("UTAH_Appearance"), Description("Even row Back Color of control"), DefaultValue(typeof(Color), "0xe6e6e8"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), Browsable(true)]
		public Color TableEvenRowBackColor
		{
			get
			{
				return GetNearestColor((Color) GetIndexedValue("TableEvenRowBackColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["TableEvenRowBackColor"] = value;
			}
		}
		// The proxy key is TableFont while MapProperty names Font.
		[Category("UTAH_TextFormat"), DefaultValue(typeof(Font), "Tahoma,17px"), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"), Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(UITypeEditor)), TypeConverter(typeof(UIFontTypeConverter)), PropertyChangedEvent, SupportedDynamicTypes(), FontStyleRange(), NoCache(true), MapProperty("Font")]
		public Font TableFont
		{
			get
			{
				// The as-cast gives null for a missing or non-Font value, and that null is what
				// GetNearestFont receives.
				return GetNearestFont(GetIndexedValue("TableFont", typeof(Font)) as Font);
			}
			set
			{
				baseHmiObject["TableFont"] = value;
			}
		}
		[Category("UTAH_Appearance"), DefaultValue(typeof(Color), "Black"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), PropertyChangedEvent, SupportedDynamicTypes(), MapProperty("TableForeColor")]
		public Color TableForeColor
		{
			get
			{
				return GetNearestColor((Color) GetIndexedValue("TableForeColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["TableForeColor"] = value;
			}
		}
		[Category("UTAH_Appearance"), Description("Color of gridlines"), DefaultValue(typeof(Color), "0xf0f0f1"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), Browsable(true)]
		public Color TableGridlineColor
		{
			get
			{
				return GetNearestColor((Color) GetIndexedValue("TableGridlineColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["TableGridlineColor"] = value;
			}
		}
		[Category("UTAH_Appearance"), DefaultValue(typeof(Color), "0x9999CC"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), PropertyChangedEvent, SupportedDynamicTypes(), MapProperty("TableHeaderBackColor")]
		public Color TableHeaderBackColor
		{
			get
			{
				return GetNearestColor((Color) GetIndexedValue("TableHeaderBackColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["TableHeaderBackColor"] = value;
			}
		}
		// Header fill style, read with default fallback through TableHeaderBackFillStyle_IsValid.
		[Category("TableHeaderFillStyle"), DefaultValue(typeof(FillStyle), "Solid"), Editor(typeof(UIFillStyleTypeEditor), typeof(UITypeEditor)), TypeConverter(typeof(UIEnumTypeConverter)), RefreshProperties(RefreshProperties.Repaint), Range(FillStyle.T_FslFillStyleTypeUndefined, FillStyle.FslInvisibleBorder, FillStyle.FslNone), Browsable(true)]
		public FillStyle TableHeaderBackFillStyle
		{
			get
			{
				// Kept as the result unless the check below rejects it.
				FillStyle value = (FillStyle) GetIndexedValue("TableHeaderBackFillStyle", typeof(FillStyle));

                PropertyResults result;
				if (!TableHeaderBackFillStyle_IsValid(value))
				{
                    object defaultValue = GetDefaultValue("TableHeaderBackFillStyle", out result);
                    if (result != PropertyResults.AccessFailed)
					    value = (FillStyle) defaultValue;
				}
				return value;
			}
			set
			{
				baseHmiObject["TableHeaderBackFillStyle"] = value;
			}
		}
		// Accepts the same three FillStyle members as ButtonBackFillStyle_IsValid.
		public bool TableHeaderBackFillStyle_IsValid(FillStyle currentValue)
		{
			switch (currentValue)
			{
				case FillStyle.T_FslFillStyleTypeUndefined:
				case FillStyle.FslInvisibleBorder:
				case FillStyle.FslNone:
					return true;
				default:
					return false;
			}
		}
		[Category("TableHeaderBorder"), DefaultValue(typeof(Color), "0x696969"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), Browsable(true)]
		public Color TableHeaderBorderBackColor
		{
			get
			{
				return GetNearestColor((Color) GetIndexedValue("TableHeaderBorderBackColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["TableHeaderBorderBackColor"] = value;
			}
		}
		[Category("TableHeaderBorder"), DefaultValue(typeof(Color), "0xE3E3E3"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), Browsable(true)]
		public Color TableHeaderBorderColor
		{
			get
			{
				return GetNearestColor((Color) GetIndexedValue("TableHeaderBorderColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["TableHeaderBorderColor"] = value;
			}
		}
		// Clamped on read into 0 to 5 like ButtonBorderWidth.
		[Category("TableHeaderBorder"), DefaultValue(typeof(int), "2"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.Repaint), Range(MinValue=0, MaxValue=5), Browsable(true)]
		public int TableHeaderBorderWidth
		{
			get
			{
				return TableHeaderBorderWidth_GetNearestLimit((int) GetIndexedValue("TableHeaderBorderWidth", typeof(int)));
			}
			set
			{
				baseHmiObject["TableHeaderBorderWidth"] = value;
			}
		}
		public bool TableHeaderBorderWidth_IsValid(int currentValue)
		{
			return currentValue >= 0 && currentValue <= 5;
		}
		// A stored 8 reads back as 5 and -3 as 0.
		private int TableHeaderBorderWidth_GetNearestLimit(int currentValue)
		{
			if (currentValue < 0)
				return 0;
			if (currentValue > 5)
				return 5;
			return currentValue;
		}
		// Same 0 to 10 clamp as ButtonCornerRadius, through its own helper.
		[Category("TableHeaderBorder"), DefaultValue(typeof(int), "0"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Range(MinValue=0, MaxValue=10), Browsable(true)]
		public int TableHeaderCornerRadius
		{
			get
			{
				return TableHeaderCornerRadius_GetNearestLimit((int) GetIndexedValue("TableHeaderCornerRadius", typeof(int)));
			}
			set
			{
				baseHmiObject["TableHeaderCornerRadius"] = value;
			}
		}
		public bool TableHeaderCornerRadius_IsValid(int currentValue)
		{
			return currentValue >= 0 && currentValue <= 10;
		}
		// Values above 10 become 10 and negatives become 0.
		private int TableHeaderCornerRadius_GetNearestLimit(int currentValue)
		{
			if (currentValue < 0)
				return 0;
			if (currentValue > 10)
				return 10;
			return currentValue;
		}
		// Its Range attribute lists two members, not the three that the button and frame edge
		// styles list.
		[Category("TableHeaderBorder"), DefaultValue(typeof(LineStyle), "Style3D"), Editor(typeof(UIEnumEditor), typeof(UITypeEditor)), TypeConverter(typeof(UIEnumTypeConverter)), RefreshProperties(RefreshProperties.Repaint), Range(LineStyle.T_FslLineStyleTypeUndefined, LineStyle.FslInsetFeldBackground), Browsable(true)]
		public LineStyle TableHeaderEdgeStyle
		{
			get
			{
				LineStyle value = (LineStyle) GetIndexedValue("TableHeaderEdgeStyle", typeof(LineStyle));
				// Here result is declared inside the branch, so it exists only when the stored
				// value is rejected; the fallback otherwise matches the other enum getters.
				if (!TableHeaderEdgeStyle_IsValid(value))
				{
                    PropertyResults result;
                    object defaultValue = GetDefaultValue("TableHeaderEdgeStyle", out result);
                    if (result != PropertyResults.AccessFailed)
                        value = (LineStyle) defaultValue;
				}
				return value;
			}
			set
			{
				baseHmiObject["TableHeaderEdgeStyle"] = value;
			}
		}
		// Only T_FslLineStyleTypeUndefined and FslInsetFeldBackground pass; FslInvisible is
		// rejected here although EdgeStyle_IsValid and ButtonEdgeStyle_IsValid accept it.
		public bool TableHeaderEdgeStyle_IsValid(LineStyle currentValue)
		{
			switch (currentValue)
			{
				case LineStyle.T_FslLineStyleTypeUndefined:
				case LineStyle.FslInsetFeldBackground:
					return true;
				default:
					return false;
			}
		}
		[Category("TableHeaderFillStyle"), Description("TableHeaderFirstGradientColor"), DefaultValue(typeof(Color), "LightGray"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), Browsable(true)]
		public Color TableHeaderFirstGradientColor
		{
			get
			{
				return GetNearestColor((Color) GetIndexedValue("TableHeaderFirstGradientColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["TableHeaderFirstGradientColor"] = value;
			}
		}
		// Header gradient offset clamps into 0 to 15 on read.
		[Category("TableHeaderFillStyle"), Description("TableHeaderFirstGradientOffset"), DefaultValue(typeof(int), "15"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Range(MinValue=0, MaxValue=15), Browsable(true)]
		public int TableHeaderFirstGradientOffset
		{
			get
			{
				return TableHeaderFirstGradientOffset_GetNearestLimit((int) GetIndexedValue("TableHeaderFirstGradientOffset", typeof(int)));
			}
			set
			{
				baseHmiObject["TableHeaderFirstGradientOffset"] = value;
			}
		}
		public bool TableHeaderFirstGradientOffset_IsValid(int currentValue)
		{
			return currentValue >= 0 && currentValue <= 15;
		}
		// A stored 16 reads back as 15 and -1 as 0.
		private int TableHeaderFirstGradientOffset_GetNearestLimit(int currentValue)
		{
			if (currentValue < 0)
				return 0;
			if (currentValue > 15)
				return 15;
			return currentValue;
		}
		// The proxy key is TableHeaderFont while MapProperty names HeaderFont; this is also the
		// property the class-level FontPropertyName attribute points at.
		[Category("UTAH_TextFormat"), DefaultValue(typeof(Font), "Tahoma,17px"), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"), Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(UITypeEditor)), TypeConverter(typeof(UIFontTypeConverter)), PropertyChangedEvent, SupportedDynamicTypes(), FontStyleRange(), NoCache(true), MapProperty("HeaderFont")]
		public Font TableHeaderFont
		{
			get
			{
				// The font can be null before GetNearestFont sees it, when the stored value is not
				// a Font.
				return GetNearestFont(GetIndexedValue("TableHeaderFont", typeof(Font)) as Font);
			}
			set
			{
				baseHmiObject["TableHeaderFont"] = value;
			}
		}
		[Category("UTAH_Appearance"), DefaultValue(typeof(Color), "Black"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), PropertyChangedEvent, SupportedDynamicTypes(), MapProperty("TableHeaderForeColor")]
		public Color TableHeaderForeColor
		{
			get
			{
				return GetNearestColor((Color) GetIndexedValue("TableHeaderForeColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["TableHeaderForeColor"] = value;
			}
		}
		[Category("TableHeaderFillStyle"), DefaultValue(typeof(Color), "White"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), Browsable(true)]
		public Color TableHeaderMiddleGradientColor
		{
			get
			{
				return GetNearestColor((Color) GetIndexedValue("TableHeaderMiddleGradientColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["TableHeaderMiddleGradientColor"] = value;
			}
		}
		// The header padding values are hidden ints, unvalidated on both read and write.
		[Category("TableHeaderBorder"), Description("TableHeaderPaddingBottom"), DefaultValue(typeof(int), "0"), EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Browsable(false)]
		public int TableHeaderPaddingBottom
		{
			get
			{
				return (int) GetIndexedValue("TableHeaderPaddingBottom", typeof(int));
			}
			set
			{
				baseHmiObject["TableHeaderPaddingBottom"] = value;
			}
		}
		[Category("TableHeaderBorder"), Description("TableHeaderPaddingLeft"), DefaultValue(typeof(int), "0"), EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Browsable(false)]
		public int TableHeaderPaddingLeft
		{
			get
			{
				return (int) GetIndexedValue("TableHeaderPaddingLeft", typeof(int));
			}
			set
			{
				baseHmiObject["TableHeaderPaddingLeft"] = value;
			}
		}
		[Category("TableHeaderBorder"), Description("TableHeaderPaddingRight"), DefaultValue(typeof(int), "0"), EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Browsable(false)]
		public int TableHeaderPaddingRight
		{
			get
			{
				return (int) GetIndexedValue("TableHeaderPaddingRight", typeof(int));
			}
			set
			{
				baseHmiObject["TableHeaderPaddingRight"] = value;
			}
		}
		[Category("TableHeaderBorder"), Description("TableHeaderPaddingTop"), DefaultValue(typeof(int), "0"), EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Browsable(false)]
		public int TableHeaderPaddingTop
		{
			get
			{
				return (int) GetIndexedValue("TableHeaderPaddingTop", typeof(int));
			}
			set
			{
				baseHmiObject["TableHeaderPaddingTop"] = value;
			}
		}
		[Category("TableHeaderFillStyle"), Description("TableHeaderSecondGradientColor"), DefaultValue(typeof(Color), "DarkGray"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), Browsable(true)]
		public Color TableHeaderSecondGradientColor
		{
			get
			{
				return GetNearestColor((Color) GetIndexedValue("TableHeaderSecondGradientColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["TableHeaderSecondGradientColor"] = value;
			}
		}
		// Same 0 to 15 clamp as the first header gradient offset.
		[Category("TableHeaderFillStyle"), Description("TableHeaderSecondGradientOffset"), DefaultValue(typeof(int), "15"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Range(MinValue=0, MaxValue=15), Browsable(true)]
		public int TableHeaderSecondGradientOffset
		{
			get
			{
				return TableHeaderSecondGradientOffset_GetNearestLimit((int) GetIndexedValue("TableHeaderSecondGradientOffset", typeof(int)));
			}
			set
			{
				baseHmiObject["TableHeaderSecondGradientOffset"] = value;
			}
		}
		public bool TableHeaderSecondGradientOffset_IsValid(int currentValue)
		{
			return currentValue >= 0 && currentValue <= 15;
		}
		// Values above 15 become 15 and negatives become 0.
		private int TableHeaderSecondGradientOffset_GetNearestLimit(int currentValue)
		{
			if (currentValue < 0)
				return 0;
			if (currentValue > 15)
				return 15;
			return currentValue;
		}
		// Tooltip string, null when the stored value is not a string.
		[Category("UTAH_Misc"), DefaultValue(typeof(string), "Text"), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText"), TextCategory(CategoryName="HMIScreenTC_InfoHelpScreen02"), PropertyChangedEvent, SupportedDynamicTypes(), NoCache(true), Browsable(false)]
		public string ToolTipText
		{
			get
			{
				return GetIndexedValue("ToolTipText", typeof(string)) as string;
			}
			set
			{
				baseHmiObject["ToolTipText"] = value;
			}
		}
		// Returned unclamped, with the same -32767 to 32767 bounds as Left, exposed through
		// Top_IsValid.
		[Category("UTAH_Layout"), DefaultValue(typeof(int), "0"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Device), Range(MinValue=-32767, MaxValue=32767), Browsable(true)]
		public int Top
		{
			get
			{
				return (int) GetIndexedValue("Top", typeof(int));
			}
			set
			{
				baseHmiObject["Top"] = value;
			}
		}
		// For example, 32767 passes and 32768 fails.
		public bool Top_IsValid(int currentValue)
		{
			return currentValue >= -32767 && currentValue <= 32767;
		}
		// The two button gradient switches are plain booleans; this class does not tie them to the
		// offset or color properties.
		[Category("ButtonFillStyle"), Description("UseButtonFirstGradient"), DefaultValue(typeof(bool), "True"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.Repaint), Browsable(true)]
		public bool UseButtonFirstGradient
		{
			get
			{
				return (bool) GetIndexedValue("UseButtonFirstGradient", typeof(bool));
			}
			set
			{
				baseHmiObject["UseButtonFirstGradient"] = value;
			}
		}
		[Category("ButtonFillStyle"), Description("UseButtonSecondGradient"), DefaultValue(typeof(bool), "True"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.Repaint), Browsable(true)]
		public bool UseButtonSecondGradient
		{
			get
			{
				return (bool) GetIndexedValue("UseButtonSecondGradient", typeof(bool));
			}
			set
			{
				baseHmiObject["UseButtonSecondGradient"] = value;
			}
		}
		// Plain boolean pass-through; the unbox throws when the stored value is not a bool.
		[Category("UTAH_Designs"), DefaultValue(typeof(bool), "false"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.Repaint), Browsable(true)]
		public bool UseDesignColorSchema
		{
			get
			{
				return (bool) GetIndexedValue("UseDesignColorSchema", typeof(bool));
			}
			set
			{
				baseHmiObject["UseDesignColorSchema"] = value;
			}
		}
		[Category("TableHeaderFillStyle"), Description("UseTableHeaderFirstGradient"), DefaultValue(typeof(bool), "True"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.Repaint), Browsable(true)]
		public bool UseTableHeaderFirstGradient
		{
			get
			{
				return (bool) GetIndexedValue("UseTableHeaderFirstGradient", typeof(bool));
			}
			set
			{
				baseHmiObject["UseTableHeaderFirstGradient"] = value;
			}
		}
		[Category("TableHeaderFillStyle"), Description("UseTableHeaderSecondGradient"), DefaultValue(typeof(bool), "True"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.Repaint), Browsable(true)]
		public bool UseTableHeaderSecondGradient
		{
			get
			{
				return (bool) GetIndexedValue("UseTableHeaderSecondGradient", typeof(bool));
			}
			set
			{
				baseHmiObject["UseTableHeaderSecondGradient"] = value;
			}
		}
		// Its editor is named by an assembly-qualified string, while the other boolean properties
		// reference UIBooleanCheckBoxEditor by type.
		[Category("UTAH_Misc"), DefaultValue(typeof(bool), "true"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor)), PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Device), Browsable(false)]
		public bool Visible
		{
			get
			{
				return (bool) GetIndexedValue("Visible", typeof(bool));
			}
			set
			{
				baseHmiObject["Visible"] = value;
			}
		}
		// Returned unclamped, with the same 0 to 5000 bounds as Height, exposed through
		// Width_IsValid.
		[Category("UTAH_Layout"), DefaultValue(typeof(int), "480"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.None), Range(MinValue=0, MaxValue=5000), Browsable(true)]
		public int Width
		{
			get
			{
				return (int) GetIndexedValue("Width", typeof(int));
			}
			set
			{
				baseHmiObject["Width"] = value;
			}
		}
		// Inclusive, so 0 and 5000 are valid.
		public bool Width_IsValid(int currentValue)
		{
			return currentValue >= 0 && currentValue <= 5000;
		}
		// The ScriptEvent numbers 0 and 1 tell the two events apart, and both belong to the
		// ScriptEventGroup named on the class.
		[ScriptEvent(0)]
		public event System.EventHandler Activate
		{
			// Both accessors are empty, so subscribing stores nothing and a handler added here is
			// never called through this proxy.
			add{}
			remove{}
		}
		[ScriptEvent(1)]
		public event System.EventHandler Deactivate
		{
			// Same as Activate: handlers are accepted and discarded.
			add{}
			remove{}
		}
	}
}
