/*
 * Wraps one alarm view screen item as a typed object whose properties all read from and write to a
 * single underlying HMI object, each addressed by a string key. Reads call GetIndexedValue with
 * the key and the expected type. Writes go through the indexer of the IPropertyAccess reference
 * kept in baseHmiObject, so the constructor and the BaseHmiObject setter must keep that reference
 * on the same object the base class holds. On the way out, colors pass through GetNearestColor and
 * fonts through GetNearestFont. Several integer properties are clamped to fixed limits, and enum
 * properties fall back to a default when the stored value is outside an allowed set. The public
 * _IsValid methods state each range on their own, and GetTargetType registers the runtime type
 * name on its first call before resolving it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.Alarm;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.Common.UI;

namespace Siemens.Welrator.Hmi.Utah.Device
{
	// Zusammenfassung:
	//     This object represents Siemens.Welrator.Hmi.Utah.Alarm.AlarmView on target.

	[System.ComponentModel.Designer(typeof(Siemens.Welrator.Hmi.Utah.Alarm.ScreenItemViewDesignerAlarmView)), System.Drawing.ToolboxBitmap(typeof(AlarmView), ("AlarmView.SmallImage")), System.Reflection.DefaultMember("Item")]
	[Siemens.Welrator.Hmi.Utah.Common.Base.AnimationAppearanceBackColorAttribute(new string[] {
        "TableBackColor"})]
	[Siemens.Welrator.Hmi.Utah.Common.Base.AnimationAppearanceFlashingAttribute(new string[] {
        "Flashing"})]
	[Siemens.Welrator.Hmi.Utah.Common.Base.AnimationAppearanceForeColorAttribute(new string[] {
        "TableForeColor"})]
	[Siemens.Welrator.Hmi.Utah.Common.Base.ColorPropertyNamesAttribute(Pipette_BackColor="BackColor", Pipette_TextColor="ForeColor")]
	[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventGroupAttribute("OCX")]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_AlarmView : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
	{
		// Static, so every instance shares it. It stays true until the first GetTargetType call
		// has registered the type name, and it is never set back to true afterwards.
		private static bool IsNotRegistered = true;
		// The write path for every property setter in this class. It holds the same object the
		// base class received, viewed as IPropertyAccess so it can be indexed by key. If it is
		// null, every setter below throws NullReferenceException when it indexes it.
		private IPropertyAccess baseHmiObject;

		// The argument must be both an HmiScreenItem and an IPropertyAccess. The cast in the base
		// call throws InvalidCastException for anything else, before the field is assigned. A null
		// argument passes the cast and leaves both the base object and the field null.
		public DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_AlarmView(IPropertyAccess BaseHmiObject)
			: base((HmiScreenItem)BaseHmiObject)
		{
			// The base property exposes the object only as IHmiObject, so the indexable view is
			// kept here for the setters.
			this.baseHmiObject = BaseHmiObject;
		}

		// Overridden so that replacing the underlying object also replaces the indexable
		// reference. Otherwise reads would go through the new object while writes still went to
		// the old one.
		public override IHmiObject BaseHmiObject
		{
			get
			{
				return base.BaseHmiObject;
			}

			set
			{
				// The base object is updated first, so reads see the new object even if the next
				// line yields null.
				base.BaseHmiObject = value;
				// The as operator gives null rather than throwing when the new object does not
				// implement IPropertyAccess. Reads then still work, but every setter fails until a
				// suitable object is assigned.
				this.baseHmiObject = value as IPropertyAccess;
			}
		}

		// Factory used to wrap another object of the same kind. It returns a new instance bound to
		// hmiObject and leaves this instance unchanged. The cast here throws InvalidCastException
		// when hmiObject is not IPropertyAccess, and the constructor adds the HmiScreenItem
		// requirement.
		public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
		{
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_AlarmView((IPropertyAccess)hmiObject);
		}

		// Zusammenfassung:
		//     Gets the Type of Siemens.Welrator.Hmi.Utah.Alarm.AlarmView on device. 
		//
		// Rückgabewerte:
		//     Returns the Type of Siemens.Welrator.Hmi.Utah.Alarm.AlarmView on device.
		public static System.Type GetTargetType()
		{
			// Only the first call registers. Later calls skip straight to Resolve, so registration
			// runs once for all instances in the process.
			if (IsNotRegistered)
			{
				// Passes the type name and the second string to TypeResolver exactly as written.
				// Resolve below looks the type up by the same first string, so the two strings
				// must stay identical.
				TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Alarm.AlarmView", "Siemens.Welrator.Hmi.GraphX.Controls.PropertyView");
				IsNotRegistered = false;
			}
			// Runs on every call. This class does not cache the resolved Type; any caching is left
			// to TypeResolver.
			return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Alarm.AlarmView");
		}

		// Zusammenfassung:
		//     Gets a value indicating whether the device supports all tag types.
		public static bool AllTagTypesAllowed
		{
			get
			{
				// Has no value of its own and simply forwards the static ScreenItemView setting,
				// so it changes whenever that setting does.
				return ScreenItemView.AllTagTypesAllowed;
			}
		}

		// Zusammenfassung:
		//     Gets a value indicating whether the device diagnostics in the simple view is supported.
		public static bool SupportsS7DiagnosticsInSimpleView
		{
			get
			{
				// A constant. It does not depend on the underlying object or on any property
				// value.
				return false;
			}
		}

		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("AlarmAreaHeight")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		public int AlarmAreaHeight
		{
			get
			{
				// The stored value is unboxed as int. A null or a boxed value of another type
				// throws on this cast instead of returning 0, because the DefaultValue attribute
				// of 0 is not applied by the getter.
				return (int)(this.GetIndexedValue("AlarmAreaHeight", typeof(int)));
			}
			set
			{
				// Writes the value unchecked under the same key the getter reads. Validation, if
				// any, is left to the underlying object.
				this.baseHmiObject["AlarmAreaHeight"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("AlarmAreaWidth")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		public int AlarmAreaWidth
		{
			get
			{
				return (int)(this.GetIndexedValue("AlarmAreaWidth", typeof(int)));
			}
			set
			{
				this.baseHmiObject["AlarmAreaWidth"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.NoGroupProperty]
		[System.ComponentModel.Category("UTAH_General")]
		[System.ComponentModel.DefaultValue((object)new int[] {
			1,
			2,
			3,
		})]
		[System.ComponentModel.Description("AlarmClasses")]
		[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Alarm.UIAlarmClassesGridDropDownEditor, Siemens.Welrator.Hmi.GraphX.Controls.PropertyView", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.MergableProperty(false)]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Alarm.AlarmClassArrayTypeConverter))]
		public IList AlarmClasses
		{
			get
			{
				// The as cast returns null when the stored value is missing or is not an IList.
				// The getter does not fall back to the attribute default of 1, 2, 3.
				return this.GetIndexedValue("AlarmClasses", typeof(IList)) as IList;
			}
			set
			{
				// Stores the list reference as given. Changes a caller later makes to that list
				// are not routed through this setter.
				this.baseHmiObject["AlarmClasses"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableType(".Logging.HmiAlarmLog", TypeConverter="Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("UTAH_General")]
		[System.ComponentModel.Description("AlarmArchive")]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter))]
		public HmiObjectHandle AlarmLog
		{
			get
			{
				// Returns null when the stored value is not an HmiObjectHandle, for example when
				// no alarm log is assigned. Callers must check for null before dereferencing.
				return this.GetIndexedValue("AlarmLog", typeof(HmiObjectHandle)) as HmiObjectHandle;
			}
			set
			{
				this.baseHmiObject["AlarmLog"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("MessageQueue")]
		[System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[Range(AlarmViewBasicSource.Alarms, AlarmViewBasicSource.ProfessionalDiagnosticData)]
		[System.ComponentModel.Category("UTAH_General")]
		[System.ComponentModel.DefaultValue(typeof(AlarmViewBasicSource), "Alarms")]
		[System.ComponentModel.Description("AlarmSource")]
		[System.ComponentModel.Editor(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.TypeConverter))]
		public AlarmViewBasicSource AlarmSource
		{
			get
			{
				// The key passed here is the property name and not the MapProperty name, which
				// here is MessageQueue. All getters in this class follow that pattern.
				AlarmViewBasicSource val = (AlarmViewBasicSource)(this.GetIndexedValue("AlarmSource", typeof(AlarmViewBasicSource)));
				PropertyResults result;
				// An out-of-set value triggers the fallback. For example, a stored value that is
				// neither Alarms nor ProfessionalDiagnosticData fails the check, and the default
				// from GetDefaultValue is used instead.
				if (!this.AlarmSource_IsValid(val))
				{
					Object defVal = this.GetDefaultValue("AlarmSource", out result);
					// If GetDefaultValue reports NotInRange, the default is not used and the
					// invalid stored value is returned unchanged. The getter therefore does not
					// guarantee a value inside the set.
					if (result != PropertyResults.NotInRange)
						val = (AlarmViewBasicSource)(defVal);
				}
				return val;
			}
			set
			{
				this.baseHmiObject["AlarmSource"] = value;
			}
		}

		// Accepts exactly the two members listed, matching the two bounds in the Range attribute.
		// Any other value, including an integer cast to the enum, returns false.
		public bool AlarmSource_IsValid(AlarmViewBasicSource currentValue)
		{

			switch (currentValue)
			{
				case Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicSource.Alarms:
				case Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicSource.ProfessionalDiagnosticData:
					return true;
				default:
					return false;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("BackColor")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xCCCCCC")]
		[System.ComponentModel.Description("Back Color of control")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public Color BackColor
		{
			get
			{
				// The stored color is unboxed and handed to GetNearestColor, and that result is
				// what the caller sees. A null stored value throws on the unboxing cast before
				// GetNearestColor is reached.
				return base.GetNearestColor((Color)(this.GetIndexedValue("BackColor", typeof(Color))));
			}
			set
			{
				// The raw color is stored. GetNearestColor is applied only when reading, so the
				// value read back is the GetNearestColor result, not necessarily the exact color
				// written.
				this.baseHmiObject["BackColor"] = value;
			}
		}


		[System.ComponentModel.Category("ControlFrame")]
		[System.ComponentModel.DefaultValue(typeof(Color), "White")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.Browsable(true)]
		public Color BorderBackColor
		{
			get
			{
				// Same read path as BackColor. Every color getter in this class goes through
				// GetNearestColor with its own key.
				return base.GetNearestColor((Color)(this.GetIndexedValue("BorderBackColor", typeof(Color))));
			}
			set
			{
				this.baseHmiObject["BorderBackColor"] = value;
			}
		}


		[System.ComponentModel.Category("ControlFrame")]
		[System.ComponentModel.DefaultValue(typeof(Color), "Black")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.Browsable(true)]
		public Color BorderColor
		{
			get
			{
				// Read path shared with BorderBackColor, using its own key and its own attribute
				// default of Black.
				return base.GetNearestColor((Color)(this.GetIndexedValue("BorderColor", typeof(Color))));
			}
			set
			{
				this.baseHmiObject["BorderColor"] = value;
			}
		}


		[System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
		[Range(MinValue=0, MaxValue=10)]
		[System.ComponentModel.Category("ControlFrame")]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		[System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public int BorderWidth
		{
			get
			{
				// The stored width is clamped to 0 through 10 on read. A stored 15 reads as 10,
				// and a stored -3 reads as 0.
				return this.BorderWidth_GetNearestLimit((int)(this.GetIndexedValue("BorderWidth", typeof(int))));
			}
			set
			{
				// No clamping on write. A value of 15 is kept as 15 in the underlying object and
				// only appears as 10 through the getter.
				this.baseHmiObject["BorderWidth"] = value;
			}
		}

		// Inclusive on both ends: 0 and 10 are valid, and -1 and 11 are not. It uses the same
		// limits as BorderWidth_GetNearestLimit.
		public bool BorderWidth_IsValid(int currentValue)
		{

			return (currentValue >= 0) && (currentValue <= 10);
		}

		// Returns the nearest value inside 0 through 10, leaving in-range values untouched. For
		// example, 7 returns 7, -5 returns 0, and 12 returns 10.
		private int BorderWidth_GetNearestLimit(int currentValue)
		{

			if (currentValue < 0) return 0;
			else
				if (currentValue > 10) return 10;
			return currentValue;
		}


		[System.ComponentModel.Browsable(false)]
		public Rectangle Bounds
		{

			get
			{
				// Unboxed as Rectangle. This key is stored separately from Left, Top, Width,
				// Height, Location and Size, and this class does not keep those keys consistent
				// with one another.
				return (Rectangle)(this.GetIndexedValue("Bounds", typeof(Rectangle)));
			}
			set
			{
				this.baseHmiObject["Bounds"] = value;
			}
		}


		[System.ComponentModel.Category("ButtonFillStyle")]
		[System.ComponentModel.DefaultValue(typeof(Color), "0xCCCCCC")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.Browsable(true)]
		public Color ButtonBackColor
		{
			get
			{
				return base.GetNearestColor((Color)(this.GetIndexedValue("ButtonBackColor", typeof(Color))));
			}
			set
			{
				this.baseHmiObject["ButtonBackColor"] = value;
			}
		}


		[System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
		[Range(FillStyle.Solid, FillStyle.RadialGradient, FillStyle.None)]
		[System.ComponentModel.Category("ButtonFillStyle")]
		[System.ComponentModel.DefaultValue(typeof(FillStyle), "Solid")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIFillStyleTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[System.ComponentModel.Browsable(true)]
		public FillStyle ButtonBackFillStyle
		{
			get
			{
				// Same fallback as AlarmSource. A value outside Solid, None and RadialGradient is
				// replaced by the default from GetDefaultValue unless the result is NotInRange.
				FillStyle val = (FillStyle)(this.GetIndexedValue("ButtonBackFillStyle", typeof(FillStyle)));
				PropertyResults result;
				if (!this.ButtonBackFillStyle_IsValid(val))
				{
					Object defVal = this.GetDefaultValue("ButtonBackFillStyle", out result);
					if (result != PropertyResults.NotInRange)
						val = (FillStyle)(defVal);
				}
				return val;
			}
			set
			{
				this.baseHmiObject["ButtonBackFillStyle"] = value;
			}
		}

		// The case order differs from the Range attribute, but the accepted set is the same three
		// members.
		public bool ButtonBackFillStyle_IsValid(FillStyle currentValue)
		{

			switch (currentValue)
			{
				case Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Solid:
				case Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.None:
				case Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.RadialGradient:
					return true;
				default:
					return false;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("ButtonBarElements")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(typeof(BarElements), "None")]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Alarm.BarElementsTypeConverter))]
		public BarElements ButtonBarElements
		{
			get
			{
				// Unlike the other enum getters, this one does not check the value, so whatever is
				// stored is returned as is.
				return (BarElements)(this.GetIndexedValue("ButtonBarElements", typeof(BarElements)));
			}
			set
			{
				this.baseHmiObject["ButtonBarElements"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("ButtonBarStyle")]
		[Range(ButtonBarStyle.ButtonBar, ButtonBarStyle.None)]
		[System.ComponentModel.Category("UTAH_Toolbar")]
		[System.ComponentModel.DefaultValue(typeof(ButtonBarStyle), "ButtonBar")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(ButtonBarStylesTypeConverter))]
		[System.ComponentModel.Browsable(true)]
		public ButtonBarStyle ButtonBarStyle
		{
			get
			{
				// A stored value other than ButtonBar or None triggers the default lookup. If that
				// lookup reports NotInRange, the stored value passes through unchanged.
				ButtonBarStyle val = (ButtonBarStyle)(this.GetIndexedValue("ButtonBarStyle", typeof(ButtonBarStyle)));
				PropertyResults result;
				if (!this.ButtonBarStyle_IsValid(val))
				{
					Object defVal = this.GetDefaultValue("ButtonBarStyle", out result);
					if (result != PropertyResults.NotInRange)
						val = (ButtonBarStyle)(defVal);
				}
				return val;
			}
			set
			{
				this.baseHmiObject["ButtonBarStyle"] = value;
			}
		}

		// Exactly two members are valid, matching the two arguments of the Range attribute.
		public bool ButtonBarStyle_IsValid(ButtonBarStyle currentValue)
		{

			switch (currentValue)
			{
				case Siemens.Welrator.Hmi.Utah.Alarm.ButtonBarStyle.ButtonBar:
				case Siemens.Welrator.Hmi.Utah.Alarm.ButtonBarStyle.None:
					return true;
				default:
					return false;
			}
		}


		[System.ComponentModel.Category("ButtonBorder")]
		[System.ComponentModel.DefaultValue(typeof(Color), "0x696969")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.Browsable(true)]
		public Color ButtonBorderBackColor
		{
			get
			{
				// Color read for the button border background, resolved through GetNearestColor
				// like the other color getters.
				return base.GetNearestColor((Color)(this.GetIndexedValue("ButtonBorderBackColor", typeof(Color))));
			}
			set
			{
				this.baseHmiObject["ButtonBorderBackColor"] = value;
			}
		}


		[System.ComponentModel.Category("ButtonBorder")]
		[System.ComponentModel.DefaultValue(typeof(Color), "0xE3E3E3")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.Browsable(true)]
		public Color ButtonBorderColor
		{
			get
			{
				// Color read for the button border line. Only this getter's key and attribute
				// default differ from ButtonBorderBackColor.
				return base.GetNearestColor((Color)(this.GetIndexedValue("ButtonBorderColor", typeof(Color))));
			}
			set
			{
				this.baseHmiObject["ButtonBorderColor"] = value;
			}
		}


		[System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
		[Range(MinValue=0, MaxValue=5)]
		[System.ComponentModel.Category("ButtonBorder")]
		[System.ComponentModel.DefaultValue(typeof(int), "2")]
		[System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public int ButtonBorderWidth
		{
			get
			{
				// The clamp range here is 0 through 5, narrower than BorderWidth. A stored 7 reads
				// as 5, and the attribute default of 2 is left unchanged.
				return this.ButtonBorderWidth_GetNearestLimit((int)(this.GetIndexedValue("ButtonBorderWidth", typeof(int))));
			}
			set
			{
				// Stores the width unclamped, so a write of 9 keeps 9 in the underlying object
				// even though reads report 5.
				this.baseHmiObject["ButtonBorderWidth"] = value;
			}
		}

		// Inclusive range 0 through 5, the same bounds ButtonBorderWidth_GetNearestLimit clamps
		// to.
		public bool ButtonBorderWidth_IsValid(int currentValue)
		{

			return (currentValue >= 0) && (currentValue <= 5);
		}

		// Clamps to 0 through 5. For example, -1 returns 0, 3 returns 3, and 6 returns 5.
		private int ButtonBorderWidth_GetNearestLimit(int currentValue)
		{

			if (currentValue < 0) return 0;
			else
				if (currentValue > 5) return 5;
			return currentValue;
		}


		[Range(MinValue=0, MaxValue=10)]
		[System.ComponentModel.Category("ButtonBorder")]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		[System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public int ButtonCornerRadius
		{
			get
			{
				// Clamped to 0 through 10 on read. For example, a stored 14 reads as 10.
				return this.ButtonCornerRadius_GetNearestLimit((int)(this.GetIndexedValue("ButtonCornerRadius", typeof(int))));
			}
			set
			{
				this.baseHmiObject["ButtonCornerRadius"] = value;
			}
		}

		public bool ButtonCornerRadius_IsValid(int currentValue)
		{

			return (currentValue >= 0) && (currentValue <= 10);
		}

		// Returns 0 for negatives, 10 for values above 10, and the input otherwise.
		private int ButtonCornerRadius_GetNearestLimit(int currentValue)
		{

			if (currentValue < 0) return 0;
			else
				if (currentValue > 10) return 10;
			return currentValue;
		}


		[System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
		[Range(LineStyle.Style3D, LineStyle.Raised, LineStyle.None)]
		[System.ComponentModel.Category("ButtonBorder")]
		[System.ComponentModel.DefaultValue(typeof(LineStyle), "Style3D")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIEnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[System.ComponentModel.Browsable(true)]
		public LineStyle ButtonEdgeStyle
		{
			get
			{
				// All three members, Style3D, None and Raised, are accepted here.
				// TableHeaderEdgeStyle further down accepts a smaller set.
				LineStyle val = (LineStyle)(this.GetIndexedValue("ButtonEdgeStyle", typeof(LineStyle)));
				PropertyResults result;
				if (!this.ButtonEdgeStyle_IsValid(val))
				{
					Object defVal = this.GetDefaultValue("ButtonEdgeStyle", out result);
					if (result != PropertyResults.NotInRange)
						val = (LineStyle)(defVal);
				}
				return val;
			}
			set
			{
				this.baseHmiObject["ButtonEdgeStyle"] = value;
			}
		}

		// The three accepted members are the same three named in the Range attribute.
		public bool ButtonEdgeStyle_IsValid(LineStyle currentValue)
		{

			switch (currentValue)
			{
				case Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Style3D:
				case Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.None:
				case Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Raised:
					return true;
				default:
					return false;
			}
		}


		[System.ComponentModel.Category("ButtonFillStyle")]
		[System.ComponentModel.DefaultValue(typeof(Color), "LightGray")]
		[System.ComponentModel.Description("ButtonFirstGradientColor")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public Color ButtonFirstGradientColor
		{
			get
			{
				// Color read through GetNearestColor, with LightGray as the attribute default. The
				// getter does not substitute that default itself.
				return base.GetNearestColor((Color)(this.GetIndexedValue("ButtonFirstGradientColor", typeof(Color))));
			}
			set
			{
				this.baseHmiObject["ButtonFirstGradientColor"] = value;
			}
		}


		[Range(MinValue=0, MaxValue=15)]
		[System.ComponentModel.Category("ButtonFillStyle")]
		[System.ComponentModel.DefaultValue(typeof(int), "14")]
		[System.ComponentModel.Description("ButtonFirstGradientOffset")]
		[System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public int ButtonFirstGradientOffset
		{
			get
			{
				// Clamped to 0 through 15 on read. The attribute default of 14 lies inside the
				// range, and a stored 20 reads as 15.
				return this.ButtonFirstGradientOffset_GetNearestLimit((int)(this.GetIndexedValue("ButtonFirstGradientOffset", typeof(int))));
			}
			set
			{
				this.baseHmiObject["ButtonFirstGradientOffset"] = value;
			}
		}

		public bool ButtonFirstGradientOffset_IsValid(int currentValue)
		{

			return (currentValue >= 0) && (currentValue <= 15);
		}

		// Clamps to 0 through 15. For example, -2 returns 0, 15 returns 15, and 16 returns 15.
		private int ButtonFirstGradientOffset_GetNearestLimit(int currentValue)
		{

			if (currentValue < 0) return 0;
			else
				if (currentValue > 15) return 15;
			return currentValue;
		}


		[System.ComponentModel.Category("ButtonFillStyle")]
		[System.ComponentModel.DefaultValue(typeof(Color), "0xCCCCCC")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
		[System.ComponentModel.Browsable(true)]
		public Color ButtonMiddleGradientColor
		{
			get
			{
				// Color read through GetNearestColor. Its RefreshProperties attribute asks the
				// property grid to repaint when it changes.
				return base.GetNearestColor((Color)(this.GetIndexedValue("ButtonMiddleGradientColor", typeof(Color))));
			}
			set
			{
				this.baseHmiObject["ButtonMiddleGradientColor"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("ButtonPositions")]
		[System.ComponentModel.Browsable(false)]
		public byte[] ButtonPositions
		{
			get
			{
				// The as cast yields null if the stored value is not a byte array. The array is
				// returned as GetIndexedValue hands it over, with no copy made in this getter.
				return this.GetIndexedValue("ButtonPositions", typeof(byte[])) as byte[];
			}
			set
			{
				// Stores the array reference as given.
				this.baseHmiObject["ButtonPositions"] = value;
			}
		}


		[System.ComponentModel.Category("ButtonFillStyle")]
		[System.ComponentModel.DefaultValue(typeof(Color), "DarkGray")]
		[System.ComponentModel.Description("ButtonSecondGradientColor")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public Color ButtonSecondGradientColor
		{
			get
			{
				// Color read through GetNearestColor, with DarkGray as the attribute default.
				return base.GetNearestColor((Color)(this.GetIndexedValue("ButtonSecondGradientColor", typeof(Color))));
			}
			set
			{
				this.baseHmiObject["ButtonSecondGradientColor"] = value;
			}
		}


		[Range(MinValue=0, MaxValue=15)]
		[System.ComponentModel.Category("ButtonFillStyle")]
		[System.ComponentModel.DefaultValue(typeof(int), "14")]
		[System.ComponentModel.Description("ButtonSecondGradientOffset")]
		[System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public int ButtonSecondGradientOffset
		{
			get
			{
				// Same 0 through 15 clamp as the first gradient offset. Each offset is clamped on
				// its own, so no ordering between the two is enforced here.
				return this.ButtonSecondGradientOffset_GetNearestLimit((int)(this.GetIndexedValue("ButtonSecondGradientOffset", typeof(int))));
			}
			set
			{
				this.baseHmiObject["ButtonSecondGradientOffset"] = value;
			}
		}

		public bool ButtonSecondGradientOffset_IsValid(int currentValue)
		{

			return (currentValue >= 0) && (currentValue <= 15);
		}

		// Returns the input clamped to 0 through 15.
		private int ButtonSecondGradientOffset_GetNearestLimit(int currentValue)
		{

			if (currentValue < 0) return 0;
			else
				if (currentValue > 15) return 15;
			return currentValue;
		}


		[Range(true)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes()]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(typeof(bool), "true")]
		public bool CanBeGrouped
		{
			get
			{
				// Read-only, since there is no setter. The getter returns the stored flag without
				// applying CanBeGrouped_IsValid, so a stored false is returned as false.
				return (bool)(this.GetIndexedValue("CanBeGrouped", typeof(bool)));
			}
		}

		// Only true is valid, matching Range(true). For example, false returns false and true
		// returns true.
		public bool CanBeGrouped_IsValid(bool currentValue)
		{

			if (!currentValue) return false;
			return true;
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("ColumnOrder")]
		[System.ComponentModel.Browsable(false)]
		public int[] ColumnOrder
		{
			get
			{
				// Returns null when the stored value is not an int array. The order values are not
				// checked against Columns or ColumnWidth here.
				return this.GetIndexedValue("ColumnOrder", typeof(int[])) as int[];
			}
			set
			{
				this.baseHmiObject["ColumnOrder"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("VisibleColumns")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.UnderlyingTypeInfo(typeof(AlarmViewBasicColumnId))]
		[System.ComponentModel.Category("UTAH_Columns")]
		[System.ComponentModel.DefaultValue((object)new short[] {
			1,
			2,
			4,
			5,
			6,
		})]
		[System.ComponentModel.Editor(typeof(UIMultipleCheckedListDropDownEditorForIList), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Alarm.ColumnElementsTypeConverter))]
		public IList Columns
		{
			get
			{
				// MapProperty names VisibleColumns, but the indexer key is Columns. The as cast
				// returns null for a missing or non-list value, and the short array in
				// DefaultValue is not applied by the getter.
				return this.GetIndexedValue("Columns", typeof(IList)) as IList;
			}
			set
			{
				this.baseHmiObject["Columns"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("ColumnsMoveable")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("UTAH_Columns")]
		[System.ComponentModel.DefaultValue(typeof(bool), "True")]
		[System.ComponentModel.Description("CheckColumnOrderVariable")]
		[System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public bool ColumnsMoveable
		{
			get
			{
				// Unboxed as bool. A null stored value throws rather than reading as the attribute
				// default of True.
				return (bool)(this.GetIndexedValue("ColumnsMoveable", typeof(bool)));
			}
			set
			{
				this.baseHmiObject["ColumnsMoveable"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="AlarmTC_AViewCHeader")]
		[NoCache(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("ColumnTexts")]
		[System.ComponentModel.DefaultValue((string)null)]
		[System.ComponentModel.Description("ColumnTextAckGroup")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		public string ColumnTextAckGroup
		{
			get
			{
				// The as cast returns null for a missing or non-string value, which matches the
				// null DefaultValue. This column header text and the ones below are marked NoCache
				// and HandleAs a text handle.
				return this.GetIndexedValue("ColumnTextAckGroup", typeof(string)) as string;
			}
			set
			{
				// Stores the string as given. Whatever the underlying object does with the text
				// handle is outside this class.
				this.baseHmiObject["ColumnTextAckGroup"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="AlarmTC_AViewCHeader")]
		[NoCache(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("ColumnTexts")]
		[System.ComponentModel.DefaultValue((string)null)]
		[System.ComponentModel.Description("ColumnTextAlarmState")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		public string ColumnTextAlarmState
		{
			get
			{
				// Header text for the alarm state column. It is read by key, and null is returned
				// when the stored value is not a string.
				return this.GetIndexedValue("ColumnTextAlarmState", typeof(string)) as string;
			}
			set
			{
				this.baseHmiObject["ColumnTextAlarmState"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="AlarmTC_AViewCHeader")]
		[NoCache(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("ColumnTexts")]
		[System.ComponentModel.DefaultValue((string)null)]
		[System.ComponentModel.Description("ColumnTextAlarmText")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		public string ColumnTextAlarmText
		{
			get
			{
				// Header text for the alarm text column. It follows the same string read path as
				// the other column texts.
				return this.GetIndexedValue("ColumnTextAlarmText", typeof(string)) as string;
			}
			set
			{
				this.baseHmiObject["ColumnTextAlarmText"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="AlarmTC_AViewCHeader")]
		[NoCache(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("ColumnTexts")]
		[System.ComponentModel.DefaultValue((string)null)]
		[System.ComponentModel.Description("ColumnTextClassName")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		public string ColumnTextClassName
		{
			get
			{
				// Header text for the class name column. A non-string stored value yields null.
				return this.GetIndexedValue("ColumnTextClassName", typeof(string)) as string;
			}
			set
			{
				this.baseHmiObject["ColumnTextClassName"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="AlarmTC_AViewCHeader")]
		[NoCache(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("ColumnTexts")]
		[System.ComponentModel.DefaultValue((string)null)]
		[System.ComponentModel.Description("ColumnTextDate")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		public string ColumnTextDate
		{
			get
			{
				// Header text for the date column. It follows the same read path as the time
				// column below.
				return this.GetIndexedValue("ColumnTextDate", typeof(string)) as string;
			}
			set
			{
				this.baseHmiObject["ColumnTextDate"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="AlarmTC_AViewCHeader")]
		[NoCache(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("ColumnTexts")]
		[System.ComponentModel.DefaultValue((string)null)]
		[System.ComponentModel.Description("ColumnTextDevice")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		public string ColumnTextDevice
		{
			get
			{
				// Header text for the device column, read under its own key.
				return this.GetIndexedValue("ColumnTextDevice", typeof(string)) as string;
			}
			set
			{
				this.baseHmiObject["ColumnTextDevice"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="AlarmTC_AViewCHeader")]
		[NoCache(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("ColumnTexts")]
		[System.ComponentModel.DefaultValue((string)null)]
		[System.ComponentModel.Description("ColumnTextDiagnosable")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		public string ColumnTextDiagnosable
		{
			get
			{
				// Header text for the diagnosable column, read under its own key.
				return this.GetIndexedValue("ColumnTextDiagnosable", typeof(string)) as string;
			}
			set
			{
				this.baseHmiObject["ColumnTextDiagnosable"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="AlarmTC_AViewCHeader")]
		[NoCache(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("ColumnTexts")]
		[System.ComponentModel.DefaultValue((string)null)]
		[System.ComponentModel.Description("ColumnTextNumber")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		public string ColumnTextNumber
		{
			get
			{
				// Header text for the number column, read under its own key.
				return this.GetIndexedValue("ColumnTextNumber", typeof(string)) as string;
			}
			set
			{
				this.baseHmiObject["ColumnTextNumber"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="AlarmTC_AViewCHeader")]
		[NoCache(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("ColumnTexts")]
		[System.ComponentModel.DefaultValue((string)null)]
		[System.ComponentModel.Description("ColumnTextTime")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		public string ColumnTextTime
		{
			get
			{
				// Header text for the time column, the last of the column texts in this class.
				return this.GetIndexedValue("ColumnTextTime", typeof(string)) as string;
			}
			set
			{
				this.baseHmiObject["ColumnTextTime"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("ColumnWidth")]
		[System.ComponentModel.Browsable(false)]
		public int[] ColumnWidth
		{
			get
			{
				// Returns null when the stored value is not an int array. No length check against
				// ColumnOrder is made here.
				return this.GetIndexedValue("ColumnWidth", typeof(int[])) as int[];
			}
			set
			{
				this.baseHmiObject["ColumnWidth"] = value;
			}
		}


		[System.ComponentModel.Browsable(false)]
		public IHmiObjectHandleEnumerable ConfiguredAlarmClasses
		{
			get
			{
				// Read-only. It returns null when the stored value does not implement
				// IHmiObjectHandleEnumerable.
				return this.GetIndexedValue("ConfiguredAlarmClasses", typeof(IHmiObjectHandleEnumerable)) as IHmiObjectHandleEnumerable;
			}
		}


		[Range(MinValue=0, MaxValue=20)]
		[System.ComponentModel.Category("ControlFrame")]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		[System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public int CornerRadius
		{
			get
			{
				// Clamped to 0 through 20, the widest radius range in this class. A stored 25
				// reads as 20.
				return this.CornerRadius_GetNearestLimit((int)(this.GetIndexedValue("CornerRadius", typeof(int))));
			}
			set
			{
				this.baseHmiObject["CornerRadius"] = value;
			}
		}

		public bool CornerRadius_IsValid(int currentValue)
		{

			return (currentValue >= 0) && (currentValue <= 20);
		}

		// Returns 0 below the range, 20 above it, and the input otherwise. For example, 21 returns
		// 20.
		private int CornerRadius_GetNearestLimit(int currentValue)
		{

			if (currentValue < 0) return 0;
			else
				if (currentValue > 20) return 20;
			return currentValue;
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("LinesPerItem")]
		[Range(MinValue=1, MaxValue=10)]
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.DefaultValue(typeof(int), "1")]
		[System.ComponentModel.Description("LinesPerAlarm")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Alarm.ShortTypeConverter))]
		public int CountOfLinesPerAlarms
		{
			get
			{
				// Not clamped, unlike the width and radius properties. A stored 0 or 12 is
				// returned as is, and the range 1 through 10 appears only in the attribute and in
				// CountOfLinesPerAlarms_IsValid.
				return (int)(this.GetIndexedValue("CountOfLinesPerAlarms", typeof(int)));
			}
			set
			{
				this.baseHmiObject["CountOfLinesPerAlarms"] = value;
			}
		}

		// Inclusive range 1 through 10, so 0 is invalid here even though 0 is valid for most
		// widths.
		public bool CountOfLinesPerAlarms_IsValid(int currentValue)
		{

			return (currentValue >= 1) && (currentValue <= 10);
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("VisibleItems")]
		[Range(MinValue=1, MaxValue=31)]
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.DefaultValue(typeof(int), "1")]
		[System.ComponentModel.Description("VisibleAlarms")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Alarm.ShortTypeConverter))]
		public int CountOfVisibleAlarms
		{
			get
			{
				// Also not clamped. The range 1 through 31 is stated only by the attribute and by
				// CountOfVisibleAlarms_IsValid.
				return (int)(this.GetIndexedValue("CountOfVisibleAlarms", typeof(int)));
			}
			set
			{
				this.baseHmiObject["CountOfVisibleAlarms"] = value;
			}
		}

		// Inclusive range 1 through 31. For example, 31 is valid and 32 is not.
		public bool CountOfVisibleAlarms_IsValid(int currentValue)
		{

			return (currentValue >= 1) && (currentValue <= 31);
		}


		[System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
		[Range(LineStyle.Style3D, LineStyle.Raised, LineStyle.None)]
		[System.ComponentModel.Category("ControlFrame")]
		[System.ComponentModel.DefaultValue(typeof(LineStyle), "Solid")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIEnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[System.ComponentModel.Browsable(true)]
		public LineStyle EdgeStyle
		{
			get
			{
				// Accepts Style3D, None and Raised. The DefaultValue attribute names Solid, which
				// is not in that set, so any fallback comes from GetDefaultValue and not from that
				// attribute.
				LineStyle val = (LineStyle)(this.GetIndexedValue("EdgeStyle", typeof(LineStyle)));
				PropertyResults result;
				if (!this.EdgeStyle_IsValid(val))
				{
					Object defVal = this.GetDefaultValue("EdgeStyle", out result);
					if (result != PropertyResults.NotInRange)
						val = (LineStyle)(defVal);
				}
				return val;
			}
			set
			{
				this.baseHmiObject["EdgeStyle"] = value;
			}
		}

		// The same three-member set as ButtonEdgeStyle_IsValid.
		public bool EdgeStyle_IsValid(LineStyle currentValue)
		{

			switch (currentValue)
			{
				case Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Style3D:
				case Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.None:
				case Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Raised:
					return true;
				default:
					return false;
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
		[Range(true)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("UTAH_Security")]
		[System.ComponentModel.DefaultValue(typeof(bool), "True")]
		[System.ComponentModel.Description("Enabled")]
		[System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public bool Enabled
		{
			get
			{
				{
					// Read as bool. A null stored value throws on the unboxing cast.
					bool val = (bool)(this.GetIndexedValue("Enabled", typeof(bool)));
					// Since only true is valid, a stored true is returned as true and a stored
					// false is inverted to true. This getter therefore returns true for every
					// stored bool.
					return this.Enabled_IsValid(val) ? val : !val;
				}
			}
			set
			{
				this.baseHmiObject["Enabled"] = value;
			}
		}

		// Only true is valid, matching Range(true).
		public bool Enabled_IsValid(bool currentValue)
		{

			if (!currentValue) return false;
			return true;
		}


		[System.ComponentModel.Browsable(false)]
		public byte[] ES2RT_ButtonPositions
		{
			get
			{
				// Read-only. It returns null when the stored value is not a byte array, and it is
				// separate from the writable ButtonPositions key.
				return this.GetIndexedValue("ES2RT_ButtonPositions", typeof(byte[])) as byte[];
			}
		}


		[System.ComponentModel.Browsable(false)]
		public int[] ES2RT_ColumnOrder
		{
			get
			{
				// Read-only int array under its own key, separate from ColumnOrder.
				return this.GetIndexedValue("ES2RT_ColumnOrder", typeof(int[])) as int[];
			}
		}


		[System.ComponentModel.Browsable(false)]
		public int[] ES2RT_ColumnWidth
		{
			get
			{
				// Read-only int array under its own key, separate from ColumnWidth.
				return this.GetIndexedValue("ES2RT_ColumnWidth", typeof(int[])) as int[];
			}
		}


		[System.ComponentModel.Browsable(false)]
		public int ES2RT_MessageAreaHeight
		{
			get
			{
				// Read-only int that is unboxed directly, so a null stored value throws.
				return (int)(this.GetIndexedValue("ES2RT_MessageAreaHeight", typeof(int)));
			}
		}


		[System.ComponentModel.Browsable(false)]
		public int ES2RT_MessageAreaWidth
		{
			get
			{
				// Read-only int under its own key, separate from MessageAreaWidth.
				return (int)(this.GetIndexedValue("ES2RT_MessageAreaWidth", typeof(int)));
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableType(".Tag.HmiTag", TypeConverter="Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", ObjectPickerInfo=Siemens.Welrator.Hmi.Utah.Common.Base.ObjectPickerInfo.ApplicableTagTypes, ValidationStyle=Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.ApplicableTagTypes)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("UTAH_Filter")]
		[System.ComponentModel.Description("Tagfilter for alarm texts")]
		public HmiObjectHandle FilterTag
		{
			get
			{
				// Returns null when no handle is stored or the stored value is not an
				// HmiObjectHandle.
				return this.GetIndexedValue("FilterTag", typeof(HmiObjectHandle)) as HmiObjectHandle;
			}
			set
			{
				this.baseHmiObject["FilterTag"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("FilterText")]
		[CharacterRestriction(MaxTextLength=254)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("UTAH_Filter")]
		[System.ComponentModel.DefaultValue(typeof(string), "")]
		[System.ComponentModel.Description("Textfilter for alarm text")]
		public string FilterText
		{
			get
			{
				// The as cast yields null for a non-string value, not the empty string from
				// DefaultValue. The 254-character limit is expressed only by the attribute.
				return this.GetIndexedValue("FilterText", typeof(string)) as string;
			}
			set
			{
				// Writes the text without checking its length.
				this.baseHmiObject["FilterText"] = value;
			}
		}


		[System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.DefaultValue(typeof(bool), "False")]
		[System.ComponentModel.Description("CheckSizeToFit")]
		[System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public bool FitToSize
		{
			get
			{
				// Plain bool read. The RefreshProperties attribute asks the grid to repaint after
				// a change.
				return (bool)(this.GetIndexedValue("FitToSize", typeof(bool)));
			}
			set
			{
				this.baseHmiObject["FitToSize"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.UnsortedEnumDisplay]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script)]
		[Range(FlashingType.None, FlashingType.Normal)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("UTAH_Flashing")]
		[System.ComponentModel.DefaultValue(typeof(FlashingType), "None")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		public FlashingType Flashing
		{
			get
			{
				// Values other than None and Normal fall back to the default from GetDefaultValue
				// unless that lookup reports NotInRange. The class-level flashing attribute names
				// this property.
				FlashingType val = (FlashingType)(this.GetIndexedValue("Flashing", typeof(FlashingType)));
				PropertyResults result;
				if (!this.Flashing_IsValid(val))
				{
					Object defVal = this.GetDefaultValue("Flashing", out result);
					if (result != PropertyResults.NotInRange)
						val = (FlashingType)(defVal);
				}
				return val;
			}
			set
			{
				this.baseHmiObject["Flashing"] = value;
			}
		}

		// Exactly None and Normal are valid, matching the two Range arguments.
		public bool Flashing_IsValid(FlashingType currentValue)
		{

			switch (currentValue)
			{
				case Siemens.Welrator.Hmi.Utah.GraphX.FlashingType.None:
				case Siemens.Welrator.Hmi.Utah.GraphX.FlashingType.Normal:
					return true;
				default:
					return false;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("FocusColor")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.DefaultValue(typeof(Color), "0x007acc")]
		[System.ComponentModel.Description("Color of focus")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.Browsable(true)]
		public Color FocusColor
		{
			get
			{
				// Color read through GetNearestColor. The MapProperty name and the key are both
				// FocusColor.
				return base.GetNearestColor((Color)(this.GetIndexedValue("FocusColor", typeof(Color))));
			}
			set
			{
				this.baseHmiObject["FocusColor"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("FocusWidth")]
		[Range(MinValue=1, MaxValue=10)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_Display")]
		[System.ComponentModel.DefaultValue(typeof(int), "2")]
		[System.ComponentModel.Description("FocusWidth")]
		[System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Alarm.ShortTypeConverter))]
		public int FocusWidth
		{
			get
			{
				// Not clamped. A stored 0 is returned as 0 even though FocusWidth_IsValid rejects
				// it.
				return (int)(this.GetIndexedValue("FocusWidth", typeof(int)));
			}
			set
			{
				this.baseHmiObject["FocusWidth"] = value;
			}
		}

		// Inclusive range 1 through 10.
		public bool FocusWidth_IsValid(int currentValue)
		{

			return (currentValue >= 1) && (currentValue <= 10);
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("ForeColor")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.DefaultValue(typeof(Color), "0x000000")]
		[System.ComponentModel.Description("Fore Color of control")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.Browsable(false)]
		public Color ForeColor
		{
			get
			{
				// Color read through GetNearestColor. It is hidden from the property grid by
				// Browsable(false).
				return base.GetNearestColor((Color)(this.GetIndexedValue("ForeColor", typeof(Color))));
			}
			set
			{
				this.baseHmiObject["ForeColor"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("GridColor")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.DefaultValue(typeof(Color), "0x000000")]
		[System.ComponentModel.Description("Color of gridlines")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.Browsable(true)]
		public Color GridlineColor
		{
			get
			{
				// MapProperty names GridColor, but the indexer key is GridlineColor.
				return base.GetNearestColor((Color)(this.GetIndexedValue("GridlineColor", typeof(Color))));
			}
			set
			{
				this.baseHmiObject["GridlineColor"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
		[Range(MinValue=0, MaxValue=5000)]
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.DefaultValue(typeof(int), "300")]
		[System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public int Height
		{
			get
			{
				// Not clamped. The attribute default of 300 matches the height part of the Size
				// default, but the two keys are stored separately.
				return (int)(this.GetIndexedValue("Height", typeof(int)));
			}
			set
			{
				this.baseHmiObject["Height"] = value;
			}
		}

		// Inclusive range 0 through 5000, so a height of 0 is valid.
		public bool Height_IsValid(int currentValue)
		{

			return (currentValue >= 0) && (currentValue <= 5000);
		}


		[System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("HorizontalScrolling")]
		[System.ComponentModel.Category("UTAH_Display")]
		[System.ComponentModel.DefaultValue(typeof(bool), "False")]
		[System.ComponentModel.Description("CheckHorizontalScrollBar")]
		[System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public bool HorizontalScrollingEnabled
		{
			get
			{
				// MapProperty names HorizontalScrolling, while the key is
				// HorizontalScrollingEnabled.
				return (bool)(this.GetIndexedValue("HorizontalScrollingEnabled", typeof(bool)));
			}
			set
			{
				this.baseHmiObject["HorizontalScrollingEnabled"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("IsRunningUnderCE")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("UTAH_General")]
		[System.ComponentModel.DefaultValue(typeof(bool), "false")]
		public bool IsRunningUnderCE
		{
			get
			{
				// A writable bool read under its own key, with no check against the actual
				// platform.
				return (bool)(this.GetIndexedValue("IsRunningUnderCE", typeof(bool)));
			}
			set
			{
				this.baseHmiObject["IsRunningUnderCE"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes()]
		[Range(MinValue=0, MaxValue=31)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_Misc")]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen")]
		public int Layer
		{
			get
			{
				// Not clamped. The range 0 through 31 is stated by the attribute and by
				// Layer_IsValid.
				return (int)(this.GetIndexedValue("Layer", typeof(int)));
			}
			set
			{
				this.baseHmiObject["Layer"] = value;
			}
		}

		// Inclusive range 0 through 31.
		public bool Layer_IsValid(int currentValue)
		{

			return (currentValue >= 0) && (currentValue <= 31);
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script)]
		[Range(MinValue=-32767, MaxValue=32767)]
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		[System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public int Left
		{
			get
			{
				// Not clamped. The Range attribute and Left_IsValid allow -32767 through 32767.
				return (int)(this.GetIndexedValue("Left", typeof(int)));
			}
			set
			{
				this.baseHmiObject["Left"] = value;
			}
		}

		// The lower bound is -32767, not -32768. For example, -32768 is invalid and -32767 is
		// valid.
		public bool Left_IsValid(int currentValue)
		{

			return (currentValue >= -32767) && (currentValue <= 32767);
		}


		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(typeof(bool), "False")]
		[System.ComponentModel.Description("LineAlarmView")]
		public bool LineAlarmView
		{
			get
			{
				// Plain bool read, hidden from the grid.
				return (bool)(this.GetIndexedValue("LineAlarmView", typeof(bool)));
			}
			set
			{
				this.baseHmiObject["LineAlarmView"] = value;
			}
		}


		[System.ComponentModel.Category("UTAH_Layout")]
		public Point Location
		{
			get
			{
				// Unboxed as Point, with no DefaultValue attribute. This class keeps it
				// independent of Left and Top.
				return (Point)(this.GetIndexedValue("Location", typeof(Point)));
			}
			set
			{
				this.baseHmiObject["Location"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("MessageAreaHeight")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		public int MessageAreaHeight
		{
			get
			{
				// Plain int read. A null stored value throws on the unboxing cast.
				return (int)(this.GetIndexedValue("MessageAreaHeight", typeof(int)));
			}
			set
			{
				this.baseHmiObject["MessageAreaHeight"] = value;
			}
		}


		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		public int MessageAreaLeft
		{
			get
			{
				// Plain int read under its own key.
				return (int)(this.GetIndexedValue("MessageAreaLeft", typeof(int)));
			}
			set
			{
				this.baseHmiObject["MessageAreaLeft"] = value;
			}
		}


		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		public int MessageAreaTop
		{
			get
			{
				// Plain int read under its own key.
				return (int)(this.GetIndexedValue("MessageAreaTop", typeof(int)));
			}
			set
			{
				this.baseHmiObject["MessageAreaTop"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("MessageAreaWidth")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		public int MessageAreaWidth
		{
			get
			{
				// Plain int read, separate from the read-only ES2RT_MessageAreaWidth key.
				return (int)(this.GetIndexedValue("MessageAreaWidth", typeof(int)));
			}
			set
			{
				this.baseHmiObject["MessageAreaWidth"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes()]
		[CharacterRestriction()]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_Misc")]
		public string Name
		{
			get
			{
				// Returns null when the stored value is not a string. CharacterRestriction is
				// declared without arguments and is not enforced here.
				return this.GetIndexedValue("Name", typeof(string)) as string;
			}
			set
			{
				this.baseHmiObject["Name"] = value;
			}
		}


		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("ControlFrame")]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		[System.ComponentModel.Description("PaddingBottom")]
		[System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		public int PaddingBottom
		{
			get
			{
				// Read-only int. None of the four padding properties has a setter in this class.
				return (int)(this.GetIndexedValue("PaddingBottom", typeof(int)));
			}
		}


		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("ControlFrame")]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		[System.ComponentModel.Description("PaddingLeft")]
		[System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		public int PaddingLeft
		{
			get
			{
				// Read-only, unboxed directly from its own key.
				return (int)(this.GetIndexedValue("PaddingLeft", typeof(int)));
			}
		}


		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("ControlFrame")]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		[System.ComponentModel.Description("PaddingRight")]
		[System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		public int PaddingRight
		{
			get
			{
				// Read-only, unboxed directly from its own key.
				return (int)(this.GetIndexedValue("PaddingRight", typeof(int)));
			}
		}


		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("ControlFrame")]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		[System.ComponentModel.Description("PaddingTop")]
		[System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		public int PaddingTop
		{
			get
			{
				// Read-only, unboxed directly from its own key.
				return (int)(this.GetIndexedValue("PaddingTop", typeof(int)));
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("PreferredUseOnAck")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(typeof(bool), "False")]
		public bool PreferredUseOnAck
		{
			get
			{
				// Plain bool read, hidden from the grid.
				return (bool)(this.GetIndexedValue("PreferredUseOnAck", typeof(bool)));
			}
			set
			{
				this.baseHmiObject["PreferredUseOnAck"] = value;
			}
		}


		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(typeof(bool), "True")]
		public bool SecurityForSimpleViewEnabled
		{
			get
			{
				// Read-only bool. A null stored value throws on the unboxing cast.
				return (bool)(this.GetIndexedValue("SecurityForSimpleViewEnabled", typeof(bool)));
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("SelectionBackColor")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.DefaultValue(typeof(Color), "0x0000FF")]
		[System.ComponentModel.Description("Background color of the selected item")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.Browsable(true)]
		public Color SelectionBackColor
		{
			get
			{
				// Color read through GetNearestColor for the selected row background.
				return base.GetNearestColor((Color)(this.GetIndexedValue("SelectionBackColor", typeof(Color))));
			}
			set
			{
				this.baseHmiObject["SelectionBackColor"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("SelectionForeColor")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.DefaultValue(typeof(Color), "0xFFFFFF")]
		[System.ComponentModel.Description("Text color of the selected item")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.Browsable(true)]
		public Color SelectionForeColor
		{
			get
			{
				// Color read through GetNearestColor for the selected row text.
				return base.GetNearestColor((Color)(this.GetIndexedValue("SelectionForeColor", typeof(Color))));
			}
			set
			{
				this.baseHmiObject["SelectionForeColor"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("SeparateText")]
		[Range(!true)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("UTAH_Columns")]
		[System.ComponentModel.DefaultValue(typeof(bool), "False")]
		[System.ComponentModel.Description("CheckTextAcrossColumns")]
		[System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public bool SeparateLineForAlarmText
		{
			get
			{
				{
					// Read as bool under the key SeparateLineForAlarmText, not the MapProperty
					// name SeparateText.
					bool val = (bool)(this.GetIndexedValue("SeparateLineForAlarmText", typeof(bool)));
					// Only false is valid, so a stored true is inverted to false and a stored
					// false stays false. The getter returns false for every stored bool.
					return this.SeparateLineForAlarmText_IsValid(val) ? val : !val;
				}
			}
			set
			{
				this.baseHmiObject["SeparateLineForAlarmText"] = value;
			}
		}

		// The inverse of Enabled_IsValid: false is valid and true is not, matching Range(!true).
		public bool SeparateLineForAlarmText_IsValid(bool currentValue)
		{

			if (currentValue) return false;
			return true;
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("AcknowledgeButtonVisible")]
		[System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[System.ComponentModel.Category("UTAH_Toolbar")]
		[System.ComponentModel.DefaultValue(typeof(bool), "False")]
		[System.ComponentModel.Description("CheckACKButton")]
		[System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public bool ShowAcknowledgeButton
		{
			get
			{
				// MapProperty names AcknowledgeButtonVisible, and the key is
				// ShowAcknowledgeButton. RefreshProperties.All asks the grid to re-query every
				// property after a change.
				return (bool)(this.GetIndexedValue("ShowAcknowledgeButton", typeof(bool)));
			}
			set
			{
				this.baseHmiObject["ShowAcknowledgeButton"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableType(".Tag.HmiTag", TypeConverter="Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", ValidationStyle=Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.ApplicableTagTypes)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("UTAH_Display")]
		[System.ComponentModel.Description("ControlTagForDisplayArea")]
		public HmiObjectHandle ShowAlarmsFromDate
		{
			get
			{
				// Returns the stored handle, or null when none is stored or the value has another
				// type.
				return this.GetIndexedValue("ShowAlarmsFromDate", typeof(HmiObjectHandle)) as HmiObjectHandle;
			}
			set
			{
				this.baseHmiObject["ShowAlarmsFromDate"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("QuittableMessages")]
		[System.ComponentModel.Category("UTAH_General")]
		[System.ComponentModel.DefaultValue(typeof(bool), "True")]
		[System.ComponentModel.Description("CheckAlarmsToBeACK")]
		[System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public bool ShowAlarmsToAcknowledge
		{
			get
			{
				// The key differs from the MapProperty name QuittableMessages.
				return (bool)(this.GetIndexedValue("ShowAlarmsToAcknowledge", typeof(bool)));
			}
			set
			{
				this.baseHmiObject["ShowAlarmsToAcknowledge"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("HeaderVisible")]
		[System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
		[System.ComponentModel.Category("UTAH_Columns")]
		[System.ComponentModel.DefaultValue(typeof(bool), "True")]
		[System.ComponentModel.Description("CheckHeadings")]
		[System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public bool ShowColumnHeaders
		{
			get
			{
				// The key differs from the MapProperty name HeaderVisible.
				return (bool)(this.GetIndexedValue("ShowColumnHeaders", typeof(bool)));
			}
			set
			{
				this.baseHmiObject["ShowColumnHeaders"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("HelpButtonVisible")]
		[System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[System.ComponentModel.Category("UTAH_Toolbar")]
		[System.ComponentModel.DefaultValue(typeof(bool), "False")]
		[System.ComponentModel.Description("CheckHelpButton")]
		[System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public bool ShowHelpButton
		{
			get
			{
				// The key differs from the MapProperty name HelpButtonVisible.
				return (bool)(this.GetIndexedValue("ShowHelpButton", typeof(bool)));
			}
			set
			{
				this.baseHmiObject["ShowHelpButton"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("GridVisible")]
		[System.ComponentModel.Category("UTAH_Display")]
		[System.ComponentModel.DefaultValue(typeof(bool), "False")]
		[System.ComponentModel.Description("CheckGridLines")]
		[System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public bool ShowHorizontalGridlines
		{
			get
			{
				// The key differs from the MapProperty name GridVisible.
				return (bool)(this.GetIndexedValue("ShowHorizontalGridlines", typeof(bool)));
			}
			set
			{
				this.baseHmiObject["ShowHorizontalGridlines"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("LoopInAlarmButtonVisible")]
		[System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[System.ComponentModel.Category("UTAH_Toolbar")]
		[System.ComponentModel.DefaultValue(typeof(bool), "False")]
		[System.ComponentModel.Description("CheckEditButton")]
		[System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public bool ShowLoopInAlarmButton
		{
			get
			{
				// The key differs from the MapProperty name LoopInAlarmButtonVisible.
				return (bool)(this.GetIndexedValue("ShowLoopInAlarmButton", typeof(bool)));
			}
			set
			{
				this.baseHmiObject["ShowLoopInAlarmButton"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("MilliSeconds")]
		[System.ComponentModel.Category("UTAH_Columns")]
		[System.ComponentModel.DefaultValue(typeof(bool), "False")]
		[System.ComponentModel.Description("CheckTimeAccurateToMilliseconds")]
		[System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public bool ShowMilliseconds
		{
			get
			{
				// The key differs from the MapProperty name MilliSeconds.
				return (bool)(this.GetIndexedValue("ShowMilliseconds", typeof(bool)));
			}
			set
			{
				this.baseHmiObject["ShowMilliseconds"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("LinedUpMessages")]
		[System.ComponentModel.Category("UTAH_General")]
		[System.ComponentModel.DefaultValue(typeof(bool), "True")]
		[System.ComponentModel.Description("CheckQueuedAlarm")]
		[System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public bool ShowPendingAlarms
		{
			get
			{
				// The key differs from the MapProperty name LinedUpMessages.
				return (bool)(this.GetIndexedValue("ShowPendingAlarms", typeof(bool)));
			}
			set
			{
				this.baseHmiObject["ShowPendingAlarms"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
		[Siemens.Welrator.Hmi.Utah.Common.Base.IgnoreForScripting()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.DefaultValue(typeof(Size), "600,300")]
		public Size Size
		{
			get
			{
				// Stored under its own Size key. The default of 600,300 matches the Width and
				// Height defaults, but this class never syncs Size with Width or Height.
				return (Size)(this.GetIndexedValue("Size", typeof(Size)));
			}
			set
			{
				this.baseHmiObject["Size"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("Sorting")]
		[System.ComponentModel.Category("UTAH_Columns")]
		[System.ComponentModel.DefaultValue(typeof(SortByTimeDirection), "Descending")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		public SortByTimeDirection SortByTimeDirection
		{
			get
			{
				// Unlike the other enum getters, this one has no validation, so the stored value
				// is returned as is.
				return (SortByTimeDirection)(this.GetIndexedValue("SortByTimeDirection", typeof(SortByTimeDirection)));
			}
			set
			{
				this.baseHmiObject["SortByTimeDirection"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("ItemsSortable")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("UTAH_Columns")]
		[System.ComponentModel.DefaultValue(typeof(bool), "True")]
		[System.ComponentModel.Description("CheckSortingOfEachColumnPossible")]
		[System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public bool SortByTimeEnabled
		{
			get
			{
				// Plain bool read. The key differs from the MapProperty name ItemsSortable.
				return (bool)(this.GetIndexedValue("SortByTimeEnabled", typeof(bool)));
			}
			set
			{
				this.baseHmiObject["SortByTimeEnabled"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Animation | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script)]
		[Range(MinValue=-1, MaxValue=32767)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("UTAH_General")]
		[System.ComponentModel.DefaultValue(typeof(int), "1")]
		public int TabIndex
		{
			get
			{
				// Not clamped. The valid range -1 through 32767 is stated by the attribute and by
				// TabIndex_IsValid.
				return (int)(this.GetIndexedValue("TabIndex", typeof(int)));
			}
			set
			{
				this.baseHmiObject["TabIndex"] = value;
			}
		}

		// Inclusive range -1 through 32767, so -1 is valid and -2 is not.
		public bool TabIndex_IsValid(int currentValue)
		{

			return (currentValue >= -1) && (currentValue <= 32767);
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
		[Range(MinValue=-1, MaxValue=-1)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(typeof(int), "-1")]
		public int TabIndexAlpha
		{
			get
			{
				// Returns the stored value even when it is not -1, because the getter does not
				// apply TabIndexAlpha_IsValid.
				return (int)(this.GetIndexedValue("TabIndexAlpha", typeof(int)));
			}
			set
			{
				this.baseHmiObject["TabIndexAlpha"] = value;
			}
		}

		// Both bounds are -1, so -1 is the only valid value.
		public bool TabIndexAlpha_IsValid(int currentValue)
		{

			return (currentValue >= -1) && (currentValue <= -1);
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("TableBackColor")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.DefaultValue(typeof(Color), "0xCCCCCC")]
		[System.ComponentModel.Description("Table Back Color of control")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.Browsable(true)]
		public Color TableBackColor
		{
			get
			{
				// Color read through GetNearestColor. The class-level back color animation
				// attribute names this property.
				return base.GetNearestColor((Color)(this.GetIndexedValue("TableBackColor", typeof(Color))));
			}
			set
			{
				this.baseHmiObject["TableBackColor"] = value;
			}
		}


		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.DefaultValue(typeof(Color), "0xe6e6e8")]
		[System.ComponentModel.Description("Even row Back Color of control")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public Color TableEvenRowBackColor
		{
			get
			{
				// Color read through GetNearestColor for even rows, with no ColorToRGBConverter
				// attribute on this one.
				return base.GetNearestColor((Color)(this.GetIndexedValue("TableEvenRowBackColor", typeof(Color))));
			}
			set
			{
				this.baseHmiObject["TableEvenRowBackColor"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
		[FontStyleRange(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline)]
		[NoCache(true)]
		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("Font")]
		[System.ComponentModel.Category("UTAH_TextFormat")]
		[System.ComponentModel.DefaultValue(typeof(Font), "Tahoma,15px")]
		[System.ComponentModel.Description("TableFont")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIFontTypeConverter))]
		public Font TableFont
		{
			get
			{
				// The as cast yields null for a missing or non-Font value. That null is still
				// passed to GetNearestFont, and its result is returned.
				return base.GetNearestFont(this.GetIndexedValue("TableFont", typeof(Font)) as Font);
			}
			set
			{
				// Stores the font reference as given.
				this.baseHmiObject["TableFont"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("TableForeColor")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.DefaultValue(typeof(Color), "0x000000")]
		[System.ComponentModel.Description("Table ForeColor of control")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		public Color TableForeColor
		{
			get
			{
				// Color read through GetNearestColor. The class-level fore color animation
				// attribute names this property.
				return base.GetNearestColor((Color)(this.GetIndexedValue("TableForeColor", typeof(Color))));
			}
			set
			{
				this.baseHmiObject["TableForeColor"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("TableHeaderBackColor")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.DefaultValue(typeof(Color), "0x9999CC")]
		[System.ComponentModel.Description("Header back color of table")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.Browsable(true)]
		public Color TableHeaderBackColor
		{
			get
			{
				// Color read through GetNearestColor for the header background.
				return base.GetNearestColor((Color)(this.GetIndexedValue("TableHeaderBackColor", typeof(Color))));
			}
			set
			{
				this.baseHmiObject["TableHeaderBackColor"] = value;
			}
		}


		[System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
		[Range(FillStyle.Solid, FillStyle.RadialGradient, FillStyle.None)]
		[System.ComponentModel.Category("TableHeaderFillStyle")]
		[System.ComponentModel.DefaultValue(typeof(FillStyle), "Solid")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIFillStyleTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[System.ComponentModel.Browsable(true)]
		public FillStyle TableHeaderBackFillStyle
		{
			get
			{
				// Same Solid, None and RadialGradient set as ButtonBackFillStyle, with the same
				// fallback through GetDefaultValue.
				FillStyle val = (FillStyle)(this.GetIndexedValue("TableHeaderBackFillStyle", typeof(FillStyle)));
				PropertyResults result;
				if (!this.TableHeaderBackFillStyle_IsValid(val))
				{
					Object defVal = this.GetDefaultValue("TableHeaderBackFillStyle", out result);
					if (result != PropertyResults.NotInRange)
						val = (FillStyle)(defVal);
				}
				return val;
			}
			set
			{
				this.baseHmiObject["TableHeaderBackFillStyle"] = value;
			}
		}

		// Identical membership to ButtonBackFillStyle_IsValid.
		public bool TableHeaderBackFillStyle_IsValid(FillStyle currentValue)
		{

			switch (currentValue)
			{
				case Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Solid:
				case Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.None:
				case Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.RadialGradient:
					return true;
				default:
					return false;
			}
		}


		[System.ComponentModel.Category("TableHeaderBorder")]
		[System.ComponentModel.DefaultValue(typeof(Color), "0x696969")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.Browsable(true)]
		public Color TableHeaderBorderBackColor
		{
			get
			{
				// Color read through GetNearestColor for the header border background.
				return base.GetNearestColor((Color)(this.GetIndexedValue("TableHeaderBorderBackColor", typeof(Color))));
			}
			set
			{
				this.baseHmiObject["TableHeaderBorderBackColor"] = value;
			}
		}


		[System.ComponentModel.Category("TableHeaderBorder")]
		[System.ComponentModel.DefaultValue(typeof(Color), "0xE3E3E3")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.Browsable(true)]
		public Color TableHeaderBorderColor
		{
			get
			{
				// Color read through GetNearestColor for the header border line.
				return base.GetNearestColor((Color)(this.GetIndexedValue("TableHeaderBorderColor", typeof(Color))));
			}
			set
			{
				this.baseHmiObject["TableHeaderBorderColor"] = value;
			}
		}


		[System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
		[Range(MinValue=0, MaxValue=5)]
		[System.ComponentModel.Category("TableHeaderBorder")]
		[System.ComponentModel.DefaultValue(typeof(int), "2")]
		[System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public int TableHeaderBorderWidth
		{
			get
			{
				// Clamped to 0 through 5 on read. A stored 8 reads as 5.
				return this.TableHeaderBorderWidth_GetNearestLimit((int)(this.GetIndexedValue("TableHeaderBorderWidth", typeof(int))));
			}
			set
			{
				this.baseHmiObject["TableHeaderBorderWidth"] = value;
			}
		}

		public bool TableHeaderBorderWidth_IsValid(int currentValue)
		{

			return (currentValue >= 0) && (currentValue <= 5);
		}

		// Returns 0 for negatives, 5 above 5, and the input otherwise.
		private int TableHeaderBorderWidth_GetNearestLimit(int currentValue)
		{

			if (currentValue < 0) return 0;
			else
				if (currentValue > 5) return 5;
			return currentValue;
		}


		[Range(MinValue=0, MaxValue=10)]
		[System.ComponentModel.Category("TableHeaderBorder")]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		[System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public int TableHeaderCornerRadius
		{
			get
			{
				// Clamped to 0 through 10 on read.
				return this.TableHeaderCornerRadius_GetNearestLimit((int)(this.GetIndexedValue("TableHeaderCornerRadius", typeof(int))));
			}
			set
			{
				this.baseHmiObject["TableHeaderCornerRadius"] = value;
			}
		}

		public bool TableHeaderCornerRadius_IsValid(int currentValue)
		{

			return (currentValue >= 0) && (currentValue <= 10);
		}

		// Returns the input clamped to 0 through 10. For example, 11 returns 10.
		private int TableHeaderCornerRadius_GetNearestLimit(int currentValue)
		{

			if (currentValue < 0) return 0;
			else
				if (currentValue > 10) return 10;
			return currentValue;
		}


		[System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
		[Range(LineStyle.Style3D, LineStyle.Raised)]
		[System.ComponentModel.Category("TableHeaderBorder")]
		[System.ComponentModel.DefaultValue(typeof(LineStyle), "Style3D")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIEnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[System.ComponentModel.Browsable(true)]
		public LineStyle TableHeaderEdgeStyle
		{
			get
			{
				// Only Style3D and Raised pass. A stored None, which ButtonEdgeStyle and EdgeStyle
				// accept, fails here and goes through the default lookup.
				LineStyle val = (LineStyle)(this.GetIndexedValue("TableHeaderEdgeStyle", typeof(LineStyle)));
				PropertyResults result;
				if (!this.TableHeaderEdgeStyle_IsValid(val))
				{
					Object defVal = this.GetDefaultValue("TableHeaderEdgeStyle", out result);
					if (result != PropertyResults.NotInRange)
						val = (LineStyle)(defVal);
				}
				return val;
			}
			set
			{
				this.baseHmiObject["TableHeaderEdgeStyle"] = value;
			}
		}

		// Two members only, matching the two-argument Range attribute.
		public bool TableHeaderEdgeStyle_IsValid(LineStyle currentValue)
		{

			switch (currentValue)
			{
				case Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Style3D:
				case Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Raised:
					return true;
				default:
					return false;
			}
		}


		[System.ComponentModel.Category("TableHeaderFillStyle")]
		[System.ComponentModel.DefaultValue(typeof(Color), "LightGray")]
		[System.ComponentModel.Description("TableHeaderFirstGradientColor")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public Color TableHeaderFirstGradientColor
		{
			get
			{
				// Color read through GetNearestColor, with LightGray as the attribute default.
				return base.GetNearestColor((Color)(this.GetIndexedValue("TableHeaderFirstGradientColor", typeof(Color))));
			}
			set
			{
				this.baseHmiObject["TableHeaderFirstGradientColor"] = value;
			}
		}


		[Range(MinValue=0, MaxValue=15)]
		[System.ComponentModel.Category("TableHeaderFillStyle")]
		[System.ComponentModel.DefaultValue(typeof(int), "15")]
		[System.ComponentModel.Description("TableHeaderFirstGradientOffset")]
		[System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public int TableHeaderFirstGradientOffset
		{
			get
			{
				// Clamped to 0 through 15. The attribute default of 15 sits exactly at the upper
				// limit and is returned unchanged.
				return this.TableHeaderFirstGradientOffset_GetNearestLimit((int)(this.GetIndexedValue("TableHeaderFirstGradientOffset", typeof(int))));
			}
			set
			{
				this.baseHmiObject["TableHeaderFirstGradientOffset"] = value;
			}
		}

		public bool TableHeaderFirstGradientOffset_IsValid(int currentValue)
		{

			return (currentValue >= 0) && (currentValue <= 15);
		}

		// Returns the input clamped to 0 through 15.
		private int TableHeaderFirstGradientOffset_GetNearestLimit(int currentValue)
		{

			if (currentValue < 0) return 0;
			else
				if (currentValue > 15) return 15;
			return currentValue;
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
		[FontStyleRange(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline)]
		[NoCache(true)]
		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("HeaderFont")]
		[System.ComponentModel.Category("UTAH_TextFormat")]
		[System.ComponentModel.DefaultValue(typeof(Font), "Tahoma,15px")]
		[System.ComponentModel.Description("TableHeaderFont")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIFontTypeConverter))]
		[System.ComponentModel.Browsable(true)]
		public Font TableHeaderFont
		{
			get
			{
				// MapProperty names HeaderFont, while the key is TableHeaderFont. A non-Font value
				// becomes null before GetNearestFont is called.
				return base.GetNearestFont(this.GetIndexedValue("TableHeaderFont", typeof(Font)) as Font);
			}
			set
			{
				this.baseHmiObject["TableHeaderFont"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("TableHeaderForeColor")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.DefaultValue(typeof(Color), "0x000000")]
		[System.ComponentModel.Description("Header foreColor of table")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.Browsable(true)]
		public Color TableHeaderForeColor
		{
			get
			{
				// Color read through GetNearestColor for the header text.
				return base.GetNearestColor((Color)(this.GetIndexedValue("TableHeaderForeColor", typeof(Color))));
			}
			set
			{
				this.baseHmiObject["TableHeaderForeColor"] = value;
			}
		}


		[System.ComponentModel.Category("TableHeaderFillStyle")]
		[System.ComponentModel.DefaultValue(typeof(Color), "0x9999CC")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public Color TableHeaderMiddleGradientColor
		{
			get
			{
				// Color read through GetNearestColor for the middle stop of the header gradient.
				return base.GetNearestColor((Color)(this.GetIndexedValue("TableHeaderMiddleGradientColor", typeof(Color))));
			}
			set
			{
				this.baseHmiObject["TableHeaderMiddleGradientColor"] = value;
			}
		}


		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("TableHeaderBorder")]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		[System.ComponentModel.Description("TableHeaderPaddingBottom")]
		[System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		public int TableHeaderPaddingBottom
		{
			get
			{
				// Read-only. The four header padding values cannot be written through this class.
				return (int)(this.GetIndexedValue("TableHeaderPaddingBottom", typeof(int)));
			}
		}


		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("TableHeaderBorder")]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		[System.ComponentModel.Description("TableHeaderPaddingLeft")]
		[System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		public int TableHeaderPaddingLeft
		{
			get
			{
				// Read-only int under its own key.
				return (int)(this.GetIndexedValue("TableHeaderPaddingLeft", typeof(int)));
			}
		}


		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("TableHeaderBorder")]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		[System.ComponentModel.Description("TableHeaderPaddingRight")]
		[System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		public int TableHeaderPaddingRight
		{
			get
			{
				// Read-only int under its own key.
				return (int)(this.GetIndexedValue("TableHeaderPaddingRight", typeof(int)));
			}
		}


		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("TableHeaderBorder")]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		[System.ComponentModel.Description("TableHeaderPaddingTop")]
		[System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		public int TableHeaderPaddingTop
		{
			get
			{
				// Read-only int under its own key.
				return (int)(this.GetIndexedValue("TableHeaderPaddingTop", typeof(int)));
			}
		}


		[System.ComponentModel.Category("TableHeaderFillStyle")]
		[System.ComponentModel.DefaultValue(typeof(Color), "DarkGray")]
		[System.ComponentModel.Description("TableHeaderSecondGradientColor")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public Color TableHeaderSecondGradientColor
		{
			get
			{
				// Color read through GetNearestColor, with DarkGray as the attribute default.
				return base.GetNearestColor((Color)(this.GetIndexedValue("TableHeaderSecondGradientColor", typeof(Color))));
			}
			set
			{
				this.baseHmiObject["TableHeaderSecondGradientColor"] = value;
			}
		}


		[Range(MinValue=0, MaxValue=15)]
		[System.ComponentModel.Category("TableHeaderFillStyle")]
		[System.ComponentModel.DefaultValue(typeof(int), "15")]
		[System.ComponentModel.Description("TableHeaderSecondGradientOffset")]
		[System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public int TableHeaderSecondGradientOffset
		{
			get
			{
				// Clamped to 0 through 15 on read, independently of the first offset.
				return this.TableHeaderSecondGradientOffset_GetNearestLimit((int)(this.GetIndexedValue("TableHeaderSecondGradientOffset", typeof(int))));
			}
			set
			{
				this.baseHmiObject["TableHeaderSecondGradientOffset"] = value;
			}
		}

		public bool TableHeaderSecondGradientOffset_IsValid(int currentValue)
		{

			return (currentValue >= 0) && (currentValue <= 15);
		}

		// Returns the input clamped to 0 through 15.
		private int TableHeaderSecondGradientOffset_GetNearestLimit(int currentValue)
		{

			if (currentValue < 0) return 0;
			else
				if (currentValue > 15) return 15;
			return currentValue;
		}


		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		public int ToolbarHeight
		{
			get
			{
				// Plain int read. The four toolbar geometry values are stored under separate keys
				// and are not derived from one another here.
				return (int)(this.GetIndexedValue("ToolbarHeight", typeof(int)));
			}
			set
			{
				this.baseHmiObject["ToolbarHeight"] = value;
			}
		}


		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		public int ToolbarLeft
		{
			get
			{
				// Plain int read under its own key.
				return (int)(this.GetIndexedValue("ToolbarLeft", typeof(int)));
			}
			set
			{
				this.baseHmiObject["ToolbarLeft"] = value;
			}
		}


		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		public int ToolbarTop
		{
			get
			{
				// Plain int read under its own key.
				return (int)(this.GetIndexedValue("ToolbarTop", typeof(int)));
			}
			set
			{
				this.baseHmiObject["ToolbarTop"] = value;
			}
		}


		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		public int ToolbarWidth
		{
			get
			{
				// Plain int read under its own key.
				return (int)(this.GetIndexedValue("ToolbarWidth", typeof(int)));
			}
			set
			{
				this.baseHmiObject["ToolbarWidth"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script)]
		[Range(MinValue=-32767, MaxValue=32767)]
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		[System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public int Top
		{
			get
			{
				// Not clamped. The range -32767 through 32767 is stated by the attribute and by
				// Top_IsValid.
				return (int)(this.GetIndexedValue("Top", typeof(int)));
			}
			set
			{
				this.baseHmiObject["Top"] = value;
			}
		}

		// Inclusive range -32767 through 32767, the same as Left_IsValid.
		public bool Top_IsValid(int currentValue)
		{

			return (currentValue >= -32767) && (currentValue <= 32767);
		}


		[System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
		[System.ComponentModel.Category("ButtonFillStyle")]
		[System.ComponentModel.DefaultValue(typeof(bool), "True")]
		[System.ComponentModel.Description("UseButtonFirstGradient")]
		[System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public bool UseButtonFirstGradient
		{
			get
			{
				// Plain bool read. The grid repaints when it changes.
				return (bool)(this.GetIndexedValue("UseButtonFirstGradient", typeof(bool)));
			}
			set
			{
				this.baseHmiObject["UseButtonFirstGradient"] = value;
			}
		}


		[System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
		[System.ComponentModel.Category("ButtonFillStyle")]
		[System.ComponentModel.DefaultValue(typeof(bool), "True")]
		[System.ComponentModel.Description("UseButtonSecondGradient")]
		[System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public bool UseButtonSecondGradient
		{
			get
			{
				// Plain bool read, separate from UseButtonFirstGradient.
				return (bool)(this.GetIndexedValue("UseButtonSecondGradient", typeof(bool)));
			}
			set
			{
				this.baseHmiObject["UseButtonSecondGradient"] = value;
			}
		}


		[System.ComponentModel.Category("UTAH_Designs")]
		[System.ComponentModel.DefaultValue(typeof(bool), "false")]
		[System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public bool UseDesignColorSchema
		{
			get
			{
				// Plain bool read under its own key.
				return (bool)(this.GetIndexedValue("UseDesignColorSchema", typeof(bool)));
			}
			set
			{
				this.baseHmiObject["UseDesignColorSchema"] = value;
			}
		}


		[System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
		[System.ComponentModel.Category("TableHeaderFillStyle")]
		[System.ComponentModel.DefaultValue(typeof(bool), "True")]
		[System.ComponentModel.Description("UseTableHeaderFirstGradient")]
		[System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public bool UseTableHeaderFirstGradient
		{
			get
			{
				// Plain bool read for the first header gradient.
				return (bool)(this.GetIndexedValue("UseTableHeaderFirstGradient", typeof(bool)));
			}
			set
			{
				this.baseHmiObject["UseTableHeaderFirstGradient"] = value;
			}
		}


		[System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
		[System.ComponentModel.Category("TableHeaderFillStyle")]
		[System.ComponentModel.DefaultValue(typeof(bool), "True")]
		[System.ComponentModel.Description("UseTableHeaderSecondGradient")]
		[System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public bool UseTableHeaderSecondGradient
		{
			get
			{
				// Plain bool read for the second header gradient.
				return (bool)(this.GetIndexedValue("UseTableHeaderSecondGradient", typeof(bool)));
			}
			set
			{
				this.baseHmiObject["UseTableHeaderSecondGradient"] = value;
			}
		}


		[System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("VerticalScrollBar")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("UTAH_Display")]
		[System.ComponentModel.DefaultValue(typeof(bool), "True")]
		[System.ComponentModel.Description("CheckVerticalScrollBar")]
		[System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public bool VerticalScrollBarEnabled
		{
			get
			{
				// Stored under VerticalScrollBarEnabled, separate from VerticalScrollingEnabled
				// below. This class does not link the two.
				return (bool)(this.GetIndexedValue("VerticalScrollBarEnabled", typeof(bool)));
			}
			set
			{
				this.baseHmiObject["VerticalScrollBarEnabled"] = value;
			}
		}


		[System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("VerticalScrolling")]
		[System.ComponentModel.Category("UTAH_Display")]
		[System.ComponentModel.DefaultValue(typeof(bool), "True")]
		[System.ComponentModel.Description("CheckVerticalScrolling")]
		[System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public bool VerticalScrollingEnabled
		{
			get
			{
				// The key differs from the MapProperty name VerticalScrolling.
				return (bool)(this.GetIndexedValue("VerticalScrollingEnabled", typeof(bool)));
			}
			set
			{
				this.baseHmiObject["VerticalScrollingEnabled"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("ViewType")]
		[System.ComponentModel.RefreshProperties(RefreshProperties.All)]
		[Range(AlarmViewBasicMode.Complex)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.DefaultValue(typeof(AlarmViewBasicMode), "Complex")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(AlarmViewBasicModeTypeConverter))]
		public AlarmViewBasicMode ViewType
		{
			get
			{
				// Only Complex is valid here, so any other stored mode falls back through
				// GetDefaultValue unless that lookup reports NotInRange.
				AlarmViewBasicMode val = (AlarmViewBasicMode)(this.GetIndexedValue("ViewType", typeof(AlarmViewBasicMode)));
				PropertyResults result;
				if (!this.ViewType_IsValid(val))
				{
					Object defVal = this.GetDefaultValue("ViewType", out result);
					if (result != PropertyResults.NotInRange)
						val = (AlarmViewBasicMode)(defVal);
				}
				return val;
			}
			set
			{
				this.baseHmiObject["ViewType"] = value;
			}
		}

		// Accepts a single member, matching the one-argument Range attribute.
		public bool ViewType_IsValid(AlarmViewBasicMode currentValue)
		{

			switch (currentValue)
			{
				case Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode.Complex:
					return true;
				default:
					return false;
			}
		}


		[Range(AlarmViewBasicMode.Complex, AlarmViewBasicMode.Compact, AlarmViewBasicMode.Flat)]
		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("ViewTypeForSaveStream")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(typeof(AlarmViewBasicMode), "Complex")]
		[System.ComponentModel.TypeConverterAttribute(typeof(AlarmViewBasicModeTypeConverter))]
		public AlarmViewBasicMode ViewTypeForSaveStream
		{
			get
			{
				// Unlike ViewType, this getter accepts Complex, Compact and Flat, so a stored
				// Compact is returned here while ViewType would replace it.
				AlarmViewBasicMode val = (AlarmViewBasicMode)(this.GetIndexedValue("ViewTypeForSaveStream", typeof(AlarmViewBasicMode)));
				PropertyResults result;
				if (!this.ViewTypeForSaveStream_IsValid(val))
				{
					Object defVal = this.GetDefaultValue("ViewTypeForSaveStream", out result);
					if (result != PropertyResults.NotInRange)
						val = (AlarmViewBasicMode)(defVal);
				}
				return val;
			}
			set
			{
				this.baseHmiObject["ViewTypeForSaveStream"] = value;
			}
		}

		// Three members are valid, the same three named in the Range attribute.
		public bool ViewTypeForSaveStream_IsValid(AlarmViewBasicMode currentValue)
		{

			switch (currentValue)
			{
				case Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode.Complex:
				case Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode.Flat:
				case Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode.Compact:
					return true;
				default:
					return false;
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Animation | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(typeof(bool), "true")]
		public bool Visible
		{
			get
			{
				// Plain bool read. A null stored value throws on the unboxing cast.
				return (bool)(this.GetIndexedValue("Visible", typeof(bool)));
			}
			set
			{
				this.baseHmiObject["Visible"] = value;
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
		[Range(MinValue=0, MaxValue=5000)]
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.DefaultValue(typeof(int), "600")]
		[System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public int Width
		{
			get
			{
				// Not clamped. The attribute default of 600 matches the width part of the Size
				// default.
				return (int)(this.GetIndexedValue("Width", typeof(int)));
			}
			set
			{
				this.baseHmiObject["Width"] = value;
			}
		}

		// Inclusive range 0 through 5000.
		public bool Width_IsValid(int currentValue)
		{

			return (currentValue >= 0) && (currentValue <= 5000);
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEvent(0)]
		public event System.EventHandler Activate
		{
			// Both accessors are empty, so subscribing stores no handler and this class never
			// raises the event.
			add
			{
			}
			remove
			{
			}
		}



		[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEvent(1)]
		public event System.EventHandler Deactivate
		{
			// Like Activate, the handler passed to add or remove is discarded.
			add
			{
			}
			remove
			{
			}
		}
	}
}
