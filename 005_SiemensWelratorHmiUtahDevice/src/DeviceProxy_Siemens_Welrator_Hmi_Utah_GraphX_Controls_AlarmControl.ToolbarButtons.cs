/*
 * Exposes an alarm control proxy's toolbar, layout and table-colour settings as typed properties
 * for designer property grids. Every getter passes the property's own name and the expected CLR
 * type to GetIndexedValue, then casts the object it returns. Every setter stores the value into
 * baseHmiObject under that same string key, so renaming a property means changing its key in both
 * accessors. Properties without a setter are read-only through this proxy. The two _IsValid
 * methods restate in code the bounds given to the RangeAttribute of the matching property.
 */
using System.Drawing.Design;
using System.ComponentModel;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;

using Siemens.Welrator.Hmi.Utah.Theming;
using Siemens.Welrator.Hmi.Utah.Common.InteractiveBase;
using CommonUI = Siemens.Welrator.Hmi.Utah.Common.UI;
using CommonSym = Siemens.Welrator.Hmi.Utah.Common.Symbolizing;


namespace Siemens.Welrator.Hmi.Utah.Device
{
	public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_AlarmControl : Siemens.Welrator.Hmi.Utah.Device.DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
	{
		/// <summary>
		/// Read-only int. The (int) cast is an unboxing conversion, not a numeric one. If
		/// GetIndexedValue hands back null it throws NullReferenceException, and a boxed value of
		/// another type, such as a long or double, throws InvalidCastException. The
		/// UISpinEditorPrxLimits editor only changes how the property grid edits the value.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_DWORD | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_INT | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_REAL)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("Toolbar/Buttons")]
		public int ToolbarButtonAuthorization { get { return (int) GetIndexedValue("ToolbarButtonAuthorization", typeof(int)); } }

		/// <summary>
		/// Read-only bool. The (bool) unboxing cast fails on null or on a non-bool object, just as
		/// the int getters do. The Editor attribute gives the grid a check-box editor.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_DWORD | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_INT | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_REAL)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("Toolbar/Buttons")]
		public bool ToolbarButtonBeginGroup { get { return (bool) GetIndexedValue("ToolbarButtonBeginGroup", typeof(bool)); } }

		/// <summary>
		/// Grouped under "Toolbar/General" rather than "Toolbar/Buttons", so the property grid
		/// lists it with the general toolbar settings even though its name starts like the button
		/// properties.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_DWORD | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_INT | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_REAL)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("Toolbar/General")]
		public int ToolbarButtonClick { get { return (int) GetIndexedValue("ToolbarButtonClick", typeof(int)); } }

		/// <summary>
		/// Read-only int fetched by the key "ToolbarButtonCount". It has no setter, so this proxy
		/// offers no way to write it.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_DWORD | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_INT | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_REAL)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("Toolbar/Buttons")]
		public int ToolbarButtonCount { get { return (int) GetIndexedValue("ToolbarButtonCount", typeof(int)); } }

		/// <summary>
		/// Follows the same read-only bool pattern as ToolbarButtonBeginGroup, keyed
		/// "ToolbarButtonEnabled".
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_DWORD | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_INT | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_REAL)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("Toolbar/Buttons")]
		public bool ToolbarButtonEnabled { get { return (bool) GetIndexedValue("ToolbarButtonEnabled", typeof(bool)); } }

		/// <summary>
		/// Read-only int edited with the spin editor. The unboxing rules are the same as for
		/// ToolbarButtonAuthorization.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_DWORD | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_INT | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_REAL)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("Toolbar/Buttons")]
		public int ToolbarButtonHotKey { get { return (int) GetIndexedValue("ToolbarButtonHotKey", typeof(int)); } }

		/// <summary>
		/// Unlike its neighbours, this int has no Editor attribute, so the property grid falls back
		/// to whatever editor the int type itself provides.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_DWORD | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_INT | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_REAL)]
		[System.ComponentModel.Category("Toolbar/Buttons")]
		public int ToolbarButtonId { get { return (int) GetIndexedValue("ToolbarButtonId", typeof(int)); } }


		/// <summary>
		/// Returns true when currentValue lies from 0 to int.MaxValue inclusive. No int exceeds
		/// int.MaxValue, so only the lower bound can reject a value: -1 gives false, while 0 and
		/// 2147483647 give true.
		/// </summary>
		public bool ToolbarButtonIndex_IsValid(int currentValue)
		{
			// The (double) casts widen the int argument to double, which is exact for every int,
			// so both comparisons give the same answers that int comparisons would.
			return currentValue >= (double)0 && currentValue <= (double)2147483647;
		}

		/// <summary>
		/// One of only two ToolbarButton* properties with a setter; the other is ToolbarButtons.
		/// The setter stores the value as given, without calling ToolbarButtonIndex_IsValid.
		/// DefaultValue "0" is converted to int by the attribute and tells the grid and designer
		/// serialisation which value counts as unchanged; it does not initialise the property.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		[RangeAttribute(MinValue = 0, MaxValue = 2147483647)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_DWORD | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_INT | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_REAL)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("Toolbar/Buttons")]
		public int ToolbarButtonIndex { get { return (int) GetIndexedValue("ToolbarButtonIndex", typeof(int)); } set { baseHmiObject["ToolbarButtonIndex"] = value; }}

		/// <summary>
		/// Read-only bool keyed "ToolbarButtonLocked". It follows the same unboxing rule as the
		/// other bool getters.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_DWORD | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_INT | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_REAL)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("Toolbar/Buttons")]
		public bool ToolbarButtonLocked { get { return (bool) GetIndexedValue("ToolbarButtonLocked", typeof(bool)); } }

		/// <summary>
		/// This string getter uses an as-cast instead of a direct cast. A null or non-string result
		/// therefore becomes null rather than throwing, and callers must allow for a null name.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_DWORD | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_INT | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_REAL)]
		[System.ComponentModel.Category("Toolbar/Buttons")]
		public string ToolbarButtonName { get { return GetIndexedValue("ToolbarButtonName", typeof(string)) as string; } }

		/// <summary>
		/// Uses the same as-cast pattern, returning null when the stored value is missing or not a
		/// string. It has no Editor attribute, so the grid uses the default string editor.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_DWORD | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_INT | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_REAL)]
		[System.ComponentModel.Category("Toolbar/Buttons")]
		public string ToolbarButtonRemove { get { return GetIndexedValue("ToolbarButtonRemove", typeof(string)) as string; } }

		/// <summary>
		/// Read-only string keyed "ToolbarButtonRename". Like the other string getters, it yields
		/// null on a type mismatch.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_DWORD | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_INT | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_REAL)]
		[System.ComponentModel.Category("Toolbar/Buttons")]
		public string ToolbarButtonRename { get { return GetIndexedValue("ToolbarButtonRename", typeof(string)) as string; } }

		/// <summary>
		/// Read-only int edited with the spin editor. A null or differently typed result makes the
		/// unboxing cast throw.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_DWORD | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_INT | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_REAL)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("Toolbar/Buttons")]
		public int ToolbarButtonRepos { get { return (int) GetIndexedValue("ToolbarButtonRepos", typeof(int)); } }

		/// <summary>
		/// Holds the button collection itself, read with an as-cast so that a value of any other
		/// type yields null. IgnoreForScripting and IgnoreReference appear only on this property in
		/// this part of the class. ChildCollectionTypeConverter controls how the grid displays the
		/// collection, and UIControlToolbarButtonGridEditor is the editor the grid opens for it.
		/// The setter replaces the whole wrapper object in baseHmiObject rather than editing its
		/// items.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.IgnoreForScripting]
		[Siemens.Welrator.Hmi.Utah.Common.Base.IgnoreReference]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.ChildCollectionTypeConverter))]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.UIControlToolbarButtonGridEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("Toolbar/Buttons")]
		public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper ToolbarButtons { get { return GetIndexedValue("ToolbarButtons", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper)) as Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper; } set { baseHmiObject["ToolbarButtons"] = value; } }

		/// <summary>
		/// Read-only string with no custom editor. The as-cast returns null instead of throwing
		/// when the stored value is not a string.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_DWORD | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_INT | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_REAL)]
		[System.ComponentModel.Category("Toolbar/Buttons")]
		public string ToolbarButtonTooltipText { get { return GetIndexedValue("ToolbarButtonTooltipText", typeof(string)) as string; } }

		/// <summary>
		/// Read-only bool with the check-box editor. Unboxing throws if the stored value is null.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_DWORD | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_INT | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_REAL)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("Toolbar/Buttons")]
		public bool ToolbarButtonUserDefined { get { return (bool) GetIndexedValue("ToolbarButtonUserDefined", typeof(bool)); } }

		/// <summary>
		/// Read-only bool keyed "ToolbarButtonVisible". It is distinct from ToolbarVisible, which
		/// is a separate writable key in the general group.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_DWORD | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_INT | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_REAL)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("Toolbar/Buttons")]
		public bool ToolbarButtonVisible { get { return (bool) GetIndexedValue("ToolbarButtonVisible", typeof(bool)); } }

		/// <summary>
		/// Writable toolbar setting whose MapProperty, key and property name are all the same
		/// string. DefaultValue "true" marks true as the unchanged value for the grid's reset and
		/// bold display. The setter writes the bool into baseHmiObject as given.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(bool), "true")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_DWORD | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_INT | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_REAL)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("ToolbarShowTooltips")]
		[System.ComponentModel.Category("Toolbar/General")]
		public bool ToolbarShowTooltips { get { return (bool) GetIndexedValue("ToolbarShowTooltips", typeof(bool)); } set { baseHmiObject["ToolbarShowTooltips"] = value; }}

		/// <summary>
		/// Same read-write pattern as ToolbarShowTooltips, except its DefaultValue is false, so the
		/// grid treats false as unchanged here.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(bool), "false")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_DWORD | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_INT | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_REAL)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("ToolbarUseBackColor")]
		[System.ComponentModel.Category("Toolbar/General")]
		public bool ToolbarUseBackColor { get { return (bool) GetIndexedValue("ToolbarUseBackColor", typeof(bool)); } set { baseHmiObject["ToolbarUseBackColor"] = value; }}

		/// <summary>
		/// The only property in this part that sets Browsable(true) explicitly. True is already the
		/// default for properties, so this leaves grid visibility as it would otherwise be.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(bool), "true")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_DWORD | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_INT | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_REAL)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("ToolbarUseHotKeys")]
		[System.ComponentModel.Category("Toolbar/General"), System.ComponentModel.Browsable(true)]
		public bool ToolbarUseHotKeys { get { return (bool) GetIndexedValue("ToolbarUseHotKeys", typeof(bool)); } set { baseHmiObject["ToolbarUseHotKeys"] = value; }}

		/// <summary>
		/// Read-write bool with default true; its MapProperty, key and name are all
		/// "ToolbarVisible".
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(bool), "true")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_DWORD | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_INT | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_REAL)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("ToolbarVisible")]
		[System.ComponentModel.Category("Toolbar/General")]
		public bool ToolbarVisible { get { return (bool) GetIndexedValue("ToolbarVisible", typeof(bool)); } set { baseHmiObject["ToolbarVisible"] = value; }}


		/// <summary>
		/// Returns true when currentValue lies from -32767 to 32767 inclusive. The lower bound is
		/// -32767, not short.MinValue, so 32767 and -32767 pass while 32768 and -32768 both give
		/// false.
		/// </summary>
		public bool Top_IsValid(int currentValue)
		{
			return currentValue >= (double)-32767 && currentValue <= (double)32767;
		}

		/// <summary>
		/// Layout property in "UTAH_Layout" and the only one here carrying PropertyChangedEvent.
		/// Its setter writes straight to baseHmiObject["Top"] without calling Top_IsValid, so this
		/// accessor stores a value outside -32767..32767 as given.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		[RangeAttribute(MinValue = -32767, MaxValue = 32767)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_DWORD | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_INT | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_REAL)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("UTAH_Layout")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
		public int Top { get { return (int) GetIndexedValue("Top", typeof(int)); } set { baseHmiObject["Top"] = value; }}

		/// <summary>
		/// Read-write bool in the table body group with default true. The getter's unboxing throws
		/// if the stored value is null or not a bool.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(bool), "true")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_DWORD | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_INT | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_REAL)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("UseMessageColor")]
		[System.ComponentModel.Category("UTAH_Table/Body")]
		public bool UseMessageColor { get { return (bool) GetIndexedValue("UseMessageColor", typeof(bool)); } set { baseHmiObject["UseMessageColor"] = value; }}

		/// <summary>
		/// Follows the same read-write bool pattern, but is grouped under "UTAH_Table/Header"
		/// instead of the body group.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(bool), "true")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_DWORD | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_INT | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_REAL)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("UseSelectedTitleColor")]
		[System.ComponentModel.Category("UTAH_Table/Header")]
		public bool UseSelectedTitleColor { get { return (bool) GetIndexedValue("UseSelectedTitleColor", typeof(bool)); } set { baseHmiObject["UseSelectedTitleColor"] = value; }}

		/// <summary>
		/// Same pattern in "UTAH_Table/Body". The key "UseTableColor2", digit included, must match
		/// exactly in both accessors for get and set to reach the same entry.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(bool), "true")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_DWORD | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_INT | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DT_REAL)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.GraphX.Controls.MapProperty("UseTableColor2")]
		[System.ComponentModel.Category("UTAH_Table/Body")]
		public bool UseTableColor2 { get { return (bool) GetIndexedValue("UseTableColor2", typeof(bool)); } set { baseHmiObject["UseTableColor2"] = value; }}
	}
}
