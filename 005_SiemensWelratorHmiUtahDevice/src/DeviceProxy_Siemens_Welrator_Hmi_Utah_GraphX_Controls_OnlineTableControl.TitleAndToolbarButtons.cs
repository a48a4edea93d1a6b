/*
 * Exposes the header (title) and toolbar settings of an online table control as property-grid
 * properties of a device proxy partial class. Each getter asks GetIndexedValue for the value
 * stored under a string key, passing the expected type, and casts the result. Color getters also
 * pass that result through GetNearestColor. Where a setter exists, it writes the raw value into
 * the baseHmiObject indexer under the same key. Every ToolbarButton property except
 * ToolbarButtonIndex has no setter, so those values can only be read through this class.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.Utah.Common.Collections;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.HWCN.ItfServices.HwObjectAccess;
using Siemens.Automation.CoreServices.Messaging.Processor;
using Siemens.Welrator.Hmi.Device.Interfaces;
using Siemens.Welrator.Hmi.GraphX.Controls.Interfaces;
using Siemens.Welrator.Hmi.GraphX.Interfaces;
using Siemens.Welrator.Hmi.GraphX.Controls.Managers;
using Siemens.Welrator.Hmi.Common.Support.ComponentModel;
using Siemens.Welrator.Hmi.Utah.Managers;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Messaging;
using Siemens.Welrator.Hmi.Utah.Common.Base.GraphX;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
using Siemens.Welrator.HwConfiguration.Support.ComponentModel;
using Siemens.Welrator.HwConfiguration.ItfServices.HwObjectAccess;
using Siemens.Welrator.Hmi.Utah.Common.Base.Report;

namespace Siemens.Welrator.Hmi.Utah.Device
{
	#region [Class DeviceProxy_TableControl]
	/// <summary>
	///Table control for displaying recorded measured values of tags or PLC variables as a table.
	///</summary>

	public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_OnlineTableControl : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
	{
		#region Properties
		#region Property TitleDarkShadowColor
		/// <summary>
		/// Category sets the property-grid group, Editor and TypeConverter set how the color is
		/// edited and shown, and the DefaultValue string is turned into a Color by the Color type
		/// converter. A property grid then treats any other value as changed from the default. The
		/// same attribute pattern repeats for the other color properties below.
		/// </summary>
		[Category("UTAH_Table/Header")]
		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("TitleDarkShadowColor")]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.TagInfo)]
		[DefaultValue(typeof(Color), "0xACA899")]
		[TypeConverter(typeof(ColorToRGBConverter))]
		public Color TitleDarkShadowColor
		{
			get
			{
				// The stored object is unboxed straight to Color, so a stored value of another
				// type makes the cast throw instead of falling back to the default. The color
				// returned is whatever GetNearestColor yields, which need not equal the exact
				// color last written.
				return GetNearestColor((Color)GetIndexedValue("TitleDarkShadowColor", typeof(Color)));
			}
			set
			{
				// The key here must match the one the getter reads. If only one of them is
				// renamed, writes go to a slot that reads never see.
				baseHmiObject["TitleDarkShadowColor"] = value;
			}
		}
		#endregion
		#region Property TitleForeColor
		[Category("UTAH_Table/Header")]
		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("TitleForeColor")]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.TagInfo)]
		[DefaultValue(typeof(Color), "Black")]
		[TypeConverter(typeof(ColorToRGBConverter))]
		public Color TitleForeColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("TitleForeColor", typeof(Color)));
			}
			set
			{
				// The value is stored unchanged; any adjustment to a nearest color happens only
				// when it is read back.
				baseHmiObject["TitleForeColor"] = value;
			}
		}
		#endregion
		#region Property TitleGridLineColor
		[Category("UTAH_Table/Grid")]
		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("TitleGridLineColor")]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.TagInfo)]
		[DefaultValue(typeof(Color), "0x7E7D68")]
		[TypeConverter(typeof(ColorToRGBConverter))]
		public Color TitleGridLineColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("TitleGridLineColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["TitleGridLineColor"] = value;
			}
		}
		#endregion
		#region Property TitleLightShadowColor
		[Category("UTAH_Table/Header")]
		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("TitleLightShadowColor")]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.TagInfo)]
		[DefaultValue(typeof(Color), "White")]
		[TypeConverter(typeof(ColorToRGBConverter))]
		public Color TitleLightShadowColor
		{
			get
			{
				return GetNearestColor((Color)GetIndexedValue("TitleLightShadowColor", typeof(Color)));
			}
			set
			{
				baseHmiObject["TitleLightShadowColor"] = value;
			}
		}
		#endregion
		#region Property TitleSort
		/// <summary>
		/// The DefaultValue string names an enum member, which is parsed into GridSortTrigger when
		/// the attribute is built. UIEnumComboEditor and UIEnumTypeConverter present the member
		/// names in the grid.
		/// </summary>
		[Category("UTAH_Table/Sorting")]
		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("TitleSort")]
		[Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[SupportedDynamicTypes(SupportedDynamicTypes.TagInfo)]
		[DefaultValue(typeof(GridSortTrigger), "MouseDoubleClick")]
		public GridSortTrigger TitleSort
		{
			get
			{
				// Enum properties take no nearest-value step; the stored value is cast directly,
				// so a value of another type throws InvalidCastException.
				return (GridSortTrigger)GetIndexedValue("TitleSort", typeof(GridSortTrigger));
			}
			set
			{
				baseHmiObject["TitleSort"] = value;
			}
		}
		#endregion
		#region Property TitleStyle
		[Category("UTAH_Table/Header")]
		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("TitleStyle")]
		[Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[SupportedDynamicTypes(SupportedDynamicTypes.TagInfo)]
		[DefaultValue(typeof(GridHeaderStyle), "Flat")]
		public GridHeaderStyle TitleStyle
		{
			get
			{
				return (GridHeaderStyle)GetIndexedValue("TitleStyle", typeof(GridHeaderStyle));
			}
			set
			{
				baseHmiObject["TitleStyle"] = value;
			}
		}
		#endregion
		#region Property ToolbarAlignment
		/// <summary>
		/// Toolbar properties sit under the "Toolbar/..." categories rather than "UTAH_Table/...",
		/// so they appear in a separate group in the property grid.
		/// </summary>
		[Category("Toolbar/General")]
		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("ToolbarAlignment")]
		[Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[SupportedDynamicTypes(SupportedDynamicTypes.TagInfo)]
		[DefaultValue(typeof(ToolbarPosition), "Top")]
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
		#endregion
		#region Property ToolbarBackColor
		[Category("Toolbar/General")]
		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("ToolbarBackColor")]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.TagInfo)]
		[DefaultValue(typeof(Color), "0xECE9D8")]
		[TypeConverter(typeof(ColorToRGBConverter))]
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
		#endregion
		#region Property ToolbarButtonActive
		[Category("Toolbar/Buttons")]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.TagInfo)]
		public bool ToolbarButtonActive
		{
			// A bool getter with no setter: it unboxes the stored value, so a null or non-bool
			// result throws instead of reading as false.
			get
			{
				return (bool)GetIndexedValue("ToolbarButtonActive", typeof(bool));
			}
		}
		#endregion
		#region Property ToolbarButtonAdd
		[Category("Toolbar/Buttons")]
		[SupportedDynamicTypes(SupportedDynamicTypes.TagInfo)]
		public string ToolbarButtonAdd
		{
			get
			{
				// The "as string" conversion returns null instead of throwing when the stored
				// value is not a string, unlike the int and bool getters in this class.
				return GetIndexedValue("ToolbarButtonAdd", typeof(string)) as string;
			}
		}
		#endregion
		#region Property ToolbarButtonAuthorization
		[Category("Toolbar/Buttons")]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.TagInfo)]
		public int ToolbarButtonAuthorization
		{
			get
			{
				// Read-only int, edited through UISpinEditorPrxLimits where an editor applies. A
				// stored null or non-int value makes this unboxing cast throw.
				return (int)GetIndexedValue("ToolbarButtonAuthorization", typeof(int));
			}
		}
		#endregion
		#region Property ToolbarButtonBeginGroup
		[Category("Toolbar/Buttons")]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.TagInfo)]
		public bool ToolbarButtonBeginGroup
		{
			get
			{
				return (bool)GetIndexedValue("ToolbarButtonBeginGroup", typeof(bool));
			}
		}
		#endregion
		#region Property ToolbarButtonClick
		[Category("Toolbar/General")]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.TagInfo)]
		public int ToolbarButtonClick
		{
			get
			{
				// This property is listed under "Toolbar/General", not "Toolbar/Buttons" like its
				// neighbours. It has no DefaultValue, so a property grid cannot mark it as changed
				// from a default.
				return (int)GetIndexedValue("ToolbarButtonClick", typeof(int));
			}
		}
		#endregion
		#region Property ToolbarButtonCount
		[Category("Toolbar/Buttons")]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.TagInfo)]
		public int ToolbarButtonCount
		{
			get
			{
				return (int)GetIndexedValue("ToolbarButtonCount", typeof(int));
			}
		}
		#endregion
		#region Property ToolbarButtonEnabled
		[Category("Toolbar/Buttons")]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.TagInfo)]
		public bool ToolbarButtonEnabled
		{
			get
			{
				return (bool)GetIndexedValue("ToolbarButtonEnabled", typeof(bool));
			}
		}
		#endregion
		#region Property ToolbarButtonHotKey
		[Category("Toolbar/Buttons")]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.TagInfo)]
		public int ToolbarButtonHotKey
		{
			get
			{
				return (int)GetIndexedValue("ToolbarButtonHotKey", typeof(int));
			}
		}
		#endregion
		#region Property ToolbarButtonId
		/// <summary>
		/// Unlike most int properties here, this one has no Editor attribute, so the property grid
		/// uses the default editor for int.
		/// </summary>
		[Category("Toolbar/Buttons")]
		[SupportedDynamicTypes(SupportedDynamicTypes.TagInfo)]
		public int ToolbarButtonId
		{
			get
			{
				return (int)GetIndexedValue("ToolbarButtonId", typeof(int));
			}
		}
		#endregion
		#region Property ToolbarButtonIndex
		/// <summary>
		/// This is the only toolbar button property with a setter, a DefaultValue of 0 and a Range
		/// attribute. The Range lower bound of 0 matches the check in ToolbarButtonIndex_IsValid
		/// below.
		/// </summary>
		[Category("Toolbar/Buttons")]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.TagInfo)]
		[DefaultValue(typeof(int), "0")]
		[Range(MinValue = 0, MaxValue = int.MaxValue)]
		public int ToolbarButtonIndex
		{
			get
			{
				return (int)GetIndexedValue("ToolbarButtonIndex", typeof(int));
			}
			set
			{
				// Writing stores the value without calling ToolbarButtonIndex_IsValid, so any
				// range check depends on whoever calls that method.
				baseHmiObject["ToolbarButtonIndex"] = value;
			}
		}

		/// <summary>
		/// Checks a candidate index against the same lower bound as the Range attribute. For
		/// example, -1 returns false, while 0 and 5 return true.
		/// </summary>
		public bool ToolbarButtonIndex_IsValid(int currentValue)
		{
			// Negative values are rejected first; this is the only input that makes the method
			// return false in practice.
			if (currentValue < 0) return false;
			if (currentValue > int.MaxValue) return false;

			// Any value that is zero or greater reaches here and is accepted.
			return true;
		}

		#endregion
		#region Property ToolbarButtonLocked
		[Category("Toolbar/Buttons")]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.TagInfo)]
		public bool ToolbarButtonLocked
		{
			get
			{
				// Like the other read-only bool flags, this value comes back from GetIndexedValue
				// and is unboxed as it is.
				return (bool)GetIndexedValue("ToolbarButtonLocked", typeof(bool));
			}
		}
		#endregion
		#region Property ToolbarButtonName
		[Category("Toolbar/Buttons")]
		[SupportedDynamicTypes(SupportedDynamicTypes.TagInfo)]
		public string ToolbarButtonName
		{
			get
			{
				// The button name is read as a string and can be null if the stored value is
				// missing or not a string. Callers should check for null before using it.
				return GetIndexedValue("ToolbarButtonName", typeof(string)) as string;
			}
		}
		#endregion
		#region Property ToolbarButtonRemove
		[Category("Toolbar/Buttons")]
		[SupportedDynamicTypes(SupportedDynamicTypes.TagInfo)]
		public string ToolbarButtonRemove
		{
			get
			{
				// Read under the key "ToolbarButtonRemove" with the same null-on-mismatch
				// conversion as ToolbarButtonAdd and ToolbarButtonRename.
				return GetIndexedValue("ToolbarButtonRemove", typeof(string)) as string;
			}
		}
		#endregion
		#region Property ToolbarButtonRename
		[Category("Toolbar/Buttons")]
		[SupportedDynamicTypes(SupportedDynamicTypes.TagInfo)]
		public string ToolbarButtonRename
		{
			get
			{
				return GetIndexedValue("ToolbarButtonRename", typeof(string)) as string;
			}
		}
		#endregion
		#region Property ToolbarButtonRepos
		[Category("Toolbar/Buttons")]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.TagInfo)]
		public int ToolbarButtonRepos
		{
			get
			{
				// This is the last property in the partial class. It is read-only and, like the
				// other int getters, unboxes the stored value directly.
				return (int)GetIndexedValue("ToolbarButtonRepos", typeof(int));
			}
		}
		#endregion

		#endregion // Properties
	}
	#endregion
}
