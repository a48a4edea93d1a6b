/*
 * Wraps an online table control object so that its settings can be read and written as typed .NET
 * properties. Each getter reads a named value through the base class's GetIndexedValue and casts
 * it to the property's type. Each setter writes the value under the same key through the object's
 * IPropertyAccess indexer. The class attributes list the property names, types and default strings
 * used for reports and screens. Static members pass through limits and flags from
 * OnlineTableControl and ScreenItemView, and GetTargetType registers a type-name pairing once
 * before resolving it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.UI;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
using Siemens.Welrator.Hmi.Utah.Theming;

namespace Siemens.Welrator.Hmi.Utah.Device
{
	// Each attribute takes three parallel arrays: names, types and default strings. The entry at a
	// given position in one array belongs with the entry at the same position in the other two.
	// For example, "Caption" pairs with typeof(string) and "", and "ShowTitle" pairs with
	// typeof(WindowHeaderStyle) and "None". Adding, removing or reordering an entry in one array
	// without doing the same in the others shifts every later pairing. Defaults are written as
	// text: booleans as "true"/"false", enums by member name, colors as hex strings or color
	// names, and dates as "2000/01/01". Many entries leave the default as an empty string.
	[PropertiesInfoForReports(new string[]
	{
		"Caption", 
		"ShowTitle", 
		"Closeable", 
		"Moveable", 
		"Sizeable", 
		"BorderColor", 
		"BorderWidth", 
		"PrintJob", 
		"RTPersistenceType", 
		"RTPersistence", 
		"RTPersistenceAuthorization", 
		"Enabled", 
		"ToolbarVisible", 
		"ToolbarAlignment", 
		"ToolbarButtonClick", 
		"ToolbarShowTooltips", 
		"ToolbarUseHotKeys", 
		"ToolbarBackColor", 
		"ToolbarUseBackColor", 
		"ToolbarButtons", 
		"ToolbarButtonIndex", 
		"ToolbarButtonName", 
		"ToolbarButtonId", 
		"ToolbarButtonVisible", 
		"ToolbarButtonEnabled", 
		"ToolbarButtonLocked", 
		"ToolbarButtonHotKey", 
		"ToolbarButtonBeginGroup", 
		"ToolbarButtonUserDefined", 
		"ToolbarButtonTooltipText", 
		"ToolbarButtonActive", 
		"ToolbarButtonAuthorization", 
		"ToolbarButtonAdd", 
		"ToolbarButtonRemove", 
		"ToolbarButtonRename", 
		"ToolbarButtonRepos", 
		"ToolbarButtonCount", 
		"StatusbarVisible", 
		"StatusbarBackColor", 
		"StatusbarUseBackColor", 
		"StatusbarText", 
		"StatusbarFont", 
		"StatusbarFontColor", 
		"StatusbarElements", 
		"StatusbarShowTooltips", 
		"StatusbarElementIndex", 
		"StatusbarElementName", 
		"StatusbarElementId", 
		"StatusbarElementVisible", 
		"StatusbarElementUserDefined", 
		"StatusbarElementText", 
		"StatusbarElementIconId", 
		"StatusbarElementWidth", 
		"StatusbarElementAutoSize", 
		"StatusbarElementTooltipText", 
		"StatusbarElementAdd", 
		"StatusbarElementRemove", 
		"StatusbarElementRename", 
		"StatusbarElementRepos", 
		"StatusbarElementCount", 
		"ExportFilename", 
		"ExportDirectoryname", 
		"ExportFormatGuid", 
		"ExportFormatName", 
		"ExportSelection", 
		"ExportShowDialog", 
		"ExportFilenameChangeable", 
		"ExportDirectoryChangeable", 
		"ExportParameters", 
		"ExportFileExtension", 
		"ExportDelimiter", 
		"ExportFormat", 
		"BackColor", 
		"LineColor", 
		"LineWidth", 
		"ApplyProjectSettingsForDesignMode", 
		"ControlDesignMode", 
		"Visible", 
		"TitleCut", 
		"ColumnResize", 
		"TitleSort", 
		"SortSequence", 
		"ShowSortIcon", 
		"ShowSortIndex", 
		"ShowSortButton", 
		"AutoCompleteRows", 
		"AutoCompleteColumns", 
		"CellCut", 
		"TitleStyle", 
		"TitleDarkShadowColor", 
		"TitleLightShadowColor", 
		"UseSelectedTitleColor", 
		"SelectedTitleColor", 
		"SelectedTitleForeColor", 
		"HorizontalGridLines", 
		"VerticalGridLines", 
		"GridLineWidth", 
		"GridLineColor", 
		"TitleGridLineColor", 
		"SelectionType", 
		"SelectionColoring", 
		"AutoSelectionColors", 
		"SelectedRowColor", 
		"SelectedRowForeColor", 
		"SelectedCellColor", 
		"SelectedCellForeColor", 
		"SelectionRect", 
		"AutoSelectionRectColor", 
		"SelectionRectColor", 
		"SelectionRectWidth", 
		"CellSpaceLeft", 
		"CellSpaceTop", 
		"CellSpaceRight", 
		"CellSpaceBottom", 
		"IconSpace", 
		"ColumnScrollbar", 
		"RowScrollbar", 
		"LoadDataImmediately", 
		"EnableEdit", 
		"TimeColumnName", 
		"TimeColumnIndex", 
		"TimeColumnVisible", 
		"TimeColumnSortIndex", 
		"TimeColumnSort", 
		"TimeColumnCaption", 
		"TimeColumnLength", 
		"TimeColumnAlignment", 
		"TimeColumnShowIcon", 
		"TimeColumnHideText", 
		"TimeColumnShowTitleIcon", 
		"TimeColumnHideTitleText", 
		"TimeColumnAdd", 
		"TimeColumnRemove", 
		"TimeColumnRename", 
		"TimeColumnRepos", 
		"TimeColumnCount", 
		"TimeColumnBackColor", 
		"TimeColumnForeColor", 
		"TimeColumnTimeFormat", 
		"TimeColumnDateFormat", 
		"TimeColumnShowDate", 
		"TimeColumnRangeType", 
		"TimeColumnTimeRangeFactor", 
		"TimeColumnBeginTime", 
		"TimeColumnEndTime", 
		"TimeColumnTimeRangeBase", 
		"TimeColumnMeasurePoints", 
		"TimeColumnActualize", 
		"TimeColumnUseValueColumnColors", 
		"ValueColumnName", 
		"ValueColumnIndex", 
		"ValueColumnVisible", 
		"ValueColumnSortIndex", 
		"ValueColumnSort", 
		"ValueColumnCaption", 
		"ValueColumnLength", 
		"ValueColumnAlignment", 
		"ValueColumnShowIcon", 
		"ValueColumnHideText", 
		"ValueColumnShowTitleIcon", 
		"ValueColumnHideTitleText", 
		"ValueColumnAdd", 
		"ValueColumnRemove", 
		"ValueColumnRename", 
		"ValueColumnRepos", 
		"ValueColumnCount", 
		"ValueColumnBackColor", 
		"ValueColumnForeColor", 
		"ValueColumnTimeColumn", 
		"ValueColumnPrecisions", 
		"ValueColumnAutoPrecisions", 
		"ValueColumnExponentialFormat", 
		"ValueColumnTagName", 
		"ValueColumnSelectTagName", 
		"ValueColumnProviderCLSID"
	}, new Type[]
	{
		typeof(string), 
		typeof(WindowHeaderStyle), 
		typeof(bool), 
		typeof(bool), 
		typeof(bool), 
		typeof(Color), 
		typeof(int), 
		typeof(HmiObjectHandle), 
		typeof(RTPersistenceType), 
		typeof(RTPersistence), 
		typeof(HmiObjectHandle), 
		typeof(bool), 
		typeof(bool), 
		typeof(ToolbarPosition), 
		typeof(int), 
		typeof(bool), 
		typeof(bool), 
		typeof(Color), 
		typeof(bool), 
		typeof(CoreCollectionWrapper), 
		typeof(int), 
		typeof(string), 
		typeof(int), 
		typeof(bool), 
		typeof(bool), 
		typeof(bool), 
		typeof(int), 
		typeof(bool), 
		typeof(bool), 
		typeof(string), 
		typeof(bool), 
		typeof(int), 
		typeof(string), 
		typeof(string), 
		typeof(string), 
		typeof(int), 
		typeof(int), 
		typeof(bool), 
		typeof(Color), 
		typeof(bool), 
		typeof(string), 
		typeof(Font), 
		typeof(Color), 
		typeof(CoreCollectionWrapper), 
		typeof(bool), 
		typeof(int), 
		typeof(string), 
		typeof(int), 
		typeof(bool), 
		typeof(bool), 
		typeof(string), 
		typeof(int), 
		typeof(int), 
		typeof(bool), 
		typeof(string), 
		typeof(string), 
		typeof(string), 
		typeof(string), 
		typeof(int), 
		typeof(int), 
		typeof(string), 
		typeof(string), 
		typeof(string), 
		typeof(string), 
		typeof(ExportRange), 
		typeof(bool), 
		typeof(bool), 
		typeof(bool), 
		typeof(object), 
		typeof(string), 
		typeof(string), 
		typeof(ExportFormatType), 
		typeof(Color), 
		typeof(Color), 
		typeof(int), 
		typeof(bool), 
		typeof(RTControlModes), 
		typeof(bool), 
		typeof(bool), 
		typeof(bool), 
		typeof(GridSortTrigger), 
		typeof(GridSortSequence), 
		typeof(bool), 
		typeof(bool), 
		typeof(bool), 
		typeof(bool), 
		typeof(bool), 
		typeof(bool), 
		typeof(GridHeaderStyle), 
		typeof(Color), 
		typeof(Color), 
		typeof(bool), 
		typeof(Color), 
		typeof(Color), 
		typeof(bool), 
		typeof(bool), 
		typeof(int), 
		typeof(Color), 
		typeof(Color), 
		typeof(GridSelectionType), 
		typeof(GridSelectionColoring), 
		typeof(bool), 
		typeof(Color), 
		typeof(Color), 
		typeof(Color), 
		typeof(Color), 
		typeof(GridSelectionBorder), 
		typeof(bool), 
		typeof(Color), 
		typeof(int), 
		typeof(int), 
		typeof(int), 
		typeof(int), 
		typeof(int), 
		typeof(int), 
		typeof(ScrollbarVisibility), 
		typeof(ScrollbarVisibility), 
		typeof(bool), 
		typeof(bool), 
		typeof(string), 
		typeof(int), 
		typeof(bool), 
		typeof(int), 
		typeof(SortMode), 
		typeof(string), 
		typeof(int), 
		typeof(HorizontalAlignment), 
		typeof(bool), 
		typeof(bool), 
		typeof(bool), 
		typeof(bool), 
		typeof(string), 
		typeof(string), 
		typeof(string), 
		typeof(int), 
		typeof(int), 
		typeof(Color), 
		typeof(Color), 
		typeof(string), 
		typeof(string), 
		typeof(bool), 
		typeof(TimeRangeMode), 
		typeof(short), 
		typeof(DateTime), 
		typeof(DateTime), 
		typeof(TagLoggingTimeUnit), 
		typeof(int), 
		typeof(bool), 
		typeof(bool), 
		typeof(string), 
		typeof(int), 
		typeof(bool), 
		typeof(int), 
		typeof(SortMode), 
		typeof(string), 
		typeof(int), 
		typeof(HorizontalAlignment), 
		typeof(bool), 
		typeof(bool), 
		typeof(bool), 
		typeof(bool), 
		typeof(string), 
		typeof(string), 
		typeof(string), 
		typeof(int), 
		typeof(int), 
		typeof(Color), 
		typeof(Color), 
		typeof(string), 
		typeof(short), 
		typeof(bool), 
		typeof(bool), 
		typeof(string), 
		typeof(bool), 
		typeof(string)
	}, new string[]
	{
		"", 
		"None", 
		"false", 
		"false", 
		"false", 
		"", 
		"", 
		"", 
		"", 
		"", 
		"", 
		"", 
		"false", 
		"", 
		"", 
		"false", 
		"false", 
		"", 
		"", 
		"", 
		"", 
		"", 
		"0", 
		"false", 
		"false", 
		"false", 
		"0", 
		"false", 
		"false", 
		"", 
		"false", 
		"0", 
		"", 
		"", 
		"", 
		"0", 
		"0", 
		"false", 
		"", 
		"", 
		"", 
		"", 
		"", 
		"", 
		"false", 
		"0", 
		"", 
		"0", 
		"false", 
		"false", 
		"", 
		"0", 
		"0", 
		"true", 
		"", 
		"", 
		"", 
		"", 
		"0", 
		"0", 
		"", 
		"", 
		"", 
		"", 
		"", 
		"false", 
		"", 
		"", 
		"", 
		"", 
		"", 
		"Unicode", 
		"0xECE9D8", 
		"0x7E7D68", 
		"1", 
		"true", 
		"Default", 
		"true", 
		"false", 
		"false", 
		"MouseDoubleClick", 
		"Ascending_Descending_None", 
		"false", 
		"false", 
		"false", 
		"true", 
		"true", 
		"false", 
		"Flat", 
		"0xACA899", 
		"White", 
		"false", 
		"0xFFC06F", 
		"Black", 
		"true", 
		"true", 
		"1", 
		"0xB0B0B0", 
		"0x7E7D68", 
		"Multi", 
		"CellAndRow", 
		"true", 
		"0x316C5", 
		"White", 
		"0x0316C5", 
		"White", 
		"Row", 
		"false", 
		"Black", 
		"2", 
		"3", 
		"0", 
		"3", 
		"0", 
		"3", 
		"No", 
		"No", 
		"false", 
		"false", 
		"", 
		"0", 
		"false", 
		"0", 
		"Ascending", 
		"", 
		"0", 
		"Left", 
		"false", 
		"false", 
		"false", 
		"false", 
		"", 
		"", 
		"", 
		"0", 
		"0", 
		"White", 
		"Black", 
		"", 
		"", 
		"false", 
		"TimeSpan", 
		"0", 
		"2000/01/01", 
		"2000/01/01", 
		"Second", 
		"0", 
		"false", 
		"false", 
		"", 
		"0", 
		"false", 
		"0", 
		"Ascending", 
		"", 
		"0", 
		"Left", 
		"false", 
		"false", 
		"false", 
		"false", 
		"", 
		"", 
		"", 
		"0", 
		"0", 
		"White", 
		"Black", 
		"", 
		"0", 
		"true", 
		"false", 
		"", 
		"false", 
		""
	})]
	[PropertiesInfoForScreens(new string[]
	{
		"LineStyle", 
		"FillPattern", 
		"FillPatternColor", 
		"LineBackgroundColor"
	}, new Type[]
	{
		typeof(LineStyle), 
		typeof(FillStyle), 
		typeof(Color), 
		typeof(Color)
	}, new string[]
	{
		"Solid", 
		"Transparent", 
		"0x000000", 
		"0x000000"
	})]
	public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_OnlineTableControl : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
	{
		// Holds the same object that is handed to the base class, typed as IPropertyAccess. All
		// setters write through its indexer, while getters read through base.GetIndexedValue
		// instead. The constructor and the BaseHmiObject setter are the only places that assign
		// it, which keeps it matched to the base object.
		private IPropertyAccess baseHmiObject;

		// The argument is cast to HmiScreenItem for the base constructor. An object that
		// implements IPropertyAccess but is not an HmiScreenItem therefore throws
		// InvalidCastException here, before any field is set.
		public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_OnlineTableControl(IPropertyAccess BaseHmiObject) : base((HmiScreenItem)BaseHmiObject)
		{
			// Keeps the interface-typed reference so the setters can index into the object without
			// casting again on each write.
			this.baseHmiObject = BaseHmiObject;
		}

		// Overridden only so that replacing the wrapped object also refreshes the cached
		// IPropertyAccess reference. Reads and writes then keep targeting the same object.
		public override IHmiObject BaseHmiObject
		{
			get
			{
				return base.BaseHmiObject;
			}
			set
			{
				// The base object is replaced first; the cached reference is updated right after,
				// from the same value.
				base.BaseHmiObject = value;
				// Uses "as" rather than a cast, so a value that does not implement IPropertyAccess
				// leaves the field null instead of throwing. This differs from the constructor,
				// which throws on a bad cast.
				this.baseHmiObject = (value as IPropertyAccess);
			}
		}

		// Factory that builds a new proxy of this type for another object. The cast throws
		// InvalidCastException if the object does not implement IPropertyAccess, and the
		// constructor's own cast applies after that.
		public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
		{
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_OnlineTableControl((IPropertyAccess)hmiObject);
		}

		// Returns the runtime type that this proxy stands for. The IsNotRegistered flag means the
		// name pairing is registered on the first call. Later calls skip straight to Resolve.
		public static Type GetTargetType()
		{
			if (DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_OnlineTableControl.IsNotRegistered)
			{
				// Registration has to come before the Resolve call below, so the first call can
				// resolve the name it has just paired.
				TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.Controls.OnlineTableControl", "Siemens.Welrator.Hmi.GraphX.Controls.OnlineTableControl");
				// Cleared only after RegisterType returns. If RegisterType throws, the flag stays
				// set and the next call tries to register again.
				DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_OnlineTableControl.IsNotRegistered = false;
			}
			// Resolves by the first name passed to RegisterType, whether or not this call did the
			// registering.
			return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.Controls.OnlineTableControl");
		}

		// Passes the value from ScreenItemView through unchanged. No state on this proxy affects
		// it.
		public static bool AllTagTypesAllowed
		{
			get
			{
				return ScreenItemView.AllTagTypesAllowed;
			}
		}

		// These four static properties pass through the column-count limits from
		// OnlineTableControl. Proxy code can therefore read the time and value column bounds
		// without holding a control instance.
		public static int MaximumNumberOfTimeColumns
		{
			get
			{
				return OnlineTableControl.MaximumNumberOfTimeColumns;
			}
		}

		public static int MaximumNumberOfValueColumns
		{
			get
			{
				return OnlineTableControl.MaximumNumberOfValueColumns;
			}
		}

		public static int MinimumNumberOfTimeColumns
		{
			get
			{
				return OnlineTableControl.MinimumNumberOfTimeColumns;
			}
		}

		public static int MinimumNumberOfValueColumns
		{
			get
			{
				return OnlineTableControl.MinimumNumberOfValueColumns;
			}
		}

		// Unlike most properties below, this one has no MapProperty or SupportedDynamicTypes
		// attribute. It uses the same "ApplyProjectSettingsForDesignMode" key for both reading and
		// writing.
		[Category("UTAH_Appearance")]
		[DefaultValue(typeof(bool), "True")]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[Browsable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public bool ApplyProjectSettingsForDesignMode
		{
			get
			{
				// The (bool) cast unboxes whatever GetIndexedValue returns. A null result throws
				// NullReferenceException, and a value of another type throws InvalidCastException.
				// The same holds for every getter that casts to a value type.
				return (bool)base.GetIndexedValue("ApplyProjectSettingsForDesignMode", typeof(bool));
			}
			set
			{
				this.baseHmiObject["ApplyProjectSettingsForDesignMode"] = value;
			}
		}

		// MapProperty names the mapped property, which here is the same as the key used by the
		// getter and setter. SupportedDynamicTypes flags which dynamic kinds the value accepts:
		// tag, text and CLSID.
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[Category("UTAH_Table/Body")]
		[MapProperty("AutoCompleteColumns")]
		[SupportedDynamicTypes(SupportedDynamicTypes.TAG | SupportedDynamicTypes.TEXT | SupportedDynamicTypes.CLSID)]
		[DefaultValue(typeof(bool), "true")]
		public bool AutoCompleteColumns
		{
			get
			{
				return (bool)base.GetIndexedValue("AutoCompleteColumns", typeof(bool));
			}
			set
			{
				this.baseHmiObject["AutoCompleteColumns"] = value;
			}
		}

		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[MapProperty("AutoCompleteRows")]
		[Category("UTAH_Table/Body")]
		[SupportedDynamicTypes(SupportedDynamicTypes.TAG | SupportedDynamicTypes.TEXT | SupportedDynamicTypes.CLSID)]
		[DefaultValue(typeof(bool), "true")]
		public bool AutoCompleteRows
		{
			get
			{
				return (bool)base.GetIndexedValue("AutoCompleteRows", typeof(bool));
			}
			set
			{
				this.baseHmiObject["AutoCompleteRows"] = value;
			}
		}

		// Shares the "UTAH_Table/Selection" category with AutoSelectionRectColor. Both are plain
		// bool pass-throughs that differ only in key and default.
		[Category("UTAH_Table/Selection")]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.TAG | SupportedDynamicTypes.TEXT | SupportedDynamicTypes.CLSID)]
		[MapProperty("AutoSelectionColors")]
		[DefaultValue(typeof(bool), "true")]
		public bool AutoSelectionColors
		{
			get
			{
				return (bool)base.GetIndexedValue("AutoSelectionColors", typeof(bool));
			}
			set
			{
				this.baseHmiObject["AutoSelectionColors"] = value;
			}
		}

		[MapProperty("AutoSelectionRectColor")]
		[Category("UTAH_Table/Selection")]
		[SupportedDynamicTypes(SupportedDynamicTypes.TAG | SupportedDynamicTypes.TEXT | SupportedDynamicTypes.CLSID)]
		[DefaultValue(typeof(bool), "false")]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		public bool AutoSelectionRectColor
		{
			get
			{
				return (bool)base.GetIndexedValue("AutoSelectionRectColor", typeof(bool));
			}
			set
			{
				this.baseHmiObject["AutoSelectionRectColor"] = value;
			}
		}

		// The mapped name "CtlBackColor" differs from the "BackColor" key used by the getter and
		// setter. This is also the only property here whose SupportedDynamicTypes includes
		// COLORINVERSION.
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[Category("UTAH_Appearance")]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[MapProperty("CtlBackColor")]
		[DefaultValue(typeof(Color), "0xFFFFFF")]
		[SupportedDynamicTypes(SupportedDynamicTypes.TEXT | SupportedDynamicTypes.TAG | SupportedDynamicTypes.COLORINVERSION | SupportedDynamicTypes.CLSID)]
		public Color BackColor
		{
			get
			{
				// The setter stores the Color as given. Only the getter passes the stored value
				// through the base GetNearestColor before returning it, so what is read back is
				// GetNearestColor's result, not the raw stored value.
				return base.GetNearestColor((Color)base.GetIndexedValue("BackColor", typeof(Color)));
			}
			set
			{
				this.baseHmiObject["BackColor"] = value;
			}
		}

		[DefaultValue(typeof(Color), "Black")]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[MapProperty("BorderColor")]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[SupportedDynamicTypes(SupportedDynamicTypes.TAG | SupportedDynamicTypes.TEXT | SupportedDynamicTypes.CLSID)]
		[Category("UTAH_Appearance")]
		public Color BorderColor
		{
			get
			{
				// Reads the same way as BackColor: the raw Color is cast from the indexed value,
				// then passed through GetNearestColor.
				return base.GetNearestColor((Color)base.GetIndexedValue("BorderColor", typeof(Color)));
			}
			set
			{
				this.baseHmiObject["BorderColor"] = value;
			}
		}

		// The Range attribute gives the editor its limits of 0 to int.MaxValue.
		// BorderWidth_IsValid applies the same bounds in code. The setter itself writes any int
		// without checking it.
		[Category("UTAH_Appearance")]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[DefaultValue(typeof(int), "0")]
		[MapProperty("BorderWidth")]
		[SupportedDynamicTypes(SupportedDynamicTypes.TAG | SupportedDynamicTypes.TEXT | SupportedDynamicTypes.CLSID)]
		[Range(MinValue = 0, MaxValue = int.MaxValue)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int BorderWidth
		{
			get
			{
				return (int)base.GetIndexedValue("BorderWidth", typeof(int));
			}
			set
			{
				this.baseHmiObject["BorderWidth"] = value;
			}
		}

		public bool BorderWidth_IsValid(int currentValue)
		{
			// The upper bound equals int.MaxValue, so every int passes it, and the check comes
			// down to currentValue >= 0. For example, -1 returns false, while 0 and 5 return true.
			return 0 <= currentValue && currentValue <= 2147483647;
		}

		// Hidden from the property grid and has no default value. It reads and writes a Rectangle
		// under the "Bounds" key.
		[Browsable(false)]
		public Rectangle Bounds
		{
			get
			{
				return (Rectangle)base.GetIndexedValue("Bounds", typeof(Rectangle));
			}
			set
			{
				this.baseHmiObject["Bounds"] = value;
			}
		}

		// Read-only, since there is no setter. SupportedDynamicTypes is applied with no flags.
		[Browsable(false)]
		[DefaultValue(typeof(bool), "false")]
		[SupportedDynamicTypes]
		public bool CanBeGrouped
		{
			get
			{
				return (bool)base.GetIndexedValue("CanBeGrouped", typeof(bool));
			}
		}

		// Unlike the value-type getters, "as string" returns null rather than throwing when the
		// stored value is missing or not a string. DefaultValue(null) matches that. NoCache,
		// TextCategory and HandleAs attach text-handling metadata to this property only.
		[Category("UTAH_Window")]
		[MapProperty("Caption")]
		[NoCache(true)]
		[TextCategory(CategoryName = "HMIScreenTC_RuntimeText08")]
		[HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
		[DefaultValue(null)]
		[SupportedDynamicTypes(SupportedDynamicTypes.TAG | SupportedDynamicTypes.TEXT | SupportedDynamicTypes.CLSID)]
		public string Caption
		{
			get
			{
				return base.GetIndexedValue("Caption", typeof(string)) as string;
			}
			set
			{
				this.baseHmiObject["Caption"] = value;
			}
		}

		// Same bool pass-through pattern as the other body settings, stored under the "CellCut"
		// key.
		[Category("UTAH_Table/Body")]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[MapProperty("CellCut")]
		[SupportedDynamicTypes(SupportedDynamicTypes.TAG | SupportedDynamicTypes.TEXT | SupportedDynamicTypes.CLSID)]
		[DefaultValue(typeof(bool), "false")]
		public bool CellCut
		{
			get
			{
				return (bool)base.GetIndexedValue("CellCut", typeof(bool));
			}
			set
			{
				this.baseHmiObject["CellCut"] = value;
			}
		}

		// The four CellSpace properties share one pattern: a Range attribute of 0 to int.MaxValue,
		// an int stored under the property's own name, and an _IsValid method with the same
		// bounds. Bottom and Top default to 0, while Left and Right default to 3.
		[Category("UTAH_Table/Grid")]
		[MapProperty("CellSpaceBottom")]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[DefaultValue(typeof(int), "0")]
		[SupportedDynamicTypes(SupportedDynamicTypes.TAG | SupportedDynamicTypes.TEXT | SupportedDynamicTypes.CLSID)]
		[Range(MinValue = 0, MaxValue = int.MaxValue)]
		public int CellSpaceBottom
		{
			get
			{
				return (int)base.GetIndexedValue("CellSpaceBottom", typeof(int));
			}
			set
			{
				this.baseHmiObject["CellSpaceBottom"] = value;
			}
		}

		// Same check as BorderWidth_IsValid: because of the upper bound, only negative values
		// return false.
		public bool CellSpaceBottom_IsValid(int currentValue)
		{
			return 0 <= currentValue && currentValue <= 2147483647;
		}

		[SupportedDynamicTypes(SupportedDynamicTypes.TAG | SupportedDynamicTypes.TEXT | SupportedDynamicTypes.CLSID)]
		[DefaultValue(typeof(int), "3")]
		[Category("UTAH_Table/Grid")]
		[MapProperty("CellSpaceLeft")]
		[Range(MinValue = 0, MaxValue = int.MaxValue)]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		public int CellSpaceLeft
		{
			get
			{
				return (int)base.GetIndexedValue("CellSpaceLeft", typeof(int));
			}
			set
			{
				this.baseHmiObject["CellSpaceLeft"] = value;
			}
		}

		// Returns false only for negative input. For example, CellSpaceLeft_IsValid(3) is true and
		// CellSpaceLeft_IsValid(-3) is false.
		public bool CellSpaceLeft_IsValid(int currentValue)
		{
			return 0 <= currentValue && currentValue <= 2147483647;
		}

		[Category("UTAH_Table/Grid")]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.TAG | SupportedDynamicTypes.TEXT | SupportedDynamicTypes.CLSID)]
		[Range(MinValue = 0, MaxValue = int.MaxValue)]
		[MapProperty("CellSpaceRight")]
		[DefaultValue(typeof(int), "3")]
		public int CellSpaceRight
		{
			get
			{
				return (int)base.GetIndexedValue("CellSpaceRight", typeof(int));
			}
			set
			{
				this.baseHmiObject["CellSpaceRight"] = value;
			}
		}

		// Same non-negative check as the other CellSpace validators.
		public bool CellSpaceRight_IsValid(int currentValue)
		{
			return 0 <= currentValue && currentValue <= 2147483647;
		}

		[SupportedDynamicTypes(SupportedDynamicTypes.TAG | SupportedDynamicTypes.TEXT | SupportedDynamicTypes.CLSID)]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[DefaultValue(typeof(int), "0")]
		[MapProperty("CellSpaceTop")]
		[Category("UTAH_Table/Grid")]
		[Range(MinValue = 0, MaxValue = int.MaxValue)]
		public int CellSpaceTop
		{
			get
			{
				return (int)base.GetIndexedValue("CellSpaceTop", typeof(int));
			}
			set
			{
				this.baseHmiObject["CellSpaceTop"] = value;
			}
		}

		// Same non-negative check as the other CellSpace validators. The setter does not call it,
		// so a caller that needs the range must check it first.
		public bool CellSpaceTop_IsValid(int currentValue)
		{
			return 0 <= currentValue && currentValue <= 2147483647;
		}

		// The DefaultValue attribute here is "true", while Closeable's entry in the report
		// defaults table is "false". Each value is read only by whatever consumes that particular
		// attribute.
		[MapProperty("Closeable")]
		[DefaultValue(typeof(bool), "true")]
		[Category("UTAH_Window")]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.TAG | SupportedDynamicTypes.TEXT | SupportedDynamicTypes.CLSID)]
		public bool Closeable
		{
			get
			{
				return (bool)base.GetIndexedValue("Closeable", typeof(bool));
			}
			set
			{
				this.baseHmiObject["Closeable"] = value;
			}
		}

		// Stored under the "ColumnResize" key, the same name as its MapProperty. It defaults to
		// true both here and in the report defaults table.
		[DefaultValue(typeof(bool), "true")]
		[Category("UTAH_Table/Header")]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[MapProperty("ColumnResize")]
		[SupportedDynamicTypes(SupportedDynamicTypes.TAG | SupportedDynamicTypes.TEXT | SupportedDynamicTypes.CLSID)]
		public bool ColumnResize
		{
			get
			{
				return (bool)base.GetIndexedValue("ColumnResize", typeof(bool));
			}
			set
			{
				this.baseHmiObject["ColumnResize"] = value;
			}
		}
	}
}
