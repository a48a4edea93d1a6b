#pragma warning disable 1591

namespace Siemens.Welrator.Hmi.Utah.Device
{
	using System;
	using Siemens.Welrator.Hmi.Utah.Common.Base;
	using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
	using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
	using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing.Design;
	using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
	using Siemens.Welrator.Hmi.Utah.Device.DesignerSupport;
	using Siemens.Welrator.Hmi.Utah.GraphX;
	using Siemens.Welrator.Hmi.Utah.GraphX.DataConnector;

	public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_AlarmControl: DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
	{
		/// <summary>
		/// Title color (selected) <c>SelectedTitleColor</c> - unmapped DataConnector <c>SelectedTitleColor</c>
		/// </summary>
// 11= PropertyType_Static_Dynamic.
		[DefaultValue(typeof(System.Drawing.Color),"0xFFC06F")]
		[SupportedDynamicTypes(SupportedDynamicTypes.Static|SupportedDynamicTypes.DirectConnection)]
		[MapProperty("SelectedTitleColor")]
		[Category("UTAH_Table/Header")]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))] 
		[TypeConverterAttribute(typeof(ColorToRGBConverter))]
		public System.Drawing.Color SelectedTitleColor
		{
			get
			{
				// The cast is an unboxing cast and does no conversion, so a stored object that is
				// not a boxed Color throws InvalidCastException before GetNearestColor is reached.
				return base.GetNearestColor((System.Drawing.Color)GetIndexedValue("SelectedTitleColor", typeof(System.Drawing.Color)));
			}
			set
			{
				// The assigned color goes to the indexer unchanged; in this class the
				// nearest-color step happens only when the value is read back.
				baseHmiObject["SelectedTitleColor"] = value;
			}
		}


		/// <summary>
		/// Title color (selected) -Text <c>SelectedTitleForeColor</c> - unmapped DataConnector <c>SelectedTitleForeColor</c>
		/// </summary>
// 11= PropertyType_Static_Dynamic.
		[DefaultValue(typeof(System.Drawing.Color),"Black")]
		[SupportedDynamicTypes(SupportedDynamicTypes.Static|SupportedDynamicTypes.DirectConnection)]
		[MapProperty("SelectedTitleForeColor")]
		[Category("UTAH_Table/Header")]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))] 
		[TypeConverterAttribute(typeof(ColorToRGBConverter))]
		public System.Drawing.Color SelectedTitleForeColor
		{
			get
			{
				// Same read path as SelectedTitleColor, using its own key; the key here and the
				// one in the setter must match, or get and set would touch different entries.
				return base.GetNearestColor((System.Drawing.Color)GetIndexedValue("SelectedTitleForeColor", typeof(System.Drawing.Color)));
			}
			set
			{
				// Because the getter maps through GetNearestColor, a read after this write returns
				// that mapping's result rather than the value assigned.
				baseHmiObject["SelectedTitleForeColor"] = value;
			}
		}


		/// <summary>
		/// Selection type <c>SelectionColoring</c> - unmapped DataConnector <c>SelectionColoring</c>
		/// </summary>
// 11= PropertyType_Static_Dynamic.
		[DefaultValue(typeof(GridSelectionColoring),"CellAndRow")]
		[SupportedDynamicTypes(SupportedDynamicTypes.Static|SupportedDynamicTypes.DirectConnection)]
		[MapProperty("SelectionColoring")]
		[Category("UTAH_Table/Selection")]
		[Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))] 
		[TypeConverterAttribute(typeof(UIEnumTypeConverter))]
		public Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionColoring SelectionColoring
		{
			get
			{
				// Unboxing to an enum accepts a boxed GridSelectionColoring or a boxed value of
				// its underlying integer type; any other boxed type throws InvalidCastException.
				return (Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionColoring)GetIndexedValue("SelectionColoring", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionColoring));
			}
			set
			{
				// Any value of the enum type is stored as given, including a number with no named
				// member, since the setter makes no range check.
				baseHmiObject["SelectionColoring"] = value;
			}
		}


		/// <summary>
		/// Rectangle of selection <c>SelectionRect</c> - unmapped DataConnector <c>SelectionRect</c>
		/// </summary>
// 11= PropertyType_Static_Dynamic.
		[DefaultValue(typeof(GridSelectionBorder),"Row")]
		[SupportedDynamicTypes(SupportedDynamicTypes.Static|SupportedDynamicTypes.DirectConnection)]
		[MapProperty("SelectionRect")]
		[Category("UTAH_Table/Selection")]
		[Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))] 
		[TypeConverterAttribute(typeof(UIEnumTypeConverter))]
		public Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionBorder SelectionRect
		{
			// DefaultValueAttribute turns the string "Row" into a GridSelectionBorder through the
			// type's converter, so the default only takes effect while "Row" remains a member name
			// of that enum.
			get
			{
				return (Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionBorder)GetIndexedValue("SelectionRect", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionBorder));
			}
			set
			{
				baseHmiObject["SelectionRect"] = value;
			}
		}


		/// <summary>
		/// Color of selection area <c>SelectionRectColor</c> - unmapped DataConnector <c>SelectionRectColor</c>
		/// </summary>
// 11= PropertyType_Static_Dynamic.
		[DefaultValue(typeof(System.Drawing.Color),"Black")]
		[SupportedDynamicTypes(SupportedDynamicTypes.Static|SupportedDynamicTypes.DirectConnection)]
		[MapProperty("SelectionRectColor")]
		[Category("UTAH_Table/Selection")]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))] 
		[TypeConverterAttribute(typeof(ColorToRGBConverter))]
		public System.Drawing.Color SelectionRectColor
		{
			get
			{
				// Same nearest-color read as the other color properties, under the key
				// "SelectionRectColor".
				return base.GetNearestColor((System.Drawing.Color)GetIndexedValue("SelectionRectColor", typeof(System.Drawing.Color)));
			}
			set
			{
				baseHmiObject["SelectionRectColor"] = value;
			}
		}


		/// <summary>
		/// Selection border width <c>SelectionRectWidth</c> - unmapped DataConnector <c>SelectionRectWidth</c>
		/// </summary>
// Range for SelectionRectWidth.
		[RangeAttribute(MinValue=0, MaxValue=2147483647)]
// 11= PropertyType_Static_Dynamic.
		[DefaultValue(typeof(System.Int32),"2")]
		[SupportedDynamicTypes(SupportedDynamicTypes.Static|SupportedDynamicTypes.DirectConnection)]
		[MapProperty("SelectionRectWidth")]
		[Category("UTAH_Table/Selection")]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))] 
		public System.Int32 SelectionRectWidth
		{
			get
			{
				// Unboxing to Int32 needs a boxed int exactly; a boxed long or short holding the
				// same number, such as 2L, throws InvalidCastException.
				return (System.Int32)GetIndexedValue("SelectionRectWidth", typeof(System.Int32));
			}
			set
			{
				// The setter does no range check, so a negative width reaches baseHmiObject unless
				// the caller tests SelectionRectWidth_IsValid first.
				baseHmiObject["SelectionRectWidth"] = value;
			}
		}
		/// <summary>
		/// Mirrors the RangeAttribute bounds above. Every int is at most int.MaxValue, so only
		/// negative values fail: -1 gives false, while 0 and the default 2 give true.
		/// </summary>
		public bool SelectionRectWidth_IsValid( int currentValue)
		{
			return currentValue >= 0 && currentValue <= int.MaxValue;
		}


		/// <summary>
		/// Selection type <c>SelectionType</c> - unmapped DataConnector <c>SelectionType</c>
		/// </summary>
// 11= PropertyType_Static_Dynamic.
		[DefaultValue(typeof(GridSelectionType),"Multi")]
		[SupportedDynamicTypes(SupportedDynamicTypes.Static|SupportedDynamicTypes.DirectConnection)]
		[MapProperty("SelectionType")]
		[Category("UTAH_Table/Selection")]
		[Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))] 
		[TypeConverterAttribute(typeof(UIEnumTypeConverter))]
		public Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionType SelectionType
		{
			get
			{
				// Same enum unboxing as SelectionColoring; the default "Multi" must remain a
				// GridSelectionType member name for the DefaultValue to resolve.
				return (Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionType)GetIndexedValue("SelectionType", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSelectionType));
			}
			set
			{
				baseHmiObject["SelectionType"] = value;
			}
		}


		/// <summary>
		/// Association list with server names. <c>ServerNames</c> - unmapped DataConnector <c></c>
		/// </summary>
// 27= PropertyType_Static_Dynamic_PRXMethod.
		[SupportedDynamicTypes(SupportedDynamicTypes.Static|SupportedDynamicTypes.DirectConnection|SupportedDynamicTypes.PrxMethod)]
		[Category("UTAH_General")]
		public string ServerNames
		{
			// ServerNames has no setter and cannot be assigned through this proxy. Unlike its
			// neighbours it lists PrxMethod among its dynamic types and has no MapProperty or
			// DefaultValue attribute.
			get
			{
				// The as operator yields null instead of throwing when the stored object is absent
				// or not a string, so callers must expect null here.
				return GetIndexedValue("ServerNames", typeof(string)) as string;
			}
		}


		/// <summary>
		/// Show sort button <c>ShowSortButton</c> - unmapped DataConnector <c>ShowSortButton</c>
		/// </summary>
// 11= PropertyType_Static_Dynamic.
		[DefaultValue(typeof(System.Boolean),"false")]
		[SupportedDynamicTypes(SupportedDynamicTypes.Static|SupportedDynamicTypes.DirectConnection)]
		[MapProperty("ShowSortButton")]
		[Category("UTAH_Table/Sorting")]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))] 
		public System.Boolean ShowSortButton
		{
			get
			{
				// Unboxing null to bool throws NullReferenceException, and a non-bool object
				// throws InvalidCastException. Either way the DefaultValue of false is not used as
				// a fallback by this cast.
				return (System.Boolean)GetIndexedValue("ShowSortButton", typeof(System.Boolean));
			}
			set
			{
				baseHmiObject["ShowSortButton"] = value;
			}
		}


		/// <summary>
		/// Show direction icon <c>ShowSortIcon</c> - unmapped DataConnector <c>ShowSortIcon</c>
		/// </summary>
// 11= PropertyType_Static_Dynamic.
		[DefaultValue(typeof(System.Boolean),"true")]
		[SupportedDynamicTypes(SupportedDynamicTypes.Static|SupportedDynamicTypes.DirectConnection)]
		[MapProperty("ShowSortIcon")]
		[Category("UTAH_Table/Sorting")]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))] 
		public System.Boolean ShowSortIcon
		{
			get
			{
				return (System.Boolean)GetIndexedValue("ShowSortIcon", typeof(System.Boolean));
			}
			set
			{
				// Writes the flag under "ShowSortIcon"; the getter reads the same key back with
				// the same bool unboxing.
				baseHmiObject["ShowSortIcon"] = value;
			}
		}


		/// <summary>
		/// Show sort index <c>ShowSortIndex</c> - unmapped DataConnector <c>ShowSortIndex</c>
		/// </summary>
// 11= PropertyType_Static_Dynamic.
		[DefaultValue(typeof(System.Boolean),"true")]
		[SupportedDynamicTypes(SupportedDynamicTypes.Static|SupportedDynamicTypes.DirectConnection)]
		[MapProperty("ShowSortIndex")]
		[Category("UTAH_Table/Sorting")]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))] 
		public System.Boolean ShowSortIndex
		{
			get
			{
				return (System.Boolean)GetIndexedValue("ShowSortIndex", typeof(System.Boolean));
			}
			set
			{
				// Writes the flag under "ShowSortIndex", the key its getter reads.
				baseHmiObject["ShowSortIndex"] = value;
			}
		}


		/// <summary>
		/// Title <c>ShowTitle</c> - unmapped DataConnector <c>ShowTitle</c>
		/// </summary>
// 11= PropertyType_Static_Dynamic.
		[DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.WindowHeaderStyle),"Standard")]
		[SupportedDynamicTypes(SupportedDynamicTypes.Static|SupportedDynamicTypes.DirectConnection)]
		[MapProperty("ShowTitle")]
		[Browsable(true)]
		[Category("UTAH_Window")]
		[Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))] 
		[TypeConverterAttribute(typeof(UIEnumTypeConverter))]
		public Siemens.Welrator.Hmi.Utah.GraphX.Controls.WindowHeaderStyle ShowTitle
		{
			get
			{
				// Despite the name, this returns a WindowHeaderStyle enum value, not a bool; the
				// default resolves from the member name "Standard".
				return (Siemens.Welrator.Hmi.Utah.GraphX.Controls.WindowHeaderStyle)GetIndexedValue("ShowTitle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.WindowHeaderStyle));
			}
			set
			{
				baseHmiObject["ShowTitle"] = value;
			}
		}


		/// <summary>
		/// Proportions <c>Size</c> - unmapped DataConnector <c>Size</c>
		/// </summary>
// 11= PropertyType_Static_Dynamic.
		[DefaultValue(typeof(System.Drawing.Size),"60,30")]
		[SupportedDynamicTypes(SupportedDynamicTypes.Static|SupportedDynamicTypes.DirectConnection)]
		[PropertyChangedEvent]
		[Browsable(false)]
		[Category("UTAH_Layout")]
		public System.Drawing.Size Size
		{
			// Size carries PropertyChangedEvent but no MapProperty attribute, and Browsable(false)
			// keeps it out of the property grid.
			get
			{
				// The DefaultValue "60,30" is parsed by the Size converter as width 60 and height
				// 30.
				return (System.Drawing.Size)GetIndexedValue("Size", typeof(System.Drawing.Size));
			}
			set
			{
				baseHmiObject["Size"] = value;
			}
		}


		/// <summary>
		/// Resizeable title <c>Sizeable</c> - unmapped DataConnector <c>Sizeable</c>
		/// </summary>
// 11= PropertyType_Static_Dynamic.
		[DefaultValue(typeof(System.Boolean),"true")]
		[SupportedDynamicTypes(SupportedDynamicTypes.Static|SupportedDynamicTypes.DirectConnection)]
		[MapProperty("Sizeable")]
		[Browsable(true)]
		[Category("UTAH_Window")]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))] 
		public System.Boolean Sizeable
		{
			get
			{
				// Reads the bool stored under "Sizeable"; the default is true, and the property
				// appears in the grid under UTAH_Window.
				return (System.Boolean)GetIndexedValue("Sizeable", typeof(System.Boolean));
			}
			set
			{
				baseHmiObject["Sizeable"] = value;
			}
		}


		/// <summary>
		/// Sorting seqence <c>SortSequence</c> - unmapped DataConnector <c>SortSequence</c>
		/// </summary>
// 11= PropertyType_Static_Dynamic.
		[DefaultValue(typeof(GridSortSequence),"Ascending_Descending_None")]
		[SupportedDynamicTypes(SupportedDynamicTypes.Static|SupportedDynamicTypes.DirectConnection)]
		[MapProperty("SortSequence")]
		[Category("UTAH_Table/Sorting")]
		[Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))] 
		[TypeConverterAttribute(typeof(UIEnumTypeConverter))]
		public Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSortSequence SortSequence
		{
			get
			{
				// The default string "Ascending_Descending_None" must match a GridSortSequence
				// member name exactly for the converter to resolve it.
				return (Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSortSequence)GetIndexedValue("SortSequence", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.GridSortSequence));
			}
			set
			{
				baseHmiObject["SortSequence"] = value;
			}
		}


		/// <summary>
		/// Background color <c>StatusbarBackColor</c> - unmapped DataConnector <c>StatusbarBackColor</c>
		/// </summary>
// 11= PropertyType_Static_Dynamic.
		[DefaultValue(typeof(System.Drawing.Color),"0xECE9D8")]
		[SupportedDynamicTypes(SupportedDynamicTypes.Static|SupportedDynamicTypes.DirectConnection)]
		[MapProperty("StatusbarBackColor")]
		[Category("UTAH_Statusbar/General")]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))] 
		[TypeConverterAttribute(typeof(ColorToRGBConverter))]
		public System.Drawing.Color StatusbarBackColor
		{
			get
			{
				// Status bar background is read like the other colors: unboxed from the
				// "StatusbarBackColor" entry, then mapped by GetNearestColor.
				return base.GetNearestColor((System.Drawing.Color)GetIndexedValue("StatusbarBackColor", typeof(System.Drawing.Color)));
			}
			set
			{
				baseHmiObject["StatusbarBackColor"] = value;
			}
		}


		/// <summary>
		/// Add element <c>StatusbarElementAdd</c> - unmapped DataConnector <c></c>
		/// </summary>
// 11= PropertyType_Static_Dynamic.
		[SupportedDynamicTypes(SupportedDynamicTypes.Static|SupportedDynamicTypes.DirectConnection)]
		[Category("UTAH_Statusbar/Elements")]
		public string StatusbarElementAdd
		{
			// StatusbarElementAdd is get-only, like ServerNames, with no MapProperty or
			// DefaultValue. It exposes a string stored under its own name.
			get
			{
				// Returns null rather than throwing when nothing string-typed is stored under
				// "StatusbarElementAdd".
				return GetIndexedValue("StatusbarElementAdd", typeof(string)) as string;
			}
		}
	}
}

#pragma warning restore 1591
