/*
 * Exposes the online table control's time-column, time-step and title settings as typed properties
 * of a device proxy, each backed by one named entry of the wrapped HMI object. Every getter calls
 * GetIndexedValue with the property's own name and target type, then casts the result, and every
 * setter writes back into baseHmiObject under that same key, so the key strings must match on both
 * sides. Most time-column properties have only a getter, leaving them read-only through this
 * proxy. Two *_IsValid methods mirror the RangeAttribute bounds on their properties. The
 * attributes choose the designer editor, converter, category and the kinds of dynamic binding each
 * property allows.
 */
using System.ComponentModel;

using System.Drawing;

using System.Drawing.Design;

using Siemens.Welrator.Hmi.Utah.Common.Base;

using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;

using Siemens.Welrator.Hmi.Utah.Common.Properties;

using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;

using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;

using Siemens.Welrator.Hmi.Utah.GraphX;

using Siemens.Welrator.Hmi.Utah.GraphX.Controls;



namespace Siemens.Welrator.Hmi.Utah.Device

{
	public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_OnlineTableControl: DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem

	{

		/// <summary>
		/// The editor here is named by an assembly-qualified string instead of a typeof reference,
		/// so the type is only looked up when a designer asks for it, and a wrong name is not
		/// caught at compile time.
		/// </summary>
		[SupportedDynamicTypes(SupportedDynamicTypes.ScriptBackend | SupportedDynamicTypes.ExpressionAnimation | SupportedDynamicTypes.AnimationEditor)]

		[TypeConverter(typeof(ColorToRGBConverter))]

		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]

		[Category("UTAH_TimeColumn")]

		public Color TimeColumnForeColor

		{

			// The explicit cast unboxes the returned object, so it needs a boxed Color; a null
			// result makes this getter throw rather than return a default color.
			get { return (Color)GetIndexedValue("TimeColumnForeColor", typeof(Color)); }

		}

		

		[SupportedDynamicTypes(SupportedDynamicTypes.ScriptBackend | SupportedDynamicTypes.ExpressionAnimation | SupportedDynamicTypes.AnimationEditor)]

		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]

		[Category("UTAH_TimeColumn")]

		public bool TimeColumnHideText

		{

			// With no setter, a property descriptor built by reflection reports this property as
			// read-only, so the checkbox editor can show the value but not write it through the
			// proxy.
			get { return (bool)GetIndexedValue("TimeColumnHideText", typeof(bool)); }

		}

		

		[SupportedDynamicTypes(SupportedDynamicTypes.ScriptBackend | SupportedDynamicTypes.ExpressionAnimation | SupportedDynamicTypes.AnimationEditor)]

		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]

		[Category("UTAH_TimeColumn")]

		public bool TimeColumnHideTitleText

		{

			get { return (bool)GetIndexedValue("TimeColumnHideTitleText", typeof(bool)); }

		}

		

		/// <summary>
		/// RangeAttribute and DefaultValue describe the allowed range and the designer default
		/// only; the setter itself stores any int without checking, and TimeColumnIndex_IsValid is
		/// the matching check.
		/// </summary>
		[SupportedDynamicTypes(SupportedDynamicTypes.ScriptBackend | SupportedDynamicTypes.ExpressionAnimation | SupportedDynamicTypes.AnimationEditor)]

		[RangeAttribute(MinValue = 0, MaxValue = int.MaxValue)]

		[DefaultValue(typeof(int), "0")]

		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]

		[Category("UTAH_TimeColumn")]

		public int TimeColumnIndex

		{

			get { return (int)GetIndexedValue("TimeColumnIndex", typeof(int)); }

			// Writes straight into the wrapped object under the same key the getter reads, so a
			// value set here is what the next get returns.
			set { baseHmiObject["TimeColumnIndex"] = value; }

		}

		

		public bool TimeColumnIndex_IsValid(int currentValue)

		{

			// The upper comparison holds for every int, so only the lower bound can fail: -1 gives
			// false, 0 and int.MaxValue give true.
			return currentValue >= 0 && currentValue <= int.MaxValue;

		}

		

		[SupportedDynamicTypes(SupportedDynamicTypes.ScriptBackend | SupportedDynamicTypes.ExpressionAnimation | SupportedDynamicTypes.AnimationEditor)]

		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]

		[Category("UTAH_TimeColumn")]

		public int TimeColumnLength

		{

			get { return (int)GetIndexedValue("TimeColumnLength", typeof(int)); }

		}

		

		[SupportedDynamicTypes(SupportedDynamicTypes.ScriptBackend | SupportedDynamicTypes.ExpressionAnimation | SupportedDynamicTypes.AnimationEditor)]

		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]

		[Category("UTAH_TimeColumn")]

		public int TimeColumnMeasurePoints

		{

			get { return (int)GetIndexedValue("TimeColumnMeasurePoints", typeof(int)); }

		}

		

		[SupportedDynamicTypes(SupportedDynamicTypes.ScriptBackend | SupportedDynamicTypes.ExpressionAnimation | SupportedDynamicTypes.AnimationEditor)]

		[Category("UTAH_TimeColumn")]

		public string TimeColumnName

		{

			// Uses as instead of a cast, so a null or non-string result yields null instead of an
			// exception; callers must handle null.
			get { return GetIndexedValue("TimeColumnName", typeof(string)) as string; }

		}

		

		[SupportedDynamicTypes(SupportedDynamicTypes.ScriptBackend | SupportedDynamicTypes.ExpressionAnimation | SupportedDynamicTypes.AnimationEditor)]

		[Category("UTAH_TimeColumn")]

		public TimeRangeMode TimeColumnRangeType

		{

			get { return (TimeRangeMode)GetIndexedValue("TimeColumnRangeType", typeof(TimeRangeMode)); }

		}

		

		[SupportedDynamicTypes(SupportedDynamicTypes.ScriptBackend | SupportedDynamicTypes.ExpressionAnimation | SupportedDynamicTypes.AnimationEditor)]

		[Category("UTAH_TimeColumn")]

		public string TimeColumnRemove

		{

			get { return GetIndexedValue("TimeColumnRemove", typeof(string)) as string; }

		}

		

		[SupportedDynamicTypes(SupportedDynamicTypes.ScriptBackend | SupportedDynamicTypes.ExpressionAnimation | SupportedDynamicTypes.AnimationEditor)]

		[Category("UTAH_TimeColumn")]

		public string TimeColumnRename

		{

			get { return GetIndexedValue("TimeColumnRename", typeof(string)) as string; }

		}

		

		[SupportedDynamicTypes(SupportedDynamicTypes.ScriptBackend | SupportedDynamicTypes.ExpressionAnimation | SupportedDynamicTypes.AnimationEditor)]

		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]

		[Category("UTAH_TimeColumn")]

		public int TimeColumnRepos

		{

			get { return (int)GetIndexedValue("TimeColumnRepos", typeof(int)); }

		}

		

		/// <summary>
		/// The whole time-column collection is edited through a grid editor and shown through a
		/// child-collection converter instead of as a single value.
		/// </summary>
		[IgnoreReference]

		[IgnoreForScripting]

		[NumberOfItems]

		[Editor(typeof(UITimeColumnGridEditor), typeof(UITypeEditor))]

		[TypeConverter(typeof(ChildCollectionTypeConverter))]

		[Category("UTAH_TimeColumn")]

		public CoreCollectionWrapper TimeColumns

 		{

			// The as cast returns null when the stored value is missing or not a
			// CoreCollectionWrapper.
			get { return GetIndexedValue("TimeColumns", typeof(CoreCollectionWrapper)) as CoreCollectionWrapper; }

			// Replaces the entire collection object under "TimeColumns"; individual columns are
			// not merged.
			set { baseHmiObject["TimeColumns"] = value; }

 		}

		

		[SupportedDynamicTypes(SupportedDynamicTypes.ScriptBackend | SupportedDynamicTypes.ExpressionAnimation | SupportedDynamicTypes.AnimationEditor)]

		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]

		[Category("UTAH_TimeColumn")]

		public bool TimeColumnShowDate

		{

			get { return (bool)GetIndexedValue("TimeColumnShowDate", typeof(bool)); }

		}

		

		[SupportedDynamicTypes(SupportedDynamicTypes.ScriptBackend | SupportedDynamicTypes.ExpressionAnimation | SupportedDynamicTypes.AnimationEditor)]

		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]

		[Category("UTAH_TimeColumn")]

		public bool TimeColumnShowIcon

		{

			get { return (bool)GetIndexedValue("TimeColumnShowIcon", typeof(bool)); }

		}

		

		[SupportedDynamicTypes(SupportedDynamicTypes.ScriptBackend | SupportedDynamicTypes.ExpressionAnimation | SupportedDynamicTypes.AnimationEditor)]

		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]

		[Category("UTAH_TimeColumn")]

		public bool TimeColumnShowTitleIcon

		{

			get { return (bool)GetIndexedValue("TimeColumnShowTitleIcon", typeof(bool)); }

		}

		

		[SupportedDynamicTypes(SupportedDynamicTypes.ScriptBackend | SupportedDynamicTypes.ExpressionAnimation | SupportedDynamicTypes.AnimationEditor)]

		[Category("UTAH_TimeColumn")]

		public SortMode TimeColumnSort

		{

			get { return (SortMode)GetIndexedValue("TimeColumnSort", typeof(SortMode)); }

		}

		

		[SupportedDynamicTypes(SupportedDynamicTypes.ScriptBackend | SupportedDynamicTypes.ExpressionAnimation | SupportedDynamicTypes.AnimationEditor)]

		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]

		[Category("UTAH_TimeColumn")]

		public int TimeColumnSortIndex

		{

			get { return (int)GetIndexedValue("TimeColumnSortIndex", typeof(int)); }

		}

		

		[SupportedDynamicTypes(SupportedDynamicTypes.ScriptBackend | SupportedDynamicTypes.ExpressionAnimation | SupportedDynamicTypes.AnimationEditor)]

		[Category("UTAH_TimeColumn")]

		public string TimeColumnTimeFormat

		{

			get { return GetIndexedValue("TimeColumnTimeFormat", typeof(string)) as string; }

		}

		

		[SupportedDynamicTypes(SupportedDynamicTypes.ScriptBackend | SupportedDynamicTypes.ExpressionAnimation | SupportedDynamicTypes.AnimationEditor)]

		[Category("UTAH_TimeColumn")]

		public TagLoggingTimeUnit TimeColumnTimeRangeBase

		{

			get { return (TagLoggingTimeUnit)GetIndexedValue("TimeColumnTimeRangeBase", typeof(TagLoggingTimeUnit)); }

		}

		

		[SupportedDynamicTypes(SupportedDynamicTypes.ScriptBackend | SupportedDynamicTypes.ExpressionAnimation | SupportedDynamicTypes.AnimationEditor)]

		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]

		[Category("UTAH_TimeColumn")]

		public short TimeColumnTimeRangeFactor

		{

			// Unboxing needs the exact type, so this succeeds only when the returned object is a
			// boxed short; a boxed int would throw InvalidCastException.
			get { return (short)GetIndexedValue("TimeColumnTimeRangeFactor", typeof(short)); }

		}

		

		

		[SupportedDynamicTypes(SupportedDynamicTypes.ScriptBackend | SupportedDynamicTypes.ExpressionAnimation | SupportedDynamicTypes.AnimationEditor)]

		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]

		[Category("UTAH_TimeColumn")]

		public bool TimeColumnUseValueColumnColors

		{

			get { return (bool)GetIndexedValue("TimeColumnUseValueColumnColors", typeof(bool)); }

		}

		

		[SupportedDynamicTypes(SupportedDynamicTypes.ScriptBackend | SupportedDynamicTypes.ExpressionAnimation | SupportedDynamicTypes.AnimationEditor)]

		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]

		[Category("UTAH_TimeColumn")]

		public bool TimeColumnVisible

		{

			get { return (bool)GetIndexedValue("TimeColumnVisible", typeof(bool)); }

		}

		

		/// <summary>
		/// Unlike the time-column properties, this one and TimeStepFactor also allow
		/// ScriptingFunction binding. The default "Exact" is a TimeStepBase member name parsed by
		/// the designer, and is not written to the object by this attribute.
		/// </summary>
		[Category("UTAH_General")]

		[Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]

		[DefaultValue(typeof(TimeStepBase), "Exact")]

		[SupportedDynamicTypes(SupportedDynamicTypes.ExpressionAnimation |

			SupportedDynamicTypes.ScriptBackend | SupportedDynamicTypes.AnimationEditor | SupportedDynamicTypes.ScriptingFunction)]

		[MapProperty("TimeStepBase")]

		public TimeStepBase TimeStepBase

		{

			get { return (TimeStepBase)GetIndexedValue("TimeStepBase", typeof(TimeStepBase)); }

			// Stores the enum value as given; the getter's cast to TimeStepBase requires it to
			// come back as that enum type.
			set { baseHmiObject["TimeStepBase"] = value; }

		}

		

		[RangeAttribute(MinValue = 0, MaxValue = int.MaxValue)]

		[Category("UTAH_General")]

		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]

		[DefaultValue(typeof(int), "0")]

		[SupportedDynamicTypes(SupportedDynamicTypes.ExpressionAnimation |

			SupportedDynamicTypes.ScriptBackend | SupportedDynamicTypes.AnimationEditor | SupportedDynamicTypes.ScriptingFunction)]

		[MapProperty("TimeStepFactor")]

		public int TimeStepFactor

		{

			// Read and write share the key "TimeStepFactor"; the MapProperty name above uses the
			// same string.
			get { return (int)GetIndexedValue("TimeStepFactor", typeof(int)); }

			set { baseHmiObject["TimeStepFactor"] = value; }

		}

		

		/// <summary>
		/// Same check as TimeColumnIndex_IsValid: only negative values fail, so 0 is valid and -5
		/// is not.
		/// </summary>
		public bool TimeStepFactor_IsValid(int currentValue)

		{

			return currentValue >= 0 && currentValue <= int.MaxValue;

		}

		

		// Color of the title background

		[DefaultValue(typeof(Color), "0xEFEBDE")]

		[TypeConverter(typeof(ColorToRGBConverter))]

		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]

		[Category("UTAH_Table/Header")]

		[SupportedDynamicTypes(SupportedDynamicTypes.ScriptBackend | SupportedDynamicTypes.ExpressionAnimation | SupportedDynamicTypes.AnimationEditor)]

		[MapProperty("TitleColor")]

		public Color TitleColor

		{

		// The getter passes the stored color through GetNearestColor, while the setter stores the
		// raw value, so a round trip goes through that call and the color read back may not be the
		// one written.
		get { return GetNearestColor((Color)GetIndexedValue("TitleColor", typeof(Color))); }

		// The value is stored unchanged; any adjustment happens only on the next get.
		set { baseHmiObject["TitleColor"] = value; }

		}

		

		// Cut title text

		[DefaultValue(typeof(bool), "false")]

		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]

		[Category("UTAH_Table/Header")]

		[SupportedDynamicTypes(SupportedDynamicTypes.ScriptBackend | SupportedDynamicTypes.ExpressionAnimation | SupportedDynamicTypes.AnimationEditor)]

		[MapProperty("TitleCut")]

		public bool TitleCut

		{

		// Unboxes to bool, so the stored value must be a boxed bool; null here throws rather than
		// giving the false default.
		get { return (bool)GetIndexedValue("TitleCut", typeof(bool)); }

		// Writes under "TitleCut", the same key the getter and the MapProperty name use.
		set { baseHmiObject["TitleCut"] = value; }

		}

	}

}
