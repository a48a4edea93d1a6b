/*
 * Exposes the properties of one archive-table screen control as typed members that read from and
 * write to a shared property store. Each getter asks the base class's GetIndexedValue for a named
 * value of a given type and then casts it. Each setter writes the same name into the
 * IPropertyAccess indexer held in baseHmiObject, so that field and the base class's BaseHmiObject
 * must refer to one object; the constructor and the BaseHmiObject setter keep them together.
 * Colors and fonts are passed through GetNearestColor or GetNearestFont on the way out, Width and
 * Height are clamped to 0..10000 when read, and the ControlDesignMode, RTPersistence and TimeBase
 * getters fall back to a base default when the stored value is outside an allowed set.
 * GetTargetType registers a type-name mapping on its first call and then resolves it, while
 * CreateProxy builds a new proxy of this type for another object.
 */
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using System;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.Theming;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
using System.ComponentModel;

namespace Siemens.Welrator.Hmi.Utah.Device
{
    #region DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_UserArchiveControl
    // PropertiesInfoForReports receives three parallel arrays: property names, their types, and
    // defaults written as strings. The arrays are matched by position, so an entry added to or
    // removed from one array without the same change in the other two shifts every later pairing.
    // These defaults are kept in the attribute itself and are not read from the DefaultValue
    // attributes on the members below, so changing one does not change the other.
    // PropertiesInfoForScreens on the next line uses the same three-array layout for four line and
    // fill properties.
    [PropertiesInfoForReports(new string[] {"Caption", "ShowTitle", "Closeable", "Moveable", "Sizeable", "BorderColor", "BorderWidth", "PrintJob", "RTPersistenceType", "RTPersistence", "RTPersistenceAuthorization", "Enabled", "ToolbarVisible", "ToolbarAlignment", "ToolbarButtonClick", "ToolbarShowTooltips", "ToolbarUseHotKeys", "ToolbarBackColor", "ToolbarUseBackColor", "ToolbarButtons", "ToolbarButtonIndex", "ToolbarButtonName", "ToolbarButtonId", "ToolbarButtonVisible", "ToolbarButtonEnabled", "ToolbarButtonLocked", "ToolbarButtonHotKey", "ToolbarButtonBeginGroup", "ToolbarButtonUserDefined", "ToolbarButtonTooltipText", "ToolbarButtonActive", "ToolbarButtonAuthorization", "ToolbarButtonAdd", "ToolbarButtonRemove", "ToolbarButtonRename", "ToolbarButtonRepos", "ToolbarButtonCount", "StatusbarVisible", "StatusbarBackColor", "StatusbarUseBackColor", "StatusbarText", "StatusbarFont", "StatusbarFontColor", "StatusbarElements", "StatusbarShowTooltips", "StatusbarElementIndex", "StatusbarElementName", "StatusbarElementId", "StatusbarElementVisible", "StatusbarElementUserDefined", "StatusbarElementText", "StatusbarElementIconId", "StatusbarElementWidth", "StatusbarElementAutoSize", "StatusbarElementTooltipText", "StatusbarElementAdd", "StatusbarElementRemove", "StatusbarElementRename", "StatusbarElementRepos", "StatusbarElementCount", "ExportFilename", "ExportDirectoryname", "ExportFormatGuid", "ExportFormatName", "ExportSelection", "ExportShowDialog", "ExportFilenameChangeable", "ExportDirectoryChangeable", "ExportParameters", "ExportFileExtension", "ExportDelimiter", "ExportFormat", "BackColor", "LineColor", "LineWidth", "ApplyProjectSettingsForDesignMode", "ControlDesignMode", "Visible", "TitleCut", "ColumnResize", "TitleSort", "SortSequence", "ShowSortIcon", "ShowSortIndex", "ShowSortButton", "AutoCompleteRows", "AutoCompleteColumns", "CellCut", "TitleStyle", "TitleDarkShadowColor", "TitleLightShadowColor", "UseSelectedTitleColor", "SelectedTitleColor", "SelectedTitleForeColor", "HorizontalGridLines", "VerticalGridLines", "GridLineWidth", "GridLineColor", "TitleGridLineColor", "SelectionType", "SelectionColoring", "AutoSelectionColors", "SelectedRowColor", "SelectedRowForeColor", "SelectedCellColor", "SelectedCellForeColor", "SelectionRect", "AutoSelectionRectColor", "SelectionRectColor", "SelectionRectWidth", "CellSpaceLeft", "CellSpaceTop", "CellSpaceRight", "CellSpaceBottom", "IconSpace", "ColumnScrollbar", "RowScrollbar", "ArchiveName", "SelectArchiveName", "EnableEdit", "EnableInsert", "EnableDelete", "ColumnName", "ColumnIndex", "ColumnVisible", "ColumnSortIndex", "ColumnSort", "ColumnCaption", "ColumnReadonly", "ColumnLength", "ColumnShowIcon", "ColumnHideText", "ColumnShowTitleIcon", "ColumnHideTitleText", "ColumnPrecisions", "ColumnAutoPrecisions", "ColumnExponentialFormat", "ColumnTimeFormat", "ColumnDateFormat", "ColumnShowDate", "ColumnLeadingZeros", "ColumnPosition", "ColumnAlias", "ColumnStringLength", "ColumnMinValue", "ColumnMaxValue", "ColumnStartValue", "ColumnDMVarName", "ColumnReadAccess", "ColumnWriteAccess", "ColumnFlagNotNull", "ColumnFlagUnique", "ColumnAlignment", "ColumnRepos", "ColumnCount", "ColumnType" }, new Type[] { typeof(string), typeof(WindowHeaderStyle), typeof(bool), typeof(bool), typeof(bool), typeof(System.Drawing.Color), typeof(int), typeof(HmiObjectHandle), typeof(RTPersistenceType), typeof(RTPersistence), typeof(HmiObjectHandle), typeof(bool), typeof(bool), typeof(ToolbarPosition), typeof(int), typeof(bool), typeof(bool), typeof(System.Drawing.Color), typeof(bool), typeof(CoreCollectionWrapper), typeof(int), typeof(string), typeof(int), typeof(bool), typeof(bool), typeof(bool), typeof(int), typeof(bool), typeof(bool), typeof(string), typeof(bool), typeof(int), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int), typeof(bool), typeof(System.Drawing.Color), typeof(bool), typeof(string), typeof(System.Drawing.Font), typeof(System.Drawing.Color), typeof(CoreCollectionWrapper), typeof(bool), typeof(int), typeof(string), typeof(int), typeof(bool), typeof(bool), typeof(string), typeof(int), typeof(int), typeof(bool), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int), typeof(string), typeof(string), typeof(string), typeof(string), typeof(ExportRange), typeof(bool), typeof(bool), typeof(bool), typeof(object), typeof(string), typeof(string), typeof(ExportFormatType), typeof(System.Drawing.Color), typeof(System.Drawing.Color), typeof(int), typeof(bool), typeof(RTControlModes), typeof(bool), typeof(bool), typeof(bool), typeof(GridSortTrigger), typeof(GridSortSequence), typeof(bool), typeof(bool), typeof(bool), typeof(bool), typeof(bool), typeof(bool), typeof(GridHeaderStyle), typeof(System.Drawing.Color), typeof(System.Drawing.Color), typeof(bool), typeof(System.Drawing.Color), typeof(System.Drawing.Color), typeof(bool), typeof(bool), typeof(int), typeof(System.Drawing.Color), typeof(System.Drawing.Color), typeof(GridSelectionType), typeof(GridSelectionColoring), typeof(bool), typeof(System.Drawing.Color), typeof(System.Drawing.Color), typeof(System.Drawing.Color), typeof(System.Drawing.Color), typeof(GridSelectionBorder), typeof(bool), typeof(System.Drawing.Color), typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(ScrollbarVisibility), typeof(ScrollbarVisibility), typeof(string), typeof(bool), typeof(bool), typeof(bool), typeof(bool), typeof(string), typeof(int), typeof(bool), typeof(int), typeof(SortMode), typeof(string), typeof(bool), typeof(int), typeof(bool), typeof(bool), typeof(bool), typeof(bool), typeof(short), typeof(bool), typeof(bool), typeof(string), typeof(string), typeof(bool), typeof(int), typeof(int), typeof(string), typeof(int), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int), typeof(bool), typeof(bool), typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment), typeof(int), typeof(int), typeof(int) }, new string[] { "", "None", "false", "false", "false", "", "", "", "", "", "", "", "false", "", "", "false", "false", "", "", "", "", "", "0", "false", "false", "false", "0", "false", "false", "", "false", "0", "", "", "", "0", "0", "false", "", "", "", "", "", "", "false", "0", "", "0", "false", "false", "", "0", "0", "true", "", "", "", "", "0", "0", "", "", "", "", "", "false", "", "", "", "", "", "Unicode", "0xECE9D8", "0x7E7D68", "1", "true", "Default", "true", "false", "false", "MouseDoubleClick", "Ascending_Descending_None", "false", "false", "false", "true", "true", "false", "Flat", "0xACA899", "White", "false", "0xFFC06F", "Black", "true", "true", "1", "0xB0B0B0", "0x7E7D68", "Multi", "CellAndRow", "true", "0x316C5", "White", "0x0316C5", "White", "Row", "false", "Black", "2", "3", "0", "3", "0", "3", "No", "No", "", "false", "false", "false", "false", "", "0", "false", "0", "Ascending", "", "true", "0", "false", "false", "false", "false", "0", "true", "false", "", "", "false", "0", "0", "", "0", "", "", "", "", "0", "0", "false", "false", "Left", "0", "0", "0" })]
    [PropertiesInfoForScreens(new string[] { "LineStyle", "FillPattern", "FillPatternColor", "LineBackgroundColor" }, new Type[] { typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.LineStyle), typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.FillStyle), typeof(System.Drawing.Color), typeof(System.Drawing.Color) }, new string[] { "Solid", "Transparent", "0x000000", "0x000000" })]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_UserArchiveControl : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {
        // Typed view of the wrapped object. Every setter in this class writes through this field,
        // while getters read through base.GetIndexedValue, so the field has to be refreshed
        // whenever the base object is replaced.
        private IPropertyAccess baseHmiObject;
        // The argument is cast to HmiScreenItem for the base constructor, so an object that
        // implements IPropertyAccess but is not an HmiScreenItem throws InvalidCastException
        // before the field below is assigned.
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_UserArchiveControl(IPropertyAccess BaseHmiObject)
            : base((HmiScreenItem)BaseHmiObject)
        {
            // Stores the same reference the base constructor received, so both views start out
            // pointing at one instance.
            this.baseHmiObject = BaseHmiObject;
        }
        
        // Overridden so that replacing the wrapped object also replaces the typed field; without
        // the override, setters in this class would keep writing to the previous object after a
        // swap.
        public override IHmiObject BaseHmiObject
        {
            get
            {
                return base.BaseHmiObject;
            }
            set
            {
                // The base is updated first, then the typed field follows, so both end up on the
                // new value after the setter returns.
                base.BaseHmiObject = value;
                // The as cast yields null when the new object does not implement IPropertyAccess;
                // from then on every setter here would throw NullReferenceException on the indexer
                // while getters still go through the base.
                this.baseHmiObject = value as IPropertyAccess;
            }
        }
        // Builds a fresh proxy of this same type around another object. The direct cast throws
        // InvalidCastException for objects without IPropertyAccess, and the constructor then also
        // requires the object to be an HmiScreenItem.
        public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
        {				
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_UserArchiveControl((IPropertyAccess)hmiObject);
        }
        
        // Returns the runtime type this proxy stands for. On the first call it registers a mapping
        // between two type-name strings with TypeResolver, which differ only in one namespace
        // segment, and clears the static flag; every call, first or later, then resolves the first
        // of those names.
        public static Type GetTargetType()
        {
            // IsNotRegistered is static, so the registration runs once for the whole class, not
            // once per proxy instance.
            if (IsNotRegistered)
            {
                TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.Controls.UserArchiveControl", "Siemens.Welrator.Hmi.GraphX.Controls.UserArchiveControl");
                IsNotRegistered = false;
            }
            // Whatever TypeResolver.Resolve returns is passed straight back; this method adds no
            // check of its own on the result.
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.Controls.UserArchiveControl");
        }
				
		// Static pass-through: each read forwards to ScreenItemView.AllTagTypesAllowed and this
		// class keeps no copy of the value.
		public static bool AllTagTypesAllowed
		{
			get
			{
				return ScreenItemView.AllTagTypesAllowed;
			}
		}

				
    // DefaultValue(true) tells the property grid that true is the default, so other values show as
    // changed and Reset restores true; RefreshProperties.Repaint makes the grid redraw its other
    // entries after this value changes.
    [DefaultValue(true)]
    [Browsable(true)]
    [Category("UTAH_Appearance"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
    public bool ApplyProjectSettingsForDesignMode
    {
	    get
	    {
		    // The stored value must be a boxed bool; unboxing null or a value of another type
		    // throws, whereas the string getters in this class use as and return null instead.
		    return (bool)GetIndexedValue("ApplyProjectSettingsForDesignMode" , typeof(bool));
	    }
	    set
	    {
				// The setter writes the value straight into the indexer; this class does no range
				// or type check before the write.
				baseHmiObject[ "ApplyProjectSettingsForDesignMode"] = value;
	    }
    }

    // Getter only, so the archive name can be read through the proxy but not assigned; as String
    // yields null when the stored value is missing or not a string.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_General")]
    public String ArchiveName
    {
	    get
	    {
		    return GetIndexedValue("ArchiveName",  typeof(String)) as String;
	    }
    }

    // DependsOn names DataSource as the property this one is tied to. The getter has no fallback:
    // it unboxes straight to RecipeControlDataSourceType, so a null stored value throws.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_General"), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
    [DependsOn("DataSource")]
    public RecipeControlDataSourceType ArchiveType
    {
	    get
	    {
		    return (RecipeControlDataSourceType)GetIndexedValue("ArchiveType",  typeof(RecipeControlDataSourceType));
	    }
    }
        
    // MapProperty carries the same text as the property name, and the getter and setter both use
    // the key "AutoCompleteColumns"; default true in the Table/Body category.
    [DefaultValue(true)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("AutoCompleteColumns")]
    [Category("UTAH_Table/Body"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool AutoCompleteColumns
    {
	    get
	    {
		    return (bool)GetIndexedValue("AutoCompleteColumns" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "AutoCompleteColumns"] = value;
	    }
    }
        
    // Same read and write pattern as AutoCompleteColumns but with its own key, so the two flags
    // are stored and changed independently; both default to true.
    [DefaultValue(true)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("AutoCompleteRows")]
    [Category("UTAH_Table/Body"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool AutoCompleteRows
    {
	    get
	    {
		    return (bool)GetIndexedValue("AutoCompleteRows" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "AutoCompleteRows"] = value;
	    }
    }
        
    // Default true, placed in the Table/Selection category alongside the selection color
    // properties further down; stored under its own key.
    [DefaultValue(true)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("AutoSelectionColors")]
    [Category("UTAH_Table/Selection"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool AutoSelectionColors
    {
	    get
	    {
		    return (bool)GetIndexedValue("AutoSelectionColors" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "AutoSelectionColors"] = value;
	    }
    }
        
    // Unlike AutoSelectionColors, this flag defaults to false; it shares the Table/Selection
    // category and the check-box editor.
    [DefaultValue(false)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("AutoSelectionRectColor")]
    [Category("UTAH_Table/Selection"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool AutoSelectionRectColor
    {
	    get
	    {
		    return (bool)GetIndexedValue("AutoSelectionRectColor" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "AutoSelectionRectColor"] = value;
	    }
    }
        
    // MapProperty gives the name "CtlBackColor", which differs from the key "BackColor" used by
    // both the getter and the setter; a change to one of those names does not carry over to the
    // other.
    [DefaultValue(typeof(System.Drawing.Color), "0xFFFFFF")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("CtlBackColor")]
    [Category("UTAH_Appearance"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
    public System.Drawing.Color BackColor
    {
	    get
	    {

				// The raw color is read and then handed to base.GetNearestColor, so the value
				// returned is that method's result, not necessarily the exact color stored by the
				// setter.
				return base.GetNearestColor( (System.Drawing.Color)GetIndexedValue("BackColor" , typeof(System.Drawing.Color)));
	    }
	    set
	    {
				// The setter stores the color unchanged; only the read path goes through
				// GetNearestColor.
				baseHmiObject[ "BackColor"] = value;
            }
    }

    // Browsable(false) hides this collection from the property grid; it has no category or editor.
    // The as cast returns null when the stored value is not a CoreCollectionWrapper.
    [Browsable(false)]
    public CoreCollectionWrapper Blocks
    {
	    get
	    {
		    return GetIndexedValue("Blocks",  typeof(CoreCollectionWrapper)) as CoreCollectionWrapper;
	    }
	    set
	    {
		    // Assigning replaces the whole wrapper under "Blocks"; null is passed through to the
		    // store as is.
		    baseHmiObject["Blocks"] = value;
	    }
    }
        
    // Default is the named color Black; the read path uses GetNearestColor like the other color
    // properties.
    [DefaultValue(typeof(System.Drawing.Color), "Black")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("BorderColor")]
    [Category("UTAH_Appearance"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
    public System.Drawing.Color BorderColor
    {
	    get
	    {

				return base.GetNearestColor( (System.Drawing.Color)GetIndexedValue("BorderColor" , typeof(System.Drawing.Color)));
	    }
	    set
	    {
				baseHmiObject[ "BorderColor"] = value;
            }
    }
        
    // The Range attribute bounds 0..int.MaxValue match BorderWidth_IsValid, but the getter does
    // not call that check, so a negative stored width is returned as it is.
    // RefreshProperties.Repaint redraws the grid after a change.
    [DefaultValue(0)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [Range(MinValue=0,MaxValue=int.MaxValue)]
    [MapProperty("BorderWidth")]
    [Category("UTAH_Appearance"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
    public int BorderWidth
    {
	    get
	    {
		    return (int)GetIndexedValue("BorderWidth" , typeof(int));
	    }
	    set
	    {
				baseHmiObject[ "BorderWidth"] = value;
	    }
    }
// No int can exceed int.MaxValue, so the upper comparison always holds and the result depends on
// currentValue >= 0 alone: -1 gives false, 0 and 2147483647 give true. Being public, it lets a
// caller test a candidate before assigning it.
public bool BorderWidth_IsValid(int currentValue)
{
	return ( currentValue >= 0 && currentValue <= int.MaxValue );
}

    // Bounds is stored under its own key, separate from Location, Size, Left, Top, Width and
    // Height; this proxy does not compute any of these from the others. Unboxing to Rectangle
    // throws if nothing is stored.
    [Browsable(false)]
    public System.Drawing.Rectangle Bounds
    {
	    get
	    {
		    return (System.Drawing.Rectangle)GetIndexedValue("Bounds",  typeof(System.Drawing.Rectangle));
	    }
	    set
	    {
		    baseHmiObject["Bounds"] = value;
	    }
    }
        
    // Read-only and hidden from the grid; SupportedDynamicTypes is applied with no arguments here,
    // unlike the Scripting flag on most members.
    [DefaultValue(false)]
    [SupportedDynamicTypes()]
    [Browsable(false)]
    public bool CanBeGrouped
    {
	    get
	    {
		    return (bool)GetIndexedValue("CanBeGrouped" , typeof(bool));
	    }
    }

    // DefaultValue(null), a HandleAs attribute naming HmiObjectHandle with a special handling
    // path, a TextCategory name and NoCache(true) all sit on a property whose getter reads with as
    // string, so any stored value that is not a string comes back as null.
    [DefaultValue(null)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [TextCategory(CategoryName = "HMIScreenTC_RuntimeText08")]
    [HandleAs(ApplicableType = "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", SpecialHandling = ".Globalization.HmiText")]
    [MapProperty("Caption")]
    [Category("UTAH_Window"), NoCache(true)]
    public string Caption
    {
	    get
	    {
		    return GetIndexedValue("Caption",  typeof(string)) as string;
	    }
	    set
	    {
		    baseHmiObject["Caption"] = value;
	    }
    }
        
    // Default false in the Table/Body category; stored under "CellCut".
    [DefaultValue(false)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("CellCut")]
    [Category("UTAH_Table/Body"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool CellCut
    {
	    get
	    {
		    return (bool)GetIndexedValue("CellCut" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "CellCut"] = value;
	    }
    }
        
    // The four CellSpace properties each use their own key and default: Left and Right default to
    // 3, Top and Bottom to 0. All share the Range 0..int.MaxValue and the Table/Grid category.
    [DefaultValue(0)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [Range(MinValue=0,MaxValue=int.MaxValue)]
    [MapProperty("CellSpaceBottom")]
    [Category("UTAH_Table/Grid"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int CellSpaceBottom
    {
	    get
	    {
		    return (int)GetIndexedValue("CellSpaceBottom" , typeof(int));
	    }
	    set
	    {
				baseHmiObject[ "CellSpaceBottom"] = value;
	    }
    }
// Same bounds as the Range attribute above: 5 gives true, -3 gives false.
public bool CellSpaceBottom_IsValid(int currentValue)
{
	return ( currentValue >= 0 && currentValue <= int.MaxValue );
}
        
    // Default 3, the same as CellSpaceRight; the getter returns the stored value without range
    // correction.
    [DefaultValue(3)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [Range(MinValue=0,MaxValue=int.MaxValue)]
    [MapProperty("CellSpaceLeft")]
    [Category("UTAH_Table/Grid"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int CellSpaceLeft
    {
	    get
	    {
		    return (int)GetIndexedValue("CellSpaceLeft" , typeof(int));
	    }
	    set
	    {
				baseHmiObject[ "CellSpaceLeft"] = value;
	    }
    }
// Mirrors the Range on CellSpaceLeft; for example 0 passes and -1 fails.
public bool CellSpaceLeft_IsValid(int currentValue)
{
	return ( currentValue >= 0 && currentValue <= int.MaxValue );
}
        
    // Default 3, paired with CellSpaceLeft for horizontal spacing; same Range and editor.
    [DefaultValue(3)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [Range(MinValue=0,MaxValue=int.MaxValue)]
    [MapProperty("CellSpaceRight")]
    [Category("UTAH_Table/Grid"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int CellSpaceRight
    {
	    get
	    {
		    return (int)GetIndexedValue("CellSpaceRight" , typeof(int));
	    }
	    set
	    {
				baseHmiObject[ "CellSpaceRight"] = value;
	    }
    }
// Checks only that the value is not negative; for instance 12 gives true.
public bool CellSpaceRight_IsValid(int currentValue)
{
	return ( currentValue >= 0 && currentValue <= int.MaxValue );
}
        
    // Default 0, paired with CellSpaceBottom; same Range and spin editor as the other spacing
    // values.
    [DefaultValue(0)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [Range(MinValue=0,MaxValue=int.MaxValue)]
    [MapProperty("CellSpaceTop")]
    [Category("UTAH_Table/Grid"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int CellSpaceTop
    {
	    get
	    {
		    return (int)GetIndexedValue("CellSpaceTop" , typeof(int));
	    }
	    set
	    {
				baseHmiObject[ "CellSpaceTop"] = value;
	    }
    }
// Gives false for any negative value, such as -7, and true otherwise.
public bool CellSpaceTop_IsValid(int currentValue)
{
	return ( currentValue >= 0 && currentValue <= int.MaxValue );
}
        
    // Default true in the Window category; attribute order makes no difference to C#, so
    // MapProperty ahead of SupportedDynamicTypes here means the same as the reverse order
    // elsewhere.
    [DefaultValue(true)]
    [MapProperty("Closeable")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [Category("UTAH_Window"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool Closeable
    {
	    get
	    {
		    return (bool)GetIndexedValue("Closeable" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "Closeable"] = value;
	    }
    }

    // First of a run of Columns-category properties that have a getter and no setter, so they can
    // be read through the proxy but not written; as String yields null when nothing of type string
    // is stored.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns")]
    public String ColumnAlias
    {
	    get
	    {
		    return GetIndexedValue("ColumnAlias",  typeof(String)) as String;
	    }
    }

    // global:: picks the GraphX HorizontalAlignment, which is needed because the
    // System.Windows.Forms using directive also brings a type of that name into scope and an
    // unqualified name would be ambiguous.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
    public global::Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment ColumnAlignment
    {
	    get
	    {
		    // Unboxes to the GraphX enum; a value of System.Windows.Forms.HorizontalAlignment
		    // stored under this key would throw InvalidCastException.
		    return (global::Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment)GetIndexedValue("ColumnAlignment",  typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment));
	    }
    }

    // Read-only bool with a check-box editor; the stored value must be a boxed bool.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ColumnAutoPrecisions
    {
	    get
	    {
		    return (bool)GetIndexedValue("ColumnAutoPrecisions" , typeof(bool));
	    }
    }

    // Read-only string; returns null through as when the stored value is absent.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns")]
    public String ColumnCaption
    {
	    get
	    {
		    return GetIndexedValue("ColumnCaption",  typeof(String)) as String;
	    }
    }

    // Read-only int even though a spin editor is named; with no setter the value can only change
    // inside the wrapped object.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int ColumnCount
    {
	    get
	    {
		    return (int)GetIndexedValue("ColumnCount" , typeof(int));
	    }
    }

    // Read-only string in the Columns category with no editor, so the grid offers plain text
    // display.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns")]
    public String ColumnDateFormat
    {
	    get
	    {
		    return GetIndexedValue("ColumnDateFormat",  typeof(String)) as String;
	    }
    }

    // Read-only; returned as a string or null.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns")]
    public String ColumnDMVarName
    {
	    get
	    {
		    return GetIndexedValue("ColumnDMVarName",  typeof(String)) as String;
	    }
    }

    // Read-only bool; unboxing throws if no bool is stored.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ColumnExponentialFormat
    {
	    get
	    {
		    return (bool)GetIndexedValue("ColumnExponentialFormat" , typeof(bool));
	    }
    }

    // Read-only bool, stored under "ColumnFlagNotNull".
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ColumnFlagNotNull
    {
	    get
	    {
		    return (bool)GetIndexedValue("ColumnFlagNotNull" , typeof(bool));
	    }
    }

    // Read-only bool, stored under "ColumnFlagUnique"; independent of ColumnFlagNotNull.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ColumnFlagUnique
    {
	    get
	    {
		    return (bool)GetIndexedValue("ColumnFlagUnique" , typeof(bool));
	    }
    }

    // Has an editor but no Category attribute, so a property grid that groups by category places
    // it under its default group rather than with the other column entries.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ColumnHideText
    {
	    get
	    {
		    return (bool)GetIndexedValue("ColumnHideText" , typeof(bool));
	    }
    }

    // Read-only bool in the Columns category, stored under its own key, separate from
    // ColumnHideText.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ColumnHideTitleText
    {
	    get
	    {
		    return (bool)GetIndexedValue("ColumnHideTitleText" , typeof(bool));
	    }
    }
        
    // Unlike the other scalar properties in the Columns category, this one has a setter and
    // DefaultValue(0); it has no Range attribute or IsValid method, so a negative index goes to
    // the store unchecked.
    [DefaultValue(0)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [Category("UTAH_Columns"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int ColumnIndex
    {
	    get
	    {
		    return (int)GetIndexedValue("ColumnIndex" , typeof(int));
	    }
	    set
	    {
				baseHmiObject[ "ColumnIndex"] = value;
	    }
    }

    // Read-only int; the stored value must be a boxed int.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int ColumnLeadingZeros
    {
	    get
	    {
		    return (int)GetIndexedValue("ColumnLeadingZeros" , typeof(int));
	    }
    }

    // Read-only int stored under "ColumnLength", separate from ColumnStringLength.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int ColumnLength
    {
	    get
	    {
		    return (int)GetIndexedValue("ColumnLength" , typeof(int));
	    }
    }

    // Read-only and typed as string rather than a number, so the getter does no numeric parsing;
    // null when nothing is stored.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns")]
    public String ColumnMaxValue
    {
	    get
	    {
		    return GetIndexedValue("ColumnMaxValue",  typeof(String)) as String;
	    }
    }

    // Also a string, read the same way as ColumnMaxValue; no comparison between the two is made
    // here.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns")]
    public String ColumnMinValue
    {
	    get
	    {
		    return GetIndexedValue("ColumnMinValue",  typeof(String)) as String;
	    }
    }

    // Read-only string from the key "ColumnName".
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns")]
    public String ColumnName
    {
	    get
	    {
		    return GetIndexedValue("ColumnName",  typeof(String)) as String;
	    }
    }

    // Read-only int stored under "ColumnPosition", separate from ColumnIndex.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int ColumnPosition
    {
	    get
	    {
		    return (int)GetIndexedValue("ColumnPosition" , typeof(int));
	    }
    }

    // Typed as short: unboxing needs a boxed short exactly, so a boxed int stored under this key
    // throws InvalidCastException even when its value would fit.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public short ColumnPrecisions
    {
	    get
	    {
		    return (short)GetIndexedValue("ColumnPrecisions" , typeof(short));
	    }
    }

    // Read-only int; unboxing requires a boxed int.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int ColumnReadAccess
    {
	    get
	    {
		    return (int)GetIndexedValue("ColumnReadAccess" , typeof(int));
	    }
    }

    // Read-only bool stored under "ColumnReadonly".
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ColumnReadonly
    {
	    get
	    {
		    return (bool)GetIndexedValue("ColumnReadonly" , typeof(bool));
	    }
    }

    // Read-only int with a spin editor; no setter.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int ColumnRepos
    {
	    get
	    {
		    return (int)GetIndexedValue("ColumnRepos" , typeof(int));
	    }
    }
        
    // Default true in the Table/Header category; has both getter and setter.
    [DefaultValue(true)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("ColumnResize")]
    [Category("UTAH_Table/Header"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ColumnResize
    {
	    get
	    {
		    return (bool)GetIndexedValue("ColumnResize" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "ColumnResize"] = value;
	    }
    }
                	
	// IgnoreReference and IgnoreForScripting mark this collection; its editor is given as a
	// compile-time type, UIUserArchiveBlockGridEditor, while the other collection editors here are
	// named by strings. Assigning replaces the whole wrapper.
	[IgnoreReference]
	[Category("UTAH_Columns"), Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.UIUserArchiveBlockGridEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.ChildCollectionTypeConverter)), IgnoreForScripting()]
	public CoreCollectionWrapper Columns
	{    
	    get
	    {
		    return GetIndexedValue("Columns",  typeof(CoreCollectionWrapper)) as CoreCollectionWrapper;
	    }
	    set
	    {
		    baseHmiObject["Columns"] = value;
	    }
	}
        
    // Default OnDemand in the Window category; the getter casts to the short name
    // ScrollbarVisibility, which is the same type as the fully qualified return type.
    [DefaultValue(ScrollbarVisibility.OnDemand)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("ColumnScrollbar")]
    [Category("UTAH_Window"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
    public global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.ScrollbarVisibility ColumnScrollbar
    {
	    get
	    {
		    return (ScrollbarVisibility)GetIndexedValue("ColumnScrollbar" , typeof(ScrollbarVisibility));
	    }
	    set
	    {
				baseHmiObject[ "ColumnScrollbar"] = value;
	    }
    }

    // Read-only bool stored under "ColumnShowDate".
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ColumnShowDate
    {
	    get
	    {
		    return (bool)GetIndexedValue("ColumnShowDate" , typeof(bool));
	    }
    }

    // Read-only bool; separate from ColumnShowTitleIcon.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ColumnShowIcon
    {
	    get
	    {
		    return (bool)GetIndexedValue("ColumnShowIcon" , typeof(bool));
	    }
    }

    // Read-only bool stored under "ColumnShowTitleIcon".
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ColumnShowTitleIcon
    {
	    get
	    {
		    return (bool)GetIndexedValue("ColumnShowTitleIcon" , typeof(bool));
	    }
    }

    // Read-only SortMode with an enum combo editor and UIEnumTypeConverter; unboxing throws if no
    // SortMode is stored.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
    public SortMode ColumnSort
    {
	    get
	    {
		    return (SortMode)GetIndexedValue("ColumnSort",  typeof(SortMode));
	    }
    }
        
    // Read-only int stored under "ColumnSortIndex".
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int ColumnSortIndex
    {
	    get
	    {
		    return (int)GetIndexedValue("ColumnSortIndex" , typeof(int));
	    }
    }

    // Read-only string; like the min and max values it is kept as text.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns")]
    public String ColumnStartValue
    {
	    get
	    {
		    return GetIndexedValue("ColumnStartValue",  typeof(String)) as String;
	    }
    }

    // Read-only int stored under its own key, separate from ColumnLength.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int ColumnStringLength
    {
	    get
	    {
		    return (int)GetIndexedValue("ColumnStringLength" , typeof(int));
	    }
    }

    // Read-only string; no format parsing happens here.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns")]
    public String ColumnTimeFormat
    {
	    get
	    {
		    return GetIndexedValue("ColumnTimeFormat",  typeof(String)) as String;
	    }
    }
        
    // Uses GridColumnHeaderHorizontalAlignment, an enum distinct from the GraphX
    // HorizontalAlignment used by ColumnAlignment and RowTitleAlignment; the values of one cannot
    // be assigned to the other without a cast.
    [DefaultValue(GridColumnHeaderHorizontalAlignment.Left)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("ColumnTitleAlignment")]
    [Category("UTAH_Table/Header"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
    public global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridColumnHeaderHorizontalAlignment ColumnTitleAlignment
    {
	    get
	    {
		    return (GridColumnHeaderHorizontalAlignment)GetIndexedValue("ColumnTitleAlignment" , typeof(GridColumnHeaderHorizontalAlignment));
	    }
	    set
	    {
				baseHmiObject[ "ColumnTitleAlignment"] = value;
	    }
    }
        
    // Default true in the Table/Header category; stored under "ColumnTitles", independent of
    // RowTitles.
    [DefaultValue(true)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("ColumnTitles")]
    [Category("UTAH_Table/Header"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ColumnTitles
    {
	    get
	    {
		    return (bool)GetIndexedValue("ColumnTitles" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "ColumnTitles"] = value;
	    }
    }

    // Read-only int with no editor; the number is returned as stored.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns")]
    public int ColumnType
    {
	    get
	    {
		    return (int)GetIndexedValue("ColumnType" , typeof(int));
	    }
    }

    // Read-only bool stored under "ColumnVisible".
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ColumnVisible
    {
	    get
	    {
		    return (bool)GetIndexedValue("ColumnVisible" , typeof(bool));
	    }
    }

    // Read-only int, stored separately from ColumnReadAccess.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int ColumnWriteAccess
    {
	    get
	    {
		    return (int)GetIndexedValue("ColumnWriteAccess" , typeof(int));
	    }
    }
        
    // The Range attribute lists Default and Customer, the same two members accepted by
    // ControlDesignMode_IsValid; the script-facing name given here is "SkinName" with type
    // "char*".
    [DefaultValue(RTControlModes.Default)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [Browsable(true), ScriptPropertyNameForScreenItems("SkinName")]
    [ScriptPropertyTypeForScreenItems("char*", "")]
    [Range(new object[] { RTControlModes.Default, RTControlModes.Customer })]
    [Category("UTAH_Appearance"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
    public RTControlModes ControlDesignMode
    {
	    get
	    {
					// Reads the stored mode and validates it. Trace: stored Customer passes and is
					// returned unchanged; a stored value outside Default and Customer triggers
					// base.GetDefaultValue, and if that reports NoDefaultValue the invalid value
					// is still returned, otherwise the default replaces it.
					RTControlModes currentValue =  (global::Siemens.Welrator.Hmi.Utah.Theming.RTControlModes)GetIndexedValue("ControlDesignMode" , typeof(global::Siemens.Welrator.Hmi.Utah.Theming.RTControlModes));
			// Initialised only so the variable is definitely assigned; the out argument of
			// GetDefaultValue overwrites it.
			PropertyResults result = PropertyResults.OK;
			if(	!ControlDesignMode_IsValid( currentValue ))
			{
				object defaultValue = base.GetDefaultValue("ControlDesignMode", out result);
                // Whenever the result is anything other than NoDefaultValue, the returned default
                // must be a boxed RTControlModes for the cast on the next line to succeed.
                if (result != PropertyResults.NoDefaultValue)
					currentValue = (global::Siemens.Welrator.Hmi.Utah.Theming.RTControlModes) defaultValue;
			}
		    return currentValue;
	    }
	    set
	    {
				// The setter stores any enum value, including ones the getter would replace;
				// correction happens only on read.
				baseHmiObject[ "ControlDesignMode"] = value;
	    }
    }
// Returns true exactly for Default and Customer; any other value, including a number cast to
// RTControlModes, gives false.
public bool ControlDesignMode_IsValid(RTControlModes currentValue)
{
	if (!
			(	currentValue == global::Siemens.Welrator.Hmi.Utah.Theming.RTControlModes.Default 
				|| 
				currentValue == global::Siemens.Welrator.Hmi.Utah.Theming.RTControlModes.Customer 
			)
		)
		return false;
	
	return true;
}
        
    // Two ApplicableType entries: HmiRecipe is marked IsDefault = true, HmiRecipeView IsDefault =
    // false with an object-picker editor. ArchiveType names this property in its DependsOn
    // attribute.
    [ApplicableType(ApplicableType = "Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipe", TypeConverter = "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", ValidationStyle = ValidationStyle.Complex, IsDefault = true)]
    [ApplicableType(ApplicableType = "Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipeView", TypeConverter = "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", ValidationStyle = ValidationStyle.Complex, EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor", IsDefault = false)]
    [Category("UTAH_General")]
    public HmiObjectHandle DataSource
    {
	    get
	    {
		    // as HmiObjectHandle yields null when no handle is stored.
		    return GetIndexedValue("DataSource",  typeof(HmiObjectHandle)) as HmiObjectHandle;
	    }
	    set
	    {
		    baseHmiObject["DataSource"] = value;
	    }
    }

    // Hidden from the grid; the getter returns null through as when the stored value does not
    // implement IHmiControlFilter.
    [Browsable(false)]
    public global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.IHmiControlFilter DefaultFilterEom
    {
	    get
	    {
		    return GetIndexedValue("DefaultFilterEom",  typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.IHmiControlFilter)) as global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.IHmiControlFilter;
	    }
	    set
	    {
		    baseHmiObject["DefaultFilterEom"] = value;
	    }
    }
        
    // Default true in the Security category; PropertyChangedEvent marks it, as it does Height,
    // Width, Left, Top, Layer, Name, Size, TabIndex, TabIndexAlpha and Visible.
    [DefaultValue(true)]
    [PropertyChangedEvent]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [Browsable(true)]
    [Category("UTAH_Security"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool Enabled
    {
	    get
	    {
		    return (bool)GetIndexedValue("Enabled" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "Enabled"] = value;
	    }
    }
        
    // DependsOn names EnableEdit; the setter writes only "EnableDelete" and leaves EnableEdit
    // untouched, so any coupling between them lives outside this class.
    [DefaultValue(true)]
    [DependsOn("EnableEdit")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("EnableDelete")]
    [Category("UTAH_General"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool EnableDelete
    {
	    get
	    {
		    return (bool)GetIndexedValue("EnableDelete" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "EnableDelete"] = value;
	    }
    }
        
    // Default true; named by the DependsOn attributes of EnableDelete and EnableInsert.
    [DefaultValue(true)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("EnableEdit")]
    [Category("UTAH_General"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool EnableEdit
    {
	    get
	    {
		    return (bool)GetIndexedValue("EnableEdit" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "EnableEdit"] = value;
	    }
    }
        
    // Same DependsOn("EnableEdit") as EnableDelete, with its own key and default true.
    [DefaultValue(true)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [DependsOn("EnableEdit")]
    [MapProperty("EnableInsert")]
    [Category("UTAH_General"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool EnableInsert
    {
	    get
	    {
		    return (bool)GetIndexedValue("EnableInsert" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "EnableInsert"] = value;
	    }
    }
        
    // CharacterRestriction asks for a single-line text of exactly one character, since both the
    // minimum and maximum length are 1; the default is ";". Unlike its export neighbours it has no
    // SupportedDynamicTypes attribute.
    [DefaultValue(";")]
    [CharacterRestriction(IsMultiline = false, MinTextLength = 1, MaxTextLength = 1)]
    [Category("UTAH_DataExport"), Editor("Siemens.Welrator.Hmi.Utah.GraphX.Controls.UICsvDelimiterEditor, Siemens.Welrator.Hmi.GraphX.Controls.InterfacesUI", typeof(System.Drawing.Design.UITypeEditor))]
    public string ExportDelimiter
    {
	    get
	    {
		    return GetIndexedValue("ExportDelimiter",  typeof(string)) as string;
	    }
	    set
	    {
		    // Any string, including null or one longer than one character, is written to the store
		    // as given; this setter applies no length check.
		    baseHmiObject["ExportDelimiter"] = value;
	    }
    }
        
    // Default true in the DataExport category; stored under "ExportDirectoryChangeable".
    [DefaultValue(true)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("ExportDirectoryChangeable")]
    [Category("UTAH_DataExport"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ExportDirectoryChangeable
    {
	    get
	    {
		    return (bool)GetIndexedValue("ExportDirectoryChangeable" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "ExportDirectoryChangeable"] = value;
	    }
    }
        
    // Default is the empty string, and there is no MapProperty attribute here, unlike
    // ExportFilename and ExportFileExtension.
    [DefaultValue("")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [Category("UTAH_DataExport")]
    public string ExportDirectoryname
    {
	    get
	    {
		    return GetIndexedValue("ExportDirectoryname",  typeof(string)) as string;
	    }
	    set
	    {
		    baseHmiObject["ExportDirectoryname"] = value;
	    }
    }
        
    // Default "csv" is written without a leading dot; the getter returns the stored text as is.
    [DefaultValue(@"csv")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("ExportFileExtension")]
    [Category("UTAH_DataExport")]
    public string ExportFileExtension
    {
	    get
	    {
		    return GetIndexedValue("ExportFileExtension",  typeof(string)) as string;
	    }
	    set
	    {
		    baseHmiObject["ExportFileExtension"] = value;
	    }
    }
        
    // The default is a verbatim literal kept as plain text; the getter does not expand or check
    // it.
    [DefaultValue(@"@OBJECTNAME")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("ExportFilename")]
    [Category("UTAH_DataExport")]
    public string ExportFilename
    {
	    get
	    {
		    return GetIndexedValue("ExportFilename",  typeof(string)) as string;
	    }
	    set
	    {
		    baseHmiObject["ExportFilename"] = value;
	    }
    }
        
    // Default true; stored separately from ExportDirectoryChangeable.
    [DefaultValue(true)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("ExportFilenameChangeable")]
    [Category("UTAH_DataExport"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ExportFilenameChangeable
    {
	    get
	    {
		    return (bool)GetIndexedValue("ExportFilenameChangeable" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "ExportFilenameChangeable"] = value;
	    }
    }
        
    // Default Unicode; SupportedDynamicTypes here is SimpleType rather than Scripting, and
    // Browsable(true) is stated explicitly.
    [DefaultValue(ExportFormatType.Unicode)]
    [Browsable(true), SupportedDynamicTypes(SupportedDynamicTypes.SimpleType)]
    [Category("UTAH_DataExport"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
    public ExportFormatType ExportFormat
    {
	    get
	    {
		    return (ExportFormatType)GetIndexedValue("ExportFormat" , typeof(ExportFormatType));
	    }
	    set
	    {
				baseHmiObject[ "ExportFormat"] = value;
	    }
    }
        
    // The default is a braced GUID kept as a string; the getter returns text and does not parse it
    // into a Guid.
    [DefaultValue("{C49C9C51-E2F4-4FB8-BBC1-9299168FB9FE}")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("ExportFormatGuid")]
    [Category("UTAH_DataExport")]
    public string ExportFormatGuid
    {
	    get
	    {
		    return GetIndexedValue("ExportFormatGuid",  typeof(string)) as string;
	    }
	    set
	    {
		    baseHmiObject["ExportFormatGuid"] = value;
	    }
    }

    // Read-only string in the DataExport category, separate from the GUID held by
    // ExportFormatGuid.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_DataExport")]
    public String ExportFormatName
    {
	    get
	    {
		    return GetIndexedValue("ExportFormatName",  typeof(String)) as String;
	    }
    }

    // Typed as object and returned without a cast, so any stored value comes back as it is; the
    // script-facing type is given as "VARIANT".
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_DataExport"), ScriptPropertyTypeForScreenItems("VARIANT", "")]
    public object ExportParameters
    {
	    get
	    {
		    // Because there is no cast, this getter cannot throw on a type mismatch, unlike the
		    // unboxing getters.
		    return GetIndexedValue("ExportParameters",  typeof(object));
	    }
    }
        
    // Default ExportRange.All in the DataExport category.
    [DefaultValue(ExportRange.All)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("ExportSelection")]
    [Category("UTAH_DataExport"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
    public ExportRange ExportSelection
    {
	    get
	    {
		    return (ExportRange)GetIndexedValue("ExportSelection" , typeof(ExportRange));
	    }
	    set
	    {
				baseHmiObject[ "ExportSelection"] = value;
	    }
    }
        
    // Default true; stored under "ExportShowDialog".
    [DefaultValue(true)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("ExportShowDialog")]
    [Category("UTAH_DataExport"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ExportShowDialog
    {
	    get
	    {
		    return (bool)GetIndexedValue("ExportShowDialog" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "ExportShowDialog"] = value;
	    }
    }
        
    // One of the four properties named in PropertiesInfoForScreens; it has no
    // SupportedDynamicTypes attribute and uses a fill-style editor named by string.
    [DefaultValue(typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.FillStyle), "Solid")]
    [Category("UTAH_Report"), Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIFillStyleTypeEditor, Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
    public global::Siemens.Welrator.Hmi.Utah.GraphX.FillStyle FillPattern
    {
	    get
	    {
		    return (global::Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)GetIndexedValue("FillPattern" , typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.FillStyle));
	    }
	    set
	    {
				baseHmiObject[ "FillPattern"] = value;
	    }
    }
        
    // Color in the Report category with default "0x000000"; like the other colors it is read
    // through GetNearestColor.
    [DefaultValue(typeof(System.Drawing.Color), "0x000000")]
    [Category("UTAH_Report"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
    public System.Drawing.Color FillPatternColor
    {
	    get
	    {

				return base.GetNearestColor( (System.Drawing.Color)GetIndexedValue("FillPatternColor" , typeof(System.Drawing.Color)));
	    }
	    set
	    {
				baseHmiObject[ "FillPatternColor"] = value;
            }
    }

    // Filter collection with a filter-expression grid editor named by string and the
    // ChildCollectionTypeConverter; assigning replaces the whole wrapper.
    [IgnoreReference]
    [Category("UTAH_Filter"), Editor("Siemens.Welrator.Hmi.Utah.GraphX.Controls.UIUserArchiveControlFilterExpressionGridEditor, Siemens.Welrator.Hmi.GraphX.Controls.UserArchiveControl", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.ChildCollectionTypeConverter))]
    public CoreCollectionWrapper Filter
    {    
	    get
	    {
		    return GetIndexedValue("Filter",  typeof(CoreCollectionWrapper)) as CoreCollectionWrapper;
	    }
	    set
	    {
		    baseHmiObject["Filter"] = value;
	    }
	}
        
    // Read-only; SupportedDynamicTypes combines Scripting and ScreenCreation with a bitwise OR, so
    // both flags are passed in one attribute.
    [DefaultValue("")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting | SupportedDynamicTypes.ScreenCreation)]
    [Category("UTAH_Filter")]
    public string FilterSQL
    {
	    get
	    {
		    return GetIndexedValue("FilterSQL",  typeof(string)) as string;
	    }
    }
        
    	// Default "Tahoma, 16px", MapProperty "CtlFont", NoCache(true) and a FontStyleRange
    	// attribute; the key used for reading and writing is "Font".
    	[HandleAs(ApplicableType="Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
	[FontStyleRange]
	[DefaultValue(typeof(System.Drawing.Font), "Tahoma, 16px")]
	[MapProperty("CtlFont")]
	[SupportedDynamicTypes(SupportedDynamicTypes.SimpleType)]
    [Category("UTAH_TextFormat"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIFontTypeConverter)), NoCache(true)]
    public System.Drawing.Font Font
    {
	    get
	    {
		    // as Font yields null when the stored value is not a Font, and that null is handed to
		    // GetNearestFont as is.
		    return base.GetNearestFont( GetIndexedValue("Font",  typeof(System.Drawing.Font)) as System.Drawing.Font);
	    }
	    set
	    {
		    baseHmiObject["Font"] = value;
	    }
    }
        
    // Default "0xB0B0B0" in the Table/Grid category; stored separately from TitleGridLineColor.
    [DefaultValue(typeof(System.Drawing.Color), "0xB0B0B0")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("GridLineColor")]
    [Category("UTAH_Table/Grid"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
    public System.Drawing.Color GridLineColor
    {
	    get
	    {

				return base.GetNearestColor( (System.Drawing.Color)GetIndexedValue("GridLineColor" , typeof(System.Drawing.Color)));
	    }
	    set
	    {
				baseHmiObject[ "GridLineColor"] = value;
            }
    }
        
    // Default 1, with the same 0..int.MaxValue Range as the other widths; not corrected on read.
    [DefaultValue(1)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [Range(MinValue=0,MaxValue=int.MaxValue)]
    [MapProperty("GridLineWidth")]
    [Category("UTAH_Table/Grid"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int GridLineWidth
    {
	    get
	    {
		    return (int)GetIndexedValue("GridLineWidth" , typeof(int));
	    }
	    set
	    {
				baseHmiObject[ "GridLineWidth"] = value;
	    }
    }
// Gives false only for negative values, for instance -1; 1 gives true.
public bool GridLineWidth_IsValid(int currentValue)
{
	return ( currentValue >= 0 && currentValue <= int.MaxValue );
}
        
    // Default 30 with Range 0..10000; unlike most int properties here the getter clamps into that
    // range.
    [DefaultValue(30)]
    [PropertyChangedEvent]
    [Range(MinValue=0,MaxValue=10000)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [Browsable(true)]
    [Category("UTAH_Layout"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int Height
    {
	    get
	    {
		    // The stored height is passed through Height_GetNearestLimit before it is returned: -5
		    // becomes 0, 12000 becomes 10000, 30 stays 30. The setter stores unclamped values, so
		    // writing 12000 and reading back gives 10000.
		    return (int)Height_GetNearestLimit( (int)GetIndexedValue("Height" , typeof(int)));
	    }
	    set
	    {
				baseHmiObject[ "Height"] = value;
	    }
    }
// Returns false for exactly the values that Height_GetNearestLimit changes, so a value that passes
// here reads back unchanged.
public bool Height_IsValid(int currentValue)
{
	return ( currentValue >= 0 && currentValue <= 10000 );
}
		  
	// Clamps to 0..10000 with 0 and 10000 themselves kept; private, so only the Height getter uses
	// it.
	private int Height_GetNearestLimit(int currentValue)
	{
		if ( currentValue < 0 )
			return 0;
		else if (currentValue > 10000 )
			return 10000;
		else return currentValue;
	}
        
    // Default true in the Table/Grid category; independent of VerticalGridLines.
    [DefaultValue(true)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("HorizontalGridLines")]
    [Category("UTAH_Table/Grid"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool HorizontalGridLines
    {
	    get
	    {
		    return (bool)GetIndexedValue("HorizontalGridLines" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "HorizontalGridLines"] = value;
	    }
    }
        
    // Default 3 with Range 0..int.MaxValue; not corrected on read.
    [DefaultValue(3)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [Range(MinValue=0,MaxValue=int.MaxValue)]
    [MapProperty("IconSpace")]
    [Category("UTAH_Table/Grid"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int IconSpace
    {
	    get
	    {
		    return (int)GetIndexedValue("IconSpace" , typeof(int));
	    }
	    set
	    {
				baseHmiObject[ "IconSpace"] = value;
	    }
    }
// Non-negative check; 3 gives true, -2 gives false.
public bool IconSpace_IsValid(int currentValue)
{
	return ( currentValue >= 0 && currentValue <= int.MaxValue );
}
        
    // SupportedDynamicTypes with no arguments and a layer editor and converter both named by
    // type-name strings that include their assembly after a comma.
    [DefaultValue(0)]
    [PropertyChangedEvent]
    [SupportedDynamicTypes()]
    [Browsable(true)]
    [Category("UTAH_Misc"), Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen")]
    public int Layer
    {
	    get
	    {
		    return (int)GetIndexedValue("Layer" , typeof(int));
	    }
	    set
	    {
				baseHmiObject[ "Layer"] = value;
	    }
    }
        
    // Range -32767..32767 and default 0; unlike Width and Height, the getter does not clamp, so an
    // out-of-range stored value is returned as is.
    [DefaultValue(0)]
    [PropertyChangedEvent]
    [Range(MinValue=-32767,MaxValue=32767)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [Category("UTAH_Layout"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int Left
    {
	    get
	    {
		    return (int)GetIndexedValue("Left" , typeof(int));
	    }
	    set
	    {
				baseHmiObject[ "Left"] = value;
	    }
    }
// Both bounds are real limits here: -32767 and 32767 pass, -32768 and 32768 fail.
public bool Left_IsValid(int currentValue)
{
	return ( currentValue >= -32767 && currentValue <= 32767 );
}
        
    // Color in the Report category, one of the four properties named in PropertiesInfoForScreens.
    [DefaultValue(typeof(System.Drawing.Color), "0x000000")]
    [Category("UTAH_Report"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
    public System.Drawing.Color LineBackgroundColor
    {
	    get
	    {

				return base.GetNearestColor( (System.Drawing.Color)GetIndexedValue("LineBackgroundColor" , typeof(System.Drawing.Color)));
	    }
	    set
	    {
				baseHmiObject[ "LineBackgroundColor"] = value;
            }
    }
        
    // Default "0x7E7D68" in the Appearance category; read through GetNearestColor.
    [DefaultValue(typeof(System.Drawing.Color), "0x7E7D68")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("LineColor")]
    [Category("UTAH_Appearance"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
    public System.Drawing.Color LineColor
    {
	    get
	    {

				return base.GetNearestColor( (System.Drawing.Color)GetIndexedValue("LineColor" , typeof(System.Drawing.Color)));
	    }
	    set
	    {
				baseHmiObject[ "LineColor"] = value;
            }
    }
        
    // Default Solid in the Report category; unboxed to the GraphX LineStyle enum without a
    // validity check.
    [DefaultValue(typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.LineStyle), "Solid")]
    [Category("UTAH_Report"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
    public global::Siemens.Welrator.Hmi.Utah.GraphX.LineStyle LineStyle
    {
	    get
	    {
		    return (global::Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)GetIndexedValue("LineStyle" , typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.LineStyle));
	    }
	    set
	    {
				baseHmiObject[ "LineStyle"] = value;
	    }
    }
        
    // Default 1, same Range as BorderWidth; no correction on read.
    [DefaultValue(1)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [Range(MinValue=0,MaxValue=int.MaxValue)]
    [MapProperty("LineWidth")]
    [Category("UTAH_Appearance"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int LineWidth
    {
	    get
	    {
		    return (int)GetIndexedValue("LineWidth" , typeof(int));
	    }
	    set
	    {
				baseHmiObject[ "LineWidth"] = value;
	    }
    }
// Non-negative check; 0 gives true, -4 gives false.
public bool LineWidth_IsValid(int currentValue)
{
	return ( currentValue >= 0 && currentValue <= int.MaxValue );
}

    // No DefaultValue or Browsable(false), so it shows in the Layout category; unboxing to Point
    // throws if nothing is stored.
    [Category("UTAH_Layout")]
    public System.Drawing.Point Location
    {
	    get
	    {
		    return (System.Drawing.Point)GetIndexedValue("Location",  typeof(System.Drawing.Point));
	    }
	    set
	    {
		    baseHmiObject["Location"] = value;
	    }
    }
        
    // Default true in the Window category, next to Closeable and Sizeable.
    [DefaultValue(true)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("Moveable")]
    [Category("UTAH_Window"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool Moveable
    {
	    get
	    {
		    return (bool)GetIndexedValue("Moveable" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "Moveable"] = value;
	    }
    }
        
    // CharacterRestriction is applied with no arguments and there is no DefaultValue; null comes
    // back from the getter when no string is stored.
    [PropertyChangedEvent]
    [SupportedDynamicTypes()]
    [Browsable(true)]
    [CharacterRestriction()]
    [Category("UTAH_Misc")]
    public string Name
    {
	    get
	    {
		    return GetIndexedValue("Name",  typeof(string)) as string;
	    }
	    set
	    {
				baseHmiObject[ "Name"] = value;
	    }
    }

    // Read-only and hidden; returned uncast, so any stored object comes back as is.
    [Browsable(false)]
    public object Object
    {
	    get
	    {
		    return GetIndexedValue("Object",  typeof(object));
	    }
    }

    // Hidden Guid; unboxing requires a stored System.Guid.
    [Browsable(false)]
    public System.Guid OcxGuid
    {
	    get
	    {
		    return (System.Guid)GetIndexedValue("OcxGuid" , typeof(System.Guid));
	    }
	    set
	    {
				baseHmiObject[ "OcxGuid"] = value;
	    }
    }
        
    // AxHost.State is the Windows Forms type for an ActiveX control's persisted state; NotCloned
    // marks the property, and the getter returns null through as when no such state is stored.
    [NotCloned()]
    [Browsable(false)]
    public AxHost.State OcxState
    {
	    get
	    {
		    return GetIndexedValue("OcxState",  typeof(AxHost.State)) as AxHost.State;
	    }
	    set
	    {
		    baseHmiObject["OcxState"] = value;
	    }
    }
        
    // Read-only byte array, also marked NotCloned; as byte[] yields null when nothing of that type
    // is stored.
    [NotCloned()]
    [Browsable(false)]
    public byte[] OcxStateForEs2Rt
    {
	    get
	    {
		    return GetIndexedValue("OcxStateForEs2Rt",  typeof(byte[])) as byte[];
	    }
    }

    // SupportedDynamicTypes combines Attribute and Scripting; the ApplicableType entry carries a
    // DefaultValueName string of semicolon-separated parts and an object-picker editor.
    [SupportedDynamicTypes(SupportedDynamicTypes.Attribute | SupportedDynamicTypes.Scripting)]
    [ApplicableType(ApplicableType = ".Report.HmiPrintConfiguration", TypeConverter = "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", ValidationStyle = ValidationStyle.Complex, EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor", DefaultValueName = "PrintJob_Default;Siemens.Welrator.Hmi.Common.UI.dll;Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.ObjectPickerDeleteConnectionInfo")]
    [ScriptPropertyTypeForScreenItems("char*", "")]
    [Category("UTAH_General")]
    public HmiObjectHandle PrintJob
    {
	    get
	    {
		    return GetIndexedValue("PrintJob",  typeof(HmiObjectHandle)) as HmiObjectHandle;
	    }
	    set
	    {
		    baseHmiObject["PrintJob"] = value;
	    }
    }
        
    // Default OnDemand, stored separately from ColumnScrollbar.
    [DefaultValue(ScrollbarVisibility.OnDemand)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("RowScrollbar")]
    [Category("UTAH_Window"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
    public global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.ScrollbarVisibility RowScrollbar
    {
	    get
	    {
		    return (ScrollbarVisibility)GetIndexedValue("RowScrollbar" , typeof(ScrollbarVisibility));
	    }
	    set
	    {
				baseHmiObject[ "RowScrollbar"] = value;
	    }
    }
        
    // Default Left using the GraphX HorizontalAlignment, qualified with global:: for the same
    // ambiguity reason as ColumnAlignment.
    [DefaultValue(typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment), "Left")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("RowTitleAlignment")]
    [Category("UTAH_Table/Header"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
    public global::Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment RowTitleAlignment
    {
	    get
	    {
		    return (global::Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment)GetIndexedValue("RowTitleAlignment" , typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment));
	    }
	    set
	    {
				baseHmiObject[ "RowTitleAlignment"] = value;
	    }
    }
        
    // Default true; independent of ColumnTitles.
    [DefaultValue(true)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("RowTitles")]
    [Category("UTAH_Table/Header"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool RowTitles
    {
	    get
	    {
		    return (bool)GetIndexedValue("RowTitles" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "RowTitles"] = value;
	    }
    }
        
    // The Range attribute lists Discard and Visibility, the same pair RTPersistence_IsValid
    // accepts; default Discard.
    [DefaultValue(RTPersistence.Discard)]
    [Range(new object[] { RTPersistence.Discard, RTPersistence.Visibility })]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("RTPersistence")]
    [Category("UTAH_Security"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
    public RTPersistence RTPersistence
    {
	    get
	    {
					// Same read, validate and fall back sequence as ControlDesignMode. Trace:
					// stored Visibility passes and is returned; any other value is replaced by the
					// base default unless GetDefaultValue reports NoDefaultValue.
					RTPersistence currentValue =  (global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence)GetIndexedValue("RTPersistence" , typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence));
			PropertyResults result = PropertyResults.OK;
			if(	!RTPersistence_IsValid( currentValue ))
			{
				object defaultValue = base.GetDefaultValue("RTPersistence", out result);
                // When a default exists it must be a boxed RTPersistence, or the cast below
                // throws.
                if (result != PropertyResults.NoDefaultValue)
					currentValue = (global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence) defaultValue;
			}
		    return currentValue;
	    }
	    set
	    {
				baseHmiObject[ "RTPersistence"] = value;
	    }
    }
// Returns true only for Discard and Visibility; any other member or cast number gives false.
public bool RTPersistence_IsValid(RTPersistence currentValue)
{
	if (!
			(	currentValue == global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence.Discard 
				|| 
				currentValue == global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence.Visibility 
			)
		)
		return false;
	
	return true;
}

    // HmiObjectHandle for an authorization object, picked with the object-picker editor; null
    // through as when nothing of that type is stored.
    [ApplicableType(ApplicableType = ".RTSecurity.HmiRTAuthorization", TypeConverter = "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", ValidationStyle = ValidationStyle.Complex, EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [Category("UTAH_Security")]
    public HmiObjectHandle RTPersistenceAuthorization
    {
	    get
	    {
		    return GetIndexedValue("RTPersistenceAuthorization",  typeof(HmiObjectHandle)) as HmiObjectHandle;
	    }
	    set
	    {
		    baseHmiObject["RTPersistenceAuthorization"] = value;
	    }
    }
        
    // Default No, with no SupportedDynamicTypes attribute; RefreshProperties.Repaint redraws the
    // grid after a change.
    [DefaultValue(RTPersistenceType.No)]
    [MapProperty("RTPersistenceType")]
    [Category("UTAH_Security"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), RefreshProperties(System.ComponentModel.RefreshProperties.Repaint), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
    public RTPersistenceType RTPersistenceType
    {
	    get
	    {
		    return (RTPersistenceType)GetIndexedValue("RTPersistenceType" , typeof(RTPersistenceType));
	    }
	    set
	    {
				baseHmiObject[ "RTPersistenceType"] = value;
	    }
    }
        
    // Read-only bool in the General category.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [Category("UTAH_General"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool SelectArchiveName
    {
	    get
	    {
		    return (bool)GetIndexedValue("SelectArchiveName" , typeof(bool));
	    }
    }
        
    // Default "0x0316C5"; read through GetNearestColor.
    [DefaultValue(typeof(System.Drawing.Color), "0x0316C5")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("SelectedCellColor")]
    [Category("UTAH_Table/Selection"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
    public System.Drawing.Color SelectedCellColor
    {
	    get
	    {

				return base.GetNearestColor( (System.Drawing.Color)GetIndexedValue("SelectedCellColor" , typeof(System.Drawing.Color)));
	    }
	    set
	    {
				baseHmiObject[ "SelectedCellColor"] = value;
            }
    }
        
    // Default White; paired in the selection group with SelectedCellColor.
    [DefaultValue(typeof(System.Drawing.Color), "White")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("SelectedCellForeColor")]
    [Category("UTAH_Table/Selection"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
    public System.Drawing.Color SelectedCellForeColor
    {
	    get
	    {

				return base.GetNearestColor( (System.Drawing.Color)GetIndexedValue("SelectedCellForeColor" , typeof(System.Drawing.Color)));
	    }
	    set
	    {
				baseHmiObject[ "SelectedCellForeColor"] = value;
            }
    }

    // Read-only int in the Columns category; unboxing throws if no int is stored.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Columns")]
    public int SelectedID
    {
	    get
	    {
		    return (int)GetIndexedValue("SelectedID" , typeof(int));
	    }
    }
        
    // Default given as the string "0x316C5"; read through GetNearestColor.
    [DefaultValue(typeof(System.Drawing.Color), "0x316C5")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("SelectedRowColor")]
    [Category("UTAH_Table/Selection"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
    public System.Drawing.Color SelectedRowColor
    {
	    get
	    {

				return base.GetNearestColor( (System.Drawing.Color)GetIndexedValue("SelectedRowColor" , typeof(System.Drawing.Color)));
	    }
	    set
	    {
				baseHmiObject[ "SelectedRowColor"] = value;
            }
    }
        
    // Default White; stored under "SelectedRowForeColor".
    [DefaultValue(typeof(System.Drawing.Color), "White")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("SelectedRowForeColor")]
    [Category("UTAH_Table/Selection"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
    public System.Drawing.Color SelectedRowForeColor
    {
	    get
	    {

				return base.GetNearestColor( (System.Drawing.Color)GetIndexedValue("SelectedRowForeColor" , typeof(System.Drawing.Color)));
	    }
	    set
	    {
				baseHmiObject[ "SelectedRowForeColor"] = value;
            }
    }
        
    // Default "0xFFC06F" in the Table/Header category; stored separately from the
    // UseSelectedTitleColor flag.
    [DefaultValue(typeof(System.Drawing.Color), "0xFFC06F")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("SelectedTitleColor")]
    [Category("UTAH_Table/Header"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
    public System.Drawing.Color SelectedTitleColor
    {
	    get
	    {

				return base.GetNearestColor( (System.Drawing.Color)GetIndexedValue("SelectedTitleColor" , typeof(System.Drawing.Color)));
	    }
	    set
	    {
				baseHmiObject[ "SelectedTitleColor"] = value;
            }
    }
        
    // Default Black in the Table/Header category.
    [DefaultValue(typeof(System.Drawing.Color), "Black")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("SelectedTitleForeColor")]
    [Category("UTAH_Table/Header"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
    public System.Drawing.Color SelectedTitleForeColor
    {
	    get
	    {

				return base.GetNearestColor( (System.Drawing.Color)GetIndexedValue("SelectedTitleForeColor" , typeof(System.Drawing.Color)));
	    }
	    set
	    {
				baseHmiObject[ "SelectedTitleForeColor"] = value;
            }
    }
        
    // Default CellAndRow; unboxed without validation.
    [DefaultValue(typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionColoring), "CellAndRow")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("SelectionColoring")]
    [Category("UTAH_Table/Selection"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
    public global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionColoring SelectionColoring
    {
	    get
	    {
		    return (global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionColoring)GetIndexedValue("SelectionColoring" , typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionColoring));
	    }
	    set
	    {
				baseHmiObject[ "SelectionColoring"] = value;
	    }
    }
        
    // Typed as GridSelectionBorder although the key and MapProperty are "SelectionRect"; default
    // Row.
    [DefaultValue(typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionBorder), "Row")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("SelectionRect")]
    [Category("UTAH_Table/Selection"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
    public global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionBorder SelectionRect
    {
	    get
	    {
		    return (global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionBorder)GetIndexedValue("SelectionRect" , typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionBorder));
	    }
	    set
	    {
				baseHmiObject[ "SelectionRect"] = value;
	    }
    }
        
    // Default Black; the rectangle's color, stored separately from AutoSelectionRectColor.
    [DefaultValue(typeof(System.Drawing.Color), "Black")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("SelectionRectColor")]
    [Category("UTAH_Table/Selection"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
    public System.Drawing.Color SelectionRectColor
    {
	    get
	    {

				return base.GetNearestColor( (System.Drawing.Color)GetIndexedValue("SelectionRectColor" , typeof(System.Drawing.Color)));
	    }
	    set
	    {
				baseHmiObject[ "SelectionRectColor"] = value;
            }
    }
        
    // Default 2 with Range 0..int.MaxValue; not corrected on read.
    [DefaultValue(2)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [Range(MinValue=0,MaxValue=int.MaxValue)]
    [MapProperty("SelectionRectWidth")]
    [Category("UTAH_Table/Selection"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int SelectionRectWidth
    {
	    get
	    {
		    return (int)GetIndexedValue("SelectionRectWidth" , typeof(int));
	    }
	    set
	    {
				baseHmiObject[ "SelectionRectWidth"] = value;
	    }
    }
// Non-negative check; 2 gives true, -1 gives false.
public bool SelectionRectWidth_IsValid(int currentValue)
{
	return ( currentValue >= 0 && currentValue <= int.MaxValue );
}
        
    // Default Multi; unboxed without validation.
    [DefaultValue(typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionType), "Multi")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("SelectionType")]
    [Category("UTAH_Table/Selection"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
    public global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionType SelectionType
    {
	    get
	    {
		    return (global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionType)GetIndexedValue("SelectionType" , typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionType));
	    }
	    set
	    {
				baseHmiObject[ "SelectionType"] = value;
	    }
    }
        
    // Default false, unlike ShowSortIcon and ShowSortIndex, which default to true.
    [DefaultValue(false)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("ShowSortButton")]
    [Category("UTAH_Table/Sorting"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ShowSortButton
    {
	    get
	    {
		    return (bool)GetIndexedValue("ShowSortButton" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "ShowSortButton"] = value;
	    }
    }
        
    // Default true in the Table/Sorting category.
    [DefaultValue(true)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("ShowSortIcon")]
    [Category("UTAH_Table/Sorting"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ShowSortIcon
    {
	    get
	    {
		    return (bool)GetIndexedValue("ShowSortIcon" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "ShowSortIcon"] = value;
	    }
    }
        
    // Default true; stored separately from ShowSortIcon.
    [DefaultValue(true)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("ShowSortIndex")]
    [Category("UTAH_Table/Sorting"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ShowSortIndex
    {
	    get
	    {
		    return (bool)GetIndexedValue("ShowSortIndex" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "ShowSortIndex"] = value;
	    }
    }
        
    // Default Standard; the enum type is WindowHeaderStyle although the key is "ShowTitle".
    [DefaultValue(WindowHeaderStyle.Standard)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("ShowTitle")]
    [Browsable(true)]
    [Category("UTAH_Window"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
    public WindowHeaderStyle ShowTitle
    {
	    get
	    {
		    return (WindowHeaderStyle)GetIndexedValue("ShowTitle" , typeof(WindowHeaderStyle));
	    }
	    set
	    {
				baseHmiObject[ "ShowTitle"] = value;
	    }
    }
        
    // Default "60,30", hidden from the grid; its parts match the DefaultValue attributes of Width
    // (60) and Height (30), though the three are stored under separate keys.
    [DefaultValue(typeof(System.Drawing.Size), "60,30")]
    [PropertyChangedEvent]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [Browsable(false)]
    [Category("UTAH_Layout")]
    public System.Drawing.Size Size
    {
	    get
	    {
		    return (System.Drawing.Size)GetIndexedValue("Size" , typeof(System.Drawing.Size));
	    }
	    set
	    {
				baseHmiObject[ "Size"] = value;
	    }
    }
        
    // Default true in the Window category.
    [DefaultValue(true)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("Sizeable")]
    [Browsable(true)]
    [Category("UTAH_Window"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool Sizeable
    {
	    get
	    {
		    return (bool)GetIndexedValue("Sizeable" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "Sizeable"] = value;
	    }
    }
        
    // Default Ascending_Descending_None in the Table/Sorting category.
    [DefaultValue(typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSortSequence), "Ascending_Descending_None")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("SortSequence")]
    [Category("UTAH_Table/Sorting"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
    public global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSortSequence SortSequence
    {
	    get
	    {
		    return (global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSortSequence)GetIndexedValue("SortSequence" , typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSortSequence));
	    }
	    set
	    {
				baseHmiObject[ "SortSequence"] = value;
	    }
    }
        
    // Default "0xECE9D8", the same as ToolbarBackColor; stored separately from
    // StatusbarUseBackColor.
    [DefaultValue(typeof(System.Drawing.Color), "0xECE9D8")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("StatusbarBackColor")]
    [Category("UTAH_Statusbar/General"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
    public System.Drawing.Color StatusbarBackColor
    {
	    get
	    {

				return base.GetNearestColor( (System.Drawing.Color)GetIndexedValue("StatusbarBackColor" , typeof(System.Drawing.Color)));
	    }
	    set
	    {
				baseHmiObject[ "StatusbarBackColor"] = value;
            }
    }

    // First of the read-only Statusbar element members; each reads its own key and none has a
    // setter.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Statusbar/Elements")]
    public String StatusbarElementAdd
    {
	    get
	    {
		    return GetIndexedValue("StatusbarElementAdd",  typeof(String)) as String;
	    }
    }

    // Read-only bool; unboxing requires a boxed bool.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Statusbar/Elements"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool StatusbarElementAutoSize
    {
	    get
	    {
		    return (bool)GetIndexedValue("StatusbarElementAutoSize" , typeof(bool));
	    }
    }

    // Read-only count; no setter.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Statusbar/Elements"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int StatusbarElementCount
    {
	    get
	    {
		    return (int)GetIndexedValue("StatusbarElementCount" , typeof(int));
	    }
    }

    // Read-only int stored under "StatusbarElementIconId".
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Statusbar/Elements")]
    public int StatusbarElementIconId
    {
	    get
	    {
		    return (int)GetIndexedValue("StatusbarElementIconId" , typeof(int));
	    }
    }

    // Read-only int stored separately from StatusbarElementIndex.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Statusbar/Elements")]
    public int StatusbarElementId
    {
	    get
	    {
		    return (int)GetIndexedValue("StatusbarElementId" , typeof(int));
	    }
    }
        
    // Unlike the read-only element members around it, this index has a setter, DefaultValue(0) and
    // a Range of 0..int.MaxValue.
    [DefaultValue(0)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [Range(MinValue=0,MaxValue=int.MaxValue)]
    [Category("UTAH_Statusbar/Elements"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int StatusbarElementIndex
    {
	    get
	    {
		    return (int)GetIndexedValue("StatusbarElementIndex" , typeof(int));
	    }
	    set
	    {
				baseHmiObject[ "StatusbarElementIndex"] = value;
	    }
    }
// Non-negative check; 0 gives true, -1 gives false.
public bool StatusbarElementIndex_IsValid(int currentValue)
{
	return ( currentValue >= 0 && currentValue <= int.MaxValue );
}

    // Read-only string; null when nothing is stored.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Statusbar/Elements")]
    public String StatusbarElementName
    {
	    get
	    {
		    return GetIndexedValue("StatusbarElementName",  typeof(String)) as String;
	    }
    }

    // Read-only string stored under "StatusbarElementRemove".
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Statusbar/Elements")]
    public String StatusbarElementRemove
    {
	    get
	    {
		    return GetIndexedValue("StatusbarElementRemove",  typeof(String)) as String;
	    }
    }

    // Read-only string stored under "StatusbarElementRename".
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Statusbar/Elements")]
    public String StatusbarElementRename
    {
	    get
	    {
		    return GetIndexedValue("StatusbarElementRename",  typeof(String)) as String;
	    }
    }

    // Read-only int with a spin editor.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Statusbar/Elements"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int StatusbarElementRepos
    {
	    get
	    {
		    return (int)GetIndexedValue("StatusbarElementRepos" , typeof(int));
	    }
    }
                	
	// Collection with a grid editor named by string and the ChildCollectionTypeConverter;
	// IgnoreForScripting is set, like Columns and ToolbarButtons.
	[IgnoreReference]
	[Category("UTAH_Statusbar/Elements"), Editor("Siemens.Welrator.Hmi.Utah.GraphX.Controls.UIControlStatusbarElementGridEditor, Siemens.Welrator.Hmi.GraphX.Controls.InterfacesUI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.ChildCollectionTypeConverter)), IgnoreForScripting()]
	public CoreCollectionWrapper StatusbarElements
	{    
	    get
	    {
		    return GetIndexedValue("StatusbarElements",  typeof(CoreCollectionWrapper)) as CoreCollectionWrapper;
	    }
	    set
	    {
		    baseHmiObject["StatusbarElements"] = value;
	    }
	}

    // Read-only string stored separately from StatusbarText.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Statusbar/Elements")]
    public String StatusbarElementText
    {
	    get
	    {
		    return GetIndexedValue("StatusbarElementText",  typeof(String)) as String;
	    }
    }

    // Read-only string; no setter.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Statusbar/Elements")]
    public String StatusbarElementTooltipText
    {
	    get
	    {
		    return GetIndexedValue("StatusbarElementTooltipText",  typeof(String)) as String;
	    }
    }

    // Read-only bool stored under "StatusbarElementUserDefined".
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Statusbar/Elements"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool StatusbarElementUserDefined
    {
	    get
	    {
		    return (bool)GetIndexedValue("StatusbarElementUserDefined" , typeof(bool));
	    }
    }

    // Read-only bool stored under "StatusbarElementVisible".
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Statusbar/Elements"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool StatusbarElementVisible
    {
	    get
	    {
		    return (bool)GetIndexedValue("StatusbarElementVisible" , typeof(bool));
	    }
    }

    // Read-only int with a spin editor.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Statusbar/Elements"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int StatusbarElementWidth
    {
	    get
	    {
		    return (int)GetIndexedValue("StatusbarElementWidth" , typeof(int));
	    }
    }
        
    	// Same attribute set and default as Font but with its own key, so the two fonts change
    	// independently.
    	[HandleAs(ApplicableType="Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
	[FontStyleRange]
	[DefaultValue(typeof(System.Drawing.Font), "Tahoma, 16px")]
	[MapProperty("StatusbarFont")]
	[SupportedDynamicTypes(SupportedDynamicTypes.SimpleType)]
    [Category("UTAH_TextFormat"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIFontTypeConverter)), NoCache(true)]
    public System.Drawing.Font StatusbarFont
    {
	    get
	    {
		    // A stored value that is not a Font becomes null before it reaches GetNearestFont.
		    return base.GetNearestFont( GetIndexedValue("StatusbarFont",  typeof(System.Drawing.Font)) as System.Drawing.Font);
	    }
	    set
	    {
		    baseHmiObject["StatusbarFont"] = value;
	    }
    }
        
    // Default "0x000000" in the TextFormat category.
    [DefaultValue(typeof(System.Drawing.Color), "0x000000")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("StatusbarFontColor")]
    [Category("UTAH_TextFormat"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
    public System.Drawing.Color StatusbarFontColor
    {
	    get
	    {

				return base.GetNearestColor( (System.Drawing.Color)GetIndexedValue("StatusbarFontColor" , typeof(System.Drawing.Color)));
	    }
	    set
	    {
				baseHmiObject[ "StatusbarFontColor"] = value;
            }
    }
        
    // Default true in the Statusbar/General category.
    [DefaultValue(true)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("StatusbarShowTooltips")]
    [Category("UTAH_Statusbar/General"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool StatusbarShowTooltips
    {
	    get
	    {
		    return (bool)GetIndexedValue("StatusbarShowTooltips" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "StatusbarShowTooltips"] = value;
	    }
    }

    // Read-only string; no setter.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("UTAH_Statusbar/General")]
    public String StatusbarText
    {
	    get
	    {
		    return GetIndexedValue("StatusbarText",  typeof(String)) as String;
	    }
    }
        
    // Default false; stored separately from StatusbarBackColor.
    [DefaultValue(false)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("StatusbarUseBackColor")]
    [Category("UTAH_Statusbar/General"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool StatusbarUseBackColor
    {
	    get
	    {
		    return (bool)GetIndexedValue("StatusbarUseBackColor" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "StatusbarUseBackColor"] = value;
	    }
    }
        
    // Default true in the Statusbar/General category.
    [DefaultValue(true)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("StatusbarVisible")]
    [Category("UTAH_Statusbar/General"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool StatusbarVisible
    {
	    get
	    {
		    return (bool)GetIndexedValue("StatusbarVisible" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "StatusbarVisible"] = value;
	    }
    }
        
    // Default 1, hidden from the grid; stored separately from TabIndexAlpha.
    [DefaultValue(1)]
    [PropertyChangedEvent]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [Browsable(false)]
    [Category("UTAH_General")]
    public int TabIndex
    {
	    get
	    {
		    return (int)GetIndexedValue("TabIndex" , typeof(int));
	    }
	    set
	    {
				baseHmiObject[ "TabIndex"] = value;
	    }
    }
        
    // Default -1, hidden, with SupportedDynamicTypes.SimpleType and no category.
    [DefaultValue(-1)]
    [PropertyChangedEvent]
    [SupportedDynamicTypes(SupportedDynamicTypes.SimpleType)]
    [Browsable(false)]
    public int TabIndexAlpha
    {
	    get
	    {
		    return (int)GetIndexedValue("TabIndexAlpha" , typeof(int));
	    }
	    set
	    {
				baseHmiObject[ "TabIndexAlpha"] = value;
	    }
    }
        
    // Default White; TableColor2 and the UseTableColor2 flag are stored under their own keys.
    [DefaultValue(typeof(System.Drawing.Color), "White")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("TableColor")]
    [Category("UTAH_Table/Body"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
    public System.Drawing.Color TableColor
    {
	    get
	    {

				return base.GetNearestColor( (System.Drawing.Color)GetIndexedValue("TableColor" , typeof(System.Drawing.Color)));
	    }
	    set
	    {
				baseHmiObject[ "TableColor"] = value;
            }
    }
        
    // Default "0xF0F0F0"; read through GetNearestColor.
    [DefaultValue(typeof(System.Drawing.Color), "0xF0F0F0")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("TableColor2")]
    [Category("UTAH_Table/Body"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
    public System.Drawing.Color TableColor2
    {
	    get
	    {

				return base.GetNearestColor( (System.Drawing.Color)GetIndexedValue("TableColor2" , typeof(System.Drawing.Color)));
	    }
	    set
	    {
				baseHmiObject[ "TableColor2"] = value;
            }
    }
        
    // Default Black; stored separately from TableForeColor2.
    [DefaultValue(typeof(System.Drawing.Color), "Black")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("TableForeColor")]
    [Category("UTAH_Table/Body"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
    public System.Drawing.Color TableForeColor
    {
	    get
	    {

				return base.GetNearestColor( (System.Drawing.Color)GetIndexedValue("TableForeColor" , typeof(System.Drawing.Color)));
	    }
	    set
	    {
				baseHmiObject[ "TableForeColor"] = value;
            }
    }
        
    // Default Black as well, under its own key.
    [DefaultValue(typeof(System.Drawing.Color), "Black")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("TableForeColor2")]
    [Category("UTAH_Table/Body"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
    public System.Drawing.Color TableForeColor2
    {
	    get
	    {

				return base.GetNearestColor( (System.Drawing.Color)GetIndexedValue("TableForeColor2" , typeof(System.Drawing.Color)));
	    }
	    set
	    {
				baseHmiObject[ "TableForeColor2"] = value;
            }
    }
        
    // The Range attribute lists DeviceSetting, UTCTime and LocalTime, the same three members
    // TimeBase_IsValid accepts; default DeviceSetting.
    [DefaultValue(typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.TimeBase), "DeviceSetting")]
    [Range(new object[] { global::Siemens.Welrator.Hmi.Utah.GraphX.TimeBase.DeviceSetting, global::Siemens.Welrator.Hmi.Utah.GraphX.TimeBase.UTCTime, global::Siemens.Welrator.Hmi.Utah.GraphX.TimeBase.LocalTime })]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting | SupportedDynamicTypes.ScreenCreation)]
    [Category("UTAH_General"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
    public global::Siemens.Welrator.Hmi.Utah.GraphX.TimeBase TimeBase
    {
	    get
	    {
					// Reads and validates the time base. Trace: stored LocalTime passes and is
					// returned; any other value is replaced by the base default, unless
					// GetDefaultValue reports NoDefaultValue, in which case the unchecked value is
					// returned.
					global::Siemens.Welrator.Hmi.Utah.GraphX.TimeBase currentValue =  (global::Siemens.Welrator.Hmi.Utah.GraphX.TimeBase)GetIndexedValue("TimeBase" , typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.TimeBase));
			PropertyResults result = PropertyResults.OK;
			if(	!TimeBase_IsValid( currentValue ))
			{
				object defaultValue = base.GetDefaultValue("TimeBase", out result);
                // A default that exists must be a boxed TimeBase for the cast below to succeed.
                if (result != PropertyResults.NoDefaultValue)
					currentValue = (global::Siemens.Welrator.Hmi.Utah.GraphX.TimeBase) defaultValue;
			}
		    return currentValue;
	    }
	    set
	    {
				baseHmiObject[ "TimeBase"] = value;
	    }
    }
// True only for DeviceSetting, UTCTime and LocalTime; every other value gives false.
public bool TimeBase_IsValid(global::Siemens.Welrator.Hmi.Utah.GraphX.TimeBase currentValue)
{
	if (!
			(	currentValue == global::Siemens.Welrator.Hmi.Utah.GraphX.TimeBase.DeviceSetting 
				|| 
				currentValue == global::Siemens.Welrator.Hmi.Utah.GraphX.TimeBase.UTCTime 
				|| 
				currentValue == global::Siemens.Welrator.Hmi.Utah.GraphX.TimeBase.LocalTime 
			)
		)
		return false;
	
	return true;
}
        
    // Default "0xEFEBDE" in the Table/Header category.
    [DefaultValue(typeof(System.Drawing.Color), "0xEFEBDE")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("TitleColor")]
    [Category("UTAH_Table/Header"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
    public System.Drawing.Color TitleColor
    {
	    get
	    {

				return base.GetNearestColor( (System.Drawing.Color)GetIndexedValue("TitleColor" , typeof(System.Drawing.Color)));
	    }
	    set
	    {
				baseHmiObject[ "TitleColor"] = value;
            }
    }
        
    // Default false in the Table/Header category.
    [DefaultValue(false)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("TitleCut")]
    [Category("UTAH_Table/Header"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool TitleCut
    {
	    get
	    {
		    return (bool)GetIndexedValue("TitleCut" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "TitleCut"] = value;
	    }
    }
        
    // Default "0xACA899"; stored separately from TitleLightShadowColor.
    [DefaultValue(typeof(System.Drawing.Color), "0xACA899")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("TitleDarkShadowColor")]
    [Category("UTAH_Table/Header"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
    public System.Drawing.Color TitleDarkShadowColor
    {
	    get
	    {

				return base.GetNearestColor( (System.Drawing.Color)GetIndexedValue("TitleDarkShadowColor" , typeof(System.Drawing.Color)));
	    }
	    set
	    {
				baseHmiObject[ "TitleDarkShadowColor"] = value;
            }
    }
        
    // Default Black in the Table/Header category.
    [DefaultValue(typeof(System.Drawing.Color), "Black")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("TitleForeColor")]
    [Category("UTAH_Table/Header"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
    public System.Drawing.Color TitleForeColor
    {
	    get
	    {

				return base.GetNearestColor( (System.Drawing.Color)GetIndexedValue("TitleForeColor" , typeof(System.Drawing.Color)));
	    }
	    set
	    {
				baseHmiObject[ "TitleForeColor"] = value;
            }
    }
        
    // Default "0x7E7D68", the same as LineColor, but under its own key.
    [DefaultValue(typeof(System.Drawing.Color), "0x7E7D68")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("TitleGridLineColor")]
    [Category("UTAH_Table/Grid"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
    public System.Drawing.Color TitleGridLineColor
    {
	    get
	    {

				return base.GetNearestColor( (System.Drawing.Color)GetIndexedValue("TitleGridLineColor" , typeof(System.Drawing.Color)));
	    }
	    set
	    {
				baseHmiObject[ "TitleGridLineColor"] = value;
            }
    }
        
    // Default White; read through GetNearestColor.
    [DefaultValue(typeof(System.Drawing.Color), "White")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("TitleLightShadowColor")]
    [Category("UTAH_Table/Header"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
    public System.Drawing.Color TitleLightShadowColor
    {
	    get
	    {

				return base.GetNearestColor( (System.Drawing.Color)GetIndexedValue("TitleLightShadowColor" , typeof(System.Drawing.Color)));
	    }
	    set
	    {
				baseHmiObject[ "TitleLightShadowColor"] = value;
            }
    }
        
    // Default MouseDoubleClick in the Table/Sorting category.
    [DefaultValue(typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSortTrigger), "MouseDoubleClick")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("TitleSort")]
    [Category("UTAH_Table/Sorting"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
    public global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSortTrigger TitleSort
    {
	    get
	    {
		    return (global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSortTrigger)GetIndexedValue("TitleSort" , typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSortTrigger));
	    }
	    set
	    {
				baseHmiObject[ "TitleSort"] = value;
	    }
    }
        
    // Default Flat in the Table/Header category.
    [DefaultValue(typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridHeaderStyle), "Flat")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("TitleStyle")]
    [Category("UTAH_Table/Header"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
    public global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridHeaderStyle TitleStyle
    {
	    get
	    {
		    return (global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridHeaderStyle)GetIndexedValue("TitleStyle" , typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridHeaderStyle));
	    }
	    set
	    {
				baseHmiObject[ "TitleStyle"] = value;
	    }
    }
        
    // Default Top; the category here is "Toolbar/General", written without the prefix the other
    // category names carry.
    [DefaultValue(typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.ToolbarPosition), "Top")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("ToolbarAlignment")]
    [Category("Toolbar/General"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
    public global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.ToolbarPosition ToolbarAlignment
    {
	    get
	    {
		    return (global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.ToolbarPosition)GetIndexedValue("ToolbarAlignment" , typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.ToolbarPosition));
	    }
	    set
	    {
				baseHmiObject[ "ToolbarAlignment"] = value;
	    }
    }
        
    // Default "0xECE9D8"; stored separately from ToolbarUseBackColor.
    [DefaultValue(typeof(System.Drawing.Color), "0xECE9D8")]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("ToolbarBackColor")]
    [Category("Toolbar/General"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
    public System.Drawing.Color ToolbarBackColor
    {
	    get
	    {

				return base.GetNearestColor( (System.Drawing.Color)GetIndexedValue("ToolbarBackColor" , typeof(System.Drawing.Color)));
	    }
	    set
	    {
				baseHmiObject[ "ToolbarBackColor"] = value;
            }
    }

    // First of the read-only toolbar button members; each reads its own key and has no setter.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("Toolbar/Buttons"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ToolbarButtonActive
    {
	    get
	    {
		    return (bool)GetIndexedValue("ToolbarButtonActive" , typeof(bool));
	    }
    }

    // Read-only string; null when nothing is stored.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("Toolbar/Buttons")]
    public String ToolbarButtonAdd
    {
	    get
	    {
		    return GetIndexedValue("ToolbarButtonAdd",  typeof(String)) as String;
	    }
    }

    // Read-only int with a spin editor.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("Toolbar/Buttons"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int ToolbarButtonAuthorization
    {
	    get
	    {
		    return (int)GetIndexedValue("ToolbarButtonAuthorization" , typeof(int));
	    }
    }

    // Read-only bool stored under "ToolbarButtonBeginGroup".
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("Toolbar/Buttons"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ToolbarButtonBeginGroup
    {
	    get
	    {
		    return (bool)GetIndexedValue("ToolbarButtonBeginGroup" , typeof(bool));
	    }
    }

    // Read-only int placed in the Toolbar/General category, not Toolbar/Buttons like the other
    // button members.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("Toolbar/General"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int ToolbarButtonClick
    {
	    get
	    {
		    return (int)GetIndexedValue("ToolbarButtonClick" , typeof(int));
	    }
    }

    // Read-only count; no setter.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("Toolbar/Buttons"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int ToolbarButtonCount
    {
	    get
	    {
		    return (int)GetIndexedValue("ToolbarButtonCount" , typeof(int));
	    }
    }

    // Read-only bool stored under "ToolbarButtonEnabled".
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("Toolbar/Buttons"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ToolbarButtonEnabled
    {
	    get
	    {
		    return (bool)GetIndexedValue("ToolbarButtonEnabled" , typeof(bool));
	    }
    }

    // Read-only int with a spin editor.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("Toolbar/Buttons"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int ToolbarButtonHotKey
    {
	    get
	    {
		    return (int)GetIndexedValue("ToolbarButtonHotKey" , typeof(int));
	    }
    }

    // Read-only int stored separately from ToolbarButtonIndex.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("Toolbar/Buttons")]
    public int ToolbarButtonId
    {
	    get
	    {
		    return (int)GetIndexedValue("ToolbarButtonId" , typeof(int));
	    }
    }
        
    // Has a setter, DefaultValue(0) and Range 0..int.MaxValue, like StatusbarElementIndex.
    [DefaultValue(0)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [Range(MinValue=0,MaxValue=int.MaxValue)]
    [Category("Toolbar/Buttons"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int ToolbarButtonIndex
    {
	    get
	    {
		    return (int)GetIndexedValue("ToolbarButtonIndex" , typeof(int));
	    }
	    set
	    {
				baseHmiObject[ "ToolbarButtonIndex"] = value;
	    }
    }
// Non-negative check; 4 gives true, -1 gives false.
public bool ToolbarButtonIndex_IsValid(int currentValue)
{
	return ( currentValue >= 0 && currentValue <= int.MaxValue );
}

    // Read-only bool stored under "ToolbarButtonLocked".
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("Toolbar/Buttons"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ToolbarButtonLocked
    {
	    get
	    {
		    return (bool)GetIndexedValue("ToolbarButtonLocked" , typeof(bool));
	    }
    }

    // Read-only string from "ToolbarButtonName".
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("Toolbar/Buttons")]
    public String ToolbarButtonName
    {
	    get
	    {
		    return GetIndexedValue("ToolbarButtonName",  typeof(String)) as String;
	    }
    }

    // Read-only string from "ToolbarButtonRemove".
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("Toolbar/Buttons")]
    public String ToolbarButtonRemove
    {
	    get
	    {
		    return GetIndexedValue("ToolbarButtonRemove",  typeof(String)) as String;
	    }
    }

    // Read-only string from "ToolbarButtonRename".
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("Toolbar/Buttons")]
    public String ToolbarButtonRename
    {
	    get
	    {
		    return GetIndexedValue("ToolbarButtonRename",  typeof(String)) as String;
	    }
    }

    // Read-only int with a spin editor.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("Toolbar/Buttons"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int ToolbarButtonRepos
    {
	    get
	    {
		    return (int)GetIndexedValue("ToolbarButtonRepos" , typeof(int));
	    }
    }
                	
	// Collection with a grid editor named by string; assigning replaces the whole wrapper under
	// "ToolbarButtons".
	[IgnoreReference]
	[Category("Toolbar/Buttons"), Editor("Siemens.Welrator.Hmi.Utah.GraphX.Controls.UIControlToolbarButtonGridEditor, Siemens.Welrator.Hmi.GraphX.Controls.InterfacesUI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.ChildCollectionTypeConverter)), IgnoreForScripting()]
	public CoreCollectionWrapper ToolbarButtons
	{    
	    get
	    {
		    return GetIndexedValue("ToolbarButtons",  typeof(CoreCollectionWrapper)) as CoreCollectionWrapper;
	    }
	    set
	    {
		    baseHmiObject["ToolbarButtons"] = value;
	    }
	}

    // Read-only string; null when nothing is stored.
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("Toolbar/Buttons")]
    public String ToolbarButtonTooltipText
    {
	    get
	    {
		    return GetIndexedValue("ToolbarButtonTooltipText",  typeof(String)) as String;
	    }
    }

    // Read-only bool stored under "ToolbarButtonUserDefined".
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("Toolbar/Buttons"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ToolbarButtonUserDefined
    {
	    get
	    {
		    return (bool)GetIndexedValue("ToolbarButtonUserDefined" , typeof(bool));
	    }
    }

    // Read-only bool stored under "ToolbarButtonVisible".
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]            
    [Category("Toolbar/Buttons"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ToolbarButtonVisible
    {
	    get
	    {
		    return (bool)GetIndexedValue("ToolbarButtonVisible" , typeof(bool));
	    }
    }
        
    // Default true in the Toolbar/General category.
    [DefaultValue(true)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("ToolbarShowTooltips")]
    [Category("Toolbar/General"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ToolbarShowTooltips
    {
	    get
	    {
		    return (bool)GetIndexedValue("ToolbarShowTooltips" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "ToolbarShowTooltips"] = value;
	    }
    }
        
    // Default false; stored separately from ToolbarBackColor.
    [DefaultValue(false)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("ToolbarUseBackColor")]
    [Category("Toolbar/General"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ToolbarUseBackColor
    {
	    get
	    {
		    return (bool)GetIndexedValue("ToolbarUseBackColor" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "ToolbarUseBackColor"] = value;
	    }
    }
        
    // Default true with Browsable(true) stated explicitly.
    [DefaultValue(true)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("ToolbarUseHotKeys")]
    [Browsable(true)]
    [Category("Toolbar/General"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ToolbarUseHotKeys
    {
	    get
	    {
		    return (bool)GetIndexedValue("ToolbarUseHotKeys" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "ToolbarUseHotKeys"] = value;
	    }
    }
        
    // Default true in the Toolbar/General category.
    [DefaultValue(true)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("ToolbarVisible")]
    [Category("Toolbar/General"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool ToolbarVisible
    {
	    get
	    {
		    return (bool)GetIndexedValue("ToolbarVisible" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "ToolbarVisible"] = value;
	    }
    }
        
    // Same Range as Left, -32767..32767, and, like Left, no clamp on read.
    [DefaultValue(0)]
    [PropertyChangedEvent]
    [Range(MinValue=-32767,MaxValue=32767)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [Category("UTAH_Layout"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int Top
    {
	    get
	    {
		    return (int)GetIndexedValue("Top" , typeof(int));
	    }
	    set
	    {
				baseHmiObject[ "Top"] = value;
	    }
    }
// -32767 and 32767 pass; -40000 and 40000 fail.
public bool Top_IsValid(int currentValue)
{
	return ( currentValue >= -32767 && currentValue <= 32767 );
}
        
    // Default true in the Table/Header category.
    [DefaultValue(true)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("UseSelectedTitleColor")]
    [Category("UTAH_Table/Header"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool UseSelectedTitleColor
    {
	    get
	    {
		    return (bool)GetIndexedValue("UseSelectedTitleColor" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "UseSelectedTitleColor"] = value;
	    }
    }
        
    // Default true; stored separately from TableColor2.
    [DefaultValue(true)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("UseTableColor2")]
    [Category("UTAH_Table/Body"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool UseTableColor2
    {
	    get
	    {
		    return (bool)GetIndexedValue("UseTableColor2" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "UseTableColor2"] = value;
	    }
    }
        
    // Default true; independent of HorizontalGridLines.
    [DefaultValue(true)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [MapProperty("VerticalGridLines")]
    [Category("UTAH_Table/Grid"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool VerticalGridLines
    {
	    get
	    {
		    return (bool)GetIndexedValue("VerticalGridLines" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "VerticalGridLines"] = value;
	    }
    }
        
    // Default true; SupportedDynamicTypes combines SimpleType and Scripting.
    [DefaultValue(true)]
    [PropertyChangedEvent]
    [SupportedDynamicTypes(SupportedDynamicTypes.SimpleType | SupportedDynamicTypes.Scripting)]
    [Browsable(true)]
    [Category("UTAH_Misc"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public bool Visible
    {
	    get
	    {
		    return (bool)GetIndexedValue("Visible" , typeof(bool));
	    }
	    set
	    {
				baseHmiObject[ "Visible"] = value;
	    }
    }
        
    // Default 60 with Range 0..10000; clamped on read like Height.
    [DefaultValue(60)]
    [PropertyChangedEvent]
    [Range(MinValue=0,MaxValue=10000)]
    [SupportedDynamicTypes(SupportedDynamicTypes.Scripting)]
    [Browsable(true)]
    [Category("UTAH_Layout"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    public int Width
    {
	    get
	    {
		    // The stored width goes through Width_GetNearestLimit: -1 becomes 0, 20000 becomes
		    // 10000, 60 stays 60. The setter stores unclamped values.
		    return (int)Width_GetNearestLimit( (int)GetIndexedValue("Width" , typeof(int)));
	    }
	    set
	    {
				baseHmiObject[ "Width"] = value;
	    }
    }
// Returns false for exactly the values that Width_GetNearestLimit changes.
public bool Width_IsValid(int currentValue)
{
	return ( currentValue >= 0 && currentValue <= 10000 );
}
		  
	// Clamps to 0..10000, keeping both bounds; private and used only by the Width getter.
	private int Width_GetNearestLimit(int currentValue)
	{
		if ( currentValue < 0 )
			return 0;
		else if (currentValue > 10000 )
			return 10000;
		else return currentValue;
	}

    // The add and remove accessors are empty, so a handler attached through this proxy is neither
    // stored nor invoked; each event carries a distinct ScriptEvent number, 0 through 7 across
    // these declarations.
    [ScriptEvent(0)]
    public event System.EventHandler Activate { add { } remove { } }

    // ScriptEvent number 6; empty accessors as above.
    [ScriptEvent(6)]
    public event System.EventHandler ColumnPropertyChanged { add { } remove { } }

    // ScriptEvent number 1.
    [ScriptEvent(1)]
    public event System.EventHandler Loaded { add { } remove { } }

    // ScriptEvent number 3; this event is separate from the PropertyChangedEvent attribute on
    // properties.
    [ScriptEvent(3)]
    public event System.EventHandler PropertyChanged { add { } remove { } }

    // ScriptEvent number 7.
    [ScriptEvent(7)]
    public event System.EventHandler SelectedIdChanged { add { } remove { } }

    // ScriptEvent number 5.
    [ScriptEvent(5)]
    public event System.EventHandler StatusbarElementPropertyChanged { add { } remove { } }

    // ScriptEvent number 2.
    [ScriptEvent(2)]
    public event System.EventHandler ToolbarButtonClicked { add { } remove { } }

    // ScriptEvent number 4.
    [ScriptEvent(4)]
    public event System.EventHandler ToolbarButtonPropertyChanged { add { } remove { } }

    // Static and starts as true, so the TypeResolver registration in GetTargetType runs on the
    // first call for the whole class; GetTargetType sets it to false afterwards.
    private static bool IsNotRegistered = true;
	
	    }
    #endregion //DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_UserArchiveControl

   }
