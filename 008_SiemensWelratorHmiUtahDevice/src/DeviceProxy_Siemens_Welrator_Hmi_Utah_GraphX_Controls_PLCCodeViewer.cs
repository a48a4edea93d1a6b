/*
 * Wraps a PLC code viewer screen item behind typed properties, reading and writing each value by
 * its string key on an IPropertyAccess object. Reads go through the inherited GetIndexedValue with
 * the expected type. Most bounded integer reads are clamped by a private *_GetNearestLimit helper,
 * colours are passed through GetNearestColor and fonts through GetNearestFont. Writes go straight
 * to the baseHmiObject indexer with no clamping or validation, so a value outside its Range can be
 * stored and is only clamped when read back. The constructor or the BaseHmiObject setter must fill
 * baseHmiObject before any setter runs. Static members describe fixed capabilities, and
 * GetTargetType registers a type-name mapping once per process and then resolves the target type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using Siemens.Welrator.Hmi.Utah;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
using Siemens.Welrator.Hmi.Utah.GraphX.Design;

namespace Siemens.Welrator.Hmi.Utah.Device
{
	/// <summary>
	/// The class-level attributes refer to properties of this class by name: Flashing for flashing
	/// animation, PathHeaderFont for the font, PathHeaderBackColor and PathHeaderForeColor for the
	/// colour pipette, and DrawingAreaForeColor and DrawingAreaBackColor for foreground and
	/// background animation. Renaming any of those properties without updating these strings breaks
	/// that link.
	/// </summary>
	[AnimationAppearanceFlashing(new string[]
	{
		"Flashing"
	})]
	[FontPropertyName(FontPropertyName = "PathHeaderFont")]
	[ColorPropertyNames(Pipette_BackColor = "PathHeaderBackColor", Pipette_TextColor = "PathHeaderForeColor")]
	[AnimationAppearanceForeColor(new string[]
	{
		"DrawingAreaForeColor"
	})]
	[AnimationAppearanceBackColor(new string[]
	{
		"DrawingAreaBackColor"
	})]
	[Designer(typeof(TableBasedControlDesigner))]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_PLCCodeViewer : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
	{
		// Static, so it is shared by every instance; GetTargetType sets it to false after the
		// first registration, and later calls skip the RegisterType step.
		private static bool IsNotRegistered = true;

		// Holds the same object as the base BaseHmiObject, typed as IPropertyAccess so that every
		// setter can write through its string indexer; it is null until the constructor or the
		// BaseHmiObject setter assigns it.
		private IPropertyAccess baseHmiObject;

		// Keeps the base object and the local IPropertyAccess reference in step, so reads (through
		// the base) and writes (through baseHmiObject) reach the same underlying object.
		public override IHmiObject BaseHmiObject
		{
			get
			{
				return base.BaseHmiObject;
			}
			set
			{
				// The base is updated first and the local cache second, so both refer to the new
				// object once the setter returns.
				base.BaseHmiObject = value;
				// The as cast gives null when the value does not implement IPropertyAccess; after
				// that, any property setter on this proxy throws NullReferenceException on the
				// indexer call.
				baseHmiObject = (value as IPropertyAccess);
			}
		}

		// Not a fixed answer; it forwards to the static ScreenItemView.AllTagTypesAllowed, so its
		// value follows whatever that member returns.
		public static bool AllTagTypesAllowed
		{
			get
			{
				return ScreenItemView.AllTagTypesAllowed;
			}
		}

		// Constant capability flag; it does not depend on the wrapped object.
		public static bool IsEditModeSupported
		{
			get
			{
				return true;
			}
		}

		// Parallel to s_SupportedToolbarDefaultColumnsWidth by index: entry 0 goes with width 160,
		// entry 1 with 90, entry 2 with 600. Both arrays must keep the same length and order.
		private static string[] s_SupportedToolbarDefaultColumnsName = new string[3]
		{
			"GridEditor_ButtonName",
			"Visible",
			"GridEditor_CommentInfo"
		};

		// Returns the static array itself, not a copy, so every caller sees the same three entries
		// and any write to an element is seen by all later readers.
		public static string[] SupportedToolbarDefaultColumnsName
		{
			get
			{
				return s_SupportedToolbarDefaultColumnsName;
			}
		}

		// Widths for the toolbar grid columns named in s_SupportedToolbarDefaultColumnsName,
		// matched by position; the three values add up to 850.
		private static int[] s_SupportedToolbarDefaultColumnsWidth = new int[3]
		{
			160,
			90,
			600
		};

		// Returns the shared static array directly, like SupportedToolbarDefaultColumnsName.
		public static int[] SupportedToolbarDefaultColumnsWidth
		{
			get
			{
				return s_SupportedToolbarDefaultColumnsWidth;
			}
		}

		// Constant capability flag, independent of the wrapped object.
		public static bool SupportsIsNumberOfVisibleLinesDisabledState
		{
			get
			{
				return true;
			}
		}

		// Eight consecutive ids, 20 through 27 inclusive. Membership, not order, is what a lookup
		// against this list depends on.
		private static IList<int> s_ValidToolbarButtonIds = new List<int>
		{
			20,
			21,
			22,
			23,
			24,
			25,
			26,
			27
		};

		// Hands out the shared List instance as IList<int>, so callers can read and also change
		// the same static list.
		public static IList<int> ValidToolbarButtonIds
		{
			get
			{
				return s_ValidToolbarButtonIds;
			}
		}

		// The getter uses an as cast, so it yields null when no HmiObjectHandle is stored under
		// Authorization; the setter stores the handle as given.
		[ApplicableType(".RTSecurity.HmiRTAuthorization")]
		[TypeConverter(typeof(HmiObjectHandleTypeConverter))]
		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor", typeof(UITypeEditor))]
		[Browsable(true)]
		[SupportedDynamicTypes(SupportedDynamicTypes.String)]
		[PropertyChangedEvent]
		[Category("UTAH_Security")]
		public HmiObjectHandle Authorization
		{
			get
			{
				return GetIndexedValue("Authorization", typeof(HmiObjectHandle)) as HmiObjectHandle;
			}
			set
			{
				baseHmiObject["Authorization"] = value;
			}
		}

		// The getter unboxes with a direct (Color) cast, so the stored value must be a boxed
		// Color; the result then passes through the inherited GetNearestColor before it is
		// returned. The same read path is used by every Color property below.
		[DefaultValue(typeof(Color), "White")]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[Category("ControlFrame")]
		[Browsable(true)]
		public Color BorderBackColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("BorderBackColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["BorderBackColor"] = value;
			}
		}

		[TypeConverter(typeof(ColorToRGBConverter))]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[DefaultValue(typeof(Color), "Black")]
		[Category("ControlFrame")]
		[Browsable(true)]
		public Color BorderColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("BorderColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["BorderColor"] = value;
			}
		}

		// Inclusive range check from 0 to 10, matching the Range attribute on BorderWidth: 0 and
		// 10 pass, -1 and 11 fail.
		public bool BorderWidth_IsValid(int currentValue)
		{
			if (currentValue >= 0 && currentValue <= 10)
			{
				return true;
			}
			return false;
		}

		// Clamps into 0..10 instead of rejecting: -3 becomes 0, 14 becomes 10, and 7 is returned
		// unchanged.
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

		// The setter writes the raw value while the getter clamps it. Storing 25, for example,
		// keeps 25 in the object, but this property reads back 10.
		[DefaultValue(typeof(int), "0")]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Range(MinValue = 0, MaxValue = 10)]
		[Category("ControlFrame")]
		[Browsable(true)]
		public int BorderWidth
		{
			get
			{
				return BorderWidth_GetNearestLimit((int)GetIndexedValue("BorderWidth", typeof(int)));
			}
			set
			{
				baseHmiObject["BorderWidth"] = value;
			}
		}

		// Hidden from the property grid. It is read and written under its own Bounds key, separate
		// from the Left, Top, Width, Height, Location and Size keys.
		[Browsable(false)]
		public Rectangle Bounds
		{
			get
			{
				return (Rectangle)GetIndexedValue("Bounds", typeof(Rectangle));
			}
			set
			{
				baseHmiObject["Bounds"] = value;
			}
		}

		// Solid button background colour; read through GetNearestColor like the other colours.
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[DefaultValue(typeof(Color), "0xCCCCCC")]
		[Category("ButtonFillStyle")]
		[Browsable(true)]
		public Color ButtonBackColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("ButtonBackColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["ButtonBackColor"] = value;
			}
		}

		// Accepts exactly the three FillStyle members Gradient, None and Solid. Any other value,
		// including an undefined number cast to FillStyle, gives false.
		public bool ButtonBackFillStyle_IsValid(FillStyle currentValue)
		{
			switch (currentValue)
			{
			case FillStyle.Gradient:
			case FillStyle.None:
			case FillStyle.Solid:
				return true;
			default:
				return false;
			}
		}

		// Unlike the integer properties, the getter applies no limit here: it returns whatever
		// FillStyle is stored, even a value that ButtonBackFillStyle_IsValid would reject.
		[Editor(typeof(UIFillStyleTypeEditor), typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[Range(FillStyle.Solid, FillStyle.Gradient, FillStyle.None)]
		[DefaultValue(typeof(FillStyle), "Solid")]
		[Category("ButtonFillStyle")]
		[Browsable(true)]
		public FillStyle ButtonBackFillStyle
		{
			get
			{
				return (FillStyle)GetIndexedValue("ButtonBackFillStyle", typeof(FillStyle));
			}
			set
			{
				baseHmiObject["ButtonBackFillStyle"] = value;
			}
		}

		// Colour for the back side of the button border, kept apart from ButtonBorderColor.
		[DefaultValue(typeof(Color), "0x696969")]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[Category("ButtonBorder")]
		[Browsable(true)]
		public Color ButtonBorderBackColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("ButtonBorderBackColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["ButtonBorderBackColor"] = value;
			}
		}

		// Front colour of the button border, read through GetNearestColor.
		[DefaultValue(typeof(Color), "0xE3E3E3")]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[Category("ButtonBorder")]
		[Browsable(true)]
		public Color ButtonBorderColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("ButtonBorderColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["ButtonBorderColor"] = value;
			}
		}

		// Inclusive check from 0 to 5, the same bounds as the Range attribute on
		// ButtonBorderWidth.
		public bool ButtonBorderWidth_IsValid(int currentValue)
		{
			if (currentValue >= 0 && currentValue <= 5)
			{
				return true;
			}
			return false;
		}

		// Clamps into 0..5: for example -1 becomes 0, 9 becomes 5, and 3 stays 3.
		private int ButtonBorderWidth_GetNearestLimit(int currentValue)
		{
			if (currentValue < 0)
			{
				return 0;
			}
			if (currentValue > 5)
			{
				return 5;
			}
			return currentValue;
		}

		// Default 2 lies inside 0..5. The getter clamps on read, while the setter stores the value
		// unchanged.
		[DefaultValue(typeof(int), "2")]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Range(MinValue = 0, MaxValue = 5)]
		[Category("ButtonBorder")]
		[Browsable(true)]
		public int ButtonBorderWidth
		{
			get
			{
				return ButtonBorderWidth_GetNearestLimit((int)GetIndexedValue("ButtonBorderWidth", typeof(int)));
			}
			set
			{
				baseHmiObject["ButtonBorderWidth"] = value;
			}
		}

		// Inclusive check from 0 to 10 for the button corner radius.
		public bool ButtonCornerRadius_IsValid(int currentValue)
		{
			if (currentValue >= 0 && currentValue <= 10)
			{
				return true;
			}
			return false;
		}

		// Clamps into 0..10; a stored 12 reads back as 10.
		private int ButtonCornerRadius_GetNearestLimit(int currentValue)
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

		// Unlike BorderWidth and ButtonBorderWidth, this property has no RefreshProperties
		// attribute. Reads are still clamped by ButtonCornerRadius_GetNearestLimit.
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Range(MinValue = 0, MaxValue = 10)]
		[DefaultValue(typeof(int), "0")]
		[Category("ButtonBorder")]
		[Browsable(true)]
		public int ButtonCornerRadius
		{
			get
			{
				return ButtonCornerRadius_GetNearestLimit((int)GetIndexedValue("ButtonCornerRadius", typeof(int)));
			}
			set
			{
				baseHmiObject["ButtonCornerRadius"] = value;
			}
		}

		// Accepts Gradient, None and Solid; every other LineStyle value gives false.
		public bool ButtonEdgeStyle_IsValid(LineStyle currentValue)
		{
			switch (currentValue)
			{
			case LineStyle.Gradient:
			case LineStyle.None:
			case LineStyle.Solid:
				return true;
			default:
				return false;
			}
		}

		// The getter returns the stored LineStyle without any check against
		// ButtonEdgeStyle_IsValid.
		[Editor(typeof(UIEnumEditor), typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[Range(LineStyle.Solid, LineStyle.Gradient, Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.None)]
		[DefaultValue(typeof(LineStyle), "Style3D")]
		[Category("ButtonBorder")]
		[Browsable(true)]
		public LineStyle ButtonEdgeStyle
		{
			get
			{
				return (LineStyle)GetIndexedValue("ButtonEdgeStyle", typeof(LineStyle));
			}
			set
			{
				baseHmiObject["ButtonEdgeStyle"] = value;
			}
		}

		// Colour for the first gradient band of the button fill; it has a matching
		// ButtonFirstGradientOffset and a UseButtonFirstGradient flag.
		[Description("ButtonFirstGradientColor")]
		[DefaultValue(typeof(Color), "LightGray")]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[Category("ButtonFillStyle")]
		[Browsable(true)]
		public Color ButtonFirstGradientColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("ButtonFirstGradientColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["ButtonFirstGradientColor"] = value;
			}
		}

		// Inclusive check from 0 to 15.
		public bool ButtonFirstGradientOffset_IsValid(int currentValue)
		{
			if (currentValue >= 0 && currentValue <= 15)
			{
				return true;
			}
			return false;
		}

		// Clamps into 0..15: a stored 20 reads back as 15, and -2 reads back as 0.
		private int ButtonFirstGradientOffset_GetNearestLimit(int currentValue)
		{
			if (currentValue < 0)
			{
				return 0;
			}
			if (currentValue > 15)
			{
				return 15;
			}
			return currentValue;
		}

		// Default 14 lies one below the upper bound 15. The value is clamped on read only.
		[Description("ButtonFirstGradientOffset")]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Range(MinValue = 0, MaxValue = 15)]
		[DefaultValue(typeof(int), "14")]
		[Category("ButtonFillStyle")]
		[Browsable(true)]
		public int ButtonFirstGradientOffset
		{
			get
			{
				return ButtonFirstGradientOffset_GetNearestLimit((int)GetIndexedValue("ButtonFirstGradientOffset", typeof(int)));
			}
			set
			{
				baseHmiObject["ButtonFirstGradientOffset"] = value;
			}
		}

		// Middle colour of the button gradient, between the first and second gradient colours.
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[DefaultValue(typeof(Color), "0xCCCCCC")]
		[Category("ButtonFillStyle")]
		[Browsable(true)]
		public Color ButtonMiddleGradientColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("ButtonMiddleGradientColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["ButtonMiddleGradientColor"] = value;
			}
		}

		// Colour for the second gradient band of the button fill, paired with
		// ButtonSecondGradientOffset.
		[DefaultValue(typeof(Color), "DarkGray")]
		[Description("ButtonSecondGradientColor")]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[Category("ButtonFillStyle")]
		[Browsable(true)]
		public Color ButtonSecondGradientColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("ButtonSecondGradientColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["ButtonSecondGradientColor"] = value;
			}
		}

		// Same 0..15 inclusive check as the first gradient offset.
		public bool ButtonSecondGradientOffset_IsValid(int currentValue)
		{
			if (currentValue >= 0 && currentValue <= 15)
			{
				return true;
			}
			return false;
		}

		// Clamps into 0..15, the same way as ButtonFirstGradientOffset_GetNearestLimit.
		private int ButtonSecondGradientOffset_GetNearestLimit(int currentValue)
		{
			if (currentValue < 0)
			{
				return 0;
			}
			if (currentValue > 15)
			{
				return 15;
			}
			return currentValue;
		}

		// Default 14, clamped on read into 0..15.
		[Description("ButtonSecondGradientOffset")]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Range(MinValue = 0, MaxValue = 15)]
		[DefaultValue(typeof(int), "14")]
		[Category("ButtonFillStyle")]
		[Browsable(true)]
		public int ButtonSecondGradientOffset
		{
			get
			{
				return ButtonSecondGradientOffset_GetNearestLimit((int)GetIndexedValue("ButtonSecondGradientOffset", typeof(int)));
			}
			set
			{
				baseHmiObject["ButtonSecondGradientOffset"] = value;
			}
		}

		// Returns its argument unchanged in effect: true gives true and false gives false,
		// matching Range(true), which allows only true.
		public bool CanBeGrouped_IsValid(bool currentValue)
		{
			if (!currentValue)
			{
				return false;
			}
			return true;
		}

		// Read-only and hidden. Because of the inversion in the getter, it yields true for both
		// possible stored values.
		[DefaultValue(typeof(bool), "true")]
		[Range(true)]
		[Browsable(false)]
		public bool CanBeGrouped
		{
			get
			{
				// Unboxes the stored flag; a missing or non-bool value makes this cast throw.
				bool canBeGrouped = (bool)GetIndexedValue("CanBeGrouped", typeof(bool));
				// Trace: a stored false fails the check and is returned inverted as true; a stored
				// true passes and is returned as true.
				if (!CanBeGrouped_IsValid(canBeGrouped))
				{
					return !canBeGrouped;
				}
				return canBeGrouped;
			}
		}

		// Hidden array property with default 0,1,2. The getter's as cast yields null when no int[]
		// is stored.
		[Browsable(false)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[DefaultValue(new int[] { 0, 1, 2 })]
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

		// The collection is read with an as cast, so the getter gives null when the stored object
		// is not a PLCCodeViewerDataCollection. IgnoreForScripting and NoGroupProperty keep it out
		// of scripting and out of grouped edits.
		[Editor(typeof(UIDropDownPLCCodeViewerEditor), typeof(UITypeEditor))]
		[PropertyChangedEvent]
		[TextCategory(CategoryName = "HMIScreenTC_RuntimeText03")]
		[NoGroupProperty]
		[IgnoreForScripting]
		[Category("TableColumns")]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		public PLCCodeViewerDataCollection Columns
		{
			get
			{
				return GetIndexedValue("Columns", typeof(PLCCodeViewerDataCollection)) as PLCCodeViewerDataCollection;
			}
			set
			{
				baseHmiObject["Columns"] = value;
			}
		}

		// Hidden from the grid. The getter unboxes a stored bool, so the key must hold one.
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(bool), "true")]
		[Category("UTAH_Layout")]
		[Browsable(false)]
		public bool ColumnsMovable
		{
			get
			{
				return (bool)GetIndexedValue("ColumnsMovable", typeof(bool));
			}
			set
			{
				baseHmiObject["ColumnsMovable"] = value;
			}
		}

		// Header text for the comment column. NoCache(true) and the HandleAs mapping to an HmiText
		// handle apply to it, yet it is exposed here as a plain string; the default is null.
		[RefreshProperties(RefreshProperties.Repaint)]
		[HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
		[TextCategory(CategoryName = "HMIScreenTC_RuntimeText03")]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[NoCache(true)]
		[DefaultValue(null)]
		[Category("TableColumns")]
		[Browsable(true)]
		public string CommentColumnHeader
		{
			get
			{
				return GetIndexedValue("CommentColumnHeader", typeof(string)) as string;
			}
			set
			{
				baseHmiObject["CommentColumnHeader"] = value;
			}
		}

		// Inclusive check from 0 to 5000, shared in form by the other column widths.
		public bool CommentColumnWidth_IsValid(int currentValue)
		{
			if (currentValue >= 0 && currentValue <= 5000)
			{
				return true;
			}
			return false;
		}

		// Clamps into 0..5000; a stored 6000 reads back as 5000, and -10 reads back as 0.
		private int CommentColumnWidth_GetNearestLimit(int currentValue)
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

		// Default 150, the same as SymbolnameColumnWidth. Reads are clamped, writes are stored
		// raw.
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Range(MinValue = 0, MaxValue = 5000)]
		[DefaultValue(typeof(int), "150")]
		[Category("TableColumns")]
		[Browsable(true)]
		public int CommentColumnWidth
		{
			get
			{
				return CommentColumnWidth_GetNearestLimit((int)GetIndexedValue("CommentColumnWidth", typeof(int)));
			}
			set
			{
				baseHmiObject["CommentColumnWidth"] = value;
			}
		}

		// Has no Browsable attribute, unlike most neighbouring properties; it is a plain bool read
		// and write.
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(bool), "true")]
		[Category("TableColumns")]
		public bool CommentVisible
		{
			get
			{
				return (bool)GetIndexedValue("CommentVisible", typeof(bool));
			}
			set
			{
				baseHmiObject["CommentVisible"] = value;
			}
		}

		// Inclusive check from 0 to 20, a wider range than the 0..10 used for ButtonCornerRadius
		// and TableHeaderCornerRadius.
		public bool CornerRadius_IsValid(int currentValue)
		{
			if (currentValue >= 0 && currentValue <= 20)
			{
				return true;
			}
			return false;
		}

		// Clamps into 0..20; 25 becomes 20.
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

		// Frame corner radius, clamped into 0..20 on read.
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Range(MinValue = 0, MaxValue = 20)]
		[DefaultValue(typeof(int), "0")]
		[Category("ControlFrame")]
		[Browsable(true)]
		public int CornerRadius
		{
			get
			{
				return CornerRadius_GetNearestLimit((int)GetIndexedValue("CornerRadius", typeof(int)));
			}
			set
			{
				baseHmiObject["CornerRadius"] = value;
			}
		}

		// Read-only through this proxy: there is no setter, so the style handle can only be read
		// here, and the as cast yields null when none is stored.
		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor", typeof(UITypeEditor))]
		[TypeConverter(typeof(HmiObjectHandleTypeConverter))]
		[ApplicableType("Siemens.Welrator.Hmi.Utah.Styles.HmiStyleVersion", GenericBrowserId = "StyleView")]
		[NoGroupProperty]
		[NoCache]
		[Category("UTAH_Designs")]
		[Browsable(true)]
		public HmiObjectHandle DeviceStyle
		{
			get
			{
				return GetIndexedValue("DeviceStyle", typeof(HmiObjectHandle)) as HmiObjectHandle;
			}
		}

		// One of the two properties named by the class-level animation attributes; read through
		// GetNearestColor.
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(Color), "White")]
		[Category("UTAH_Appearance")]
		public Color DrawingAreaBackColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("DrawingAreaBackColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["DrawingAreaBackColor"] = value;
			}
		}

		// Named by AnimationAppearanceForeColor on the class, so its name must stay
		// DrawingAreaForeColor.
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(Color), "Black")]
		[Category("UTAH_Appearance")]
		public Color DrawingAreaForeColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("DrawingAreaForeColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["DrawingAreaForeColor"] = value;
			}
		}

		// Accepts Gradient, None and Solid, the same set as ButtonEdgeStyle_IsValid.
		public bool EdgeStyle_IsValid(LineStyle currentValue)
		{
			switch (currentValue)
			{
			case LineStyle.Gradient:
			case LineStyle.None:
			case LineStyle.Solid:
				return true;
			default:
				return false;
			}
		}

		// Frame edge style, returned as stored with no limit applied.
		[Editor(typeof(UIEnumEditor), typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[Range(LineStyle.Solid, LineStyle.Gradient, Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.None)]
		[DefaultValue(typeof(LineStyle), "Solid")]
		[Category("ControlFrame")]
		[Browsable(true)]
		public LineStyle EdgeStyle
		{
			get
			{
				return (LineStyle)GetIndexedValue("EdgeStyle", typeof(LineStyle));
			}
			set
			{
				baseHmiObject["EdgeStyle"] = value;
			}
		}

		// The only property here marked as dynamic through a tag (SupportedDynamicTypes.Tag). It
		// is a plain bool read and write.
		[SupportedDynamicTypes(SupportedDynamicTypes.Tag)]
		[PropertyChangedEvent]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[DefaultValue(typeof(bool), "True")]
		[Category("UTAH_Security")]
		[Browsable(true)]
		public bool Enabled
		{
			get
			{
				return (bool)GetIndexedValue("Enabled", typeof(bool));
			}
			set
			{
				baseHmiObject["Enabled"] = value;
			}
		}

		// Hidden from the grid, but named by the class-level AnimationAppearanceFlashing
		// attribute; the stored value is unboxed as FlashingType.
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.EnumString)]
		[DefaultValue(typeof(FlashingType), "None")]
		[Category("UTAH_Appearance")]
		[Browsable(false)]
		public FlashingType Flashing
		{
			get
			{
				return (FlashingType)GetIndexedValue("Flashing", typeof(FlashingType));
			}
			set
			{
				baseHmiObject["Flashing"] = value;
			}
		}

		// Colour used for the focus frame, paired with FocusWidth.
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(Color), "0x94B6E7")]
		[Category("UTAH_General")]
		public Color FocusColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("FocusColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["FocusColor"] = value;
			}
		}

		// Lower bound is 1, not 0: 0 fails and 1 through 10 pass.
		public bool FocusWidth_IsValid(int currentValue)
		{
			if (currentValue >= 1 && currentValue <= 10)
			{
				return true;
			}
			return false;
		}

		// Clamps into 1..10: a stored 0 reads back as 1, and 15 reads back as 10.
		private int FocusWidth_GetNearestLimit(int currentValue)
		{
			if (currentValue < 1)
			{
				return 1;
			}
			if (currentValue > 10)
			{
				return 10;
			}
			return currentValue;
		}

		// Default 2 lies inside 1..10. The clamp guarantees a read of at least 1.
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Range(MinValue = 1, MaxValue = 10)]
		[DefaultValue(typeof(int), "2")]
		[Category("UTAH_General")]
		public int FocusWidth
		{
			get
			{
				return FocusWidth_GetNearestLimit((int)GetIndexedValue("FocusWidth", typeof(int)));
			}
			set
			{
				baseHmiObject["FocusWidth"] = value;
			}
		}

		// Inclusive check from 0 to 100.
		public bool GraphDetailAreaSpace_IsValid(int currentValue)
		{
			if (currentValue >= 0 && currentValue <= 100)
			{
				return true;
			}
			return false;
		}

		// Clamps into 0..100; 130 becomes 100, and -5 becomes 0.
		private int GraphDetailAreaSpace_GetNearestLimit(int currentValue)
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

		// Default 50, the midpoint of the 0..100 range.
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Range(MinValue = 0, MaxValue = 100)]
		[DefaultValue(typeof(int), "50")]
		[Category("UTAH_Layout")]
		[Browsable(true)]
		public int GraphDetailAreaSpace
		{
			get
			{
				return GraphDetailAreaSpace_GetNearestLimit((int)GetIndexedValue("GraphDetailAreaSpace", typeof(int)));
			}
			set
			{
				baseHmiObject["GraphDetailAreaSpace"] = value;
			}
		}

		// Inclusive check from 0 to 5000.
		public bool Height_IsValid(int currentValue)
		{
			if (currentValue >= 0 && currentValue <= 5000)
			{
				return true;
			}
			return false;
		}

		// Clamps into 0..5000; -1 becomes 0.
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

		// Default 300 matches the height in the Size default of 480,300. Height is stored under
		// its own key, separate from Size.
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.String)]
		[PropertyChangedEvent]
		[Range(MinValue = 0, MaxValue = 5000)]
		[DefaultValue(typeof(int), "300")]
		[Category("UTAH_Layout")]
		[Browsable(true)]
		public int Height
		{
			get
			{
				return Height_GetNearestLimit((int)GetIndexedValue("Height", typeof(int)));
			}
			set
			{
				baseHmiObject["Height"] = value;
			}
		}

		// Help text with word wrap enabled. Like the column headers, it is treated as an HmiText
		// handle but exposed here as a string read through an as cast.
		[TextObjectProperties(WordWrap = true)]
		[HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
		[TextCategory(CategoryName = "HMIScreenTC_InfoHelpScreen01")]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[NoCache(true)]
		[DefaultValue("")]
		[Category("UTAH_Misc")]
		[Browsable(true)]
		public string HelpText
		{
			get
			{
				return GetIndexedValue("HelpText", typeof(string)) as string;
			}
			set
			{
				baseHmiObject["HelpText"] = value;
			}
		}

		// Hidden array with default 1,2,3, one higher in each position than the ColumnOrder
		// default. It is read and written under its own key, apart from ColumnOrder.
		[Browsable(false)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[DefaultValue(new int[] { 1, 2, 3 })]
		public int[] InternalColumnOrder
		{
			get
			{
				return GetIndexedValue("InternalColumnOrder", typeof(int[])) as int[];
			}
			set
			{
				baseHmiObject["InternalColumnOrder"] = value;
			}
		}

		// Editor and converter are named by assembly-qualified strings, so they are resolved by
		// name at run time. Reads are not clamped.
		[PropertyChangedEvent]
		[Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(UITypeEditor))]
		[TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen")]
		[SupportedDynamicTypes]
		[DefaultValue(typeof(int), "0")]
		[Category("UTAH_Misc")]
		[Browsable(true)]
		public int Layer
		{
			get
			{
				return (int)GetIndexedValue("Layer", typeof(int));
			}
			set
			{
				baseHmiObject["Layer"] = value;
			}
		}

		// Inclusive check from -32767 to 32767; -32768 fails.
		public bool Left_IsValid(int currentValue)
		{
			if (currentValue >= -32767 && currentValue <= 32767)
			{
				return true;
			}
			return false;
		}

		// No clamp helper exists for Left, so the getter returns the stored value exactly, even
		// outside the Range limits.
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.ControlProperty)]
		[PropertyChangedEvent]
		[Range(MinValue = -32767, MaxValue = 32767)]
		[DefaultValue(typeof(int), "0")]
		[Category("UTAH_Layout")]
		[Browsable(true)]
		public int Left
		{
			get
			{
				return (int)GetIndexedValue("Left", typeof(int));
			}
			set
			{
				baseHmiObject["Left"] = value;
			}
		}

		// Hidden and excluded from scripting; it unboxes a stored Point under its own key.
		[SupportedDynamicTypes(SupportedDynamicTypes.EnumString)]
		[Browsable(false)]
		[PropertyChangedEvent]
		[Category("UTAH_Layout")]
		[IgnoreForScripting]
		public Point Location
		{
			get
			{
				return (Point)GetIndexedValue("Location", typeof(Point));
			}
			set
			{
				baseHmiObject["Location"] = value;
			}
		}

		// Screen item name. CharacterRestriction applies to its value; the getter yields null when
		// no string is stored.
		[CharacterRestriction]
		[PropertyChangedEvent]
		[SupportedDynamicTypes]
		[Category("UTAH_Misc")]
		[Browsable(true)]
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

		// Read-only through this proxy: no setter is declared.
		[SupportedDynamicTypes(SupportedDynamicTypes.String)]
		[Browsable(false)]
		[Category("UTAH_Misc")]
		public string NavigateTo
		{
			get
			{
				return GetIndexedValue("NavigateTo", typeof(string)) as string;
			}
		}

		// Lower bound 1: 0 fails and 1 through 20 pass.
		public bool NumberOfVisibleLines_IsValid(int currentValue)
		{
			if (currentValue >= 1 && currentValue <= 20)
			{
				return true;
			}
			return false;
		}

		// Clamps into 1..20: 0 becomes 1, 25 becomes 20.
		private int NumberOfVisibleLines_GetNearestLimit(int currentValue)
		{
			if (currentValue < 1)
			{
				return 1;
			}
			if (currentValue > 20)
			{
				return 20;
			}
			return currentValue;
		}

		// Default 5. Reads are clamped so they never go below 1, while writes pass through
		// unchecked.
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.String)]
		[Range(MinValue = 1, MaxValue = 20)]
		[DefaultValue(typeof(int), "5")]
		[Category("UTAH_Layout")]
		[Browsable(true)]
		public int NumberOfVisibleLines
		{
			get
			{
				return NumberOfVisibleLines_GetNearestLimit((int)GetIndexedValue("NumberOfVisibleLines", typeof(int)));
			}
			set
			{
				baseHmiObject["NumberOfVisibleLines"] = value;
			}
		}

		// Header text for the operand column; it is handled like CommentColumnHeader.
		[RefreshProperties(RefreshProperties.Repaint)]
		[HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
		[TextCategory(CategoryName = "HMIScreenTC_RuntimeText03")]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[NoCache(true)]
		[DefaultValue(null)]
		[Category("TableColumns")]
		[Browsable(true)]
		public string OperandColumnHeader
		{
			get
			{
				return GetIndexedValue("OperandColumnHeader", typeof(string)) as string;
			}
			set
			{
				baseHmiObject["OperandColumnHeader"] = value;
			}
		}

		// Inclusive check from 0 to 5000.
		public bool OperandColumnWidth_IsValid(int currentValue)
		{
			if (currentValue >= 0 && currentValue <= 5000)
			{
				return true;
			}
			return false;
		}

		// Clamps into 0..5000.
		private int OperandColumnWidth_GetNearestLimit(int currentValue)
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

		// Default 70, narrower than the 150 default of the comment and symbol-name columns.
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Range(MinValue = 0, MaxValue = 5000)]
		[DefaultValue(typeof(int), "70")]
		[Category("TableColumns")]
		[Browsable(true)]
		public int OperandColumnWidth
		{
			get
			{
				return OperandColumnWidth_GetNearestLimit((int)GetIndexedValue("OperandColumnWidth", typeof(int)));
			}
			set
			{
				baseHmiObject["OperandColumnWidth"] = value;
			}
		}

		// Toggles the operand column and refreshes the grid when changed.
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(bool), "true")]
		[Category("TableColumns")]
		public bool OperandVisible
		{
			get
			{
				return (bool)GetIndexedValue("OperandVisible", typeof(bool));
			}
			set
			{
				baseHmiObject["OperandVisible"] = value;
			}
		}

		// One of four hidden padding values, each defaulting to 0 and read without clamping.
		[Browsable(false)]
		[DefaultValue(0)]
		public int PaddingBottom
		{
			get
			{
				return (int)GetIndexedValue("PaddingBottom", typeof(int));
			}
			set
			{
				baseHmiObject["PaddingBottom"] = value;
			}
		}

		// Stored under PaddingLeft; no range limits are applied.
		[DefaultValue(0)]
		[Browsable(false)]
		public int PaddingLeft
		{
			get
			{
				return (int)GetIndexedValue("PaddingLeft", typeof(int));
			}
			set
			{
				baseHmiObject["PaddingLeft"] = value;
			}
		}

		// Stored under PaddingRight; no range limits are applied.
		[DefaultValue(0)]
		[Browsable(false)]
		public int PaddingRight
		{
			get
			{
				return (int)GetIndexedValue("PaddingRight", typeof(int));
			}
			set
			{
				baseHmiObject["PaddingRight"] = value;
			}
		}

		// Stored under PaddingTop; no range limits are applied.
		[Browsable(false)]
		[DefaultValue(0)]
		public int PaddingTop
		{
			get
			{
				return (int)GetIndexedValue("PaddingTop", typeof(int));
			}
			set
			{
				baseHmiObject["PaddingTop"] = value;
			}
		}

		// Named by the class-level ColorPropertyNames attribute as the pipette background colour.
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(Color), "0xCCCCCC")]
		[Category("UTAH_Appearance")]
		public Color PathHeaderBackColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("PathHeaderBackColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["PathHeaderBackColor"] = value;
			}
		}

		// The as cast yields null when no Font is stored, and that result is handed to
		// GetNearestFont as is. This font is also named by the class-level FontPropertyName
		// attribute.
		[HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
		[Editor(typeof(Common.UI.UITypeEditorLibrary.FontEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(UIFontTypeConverter))]
		[IgnoreForScripting]
		[NoCache(true)]
		[DefaultValue(typeof(Font), "Tahoma,17px")]
		[Category("UTAH_TextFormat")]
		public Font PathHeaderFont
		{
			get
			{
				return GetNearestFont(GetIndexedValue("PathHeaderFont", typeof(Font)) as Font);
			}
			set
			{
				baseHmiObject["PathHeaderFont"] = value;
			}
		}

		// Named by ColorPropertyNames on the class as the pipette text colour.
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(Color), "Black")]
		[Category("UTAH_Appearance")]
		public Color PathHeaderForeColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("PathHeaderForeColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["PathHeaderForeColor"] = value;
			}
		}

		// Hidden selection background colour.
		[DefaultValue(typeof(Color), "0x94B6E7")]
		[Browsable(false)]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Category("UTAH_Appearance")]
		public Color SelectionBackColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("SelectionBackColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["SelectionBackColor"] = value;
			}
		}

		// Hidden selection text colour.
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[DefaultValue(typeof(Color), "0x474957")]
		[Category("UTAH_Appearance")]
		[Browsable(false)]
		public Color SelectionForeColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("SelectionForeColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["SelectionForeColor"] = value;
			}
		}

		// Hidden bool flag, default false.
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(bool), "false")]
		[Category("UTAH_Layout")]
		[Browsable(false)]
		public bool ShowHighlightedOperandInTable
		{
			get
			{
				return (bool)GetIndexedValue("ShowHighlightedOperandInTable", typeof(bool));
			}
			set
			{
				baseHmiObject["ShowHighlightedOperandInTable"] = value;
			}
		}

		// Bool flag with no Browsable attribute and no RefreshProperties attribute.
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(bool), "true")]
		[Category("UTAH_Layout")]
		public bool ShowPathInformation
		{
			get
			{
				return (bool)GetIndexedValue("ShowPathInformation", typeof(bool));
			}
			set
			{
				baseHmiObject["ShowPathInformation"] = value;
			}
		}

		// Hidden bool flag, default false.
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(bool), "false")]
		[Category("UTAH_Layout")]
		[Browsable(false)]
		public bool ShowSplitView
		{
			get
			{
				return (bool)GetIndexedValue("ShowSplitView", typeof(bool));
			}
			set
			{
				baseHmiObject["ShowSplitView"] = value;
			}
		}

		// Gridline display flag, paired with TableGridlineColor.
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(bool), "true")]
		[Category("UTAH_Appearance")]
		public bool ShowTableGridlines
		{
			get
			{
				return (bool)GetIndexedValue("ShowTableGridlines", typeof(bool));
			}
			set
			{
				baseHmiObject["ShowTableGridlines"] = value;
			}
		}

		// Toolbar display flag, paired with ShowToolbarBackColor and ToolbarBackColor.
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(bool), "true")]
		[Category("Toolbar/General")]
		public bool ShowToolbar
		{
			get
			{
				return (bool)GetIndexedValue("ShowToolbar", typeof(bool));
			}
			set
			{
				baseHmiObject["ShowToolbar"] = value;
			}
		}

		// Controls whether ToolbarBackColor is shown.
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(bool), "true")]
		[Category("Toolbar/General")]
		public bool ShowToolbarBackColor
		{
			get
			{
				return (bool)GetIndexedValue("ShowToolbarBackColor", typeof(bool));
			}
			set
			{
				baseHmiObject["ShowToolbarBackColor"] = value;
			}
		}

		// Hidden and excluded from scripting. The default 480,300 matches the Width and Height
		// defaults, although all three are separate keys.
		[SupportedDynamicTypes(SupportedDynamicTypes.EnumString)]
		[PropertyChangedEvent]
		[Browsable(false)]
		[DefaultValue(typeof(Size), "480,300")]
		[Category("UTAH_Layout")]
		[IgnoreForScripting]
		public Size Size
		{
			get
			{
				return (Size)GetIndexedValue("Size", typeof(Size));
			}
			set
			{
				baseHmiObject["Size"] = value;
			}
		}

		// Style item handle. The editor comes from another assembly by name, and the applicable
		// type filter is limited to the PLCCodeViewer subtype.
		[ApplicableType(".Styles.HmiStyleItem", Subtype = "PLCCodeViewer", EditorName = "Siemens.Welrator.Hmi.Utah.Styles.ObjectPicker.UiStyleItemBrowserEditor, Siemens.Welrator.Hmi.Styles.SnapIn.Scan")]
		[Editor("Siemens.Welrator.Hmi.Utah.Styles.ObjectPicker.UiStyleItemBrowserEditor, Siemens.Welrator.Hmi.Styles.SnapIn.Scan", typeof(UITypeEditor))]
		[TypeConverter(typeof(HmiObjectHandleTypeConverter))]
		[NoGroupProperty]
		[Browsable(true)]
		[Category("UTAH_Designs")]
		public HmiObjectHandle StyleItem
		{
			get
			{
				return GetIndexedValue("StyleItem", typeof(HmiObjectHandle)) as HmiObjectHandle;
			}
			set
			{
				baseHmiObject["StyleItem"] = value;
			}
		}

		// Header text for the symbol-name column; it is handled like the other column headers.
		[RefreshProperties(RefreshProperties.Repaint)]
		[HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
		[TextCategory(CategoryName = "HMIScreenTC_RuntimeText03")]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[NoCache(true)]
		[DefaultValue(null)]
		[Category("TableColumns")]
		[Browsable(true)]
		public string SymbolnameColumnHeader
		{
			get
			{
				return GetIndexedValue("SymbolnameColumnHeader", typeof(string)) as string;
			}
			set
			{
				baseHmiObject["SymbolnameColumnHeader"] = value;
			}
		}

		// Inclusive check from 0 to 5000.
		public bool SymbolnameColumnWidth_IsValid(int currentValue)
		{
			if (currentValue >= 0 && currentValue <= 5000)
			{
				return true;
			}
			return false;
		}

		// Clamps into 0..5000.
		private int SymbolnameColumnWidth_GetNearestLimit(int currentValue)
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

		// Default 150, clamped on read.
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Range(MinValue = 0, MaxValue = 5000)]
		[DefaultValue(typeof(int), "150")]
		[Category("TableColumns")]
		[Browsable(true)]
		public int SymbolnameColumnWidth
		{
			get
			{
				return SymbolnameColumnWidth_GetNearestLimit((int)GetIndexedValue("SymbolnameColumnWidth", typeof(int)));
			}
			set
			{
				baseHmiObject["SymbolnameColumnWidth"] = value;
			}
		}

		// Toggles the symbol-name column.
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(bool), "true")]
		[Category("TableColumns")]
		public bool SymbolnameVisible
		{
			get
			{
				return (bool)GetIndexedValue("SymbolnameVisible", typeof(bool));
			}
			set
			{
				baseHmiObject["SymbolnameVisible"] = value;
			}
		}

		// Table font, handled the same way as PathHeaderFont.
		[HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
		[Editor(typeof(Common.UI.UITypeEditorLibrary.FontEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(UIFontTypeConverter))]
		[IgnoreForScripting]
		[NoCache(true)]
		[DefaultValue(typeof(Font), "Tahoma,17px")]
		[Category("UTAH_TextFormat")]
		public Font SymbolTableFont
		{
			get
			{
				return GetNearestFont(GetIndexedValue("SymbolTableFont", typeof(Font)) as Font);
			}
			set
			{
				baseHmiObject["SymbolTableFont"] = value;
			}
		}

		// Hidden tab order value, default 1, read without clamping.
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(int), "1")]
		[Browsable(false)]
		public int TabIndex
		{
			get
			{
				return (int)GetIndexedValue("TabIndex", typeof(int));
			}
			set
			{
				baseHmiObject["TabIndex"] = value;
			}
		}

		// Hidden, default -1. It is read as a plain int with no range check.
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(int), "-1")]
		[PropertyChangedEvent]
		[Browsable(false)]
		public int TabIndexAlpha
		{
			get
			{
				return (int)GetIndexedValue("TabIndexAlpha", typeof(int));
			}
			set
			{
				baseHmiObject["TabIndexAlpha"] = value;
			}
		}

		// Table background colour.
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(Color), "0xCCCCCC")]
		[Category("UTAH_Appearance")]
		public Color TableBackColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("TableBackColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["TableBackColor"] = value;
			}
		}

		// Background colour for even rows; odd rows have no separate property here.
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(Color), "0xe6e6e8")]
		[Description("Even row Back Color of control")]
		[Category("UTAH_Appearance")]
		[Browsable(true)]
		public Color TableEvenRowBackColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("TableEvenRowBackColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["TableEvenRowBackColor"] = value;
			}
		}

		// Table text colour.
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(Color), "Black")]
		[Category("UTAH_Appearance")]
		public Color TableForeColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("TableForeColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["TableForeColor"] = value;
			}
		}

		// Gridline colour, used together with ShowTableGridlines.
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(Color), "0xf0f0f1")]
		[Category("UTAH_Appearance")]
		[Browsable(true)]
		public Color TableGridlineColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("TableGridlineColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["TableGridlineColor"] = value;
			}
		}

		// Solid table header background colour.
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(Color), "0x9999CC")]
		[Category("UTAH_Appearance")]
		public Color TableHeaderBackColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("TableHeaderBackColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["TableHeaderBackColor"] = value;
			}
		}

		// Accepts Gradient, None and Solid, the same three members as ButtonBackFillStyle_IsValid.
		public bool TableHeaderBackFillStyle_IsValid(FillStyle currentValue)
		{
			switch (currentValue)
			{
			case FillStyle.Gradient:
			case FillStyle.None:
			case FillStyle.Solid:
				return true;
			default:
				return false;
			}
		}

		// Table header fill style, returned as stored.
		[Editor(typeof(UIFillStyleTypeEditor), typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[Range(FillStyle.Solid, FillStyle.Gradient, FillStyle.None)]
		[DefaultValue(typeof(FillStyle), "Solid")]
		[Category("TableHeaderFillStyle")]
		[Browsable(true)]
		public FillStyle TableHeaderBackFillStyle
		{
			get
			{
				return (FillStyle)GetIndexedValue("TableHeaderBackFillStyle", typeof(FillStyle));
			}
			set
			{
				baseHmiObject["TableHeaderBackFillStyle"] = value;
			}
		}

		// Back colour of the header border.
		[DefaultValue(typeof(Color), "0x696969")]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[Category("TableHeaderBorder")]
		[Browsable(true)]
		public Color TableHeaderBorderBackColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("TableHeaderBorderBackColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["TableHeaderBorderBackColor"] = value;
			}
		}

		// Front colour of the header border.
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[DefaultValue(typeof(Color), "0xE3E3E3")]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Category("TableHeaderBorder")]
		[Browsable(true)]
		public Color TableHeaderBorderColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("TableHeaderBorderColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["TableHeaderBorderColor"] = value;
			}
		}

		// Inclusive check from 0 to 5.
		public bool TableHeaderBorderWidth_IsValid(int currentValue)
		{
			if (currentValue >= 0 && currentValue <= 5)
			{
				return true;
			}
			return false;
		}

		// Clamps into 0..5; 7 becomes 5.
		private int TableHeaderBorderWidth_GetNearestLimit(int currentValue)
		{
			if (currentValue < 0)
			{
				return 0;
			}
			if (currentValue > 5)
			{
				return 5;
			}
			return currentValue;
		}

		// Default 2, clamped on read.
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Range(MinValue = 0, MaxValue = 5)]
		[DefaultValue(typeof(int), "2")]
		[Category("TableHeaderBorder")]
		[Browsable(true)]
		public int TableHeaderBorderWidth
		{
			get
			{
				return TableHeaderBorderWidth_GetNearestLimit((int)GetIndexedValue("TableHeaderBorderWidth", typeof(int)));
			}
			set
			{
				baseHmiObject["TableHeaderBorderWidth"] = value;
			}
		}

		// Inclusive check from 0 to 10.
		public bool TableHeaderCornerRadius_IsValid(int currentValue)
		{
			if (currentValue >= 0 && currentValue <= 10)
			{
				return true;
			}
			return false;
		}

		// Clamps into 0..10.
		private int TableHeaderCornerRadius_GetNearestLimit(int currentValue)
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

		// Header corner radius, clamped into 0..10 on read.
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Range(MinValue = 0, MaxValue = 10)]
		[DefaultValue(typeof(int), "0")]
		[Category("TableHeaderBorder")]
		[Browsable(true)]
		public int TableHeaderCornerRadius
		{
			get
			{
				return TableHeaderCornerRadius_GetNearestLimit((int)GetIndexedValue("TableHeaderCornerRadius", typeof(int)));
			}
			set
			{
				baseHmiObject["TableHeaderCornerRadius"] = value;
			}
		}

		// Stricter than the other edge-style checks: only Solid and Gradient pass, so None gives
		// false here, whereas ButtonEdgeStyle_IsValid and EdgeStyle_IsValid accept it.
		public bool TableHeaderEdgeStyle_IsValid(LineStyle currentValue)
		{
			switch (currentValue)
			{
			case LineStyle.Solid:
			case LineStyle.Gradient:
				return true;
			default:
				return false;
			}
		}

		// The Range attribute lists only Solid and Gradient, matching
		// TableHeaderEdgeStyle_IsValid. The getter still returns the stored value unchecked.
		[Editor(typeof(UIEnumEditor), typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[Range(LineStyle.Solid, LineStyle.Gradient)]
		[DefaultValue(typeof(LineStyle), "Style3D")]
		[Category("TableHeaderBorder")]
		[Browsable(true)]
		public LineStyle TableHeaderEdgeStyle
		{
			get
			{
				return (LineStyle)GetIndexedValue("TableHeaderEdgeStyle", typeof(LineStyle));
			}
			set
			{
				baseHmiObject["TableHeaderEdgeStyle"] = value;
			}
		}

		// First gradient colour of the header fill.
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[DefaultValue(typeof(Color), "LightGray")]
		[Category("TableHeaderFillStyle")]
		[Browsable(true)]
		public Color TableHeaderFirstGradientColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("TableHeaderFirstGradientColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["TableHeaderFirstGradientColor"] = value;
			}
		}

		// Inclusive check from 0 to 15.
		public bool TableHeaderFirstGradientOffset_IsValid(int currentValue)
		{
			if (currentValue >= 0 && currentValue <= 15)
			{
				return true;
			}
			return false;
		}

		// Clamps into 0..15.
		private int TableHeaderFirstGradientOffset_GetNearestLimit(int currentValue)
		{
			if (currentValue < 0)
			{
				return 0;
			}
			if (currentValue > 15)
			{
				return 15;
			}
			return currentValue;
		}

		// Default 15 sits at the upper bound, unlike the button offsets, whose default is 14.
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Range(MinValue = 0, MaxValue = 15)]
		[DefaultValue(typeof(int), "15")]
		[Category("TableHeaderFillStyle")]
		[Browsable(true)]
		public int TableHeaderFirstGradientOffset
		{
			get
			{
				return TableHeaderFirstGradientOffset_GetNearestLimit((int)GetIndexedValue("TableHeaderFirstGradientOffset", typeof(int)));
			}
			set
			{
				baseHmiObject["TableHeaderFirstGradientOffset"] = value;
			}
		}

		// Header font, read through GetNearestFont with a possibly null argument.
		[IgnoreForScripting]
		[Editor(typeof(Common.UI.UITypeEditorLibrary.FontEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(UIFontTypeConverter))]
		[HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
		[NoCache(true)]
		[DefaultValue(typeof(Font), "Tahoma,17px")]
		[Category("UTAH_TextFormat")]
		public Font TableHeaderFont
		{
			get
			{
				return GetNearestFont(GetIndexedValue("TableHeaderFont", typeof(Font)) as Font);
			}
			set
			{
				baseHmiObject["TableHeaderFont"] = value;
			}
		}

		// Header text colour.
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(Color), "Black")]
		[Category("UTAH_Appearance")]
		public Color TableHeaderForeColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("TableHeaderForeColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["TableHeaderForeColor"] = value;
			}
		}

		// Middle colour of the header gradient.
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[DefaultValue(typeof(Color), "0x9999CC")]
		[Category("TableHeaderFillStyle")]
		[Browsable(true)]
		public Color TableHeaderMiddleGradientColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("TableHeaderMiddleGradientColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["TableHeaderMiddleGradientColor"] = value;
			}
		}

		// The four header padding values are read-only here, unlike PaddingTop and its siblings,
		// which have setters; each defaults to 0 and is not clamped.
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Browsable(false)]
		[DefaultValue(typeof(int), "0")]
		[Category("UTAH_Appearance")]
		[Description("TableHeaderPaddingBottom")]
		public int TableHeaderPaddingBottom
		{
			get
			{
				return (int)GetIndexedValue("TableHeaderPaddingBottom", typeof(int));
			}
		}

		// Getter only; it reads TableHeaderPaddingLeft.
		[DefaultValue(typeof(int), "0")]
		[Browsable(false)]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Category("UTAH_Appearance")]
		[Description("TableHeaderPaddingLeft")]
		public int TableHeaderPaddingLeft
		{
			get
			{
				return (int)GetIndexedValue("TableHeaderPaddingLeft", typeof(int));
			}
		}

		// Getter only; it reads TableHeaderPaddingRight.
		[Browsable(false)]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Category("UTAH_Appearance")]
		[DefaultValue(typeof(int), "0")]
		[Description("TableHeaderPaddingRight")]
		public int TableHeaderPaddingRight
		{
			get
			{
				return (int)GetIndexedValue("TableHeaderPaddingRight", typeof(int));
			}
		}

		// Getter only; it reads TableHeaderPaddingTop.
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[Browsable(false)]
		[Description("TableHeaderPaddingTop")]
		[Category("UTAH_Appearance")]
		[DefaultValue(typeof(int), "0")]
		public int TableHeaderPaddingTop
		{
			get
			{
				return (int)GetIndexedValue("TableHeaderPaddingTop", typeof(int));
			}
		}

		// Second gradient colour of the header fill.
		[DefaultValue(typeof(Color), "DarkGray")]
		[Browsable(true)]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[Category("TableHeaderFillStyle")]
		public Color TableHeaderSecondGradientColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("TableHeaderSecondGradientColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["TableHeaderSecondGradientColor"] = value;
			}
		}

		// Inclusive check from 0 to 15.
		public bool TableHeaderSecondGradientOffset_IsValid(int currentValue)
		{
			if (currentValue >= 0 && currentValue <= 15)
			{
				return true;
			}
			return false;
		}

		// Clamps into 0..15.
		private int TableHeaderSecondGradientOffset_GetNearestLimit(int currentValue)
		{
			if (currentValue < 0)
			{
				return 0;
			}
			if (currentValue > 15)
			{
				return 15;
			}
			return currentValue;
		}

		// Default 15, at the upper bound.
		[Range(MinValue = 0, MaxValue = 15)]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[DefaultValue(typeof(int), "15")]
		[Category("TableHeaderFillStyle")]
		[Browsable(true)]
		public int TableHeaderSecondGradientOffset
		{
			get
			{
				return TableHeaderSecondGradientOffset_GetNearestLimit((int)GetIndexedValue("TableHeaderSecondGradientOffset", typeof(int)));
			}
			set
			{
				baseHmiObject["TableHeaderSecondGradientOffset"] = value;
			}
		}

		// Toolbar placement, default Bottom, unboxed as ToolbarPosition.
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[DefaultValue(typeof(ToolbarPosition), "Bottom")]
		[Category("Toolbar/General")]
		[Browsable(true)]
		public ToolbarPosition ToolbarAlignment
		{
			get
			{
				return (ToolbarPosition)GetIndexedValue("ToolbarAlignment", typeof(ToolbarPosition));
			}
			set
			{
				baseHmiObject["ToolbarAlignment"] = value;
			}
		}

		// Toolbar background colour; ShowToolbarBackColor controls whether it is shown.
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(Color), "0xCCCCCC")]
		[Category("Toolbar/General")]
		public Color ToolbarBackColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("ToolbarBackColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["ToolbarBackColor"] = value;
			}
		}

		// The toolbar button collection, edited through a grid editor and excluded from scripting
		// and reference tracking. The as cast yields null when no CoreCollectionWrapper is stored.
		[Editor(typeof(UIPLCCodeViewerToolbarButtonGridEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ChildCollectionTypeConverter))]
		[IgnoreReference]
		[IgnoreForScripting]
		[Category("Toolbar/Buttons")]
		public CoreCollectionWrapper ToolbarButtons
		{
			get
			{
				return GetIndexedValue("ToolbarButtons", typeof(CoreCollectionWrapper)) as CoreCollectionWrapper;
			}
			set
			{
				baseHmiObject["ToolbarButtons"] = value;
			}
		}

		// Same -32767..32767 inclusive check as Left_IsValid.
		public bool Top_IsValid(int currentValue)
		{
			if (currentValue >= -32767 && currentValue <= 32767)
			{
				return true;
			}
			return false;
		}

		// Like Left, it has no clamp helper, so the stored value is returned unchanged.
		[PropertyChangedEvent]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.ControlProperty)]
		[Range(MinValue = -32767, MaxValue = 32767)]
		[DefaultValue(typeof(int), "0")]
		[Category("UTAH_Layout")]
		[Browsable(true)]
		public int Top
		{
			get
			{
				return (int)GetIndexedValue("Top", typeof(int));
			}
			set
			{
				baseHmiObject["Top"] = value;
			}
		}

		// Font for transition headers, read through GetNearestFont.
		[IgnoreForScripting]
		[Editor(typeof(Common.UI.UITypeEditorLibrary.FontEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(UIFontTypeConverter))]
		[HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
		[NoCache(true)]
		[DefaultValue(typeof(Font), "Tahoma,17px")]
		[Category("UTAH_TextFormat")]
		public Font TransitionHeaderFont
		{
			get
			{
				return GetNearestFont(GetIndexedValue("TransitionHeaderFont", typeof(Font)) as Font);
			}
			set
			{
				baseHmiObject["TransitionHeaderFont"] = value;
			}
		}

		// Enables the first button gradient band configured by ButtonFirstGradientColor and
		// ButtonFirstGradientOffset.
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("UseButtonFirstGradient")]
		[DefaultValue(typeof(bool), "True")]
		[Category("ButtonFillStyle")]
		[Browsable(true)]
		public bool UseButtonFirstGradient
		{
			get
			{
				return (bool)GetIndexedValue("UseButtonFirstGradient", typeof(bool));
			}
			set
			{
				baseHmiObject["UseButtonFirstGradient"] = value;
			}
		}

		// Enables the second button gradient band.
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[Description("UseButtonSecondGradient")]
		[DefaultValue(typeof(bool), "True")]
		[Category("ButtonFillStyle")]
		[Browsable(true)]
		public bool UseButtonSecondGradient
		{
			get
			{
				return (bool)GetIndexedValue("UseButtonSecondGradient", typeof(bool));
			}
			set
			{
				baseHmiObject["UseButtonSecondGradient"] = value;
			}
		}

		// Design colour schema flag, default false.
		[DefaultValue(typeof(bool), "false")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[Category("UTAH_Designs")]
		[Browsable(true)]
		public bool UseDesignColorSchema
		{
			get
			{
				return (bool)GetIndexedValue("UseDesignColorSchema", typeof(bool));
			}
			set
			{
				baseHmiObject["UseDesignColorSchema"] = value;
			}
		}

		// Enables the first header gradient band.
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[DefaultValue(typeof(bool), "True")]
		[Category("TableHeaderFillStyle")]
		[Browsable(true)]
		public bool UseTableHeaderFirstGradient
		{
			get
			{
				return (bool)GetIndexedValue("UseTableHeaderFirstGradient", typeof(bool));
			}
			set
			{
				baseHmiObject["UseTableHeaderFirstGradient"] = value;
			}
		}

		// Enables the second header gradient band.
		[DefaultValue(typeof(bool), "True")]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Category("TableHeaderFillStyle")]
		[Browsable(true)]
		public bool UseTableHeaderSecondGradient
		{
			get
			{
				return (bool)GetIndexedValue("UseTableHeaderSecondGradient", typeof(bool));
			}
			set
			{
				baseHmiObject["UseTableHeaderSecondGradient"] = value;
			}
		}

		// Hidden. Its editor is named by an assembly-qualified string, and the value is a plain
		// bool.
		[Category("UTAH_Misc")]
		[Browsable(false)]
		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.String)]
		[DefaultValue(typeof(bool), "true")]
		public bool Visible
		{
			get
			{
				return (bool)GetIndexedValue("Visible", typeof(bool));
			}
			set
			{
				baseHmiObject["Visible"] = value;
			}
		}

		// Read-only and marked NotCloned. The as cast yields null when no IList<int> is stored
		// under this key.
		[Browsable(false)]
		[NotCloned]
		public IList<int> VisibleToolbarButtons
		{
			get
			{
				return GetIndexedValue("VisibleToolbarButtons", typeof(IList<int>)) as IList<int>;
			}
		}

		// Inclusive check from 0 to 5000.
		public bool Width_IsValid(int currentValue)
		{
			if (currentValue >= 0 && currentValue <= 5000)
			{
				return true;
			}
			return false;
		}

		// Clamps into 0..5000; 5200 becomes 5000.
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

		// Default 480 matches the width in the Size default. Reads are clamped, writes are stored
		// raw.
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.String)]
		[PropertyChangedEvent]
		[Range(MinValue = 0, MaxValue = 5000)]
		[DefaultValue(typeof(int), "480")]
		[Category("UTAH_Layout")]
		[Browsable(true)]
		public int Width
		{
			get
			{
				return Width_GetNearestLimit((int)GetIndexedValue("Width", typeof(int)));
			}
			set
			{
				baseHmiObject["Width"] = value;
			}
		}

		// The accessors keep no handler, so subscribing or unsubscribing has no effect in this
		// class; the event exists as a declaration carrying ScriptEvent number 1.
		[ScriptEvent(1)]
		public event EventHandler Activate
		{
			add
			{
			}
			remove
			{
			}
		}

		// Same empty-accessor pattern as Activate, with ScriptEvent number 2.
		[ScriptEvent(2)]
		public event EventHandler Deactivate
		{
			add
			{
			}
			remove
			{
			}
		}

		// The argument is cast to HmiScreenItem for the base constructor, so it must be one or the
		// cast throws InvalidCastException. The same reference is then cached as baseHmiObject for
		// writes.
		public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_PLCCodeViewer(IPropertyAccess BaseHmiObject)
			: base((HmiScreenItem)BaseHmiObject)
		{
			// Assigned after the base constructor runs, so setters called by that constructor
			// would still see a null baseHmiObject.
			baseHmiObject = BaseHmiObject;
		}

		// Builds a new proxy of this class for the given object; the cast to IPropertyAccess
		// throws if the object does not implement it.
		public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
		{
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_PLCCodeViewer((IPropertyAccess)hmiObject);
		}

		// Registers the type-name mapping on the first call only, guarded by the static
		// IsNotRegistered flag, and resolves the target type on every call.
		public static Type GetTargetType()
		{
			if (IsNotRegistered)
			{
				// Maps the PLCCodeViewer type name to a second name that differs in namespace and
				// casing; both strings must stay exactly as written for the resolve step below to
				// find the type.
				TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.Controls.PLCCodeViewer", "Siemens.Welrator.Hmi.GraphX.Controls.PlcCodeViewer");
				// Cleared after registering, so later calls reach the Resolve call directly.
				IsNotRegistered = false;
			}
			// Resolves by the same first name that was registered above; changing one string
			// without the other breaks the lookup.
			return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.Controls.PLCCodeViewer");
		}
	}
}
