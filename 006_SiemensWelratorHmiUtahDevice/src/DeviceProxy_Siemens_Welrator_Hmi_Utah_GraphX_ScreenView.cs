/*
 * Wraps a screen object in a typed proxy that property grids and scripts can use. Each property
 * reads its value by name through the inherited GetIndexedValue and writes it by name through the
 * IPropertyAccess indexer of the wrapped object. The object is held twice: the base class keeps it
 * as an HmiScreen, and baseHmiObject keeps it for writes. The BaseHmiObject setter replaces both
 * together, so reads and writes keep reaching one object. Static members describe the screen type:
 * GetTargetType registers a type-name mapping on its first call and then resolves the type, and
 * the capability properties return fixed values. Four integer properties repeat their ranges in
 * matching _IsValid methods, and the twelve events accept handlers without storing them.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
	/// <summary>
	/// These class attributes tie the proxy to designer infrastructure. The color pipette is
	/// pointed at the BackColor property by name, and script events are grouped under one group
	/// key. A root designer is attached, and the toolbox filter admits only items that match the
	/// screen-item filter string. The pipette names BackColor as a string literal, so renaming that
	/// property without updating the literal leaves the attribute naming a property that no longer
	/// exists.
	/// </summary>
	[Siemens.Welrator.Hmi.Utah.Common.Base.ColorPropertyNamesAttribute(Pipette_BackColor = "BackColor")]
	[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventGroupAttribute("SCREEN.OTHER")]
	[System.ComponentModel.Designer(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Design.ScreenViewRootDesigner), typeof(System.ComponentModel.Design.IRootDesigner))]
	[System.ComponentModel.DesignerCategory("None")]
	[System.ComponentModel.ToolboxItemFilter("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemView", System.ComponentModel.ToolboxItemFilterType.Allow)]
	[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Localize.LocalizableTypeConverter))]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_ScreenView : Siemens.Welrator.Hmi.Utah.Device.DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen
	{
		/// <summary>
		/// Second reference to the wrapped object, typed as IPropertyAccess so setters can write
		/// through its string indexer. Every property setter uses this field, while every getter
		/// reads through the base class instead. This field and base.BaseHmiObject must therefore
		/// refer to the same object for a written value to be read back.
		/// </summary>
		private Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess baseHmiObject;
		/// <summary>
		/// The argument is cast to HmiScreen for the base constructor, so an object that is not an
		/// HmiScreen throws InvalidCastException before the field is assigned. A null argument
		/// passes both casts. The field is assigned after the base call returns, so it is still
		/// null while the base constructor runs.
		/// </summary>
		public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_ScreenView(Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess BaseHmiObject) : base((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen)BaseHmiObject) { baseHmiObject = BaseHmiObject; }
		/// <summary>
		/// This override makes replacing the wrapped object also refresh baseHmiObject. Otherwise
		/// writes would keep going to the previous object while reads went to the new one.
		/// </summary>
		public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject {
			get { return base.BaseHmiObject; }
			set {
				base.BaseHmiObject = value;
				// The as cast yields null when the new object does not implement IPropertyAccess.
				// Setters then have no object to write to, while getters are unaffected because
				// they read through the base.
				baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess;
			}
		}
		/// <summary>
		/// Builds a fresh proxy of this same type around another object and leaves this instance
		/// unchanged. The explicit cast throws InvalidCastException when hmiObject does not
		/// implement IPropertyAccess, and the constructor then also requires the object to be an
		/// HmiScreen.
		/// </summary>
		public override Siemens.Welrator.Hmi.Utah.Device.IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject) { return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_ScreenView((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess)hmiObject); }
		/// <summary>
		/// Calls RegisterType only on the first call, guarded by the static IsNotRegistered flag,
		/// and calls Resolve on every call. Registration has to come before Resolve, because
		/// Resolve looks up the same name string that RegisterType receives. The flag is cleared
		/// only after RegisterType returns, so if RegisterType throws, the next call tries to
		/// register again.
		/// </summary>
		public static System.Type GetTargetType() {
			if (IsNotRegistered) {
				// Both strings are literals, and the first must stay identical to the literal
				// passed to Resolve below, or the lookup will not find this registration.
				Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.ScreenView", "Siemens.Welrator.Hmi.GraphX.GraphXScreen");
				IsNotRegistered = false;
			}
			return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.ScreenView");
		}
		/// <summary>
		/// Returns the static s_ComponentType field declared at the end of the class; nothing in
		/// this class assigns it after initialization.
		/// </summary>
		public static string ComponentType {get { return s_ComponentType; }}
		/// <summary>
		/// These static capability values are constants that do not depend on any instance or on
		/// the wrapped object, so every caller gets the same answer for this screen type.
		/// </summary>
		public static int MaxNrOfItemsPerScreen {get { return 600; }}
		public static int MaxNrOfTagsPerScreen {get { return -1; }}
		public static bool SupportActiveXControls {get { return true; }}
		public static float ViewZoom {get { return 1f; }}
		/// <summary>
		/// The 0 to 31 range and the default of 0 describe the value to the designer only. The
		/// setter does no checking and forwards any int to the indexer, and ActiveLayer_IsValid
		/// repeats the same inclusive bounds for callers that want to check first.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute]
		[RangeAttribute(MinValue=0, MaxValue=31)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Layers")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
		public int ActiveLayer {
			// GetIndexedValue returns an object that is unboxed to int here, so a null result
			// throws rather than falling back to a default. This getter applies no fallback of its
			// own.
			get { return (int)this.GetIndexedValue("ActiveLayer", typeof(int)); }
			set { baseHmiObject["ActiveLayer"] = value; }
		}
		/// <summary>
		/// Inclusive check matching the RangeAttribute above: 0 and 31 return true, while -1 and 32
		/// return false. The bounds live in two places, so changing the range means updating both
		/// the attribute and this method.
		/// </summary>
		public bool ActiveLayer_IsValid(int currentValue) { return currentValue >= 0 && currentValue <= 31; }
		[Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableType(".RTSecurity.HmiRTAuthorization")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Authorization")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter))]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle Authorization {
			// Reference-typed properties read with an as cast, so a value of another type yields
			// null instead of throwing. The int, bool and enum properties use unboxing casts and
			// throw instead.
			get { return this.GetIndexedValue("Authorization", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle; }
			set { baseHmiObject["Authorization"] = value; }
		}
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xC0C0C0")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_General")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		public System.Drawing.Color BackColor {
			// The stored color passes through the inherited GetNearestColor before it is returned,
			// while the setter writes the color exactly as given. Reading right after a write
			// therefore returns whatever GetNearestColor makes of the written value.
			get { return base.GetNearestColor((System.Drawing.Color)this.GetIndexedValue("BackColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["BackColor"] = value; }
		}
		/// <summary>
		/// The image editor is named by an assembly-qualified string rather than a typeof, so it is
		/// resolved by name when needed. A rename of that editor type is not caught when this class
		/// compiles.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableType(".Globalization.HmiImage", EditorName="Siemens.Welrator.Hmi.Utah.Globalization.UIImageBrowserEditor, Siemens.Welrator.Hmi.Globalization.Snapins.Scan")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiImage")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.Editor(@"Siemens.Welrator.Hmi.Utah.Globalization.UIImageBrowserEditor, Siemens.Welrator.Hmi.Globalization.Snapins.Scan", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Globalization.UIImageTypeConverter))]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle BackPicture {
			get { return this.GetIndexedValue("BackPicture", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle; }
			set { baseHmiObject["BackPicture"] = value; }
		}
		/// <summary>
		/// RefreshProperties.All makes the property grid requery every property after this value
		/// changes, whereas Repaint, used on ActiveLayer, only redraws the grid.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.BackPictureAlignment), "Normal")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.All)]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		public Siemens.Welrator.Hmi.Utah.GraphX.BackPictureAlignment BackPictureAlignment {
			// Enum properties unbox with a direct cast, so a null result throws. An integer
			// outside the enum's named members comes back as is, because C# enum casts do not
			// validate membership.
			get { return (Siemens.Welrator.Hmi.Utah.GraphX.BackPictureAlignment)this.GetIndexedValue("BackPictureAlignment", typeof(Siemens.Welrator.Hmi.Utah.GraphX.BackPictureAlignment)); }
			set { baseHmiObject["BackPictureAlignment"] = value; }
		}
		/// <summary>
		/// MergableProperty(false) keeps DisplayName out of the property grid when several objects
		/// are selected at once, and Name carries the same setting.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategoryAttribute(CategoryName="HMIScreenTC_Screen01")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_General")]
		[System.ComponentModel.MergableProperty(false)]
		public string DisplayName {
			// Returns null when the stored value is missing or is not a string.
			get { return this.GetIndexedValue("DisplayName", typeof(string)) as string; }
			set { baseHmiObject["DisplayName"] = value; }
		}
		/// <summary>
		/// Enabled is grouped under Authorization next to the Authorization handle, but the two are
		/// stored under separate keys and neither accessor consults the other.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(bool), "true")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Authorization")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIBooleanEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public bool Enabled {
			// The attribute default of true is only a description for the designer; this getter
			// unboxes whatever GetIndexedValue returns and applies no default itself.
			get { return (bool)this.GetIndexedValue("Enabled", typeof(bool)); }
			set { baseHmiObject["Enabled"] = value; }
		}
		[System.ComponentModel.DefaultValue(typeof(bool), "false")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_Misc")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIBooleanEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public bool ExtendedZoomingEnable {
			get { return (bool)this.GetIndexedValue("ExtendedZoomingEnable", typeof(bool)); }
			set { baseHmiObject["ExtendedZoomingEnable"] = value; }
		}
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0x000000")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		public System.Drawing.Color FillColor {
			// Reads through GetNearestColor like BackColor and GridColor, so all three color
			// properties share that read path and the raw-write setter.
			get { return base.GetNearestColor((System.Drawing.Color)this.GetIndexedValue("FillColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["FillColor"] = value; }
		}
		/// <summary>
		/// FillStyle uses its own fill-style type editor, while FillStyleAlignment uses the generic
		/// enum combo editor.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle), "Solid")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIFillStyleTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		public Siemens.Welrator.Hmi.Utah.GraphX.FillStyle FillStyle {
			get { return (Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)this.GetIndexedValue("FillStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)); }
			set { baseHmiObject["FillStyle"] = value; }
		}
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyleAlignment), "Normal")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		public Siemens.Welrator.Hmi.Utah.GraphX.FillStyleAlignment FillStyleAlignment {
			get { return (Siemens.Welrator.Hmi.Utah.GraphX.FillStyleAlignment)this.GetIndexedValue("FillStyleAlignment", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyleAlignment)); }
			set { baseHmiObject["FillStyleAlignment"] = value; }
		}
		/// <summary>
		/// GadgetPreview, WebShare and WebUxShare are independent bool keys in the WebAccess
		/// category; this class does not relate them, so setting one leaves the others unchanged.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(bool), "false")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("WebAccess")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIBooleanEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public bool GadgetPreview {
			get { return (bool)this.GetIndexedValue("GadgetPreview", typeof(bool)); }
			set { baseHmiObject["GadgetPreview"] = value; }
		}
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0x000000")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_General")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		public System.Drawing.Color GridColor {
			// Same nearest-color read path as BackColor; only the designer default and category
			// differ.
			get { return base.GetNearestColor((System.Drawing.Color)this.GetIndexedValue("GridColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["GridColor"] = value; }
		}
		/// <summary>
		/// The designer default is 600 and the declared range is 1 to 10000. The setter forwards
		/// any int, so an out-of-range value reaches the wrapped object unless a caller checks
		/// Height_IsValid first.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(int), "600")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[RangeAttribute(MinValue=1, MaxValue=10000)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		public int Height {
			get { return (int)this.GetIndexedValue("Height", typeof(int)); }
			set { baseHmiObject["Height"] = value; }
		}
		/// <summary>
		/// Inclusive bounds: 10000 returns true and 10001 returns false. Width_IsValid accepts up
		/// to 10500, so the two dimensions have different upper limits.
		/// </summary>
		public bool Height_IsValid(int currentValue) { return currentValue >= 1 && currentValue <= 10000; }
		/// <summary>
		/// HelpText is hidden from the property grid and excluded from scripting, and its multiline
		/// editor is named by string. NoCacheAttribute is attached, but the getter itself keeps
		/// nothing and reads through GetIndexedValue on every access, as each getter here does.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(string), "")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.IgnoreForScriptingAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategoryAttribute(CategoryName="HMIScreenTC_InfoHelpScreen01")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextObjectPropertiesAttribute(WordWrap=true)]
		[NoCacheAttribute(true)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("UTAH_General")]
		[System.ComponentModel.Editor(@"Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
		public string HelpText {
			get { return this.GetIndexedValue("HelpText", typeof(string)) as string; }
			set { baseHmiObject["HelpText"] = value; }
		}
		/// <summary>
		/// Both activation flags request a full property-grid requery when changed, and each is
		/// stored as a plain bool under its own key.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(bool), "false")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("HideShow")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.All)]
		public bool HideShowLayersActivated {
			get { return (bool)this.GetIndexedValue("HideShowLayersActivated", typeof(bool)); }
			set { baseHmiObject["HideShowLayersActivated"] = value; }
		}
		[System.ComponentModel.DefaultValue(typeof(bool), "false")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("HideShow")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.All)]
		public bool HideShowObjectsActivated {
			get { return (bool)this.GetIndexedValue("HideShowObjectsActivated", typeof(bool)); }
			set { baseHmiObject["HideShowObjectsActivated"] = value; }
		}
		/// <summary>
		/// HideShowObjectsMaxPixel and HideShowObjectsMinPixel share a default of 100 and are
		/// written independently. No code in this class compares the two or limits their range.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(int), "100")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("HideShow")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
		public int HideShowObjectsMaxPixel {
			get { return (int)this.GetIndexedValue("HideShowObjectsMaxPixel", typeof(int)); }
			set { baseHmiObject["HideShowObjectsMaxPixel"] = value; }
		}
		[System.ComponentModel.DefaultValue(typeof(int), "100")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("HideShow")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
		public int HideShowObjectsMinPixel {
			get { return (int)this.GetIndexedValue("HideShowObjectsMinPixel", typeof(int)); }
			set { baseHmiObject["HideShowObjectsMinPixel"] = value; }
		}
		/// <summary>
		/// The restriction declares a length of 1 to 59 characters and a first character that is a
		/// letter or underscore. The setter passes the string through unchecked, so these rules
		/// apply only where the attribute is read.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute]
		[CharacterRestrictionAttribute(MaxTextLength=59, MinTextLength=1, RegularExpressionFormat=PreDefinedRegExpFormat.FirstCharIsLetterOrUnderscore)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_General")]
		[System.ComponentModel.MergableProperty(false)]
		public string Name {
			get { return this.GetIndexedValue("Name", typeof(string)) as string; }
			set { baseHmiObject["Name"] = value; }
		}
		/// <summary>
		/// Number is hidden from the grid and from scripting, yet it still carries a range, and
		/// Number_IsValid checks that range for callers that set it in code.
		/// </summary>
		[RangeAttribute(MinValue=1, MaxValue=32767)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.IgnoreForScriptingAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("UTAH_General")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.MergableProperty(false)]
		public int Number {
			get { return (int)this.GetIndexedValue("Number", typeof(int)); }
			set { baseHmiObject["Number"] = value; }
		}
		/// <summary>
		/// Inclusive bounds: 1 and 32767 return true, while 0 and 32768 return false.
		/// </summary>
		public bool Number_IsValid(int currentValue) { return currentValue >= 1 && currentValue <= 32767; }
		/// <summary>
		/// The layer drop-down editor is named by an assembly-qualified string, and a dedicated
		/// converter handles how the collection is shown as text in the grid.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Layers")]
		[System.ComponentModel.Editor(@"Siemens.Welrator.Hmi.Utah.GraphX.ScreenLayerDropDownEditor, Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.GraphX.DataBinding.ScreenLayerConverter))]
		public Siemens.Welrator.Hmi.Utah.GraphX.ScreenLayerCollection ScreenLayerCollection {
			// Unlike the other reference-typed properties, this getter uses a direct cast. A value
			// of the wrong type throws InvalidCastException instead of yielding null, while a null
			// result passes through.
			get { return (Siemens.Welrator.Hmi.Utah.GraphX.ScreenLayerCollection)this.GetIndexedValue("ScreenLayerCollection", typeof(Siemens.Welrator.Hmi.Utah.GraphX.ScreenLayerCollection)); }
			set { baseHmiObject["ScreenLayerCollection"] = value; }
		}
		/// <summary>
		/// Size has its own key, separate from Width and Height, and this proxy does not derive one
		/// from the others. Its designer default of 640,480 also differs from the Width and Height
		/// defaults of 800 and 600.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Size), "640,480")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.IgnoreForScriptingAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.Browsable(false)]
		public System.Drawing.Size Size {
			get { return (System.Drawing.Size)this.GetIndexedValue("Size", typeof(System.Drawing.Size)); }
			set { baseHmiObject["Size"] = value; }
		}
		/// <summary>
		/// TabObjectTypes declares only a default and Browsable(true), with no change-event,
		/// category or editor attribute, so the grid falls back to its own defaults for it.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.TabObjectType), "AllObjects")]
		[System.ComponentModel.Browsable(true)]
		public Siemens.Welrator.Hmi.Utah.GraphX.TabObjectType TabObjectTypes {
			get { return (Siemens.Welrator.Hmi.Utah.GraphX.TabObjectType)this.GetIndexedValue("TabObjectTypes", typeof(Siemens.Welrator.Hmi.Utah.GraphX.TabObjectType)); }
			set { baseHmiObject["TabObjectTypes"] = value; }
		}
		/// <summary>
		/// SupportedDynamicTypes.None is given explicitly here, while most properties use the
		/// parameterless attribute or the cast value 11.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.TabSequence), "TabOrder")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_Misc")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.All)]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		public Siemens.Welrator.Hmi.Utah.GraphX.TabSequence TabSequence {
			get { return (Siemens.Welrator.Hmi.Utah.GraphX.TabSequence)this.GetIndexedValue("TabSequence", typeof(Siemens.Welrator.Hmi.Utah.GraphX.TabSequence)); }
			set { baseHmiObject["TabSequence"] = value; }
		}
		/// <summary>
		/// The picker is limited to screen objects of the Template subtype through the scope string
		/// and Subtype. The property is hidden from both the grid and scripting and is reachable
		/// only through code.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableType(".GraphX.HmiScreen", ScopeInfos=new string[] {@"HmiObjectPickerTreeViewOnlyTemplates,TreeView"}, Subtype="Template", ValidationStyle=(Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle)2)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.IgnoreForScriptingAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("UTAH_General")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.MergableProperty(false)]
		[System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter))]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle Template {
			get { return this.GetIndexedValue("Template", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle; }
			set { baseHmiObject["Template"] = value; }
		}
		/// <summary>
		/// UpdateCycle has no PropertyChangedEvent attribute, unlike most properties here, and its
		/// picker validation style differs from Template's.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableType(".Cycles.HmiCycle", ObjectPickerInfo=(Siemens.Welrator.Hmi.Utah.Common.Base.ObjectPickerInfo)6, ValidationStyle=(Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle)1)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_Misc")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter))]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle UpdateCycle {
			get { return this.GetIndexedValue("UpdateCycle", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle; }
			set { baseHmiObject["UpdateCycle"] = value; }
		}
		[System.ComponentModel.DefaultValue(typeof(bool), "false")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_Designs")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIBooleanEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public bool UseDesignColorSchema {
			get { return (bool)this.GetIndexedValue("UseDesignColorSchema", typeof(bool)); }
			set { baseHmiObject["UseDesignColorSchema"] = value; }
		}
		/// <summary>
		/// DependsOn names UseUdt, but this getter and setter read and write their own key without
		/// consulting UseUdt; the link exists only in the attribute.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableType(@"Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenUdtVersionInstanceData", ObjectPickerInfo=(Siemens.Welrator.Hmi.Utah.Common.Base.ObjectPickerInfo)5632, ValidationStyle=(Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle)1)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.DependsOn("UseUdt")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UserDataType")]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter))]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle UserDataType {
			get { return this.GetIndexedValue("UserDataType", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle; }
			set { baseHmiObject["UserDataType"] = value; }
		}
		/// <summary>
		/// UseUdt also lacks a PropertyChangedEvent attribute, and changing it requests only a
		/// repaint of the grid, not a full requery.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(bool), "false")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UserDataType")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIBooleanEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
		public bool UseUdt {
			get { return (bool)this.GetIndexedValue("UseUdt", typeof(bool)); }
			set { baseHmiObject["UseUdt"] = value; }
		}
		/// <summary>
		/// Visible has a designer default of true and no explicit editor attribute, so the grid
		/// picks an editor from the bool type itself.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(bool), "true")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_Misc")]
		public bool Visible {
			get { return (bool)this.GetIndexedValue("Visible", typeof(bool)); }
			set { baseHmiObject["Visible"] = value; }
		}
		[System.ComponentModel.DefaultValue(typeof(bool), "false")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("WebAccess")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIBooleanEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public bool WebShare {
			get { return (bool)this.GetIndexedValue("WebShare", typeof(bool)); }
			set { baseHmiObject["WebShare"] = value; }
		}
		[System.ComponentModel.DefaultValue(typeof(bool), "false")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("WebAccess")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIBooleanEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public bool WebUxShare {
			get { return (bool)this.GetIndexedValue("WebUxShare", typeof(bool)); }
			set { baseHmiObject["WebUxShare"] = value; }
		}
		/// <summary>
		/// The designer default is 800 and the declared range is 1 to 10500, which is wider than
		/// Height's upper limit of 10000.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(int), "800")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[RangeAttribute(MinValue=1, MaxValue=10500)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		public int Width {
			get { return (int)this.GetIndexedValue("Width", typeof(int)); }
			set { baseHmiObject["Width"] = value; }
		}
		/// <summary>
		/// Inclusive bounds: 10500 returns true and 10501 returns false, while Height_IsValid would
		/// reject 10500.
		/// </summary>
		public bool Width_IsValid(int currentValue) { return currentValue >= 1 && currentValue <= 10500; }
		/// <summary>
		/// Every event in this class has empty add and remove accessors, so subscribing stores
		/// nothing and this class never raises them. Each event differs from the others only by the
		/// integer in its ScriptEventAttribute. Those integers are distinct across the twelve
		/// events, so editing one changes which script event that declaration is paired with.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventAttribute(11)]
		public event System.EventHandler Activate {
			add {}
			remove {}
		}
		[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventAttribute(2)]
		public event System.EventHandler Click {
			add {}
			remove {}
		}
		[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventAttribute(0)]
		public event System.EventHandler GenerateScreen {
			add {}
			remove {}
		}
		[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventAttribute(12)]
		public event System.EventHandler ObjectChange {
			add {}
			remove {}
		}
		[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventAttribute(9)]
		public event System.EventHandler Press {
			add {}
			remove {}
		}
		[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventAttribute(7)]
		public event System.EventHandler PressKeyboard {
			add {}
			remove {}
		}
		[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventAttribute(3)]
		public event System.EventHandler PressLeft {
			add {}
			remove {}
		}
		[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventAttribute(5)]
		public event System.EventHandler PressRight {
			add {}
			remove {}
		}
		[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventAttribute(10)]
		public event System.EventHandler Release {
			add {}
			remove {}
		}
		[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventAttribute(8)]
		public event System.EventHandler ReleaseKeyboard {
			add {}
			remove {}
		}
		[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventAttribute(4)]
		public event System.EventHandler ReleaseLeft {
			add {}
			remove {}
		}
		[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventAttribute(6)]
		public event System.EventHandler ReleaseRight {
			add {}
			remove {}
		}
		/// <summary>
		/// Starts true and is cleared by GetTargetType after its first successful RegisterType
		/// call. Because it is static, one registration covers every proxy instance of this class.
		/// </summary>
		private static System.Boolean IsNotRegistered = true;
		/// <summary>
		/// Only the ComponentType getter reads this field, and nothing in this class writes to it
		/// after initialization.
		/// </summary>
		private static System.String s_ComponentType = "ScadaScreenView";
	}
}
