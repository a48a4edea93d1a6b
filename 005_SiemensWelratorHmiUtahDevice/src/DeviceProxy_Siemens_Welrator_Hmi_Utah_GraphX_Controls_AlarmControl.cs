/*
 * Defines the constructor, proxy factory, target-type lookup and a first group of typed properties
 * for the alarm control proxy, together with class-level tables describing properties for screens
 * and reports. A proxy wraps one object that must be both an HmiScreenItem, handed to the base
 * class, and an IPropertyAccess, kept in baseHmiObject for writes. Reads go through the inherited
 * GetIndexedValue by property name, and writes go through the baseHmiObject indexer under the same
 * name. Colour reads are also passed through GetNearestColor. GetTargetType registers a type-name
 * mapping with TypeResolver before its first resolution, and CreateProxy builds a new proxy of
 * this type for another object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorCommon;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
using Siemens.Welrator.Hmi.Utah.EventManagement;
using Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemAPI.Events;
using Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemAPI.PropertyAttributes;
using Siemens.Welrator.Hmi.Utah.Common.UI;
using Siemens.Welrator.Hmi.Utah.Common.BuiltInScripting;
using Siemens.Welrator.Hmi.Utah.Theming;

namespace Siemens.Welrator.Hmi.Utah.Device
{
// The three arrays of each attribute line up by position: entry i of the names, the types and the
// default texts describes one property. For example, in the screen table LineStyle pairs with the
// LineStyle type and "Solid", and in the report table ShowTitle pairs with WindowHeaderStyle and
// "None". Defaults are text, with colours given as hex or colour names and an empty string where
// none is listed. Inserting or removing a name without its type and default at the same index
// shifts every later pairing.
[PropertiesInfoForScreens(
	new string[]
	{
		"LineStyle", "FillPattern", "FillPatternColor", "LineBackgroundColor"
	},
	new System.Type[]
	{
		typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle), typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle), typeof(System.Drawing.Color), typeof(System.Drawing.Color)
	},
	new string[]
	{
		"Solid", "Transparent", "0x000000", "0x000000"
	}
	)]
[PropertiesInfoForReports(
	new string[]
	{
		"Caption", "ShowTitle", "Closeable", "Moveable", "Sizeable", "BorderColor", "BorderWidth", "PrintJob", "RTPersistenceType", "RTPersistence", "RTPersistenceAuthorization", "Enabled", "ToolbarVisible", "ToolbarAlignment", "ToolbarButtonClick", "ToolbarShowTooltips", "ToolbarUseHotKeys", "ToolbarBackColor", "ToolbarUseBackColor", "ToolbarButtons", "ToolbarButtonIndex", "ToolbarButtonName", "ToolbarButtonId", "ToolbarButtonVisible", "ToolbarButtonEnabled", "ToolbarButtonLocked", "ToolbarButtonHotKey", "ToolbarButtonBeginGroup", "ToolbarButtonUserDefined", "ToolbarButtonTooltipText", "ToolbarButtonActive", "ToolbarButtonAuthorization", "ToolbarButtonAdd", "ToolbarButtonRemove", "ToolbarButtonRename", "ToolbarButtonRepos", "ToolbarButtonCount", "StatusbarVisible", "StatusbarBackColor", "StatusbarUseBackColor", "StatusbarText", "StatusbarFont", "StatusbarFontColor", "StatusbarElements", "StatusbarShowTooltips", "StatusbarElementIndex", "StatusbarElementName", "StatusbarElementId", "StatusbarElementVisible", "StatusbarElementUserDefined", "StatusbarElementText", "StatusbarElementIconId", "StatusbarElementWidth", "StatusbarElementAutoSize", "StatusbarElementTooltipText", "StatusbarElementAdd", "StatusbarElementRemove", "StatusbarElementRename", "StatusbarElementRepos", "StatusbarElementCount", "ExportFilename", "ExportDirectoryname", "ExportFormatGuid", "ExportFormatName", "ExportSelection", "ExportShowDialog", "ExportFilenameChangeable", "ExportDirectoryChangeable", "ExportParameters", "ExportFileExtension", "ExportDelimiter", "ExportFormat", "BackColor", "LineColor", "LineWidth", "ApplyProjectSettingsForDesignMode", "ControlDesignMode", "Visible", "TitleCut", "ColumnResize", "TitleSort", "SortSequence", "ShowSortIcon", "ShowSortIndex", "ShowSortButton", "AutoCompleteRows", "AutoCompleteColumns", "CellCut", "TitleStyle", "TitleDarkShadowColor", "TitleLightShadowColor", "UseSelectedTitleColor", "SelectedTitleColor", "SelectedTitleForeColor", "HorizontalGridLines", "VerticalGridLines", "GridLineWidth", "GridLineColor", "TitleGridLineColor", "SelectionType", "SelectionColoring", "AutoSelectionColors", "SelectedRowColor", "SelectedRowForeColor", "SelectedCellColor", "SelectedCellForeColor", "SelectionRect", "AutoSelectionRectColor", "SelectionRectColor", "SelectionRectWidth", "CellSpaceLeft", "CellSpaceTop", "CellSpaceRight", "CellSpaceBottom", "IconSpace", "ColumnScrollbar", "RowScrollbar", "IsActive", "PageMode", "PageModeMessageNumber", "HitListMaxSourceItemsWarn", "OperatorAlarms", "AutoScroll", "DoubleClickAction", "MessageBlockName", "MessageBlockId", "MessageBlockIndex", "MessageBlockLeadingZeros", "MessageBlockTextId", "MessageBlockSelected", "MessageBlockLength", "MessageBlockExponentialFormat", "MessageBlockShowIcon", "MessageBlockHideText", "MessageBlockShowTitleIcon", "MessageBlockHideTitleText", "MessageBlockFlashOn", "MessageBlockCaption", "MessageBlockPrecisions", "MessageBlockAutoPrecisions", "MessageBlockShowDate", "MessageBlockType", "MessageBlockTimeFormat", "MessageBlockAlignment", "MessageBlockCount", "MessageBlockDateFormat", "MessageColumnName", "MessageColumnIndex", "MessageColumnVisible", "MessageColumnSortIndex", "MessageColumnSort", "MessageColumnAdd", "MessageColumnRemove", "MessageColumnRepos", "MessageColumnCount", "HitlistColumnName", "HitlistColumnIndex", "HitlistColumnVisible", "HitlistColumnSortIndex", "HitlistColumnSort", "HitlistColumnAdd", "HitlistColumnRemove", "HitlistColumnRepos", "HitlistColumnCount", "OperatorMessageName", "OperatorMessageIndex", "OperatorMessageId", "OperatorMessageNumber", "OperatorMessageSelected", "OperatorMessageSource1", "OperatorMessageSourceType1", "OperatorMessageSource2", "OperatorMessageSourceType2", "OperatorMessageSource3", "OperatorMessageSourceType3", "OperatorMessageSource4", "OperatorMessageSourceType4", "OperatorMessageSource5", "OperatorMessageSourceType5", "OperatorMessageSource6", "OperatorMessageSourceType6", "OperatorMessageSource7", "OperatorMessageSourceType7", "OperatorMessageSource8", "OperatorMessageSourceType8", "OperatorMessageSource9", "OperatorMessageSourceType9", "OperatorMessageSource10", "OperatorMessageSourceType10"
	},
	new System.Type[]
	{
		typeof(System.String), typeof(WindowHeaderStyle), typeof(System.Boolean), typeof(System.Boolean), typeof(System.Boolean), typeof(Color), typeof(System.Int32), typeof(HmiObjectHandle), typeof(RTPersistenceType), typeof(RTPersistence), typeof(HmiObjectHandle), typeof(System.Boolean), typeof(System.Boolean), typeof(ToolbarPosition), typeof(System.Int32), typeof(System.Boolean), typeof(System.Boolean), typeof(Color), typeof(System.Boolean), typeof(CoreCollectionWrapper), typeof(System.Int32), typeof(System.String), typeof(System.Int32), typeof(System.Boolean), typeof(System.Boolean), typeof(System.Boolean), typeof(System.Int32), typeof(System.Boolean), typeof(System.Boolean), typeof(System.String), typeof(System.Boolean), typeof(System.Int32), typeof(System.String), typeof(System.String), typeof(System.String), typeof(System.Int32), typeof(System.Int32), typeof(System.Boolean), typeof(Color), typeof(System.Boolean), typeof(System.String), typeof(System.Drawing.Font), typeof(Color), typeof(CoreCollectionWrapper), typeof(System.Boolean), typeof(System.Int32), typeof(System.String), typeof(System.Int32), typeof(System.Boolean), typeof(System.Boolean), typeof(System.String), typeof(System.Int32), typeof(System.Int32), typeof(System.Boolean), typeof(System.String), typeof(System.String), typeof(System.String), typeof(System.String), typeof(System.Int32), typeof(System.Int32), typeof(System.String), typeof(System.String), typeof(System.String), typeof(System.String), typeof(ExportRange), typeof(System.Boolean), typeof(System.Boolean), typeof(System.Boolean), typeof(System.Object), typeof(System.String), typeof(System.String), typeof(ExportFormatType), typeof(Color), typeof(Color), typeof(System.Int32), typeof(System.Boolean), typeof(RTControlModes), typeof(System.Boolean), typeof(System.Boolean), typeof(System.Boolean), typeof(GridSortTrigger), typeof(GridSortSequence), typeof(System.Boolean), typeof(System.Boolean), typeof(System.Boolean), typeof(System.Boolean), typeof(System.Boolean), typeof(System.Boolean), typeof(GridHeaderStyle), typeof(Color), typeof(Color), typeof(System.Boolean), typeof(Color), typeof(Color), typeof(System.Boolean), typeof(System.Boolean), typeof(System.Int32), typeof(Color), typeof(Color), typeof(GridSelectionType), typeof(GridSelectionColoring), typeof(System.Boolean), typeof(Color), typeof(Color), typeof(Color), typeof(Color), typeof(GridSelectionBorder), typeof(System.Boolean), typeof(Color), typeof(System.Int32), typeof(System.Int32), typeof(System.Int32), typeof(System.Int32), typeof(System.Int32), typeof(System.Int32), typeof(ScrollbarVisibility), typeof(ScrollbarVisibility), typeof(System.Boolean), typeof(System.Boolean), typeof(System.Int32), typeof(System.Boolean), typeof(CoreCollectionWrapper), typeof(System.Boolean), typeof(AlarmControlActions), typeof(System.String), typeof(System.Int32), typeof(System.Int32), typeof(System.Int32), typeof(System.Int32), typeof(System.Boolean), typeof(System.Int32), typeof(System.Boolean), typeof(System.Boolean), typeof(System.Boolean), typeof(System.Boolean), typeof(System.Boolean), typeof(System.Boolean), typeof(System.String), typeof(System.Int16), typeof(System.Boolean), typeof(System.Boolean), typeof(AlarmBlockType), typeof(System.String), typeof(Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment), typeof(System.Int32), typeof(System.String), typeof(System.String), typeof(System.Int32), typeof(System.Boolean), typeof(System.Int32), typeof(SortMode), typeof(System.String), typeof(System.String), typeof(System.Int32), typeof(System.Int32), typeof(System.String), typeof(System.Int32), typeof(System.Boolean), typeof(System.Int32), typeof(SortMode), typeof(System.String), typeof(System.String), typeof(System.Int32), typeof(System.Int32), typeof(System.String), typeof(System.Int32), typeof(System.Int32), typeof(System.Int32), typeof(System.Boolean), typeof(System.String), typeof(TransferAs), typeof(System.String), typeof(TransferAs), typeof(System.String), typeof(TransferAs), typeof(System.String), typeof(TransferAs), typeof(System.String), typeof(TransferAs), typeof(System.String), typeof(TransferAs), typeof(System.String), typeof(TransferAs), typeof(System.String), typeof(TransferAs), typeof(System.String), typeof(TransferAs), typeof(System.String), typeof(TransferAs)
	},
	new string[]
	{
		"", "None", "false", "false", "false", "", "", "", "", "", "", "", "false", "", "", "false", "false", "", "", "", "", "", "0", "false", "false", "false", "0", "false", "false", "", "false", "0", "", "", "", "0", "0", "false", "", "", "", "", "", "", "false", "0", "", "0", "false", "false", "", "0", "0", "true", "", "", "", "", "0", "0", "", "", "", "", "", "false", "", "", "", "", "", "Unicode", "0xECE9D8", "0x7E7D68", "1", "true", "Default", "true", "false", "false", "MouseDoubleClick", "Ascending_Descending_None", "false", "false", "false", "true", "true", "false", "Flat", "0xACA899", "White", "false", "0xFFC06F", "Black", "true", "true", "1", "0xB0B0B0", "0x7E7D68", "Multi", "CellAndRow", "true", "0x316C5", "White", "0x0316C5", "White", "Row", "false", "Black", "2", "3", "0", "3", "0", "3", "No", "No", "false", "false", "50", "false", "", "false", "None", "", "0", "0", "0", "0", "false", "0", "false", "false", "false", "false", "false", "false", "", "0", "true", "false", "System", "", "Left", "0", "", "", "0", "false", "0", "Ascending", "", "", "0", "0", "", "0", "false", "0", "Ascending", "", "", "0", "0", "", "0", "0", "0", "false", "", "Text", "", "Text", "", "Text", "", "Text", "", "Text", "", "Text", "", "Text", "", "Text", "", "Text", "", "Text"
	}
	)]
public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_AlarmControl : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
{

	// The argument is used twice. It is cast explicitly to HmiScreenItem for the base constructor,
	// which throws InvalidCastException if it is not one, and kept as IPropertyAccess in
	// baseHmiObject. The base constructor runs before this body, so baseHmiObject is still null
	// while the base is being built.
	public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_AlarmControl (Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess BaseHmiObject) : base((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)BaseHmiObject)
	{
		baseHmiObject = BaseHmiObject;
	}
	
	// Write path for every setter in both parts of this partial class. It is set in the
	// constructor and again whenever BaseHmiObject is assigned, and it refers to the object the
	// base holds, or is null if that object is not an IPropertyAccess.
	private IPropertyAccess baseHmiObject;


		
	// Reads pass straight to the base; only assignment is overridden, so that the write path stays
	// in step.
	public override IHmiObject BaseHmiObject
		{
		get
		{
			return base.BaseHmiObject;
		}
		set
		{
			// The base is updated first, so reads through GetIndexedValue already see the new
			// object before the write path is switched on the next line.
			base.BaseHmiObject = value;
			// Uses an as cast, so a new object without IPropertyAccess leaves the field null. From
			// then on, every property setter throws NullReferenceException while reads may still
			// work through the base.
			this.baseHmiObject = (value as Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess);
		}
	}
	

	// Builds a fresh proxy of this same type for another object; nothing from this instance is
	// carried over. The cast to IPropertyAccess here and the constructor's cast to HmiScreenItem
	// each throw InvalidCastException if hmiObject lacks that type.
	public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
	{
		return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_AlarmControl((IPropertyAccess)hmiObject);
	}

	public static System.Type GetTargetType()
	{
		// While IsNotRegistered is true, this registers the pairing of the two type names with
		// TypeResolver and then clears the flag. Later calls skip straight to Resolve, and the
		// mapping is always registered before the first Resolve made through this method.
		if(IsNotRegistered)
		{
			TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.Controls.AlarmControl", "Siemens.Welrator.Hmi.GraphX.Controls.AlarmControl");
			IsNotRegistered = false;
		}
		return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.Controls.AlarmControl");
	}

	public static bool AllTagTypesAllowed
	{
		get
		{
			// Forwards to a static ScreenItemView setting and uses no instance state, so all
			// proxies of this type report the same answer.
			return ScreenItemView.AllTagTypesAllowed;
		}
	}

	// Collection properties are read with an as cast, so a missing or differently typed stored
	// value yields null instead of an exception. The setter passes the wrapper it is given
	// straight to the indexer.
	[IgnoreForScriptingAttribute]
	[IgnoreReference]
	[System.ComponentModel.Category("UTAH_Filter")]
	[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.UIControlFilterGridEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.ChildCollectionTypeConverter))]
	public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper AllFilters
	{
		get
		{
			return GetIndexedValue("AllFilters", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper)) as Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper;
		}
		set
		{
			this.baseHmiObject["AllFilters"] = value;
		}
	}

	// Same pattern as AllFilters, but stored under its own key AllFiltersForHitlist. Nothing here
	// links the two filter collections.
	[IgnoreForScriptingAttribute]
	[IgnoreReference]
	[System.ComponentModel.Category("UTAH_Filter/Hitlist")]
	[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.UIControlFilterForHitlistGridEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.ChildCollectionTypeConverter))]
	public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper AllFiltersForHitlist
	{
		get
		{
			return GetIndexedValue("AllFiltersForHitlist", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper)) as Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper;
		}
		set
		{
			this.baseHmiObject["AllFiltersForHitlist"] = value;
		}
	}

	// Boolean properties unbox the stored value directly, so reading a null or non-bool entry
	// throws. The SupportedDynamicTypes flags allow integer bindings alongside Boolean ones.
	[System.ComponentModel.DefaultValue(typeof(System.Boolean), "true")]
	[SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.UDInt | SupportedDynamicTypes.DInt | SupportedDynamicTypes.SInt | SupportedDynamicTypes.USInt | SupportedDynamicTypes.Boolean)]
	[System.ComponentModel.Category("UTAH_General")]
	[MapProperty("AllServer")]
	[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public System.Boolean AllServer
	{
		get
		{
			return (System.Boolean)GetIndexedValue("AllServer", typeof(System.Boolean));
		}
		set
		{
			this.baseHmiObject["AllServer"] = value;
		}
	}

	// RefreshProperties.All tells a PropertyGrid to re-query and redraw every property after this
	// value changes.
	[System.ComponentModel.DefaultValue(typeof(System.Boolean), "true")]
	[SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.UDInt | SupportedDynamicTypes.DInt | SupportedDynamicTypes.SInt | SupportedDynamicTypes.USInt | SupportedDynamicTypes.Boolean)]
	[System.ComponentModel.Category("UTAH_Blocks")]
	[MapProperty("ApplyProjectSettings")]
	[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
	public System.Boolean ApplyProjectSettings
	{
		get
		{
			return (System.Boolean)GetIndexedValue("ApplyProjectSettings", typeof(System.Boolean));
		}
		set
		{
			this.baseHmiObject["ApplyProjectSettings"] = value;
		}
	}

	// RefreshProperties.Repaint only asks the grid to redraw after a change, a narrower refresh
	// than the one ApplyProjectSettings requests.
	[System.ComponentModel.DefaultValue(typeof(System.Boolean), "True")]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Category("UTAH_Appearance")]
	[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
	public System.Boolean ApplyProjectSettingsForDesignMode
	{
		get
		{
			return (System.Boolean)GetIndexedValue("ApplyProjectSettingsForDesignMode", typeof(System.Boolean));
		}
		set
		{
			this.baseHmiObject["ApplyProjectSettingsForDesignMode"] = value;
		}
	}

	// Browsable(false) hides this from the property grid, but it stays readable and writable from
	// code through the same key.
	[IgnoreReference]
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.Category("UTAH_Filter")]
	public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper AssignedFilters
	{
		get
		{
			return GetIndexedValue("AssignedFilters", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper)) as Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper;
		}
		set
		{
			this.baseHmiObject["AssignedFilters"] = value;
		}
	}

	// Hidden counterpart of AssignedFilters for the hitlist, stored under a separate key.
	[IgnoreReference]
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.Category("UTAH_Filter")]
	public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper AssignedHitlistFilters
	{
		get
		{
			return GetIndexedValue("AssignedHitlistFilters", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper)) as Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper;
		}
		set
		{
			this.baseHmiObject["AssignedHitlistFilters"] = value;
		}
	}

	[System.ComponentModel.DefaultValue(typeof(System.Boolean), "true")]
	[SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.UDInt | SupportedDynamicTypes.DInt | SupportedDynamicTypes.SInt | SupportedDynamicTypes.USInt | SupportedDynamicTypes.Boolean)]
	[System.ComponentModel.Category("UTAH_Table/Body")]
	[MapProperty("AutoCompleteColumns")]
	[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public System.Boolean AutoCompleteColumns
	{
		get
		{
			return (System.Boolean)GetIndexedValue("AutoCompleteColumns", typeof(System.Boolean));
		}
		set
		{
			this.baseHmiObject["AutoCompleteColumns"] = value;
		}
	}

	[System.ComponentModel.DefaultValue(typeof(System.Boolean), "true")]
	[SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.UDInt | SupportedDynamicTypes.DInt | SupportedDynamicTypes.SInt | SupportedDynamicTypes.USInt | SupportedDynamicTypes.Boolean)]
	[System.ComponentModel.Category("UTAH_Table/Body")]
	[MapProperty("AutoCompleteRows")]
	[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public System.Boolean AutoCompleteRows
	{
		get
		{
			return (System.Boolean)GetIndexedValue("AutoCompleteRows", typeof(System.Boolean));
		}
		set
		{
			this.baseHmiObject["AutoCompleteRows"] = value;
		}
	}

	[System.ComponentModel.DefaultValue(typeof(System.Boolean), "true")]
	[SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.UDInt | SupportedDynamicTypes.DInt | SupportedDynamicTypes.SInt | SupportedDynamicTypes.USInt | SupportedDynamicTypes.Boolean)]
	[System.ComponentModel.Category("UTAH_Window")]
	[MapProperty("AutoScroll")]
	[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public System.Boolean AutoScroll
	{
		get
		{
			return (System.Boolean)GetIndexedValue("AutoScroll", typeof(System.Boolean));
		}
		set
		{
			this.baseHmiObject["AutoScroll"] = value;
		}
	}

	[System.ComponentModel.DefaultValue(typeof(System.Boolean), "true")]
	[SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.UDInt | SupportedDynamicTypes.DInt | SupportedDynamicTypes.SInt | SupportedDynamicTypes.USInt | SupportedDynamicTypes.Boolean)]
	[System.ComponentModel.Category("UTAH_Table/Selection")]
	[MapProperty("AutoSelectionColors")]
	[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public System.Boolean AutoSelectionColors
	{
		get
		{
			return (System.Boolean)GetIndexedValue("AutoSelectionColors", typeof(System.Boolean));
		}
		set
		{
			this.baseHmiObject["AutoSelectionColors"] = value;
		}
	}

	[System.ComponentModel.DefaultValue(typeof(System.Boolean), "false")]
	[SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.UDInt | SupportedDynamicTypes.DInt | SupportedDynamicTypes.SInt | SupportedDynamicTypes.USInt | SupportedDynamicTypes.Boolean)]
	[System.ComponentModel.Category("UTAH_Table/Selection")]
	[MapProperty("AutoSelectionRectColor")]
	[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public System.Boolean AutoSelectionRectColor
	{
		get
		{
			return (System.Boolean)GetIndexedValue("AutoSelectionRectColor", typeof(System.Boolean));
		}
		set
		{
			this.baseHmiObject["AutoSelectionRectColor"] = value;
		}
	}

	// The store key is BackColor while MapProperty names CtlBackColor, so code reading the store
	// directly must use BackColor.
	[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xFFFFFF")]
	[SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.UDInt | SupportedDynamicTypes.DInt | SupportedDynamicTypes.SInt | SupportedDynamicTypes.USInt | SupportedDynamicTypes.Boolean)]
	[System.ComponentModel.Category("UTAH_Appearance")]
	[MapProperty("CtlBackColor")]
	[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
	public System.Drawing.Color BackColor
	{
		get
		{
			// The stored value is unboxed to Color before GetNearestColor sees it, so a missing
			// entry throws here. The result returned is GetNearestColor's output, not the raw
			// stored colour.
			return GetNearestColor((System.Drawing.Color)GetIndexedValue("BackColor", typeof(System.Drawing.Color)));
		}
		set
		{
			this.baseHmiObject["BackColor"] = value;
		}
	}

	[IgnoreForScriptingAttribute]
	[IgnoreReference]
	[System.ComponentModel.Category("UTAH_Blocks")]
	[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.UIAlarmBlockGridEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.ChildCollectionTypeConverter))]
	public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper Blocks
	{
		get
		{
			return GetIndexedValue("Blocks", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper)) as Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper;
		}
		set
		{
			this.baseHmiObject["Blocks"] = value;
		}
	}

	// Same colour path as BackColor, but here the store key and the MapProperty name are both
	// BorderColor.
	[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
	[SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.UDInt | SupportedDynamicTypes.DInt | SupportedDynamicTypes.SInt | SupportedDynamicTypes.USInt | SupportedDynamicTypes.Boolean)]
	[System.ComponentModel.Category("UTAH_Appearance")]
	[MapProperty("BorderColor")]
	[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
	public System.Drawing.Color BorderColor
	{
		get
		{
			return GetNearestColor((System.Drawing.Color)GetIndexedValue("BorderColor", typeof(System.Drawing.Color)));
		}
		set
		{
			this.baseHmiObject["BorderColor"] = value;
		}
	}

	// The Range attribute spans 0 through Int32.MaxValue and pairs with the UISpinEditorPrxLimits
	// editor; neither the getter nor the setter applies it.
	[System.ComponentModel.DefaultValue(typeof(System.Int32), "0")]
	[Range(MinValue=0, MaxValue=2147483647)]
	[SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.UDInt | SupportedDynamicTypes.DInt | SupportedDynamicTypes.SInt | SupportedDynamicTypes.USInt | SupportedDynamicTypes.Boolean)]
	[System.ComponentModel.Category("UTAH_Appearance")]
	[MapProperty("BorderWidth")]
	[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
	public System.Int32 BorderWidth
	{
		get
		{
			// Returns the stored width even when it is negative; the only range check is in
			// BorderWidth_IsValid, which callers must invoke themselves.
			return (System.Int32)GetIndexedValue("BorderWidth", typeof(System.Int32));
		}
		set
		{
			this.baseHmiObject["BorderWidth"] = value;
		}
	}

	public bool BorderWidth_IsValid(System.Int32 currentValue)
	{
		// Only the lower bound can fail for an Int32: -1 gives false, while 0 and 2147483647 give
		// true, since no Int32 exceeds the upper limit.
		return (currentValue >= 0) && (currentValue <= 2147483647);
	}


	// The new modifier hides the base class's Bounds instead of overriding it. Code holding this
	// object through a base-class reference still reaches the base member, and only references
	// typed as this proxy use the keyed store here.
	[System.ComponentModel.Browsable(false)]
	public new System.Drawing.Rectangle Bounds
	{
		get
		{
			return (System.Drawing.Rectangle)GetIndexedValue("Bounds", typeof(System.Drawing.Rectangle));
		}
		set
		{
			this.baseHmiObject["Bounds"] = value;
		}
	}

	// Read-only and hidden from the grid. The bare SupportedDynamicTypesAttribute is given no
	// flags, unlike the attributes on the other properties.
	[System.ComponentModel.DefaultValue(typeof(System.Boolean), "false")]
	[SupportedDynamicTypesAttribute]
	[System.ComponentModel.Browsable(false)]
	public System.Boolean CanBeGrouped
	{
		get
		{
			// No setter exists, so the value changes only through the store; a missing entry
			// throws when unboxed here.
			return (System.Boolean)GetIndexedValue("CanBeGrouped", typeof(System.Boolean));
		}
	}
}
}
