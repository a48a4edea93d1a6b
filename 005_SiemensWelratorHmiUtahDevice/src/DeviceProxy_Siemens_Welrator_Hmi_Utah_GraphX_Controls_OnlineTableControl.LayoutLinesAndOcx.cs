/*
 * Exposes the table's font, grid, line, layout and embedded-control settings as typed properties
 * over one shared store. Each getter reads a value through GetIndexedValue, passing a key string
 * and the expected type. Each setter writes the raw value into baseHmiObject under the same key
 * string. Some getters post-process what they read: colours pass through GetNearestColor, the font
 * through GetNearestFont, and Height is clamped by Height_GetNearestLimit. The _IsValid methods
 * repeat the bounds of their properties' Range attributes. No setter checks a range, so validation
 * and clamping stay separate from writing.
 */
using System;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;

namespace Siemens.Welrator.Hmi.Utah.Device
{
	public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_OnlineTableControl : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
	{
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Font), "Tahoma, 16px")]
		[FontStyleRange]
		[MapProperty("CtlFont")]
		[HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
		[NoCache(true)]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(UIFontTypeConverter))]
		[System.ComponentModel.Category("UTAH_TextFormat")]
		public System.Drawing.Font Font
		{
			get
			{
				// The as-cast hands GetNearestFont a null, instead of throwing, when the stored
				// value is missing or is not a Font. Callers see whatever the base method returns
				// for that input.
				return base.GetNearestFont(GetIndexedValue("Font", typeof(System.Drawing.Font)) as System.Drawing.Font);
			}
			set
			{
				// The value is stored as given, null included. Keep this key identical to the one
				// the getter passes to GetIndexedValue, because the two sides are paired only by
				// this string.
				baseHmiObject["Font"] = value;
			}
		}

		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xB0B0B0")]
		[MapProperty("GridLineColor")]
		[SupportedDynamicTypes(SupportedDynamicTypes.CollectionOfTag | SupportedDynamicTypes.Tag | SupportedDynamicTypes.ConstantAndProperty)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(ColorToRGBConverter))]
		[System.ComponentModel.Category("UTAH_Table/Grid")]
		public System.Drawing.Color GridLineColor
		{
			get
			{
				// This is an unboxing cast, so a null or non-Color result from GetIndexedValue
				// throws before GetNearestColor runs. Callers receive GetNearestColor's result for
				// the stored colour, not the raw value.
				return base.GetNearestColor((System.Drawing.Color)GetIndexedValue("GridLineColor", typeof(System.Drawing.Color)));
			}
			set
			{
				baseHmiObject["GridLineColor"] = (object)value;
			}
		}

		/// <summary>
		/// The Range maximum equals int.MaxValue, so for an int only the minimum of 0 can reject a
		/// value. GridLineWidth_IsValid checks the same pair of bounds.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(int), "1")]
		[Range(MinValue = 0, MaxValue = 2147483647)]
		[MapProperty("GridLineWidth")]
		[SupportedDynamicTypes(SupportedDynamicTypes.CollectionOfTag | SupportedDynamicTypes.Tag | SupportedDynamicTypes.ConstantAndProperty)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("UTAH_Table/Grid")]
		public int GridLineWidth
		{
			get
			{
				// Unboxing to int requires the stored value to be a boxed int. A null or a boxed
				// long, for example, would throw here rather than convert.
				return (int)GetIndexedValue("GridLineWidth", typeof(int));
			}
			set
			{
				baseHmiObject["GridLineWidth"] = (object)value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.DefaultValue(typeof(int), "30")]
		[PropertyChangedEvent]
		[Range(MinValue = 0, MaxValue = 10000)]
		[SupportedDynamicTypes(SupportedDynamicTypes.CollectionOfTag | SupportedDynamicTypes.Tag | SupportedDynamicTypes.ConstantAndProperty)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		public int Height
		{
			get
			{
				// The read is clamped into 0..10000, matching the Range attribute: a stored 12000
				// reads as 10000, -5 reads as 0, and the default 30 stays 30. The setter stores
				// the value unclamped, so a read can differ from the last write.
				return Height_GetNearestLimit((int)GetIndexedValue("Height", typeof(int)));
			}
			set
			{
				baseHmiObject["Height"] = (object)value;
			}
		}

		[System.ComponentModel.DefaultValue(typeof(bool), "true")]
		[MapProperty("HorizontalGridLines")]
		[SupportedDynamicTypes(SupportedDynamicTypes.CollectionOfTag | SupportedDynamicTypes.Tag | SupportedDynamicTypes.ConstantAndProperty)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("UTAH_Table/Grid")]
		public bool HorizontalGridLines
		{
			get
			{
				return (bool)GetIndexedValue("HorizontalGridLines", typeof(bool));
			}
			set
			{
				baseHmiObject["HorizontalGridLines"] = (object)value;
			}
		}

		[System.ComponentModel.DefaultValue(typeof(int), "3")]
		[Range(MinValue = 0, MaxValue = 2147483647)]
		[MapProperty("IconSpace")]
		[SupportedDynamicTypes(SupportedDynamicTypes.CollectionOfTag | SupportedDynamicTypes.Tag | SupportedDynamicTypes.ConstantAndProperty)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("UTAH_Table/Grid")]
		public int IconSpace
		{
			get
			{
				return (int)GetIndexedValue("IconSpace", typeof(int));
			}
			set
			{
				baseHmiObject["IconSpace"] = (object)value;
			}
		}

		/// <summary>
		/// The converter and editor are given as assembly-qualified type-name strings rather than
		/// typeof. They are resolved by name when used, so each string must match a loadable type
		/// exactly. SupportedDynamicTypes here takes no arguments, unlike the grid and line
		/// properties.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_Misc")]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		[PropertyChangedEvent]
		[System.ComponentModel.TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen")]
		[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(System.Drawing.Design.UITypeEditor))]
		[SupportedDynamicTypes]
		public int Layer
		{
			get
			{
				return (int)GetIndexedValue("Layer", typeof(int));
			}
			set
			{
				baseHmiObject["Layer"] = (object)value;
			}
		}

		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		[PropertyChangedEvent]
		[Range(MinValue = -32767, MaxValue = 32767)]
		[SupportedDynamicTypes(SupportedDynamicTypes.CollectionOfTag | SupportedDynamicTypes.Tag | SupportedDynamicTypes.ConstantAndProperty)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		public int Left
		{
			get
			{
				// Left has its own key, separate from the Point stored under Location, and this
				// getter applies no clamping even though Left_IsValid defines bounds.
				return (int)GetIndexedValue("Left", typeof(int));
			}
			set
			{
				baseHmiObject["Left"] = (object)value;
			}
		}

		/// <summary>
		/// Unlike LineColor, this property carries no MapProperty or SupportedDynamicTypes
		/// attribute. Its read still goes through GetNearestColor.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0x000000")]
		[System.ComponentModel.Category("UTAH_Report")]
		[System.ComponentModel.TypeConverter(typeof(ColorToRGBConverter))]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.Drawing.Color LineBackgroundColor
		{
			get
			{
				return base.GetNearestColor((System.Drawing.Color)GetIndexedValue("LineBackgroundColor", typeof(System.Drawing.Color)));
			}
			set
			{
				baseHmiObject["LineBackgroundColor"] = (object)value;
			}
		}

		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0x7E7D68")]
		[MapProperty("LineColor")]
		[SupportedDynamicTypes(SupportedDynamicTypes.CollectionOfTag | SupportedDynamicTypes.Tag | SupportedDynamicTypes.ConstantAndProperty)]
		[System.ComponentModel.TypeConverter(typeof(ColorToRGBConverter))]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("UTAH_Appearance")]
		public System.Drawing.Color LineColor
		{
			get
			{
				return base.GetNearestColor((System.Drawing.Color)GetIndexedValue("LineColor", typeof(System.Drawing.Color)));
			}
			set
			{
				baseHmiObject["LineColor"] = (object)value;
			}
		}

		[System.ComponentModel.DefaultValue(typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.LineStyle), "Solid")]
		[System.ComponentModel.Category("UTAH_Report")]
		[System.ComponentModel.TypeConverter(typeof(UIEnumTypeConverter))]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Siemens.Welrator.Hmi.Utah.GraphX.LineStyle LineStyle
		{
			get
			{
				// The enum value is unboxed directly, so the stored value must be a boxed
				// LineStyle or a null will throw. The declared default, Solid, comes from the
				// DefaultValue attribute, not from this getter.
				return (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)GetIndexedValue("LineStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle));
			}
			set
			{
				baseHmiObject["LineStyle"] = (object)value;
			}
		}

		[System.ComponentModel.DefaultValue(typeof(int), "1")]
		[Range(MinValue = 0, MaxValue = 2147483647)]
		[MapProperty("LineWidth")]
		[SupportedDynamicTypes(SupportedDynamicTypes.CollectionOfTag | SupportedDynamicTypes.Tag | SupportedDynamicTypes.ConstantAndProperty)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("UTAH_Appearance")]
		public int LineWidth
		{
			get
			{
				return (int)GetIndexedValue("LineWidth", typeof(int));
			}
			set
			{
				baseHmiObject["LineWidth"] = (object)value;
			}
		}

		[System.ComponentModel.DefaultValue(typeof(bool), "true")]
		[MapProperty("LoadDataImmediately")]
		[SupportedDynamicTypes(SupportedDynamicTypes.CollectionOfTag | SupportedDynamicTypes.Tag | SupportedDynamicTypes.ConstantAndProperty)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("UTAH_General")]
		public bool LoadDataImmediately
		{
			get
			{
				return (bool)GetIndexedValue("LoadDataImmediately", typeof(bool));
			}
			set
			{
				baseHmiObject["LoadDataImmediately"] = (object)value;
			}
		}

		/// <summary>
		/// Location has only a Category attribute: no DefaultValue, Range or editor. Its getter
		/// unboxes a Point, so a missing value throws just as it does for the int properties.
		/// </summary>
		[System.ComponentModel.Category("UTAH_Layout")]
		public System.Drawing.Point Location
		{
			get
			{
				return (System.Drawing.Point)GetIndexedValue("Location", typeof(System.Drawing.Point));
			}
			set
			{
				baseHmiObject["Location"] = (object)value;
			}
		}

		[System.ComponentModel.DefaultValue(typeof(bool), "true")]
		[MapProperty("Moveable")]
		[SupportedDynamicTypes(SupportedDynamicTypes.CollectionOfTag | SupportedDynamicTypes.Tag | SupportedDynamicTypes.ConstantAndProperty)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("UTAH_Window")]
		public bool Moveable
		{
			get
			{
				return (bool)GetIndexedValue("Moveable", typeof(bool));
			}
			set
			{
				baseHmiObject["Moveable"] = (object)value;
			}
		}

		/// <summary>
		/// The as-cast yields null for a missing or non-string value instead of throwing. The
		/// setter stores the string unchanged; any character limits come only from the
		/// CharacterRestriction attribute.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_Misc")]
		[SupportedDynamicTypes]
		[PropertyChangedEvent]
		[CharacterRestriction]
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

		/// <summary>
		/// This is read-only with no cast, so callers get whatever object is stored under the key,
		/// including null.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public object Object => GetIndexedValue("Object", typeof(object));

		[System.ComponentModel.Browsable(false)]
		public System.Guid OcxGuid
		{
			get
			{
				// Guid is a struct, so this unboxing fails on null. The setter's implicit boxing
				// stores the same kind of value that the explicit (object) casts store elsewhere.
				return (System.Guid)GetIndexedValue("OcxGuid", typeof(System.Guid));
			}
			set
			{
				baseHmiObject["OcxGuid"] = value;
			}
		}

		[NotClonedAttribute]
		[System.ComponentModel.Browsable(false)]
		public System.Windows.Forms.AxHost.State OcxState
		{
			get
			{
				// The as-cast returns null when no AxHost.State is stored, so callers must handle
				// null. The property is marked NotClonedAttribute and hidden from the property
				// browser.
				return GetIndexedValue("OcxState", typeof(System.Windows.Forms.AxHost.State)) as System.Windows.Forms.AxHost.State;
			}
			set
			{
				baseHmiObject["OcxState"] = (object)value;
			}
		}

		[NotClonedAttribute]
		[System.ComponentModel.Browsable(false)]
		public byte[] OcxStateForEs2Rt => GetIndexedValue("OcxStateForEs2Rt", typeof(byte[])) as byte[];

		[System.ComponentModel.DefaultValue(typeof(bool), "true")]
		[MapProperty("Online")]
		[SupportedDynamicTypes(SupportedDynamicTypes.CollectionOfTag | SupportedDynamicTypes.Tag | SupportedDynamicTypes.ConstantAndProperty)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("UTAH_General")]
		public bool Online
		{
			get
			{
				return (bool)GetIndexedValue("Online", typeof(bool));
			}
			set
			{
				baseHmiObject["Online"] = (object)value;
			}
		}

		/// <summary>
		/// Unlike most properties here, SupportedDynamicTypes omits CollectionOfTag, allowing only
		/// Tag and ConstantAndProperty. The ApplicableType attribute configures the picker editor,
		/// converter and default for handles of the print configuration type.
		/// </summary>
		[SupportedDynamicTypes(SupportedDynamicTypes.Tag | SupportedDynamicTypes.ConstantAndProperty)]
		[ApplicableType(".Report.HmiPrintConfiguration", EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor", TypeConverter = "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", DefaultValueName = "PrintJob_Default;Siemens.Welrator.Hmi.Common.UI.dll;Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.ObjectPickerDeleteConnectionInfo", ValidationStyle = ValidationStyle.PickListAndExpression)]
		[System.ComponentModel.Category("UTAH_General")]
		[ScriptPropertyTypeForScreenItems("char*", "")]
		public HmiObjectHandle PrintJob
		{
			get
			{
				// The as-cast returns null for a missing or mismatched handle, so a null PrintJob
				// can mean either that nothing is stored or that something other than an
				// HmiObjectHandle is stored.
				return GetIndexedValue("PrintJob", typeof(HmiObjectHandle)) as HmiObjectHandle;
			}
			set
			{
				baseHmiObject["PrintJob"] = (object)value;
			}
		}

		/// <summary>
		/// This accepts any non-negative width, because the upper check against int.MaxValue holds
		/// for every int. For example, -1 gives false, while 0 and 5000 give true.
		/// </summary>
		public bool GridLineWidth_IsValid(int currentValue)
		{
			if (currentValue >= 0)
			{
				return currentValue <= int.MaxValue;
			}
			return false;
		}

		/// <summary>
		/// The bounds are inclusive and the same as Height_GetNearestLimit uses: 10000 is valid and
		/// 10001 is not. The two methods must change together to keep validation and clamping
		/// consistent.
		/// </summary>
		public bool Height_IsValid(int currentValue)
		{
			if (currentValue >= 0)
			{
				return currentValue <= 10000;
			}
			return false;
		}

		/// <summary>
		/// This returns the nearest value inside 0..10000: in-range inputs pass through, values
		/// above the range collapse to 10000, and negatives to 0. For example, 250 gives 250 and
		/// int.MaxValue gives 10000.
		/// </summary>
		private int Height_GetNearestLimit(int currentValue)
		{
			if (currentValue >= 0)
			{
				if (currentValue <= 10000)
				{
					return currentValue;
				}
				return 10000;
			}
			return 0;
		}

		/// <summary>
		/// This has the same shape as GridLineWidth_IsValid: only negatives fail, so -3 gives false
		/// and 0 gives true.
		/// </summary>
		public bool IconSpace_IsValid(int currentValue)
		{
			if (currentValue >= 0)
			{
				return currentValue <= int.MaxValue;
			}
			return false;
		}

		/// <summary>
		/// The range is symmetric and inclusive, -32767..32767, matching the Range attribute on
		/// Left. So -32768 fails even though it fits a 16-bit signed value, while 32767 and -32767
		/// both pass.
		/// </summary>
		public bool Left_IsValid(int currentValue)
		{
			if (currentValue >= -32767)
			{
				return currentValue <= 32767;
			}
			return false;
		}

		/// <summary>
		/// This mirrors the LineWidth Range attribute: any non-negative width passes, for example
		/// 1, and -1 fails. There is no clamping counterpart, so the LineWidth getter returns
		/// stored values unchanged.
		/// </summary>
		public bool LineWidth_IsValid(int currentValue)
		{
			if (currentValue >= 0)
			{
				return currentValue <= int.MaxValue;
			}
			return false;
		}
	}
}
