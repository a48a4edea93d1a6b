/*
 * Exposes the settings of a diagnostics screen control as typed .NET properties over one wrapped
 * screen-item object, so designers, property grids and scripts can read and write them by name.
 * Each instance holds that object twice: the base class keeps it and serves every read through
 * GetIndexedValue with a string key and an expected type, while the baseHmiObject field takes
 * every write through its string indexer. Several getters normalize what they read: some integers
 * are clamped to a fixed range, some out-of-range enum values fall back to a default looked up by
 * name, and two booleans are forced to false. Static members give fixed layout metadata and
 * register and resolve the target type by name on demand. Setters work only after baseHmiObject
 * has been set, either by the constructor or by the BaseHmiObject setter.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
	// Class implementation
	//=============================================================================
	[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventGroup("OCX")]
	[Siemens.Welrator.Hmi.Utah.Common.Base.AnimationAppearanceForeColor(new string[] {
	                                                                   	"InfoArea_DefaultTextColor"})]
	[Siemens.Welrator.Hmi.Utah.Common.Base.AnimationAppearanceFlashing(new string[] {
	                                                                  	"Flashing"})]
	[Siemens.Welrator.Hmi.Utah.Common.Base.AnimationAppearanceBackColor(new string[] {
	                                                                   	"InfoArea_BackgroundColor"})]
	[System.ComponentModel.Designer(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.SysDiagViewer.Designers.ScreenItemViewSysDiagControlDesigner))]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_SysDiagControl :
	DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
	{	
		
		// Write-side reference to the wrapped object; every property setter in this class stores
		// through its string indexer. The constructor sets it, and so does each assignment to
		// BaseHmiObject, so it points at the same object the base class reads from as long as that
		// object implements IPropertyAccess.
		private Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess baseHmiObject;

		// Shared by all instances of this class. It starts true and is cleared by the first
		// successful GetTargetType call, so the name-to-assembly registration there runs on that
		// first call only and later calls go straight to resolving.
		private static bool IsNotRegistered = true;

		// Five distinct powers of two, handed out by NavigationButtons. The static initializer
		// creates the array once for the type, and every instance and caller shares that one
		// array.
		private static System.Int32[] s_NavigationButtons = new System.Int32[] { 1, 2, 4, 8, 16 };
		
		// Builds the proxy for one screen item. The argument goes to the base constructor through
		// a hard cast to HmiScreenItem, so an object of any other type throws InvalidCastException
		// before this body runs. A null argument passes the cast.
		public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_SysDiagControl(Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess BaseHmiObject)
			: base((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)BaseHmiObject)
		{
			// Keeps the same object as IPropertyAccess so that setters can write through its
			// indexer without casting on each call. The base class keeps its own reference, which
			// the getters use.
			baseHmiObject = BaseHmiObject;
		}

		// Replacing the wrapped object has to update both references. If it did not, reads (served
		// by the base class) and writes (through baseHmiObject) would go to different objects.
		public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
		{
			get { return base.BaseHmiObject; }
			set
			{
				// The base assignment runs first, so the base class holds the new object before
				// the write-side field is made to follow it.
				base.BaseHmiObject = value;
				// The as-cast yields null when the new value does not implement IPropertyAccess.
				// Reads through the base class can still work in that case, but every setter in
				// this class then throws NullReferenceException on the indexer.
				baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess;
			}
		}

		// Factory that wraps another object in a fresh proxy of this same type. The hard cast to
		// IPropertyAccess throws InvalidCastException for an object without that interface, and
		// the constructor then also needs the object to be an HmiScreenItem.
		public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
		{
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_SysDiagControl((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess)hmiObject);
		}

		// Returns the runtime type this proxy stands for, found by name through TypeResolver. The
		// first call maps the type name to the assembly that holds it. Every call, the first
		// included, then resolves the name again, because nothing here caches the resulting Type.
		public static System.Type GetTargetType()
		{
			// Guards the registration so the name-to-assembly mapping is added once and not again
			// on every later call.
			if (IsNotRegistered)
			{
				// The first string is the full type name and the second the assembly to load it
				// from. Resolve below looks up the same first string, so the two literals must
				// stay identical or resolution will not find the registered mapping.
				Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.Controls.SysDiagControl", "Siemens.Welrator.Hmi.GraphX.Controls.SysDiagViewer");
				// Cleared only after RegisterType returns. If RegisterType throws, the flag stays
				// true and the next call tries the registration again.
				IsNotRegistered = false;
			}
			// Runs on every call, whether or not registration just happened; the returned type
			// comes straight from TypeResolver each time.
			return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.Controls.SysDiagControl");
		}

		// Forwards to a static of ScreenItemView on each read, so it follows any change there; no
		// instance state is involved.
		public static System.Boolean AllTagTypesAllowed
		{
			get { return Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemView.AllTagTypesAllowed; }
		}

		// Fixed at 2 for every instance and hidden from the property grid by Browsable(false).
		[System.ComponentModel.Browsable(false)]
		public static System.Int32 MaxToolbarRows
		{
			get { return 2; }
		}

		// Returns the shared static array itself on every call, so all callers see the same five
		// elements and a change to an element made by one caller is seen by every other.
		public static System.Int32[] NavigationButtons
		{
			get { return s_NavigationButtons; }
		}

		// Constant true; nothing about the wrapped object is consulted.
		public static System.Boolean SupportsInplaceEdit
		{
			get { return true; }
		}

		// Together with ToolbarButtonWidth this gives a fixed 39 by 39 button size shared by all
		// instances. The instance properties ToolBar_ButtonsHeight and ToolBar_ButtonsWidth read
		// stored values instead, so they can differ from these constants.
		public static ushort ToolbarButtonHeight
		{
			get { return 39; }
		}

		// Same fixed value as ToolbarButtonHeight, independent of any stored setting.
		public static ushort ToolbarButtonWidth
		{
			get { return 39; }
		}

		// Reads the static on SysDiagControl on each access instead of keeping its own copy, and
		// stays out of the property grid.
		[System.ComponentModel.Browsable(false)]
		public static System.String ToolbarIconStyle
		{
			get { return Siemens.Welrator.Hmi.Utah.GraphX.Controls.SysDiagControl.ToolbarIconStyle; }
		}

		// Also forwarded live from the matching static on SysDiagControl, and also hidden from the
		// grid.
		[System.ComponentModel.Browsable(false)]
		public static System.Boolean UseScadaRendererStyle
		{
			get { return Siemens.Welrator.Hmi.Utah.GraphX.Controls.SysDiagControl.UseScadaRendererStyle; }
		}

		// Constant false for every instance.
		public static System.Boolean UseSystemScrollbarWidth
		{
			get { return false; }
		}
	
	#region "Scripting Interface "
		// Declared so that scripting can see an Activate event through its attribute. The
		// accessors keep no handler, so subscribing or unsubscribing has no effect here and this
		// class never invokes a handler.
		[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEvent(Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventType.Activate)]
		public event System.EventHandler Activate
		{
			// The handler passed to += is dropped; nothing is stored.
			add { }
			remove { }			
		}

		// Same shape as Activate: visible to scripting through its attribute, with accessors that
		// store nothing.
		[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEvent(Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventType.Deactivate)]
		public event System.EventHandler Deactivate
		{
			add { }
			remove { }			
		}
	#endregion

	#region "Properties"
		// Security handle for the control. The getter uses an as-cast, so a stored value that is
		// not an HmiObjectHandle comes back as null instead of throwing. The setter writes
		// whatever handle is given, null included, with no check.
		[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableType(".RTSecurity.HmiRTAuthorization")]
		[System.ComponentModel.Category("UTAH_Security")]
		[System.ComponentModel.Browsable(true)]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle Authorization
		{
			// Read and write use the same literal key. Renaming the property does not rename the
			// key, and changing only one of the two strings would send reads and writes to
			// different entries.
			get { return this.GetIndexedValue("Authorization", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle; }
			// Writes bypass GetIndexedValue and go straight to the wrapped object's indexer; this
			// class does no range or type check on the way.
			set { baseHmiObject["Authorization"] = value; }
		}

		// Colors in this class share one pattern: the stored value is unboxed to Color and passed
		// through GetNearestColor before it is returned, while the setter stores the caller's
		// Color unchanged. Reading back right after a write can therefore give a different Color
		// from the one written.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xCCCCCC")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		public System.Drawing.Color BackgroundColor
		{
			// The unboxing cast needs GetIndexedValue to return a boxed Color; null or any other
			// type throws before GetNearestColor is reached.
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("BackgroundColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["BackgroundColor"] = value; }
		}

		// Frame back color with the same read-adjust, write-raw pattern as BackgroundColor. The
		// DefaultValue attribute only tells designers what counts as default; it does not supply a
		// value when none is stored.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
		[System.ComponentModel.Category("ControlFrame")]
		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color BorderBackColor
		{
			// Same key on read and write; only the getter applies GetNearestColor.
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("BorderBackColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["BorderBackColor"] = value; }
		}

		// Frame line color, read and written the same way as BorderBackColor.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
		[System.ComponentModel.Category("ControlFrame")]
		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color BorderColor
		{
			// Unboxing cast first, GetNearestColor second, so a wrong stored type fails before any
			// color adjustment.
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("BorderColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["BorderColor"] = value; }
		}

		// The Range attribute declares 0 to 10 for the editor. The getter enforces the same limits
		// by clamping, while the setter stores any int it is given.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue=0, MaxValue=10)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "0")]
		[System.ComponentModel.Category("ControlFrame")]
		[System.ComponentModel.Browsable(true)]
		public System.Int32 BorderWidth
		{
			// Clamps on every read. A stored 14 reads back as 10 and a stored -3 as 0, while the
			// stored value itself stays 14 or -3.
			get { return BorderWidth_GetNearestLimit((System.Int32)this.GetIndexedValue("BorderWidth", typeof(System.Int32))); }
			set { baseHmiObject["BorderWidth"] = value; }
		}
		// Inclusive check of 0 to 10, for example 10 gives true and 11 gives false. It mirrors the
		// clamp below but is separate code, so the check, the clamp and the Range attribute must
		// change together.
		public bool BorderWidth_IsValid(System.Int32 currentValue)
		{
			if (currentValue < 0)
				return false;
			if (currentValue > 10)
				return false;
			return true;
		}
		// Clamps to the same 0 to 10 bounds that BorderWidth_IsValid accepts. Any valid value
		// comes back unchanged.
		private System.Int32 BorderWidth_GetNearestLimit(System.Int32 currentValue)
		{
			// Anything below the lower bound becomes 0; for example -1 gives 0.
			if (currentValue < 0)
				return 0;
			// Anything above the upper bound becomes 10; for example 25 gives 10.
			if (currentValue > 10)
				return 10;
			return currentValue;
		}

		// Position and size of the control, hidden from the grid. The unboxing cast needs a stored
		// Rectangle; a missing value or another type throws.
		[System.ComponentModel.Browsable(false)]
		public System.Drawing.Rectangle Bounds
		{
			get { return (System.Drawing.Rectangle)this.GetIndexedValue("Bounds", typeof(System.Drawing.Rectangle)); }
			set { baseHmiObject["Bounds"] = value; }
		}

		// Read-only: there is no setter, so this proxy only reports the stored order. The as-cast
		// yields null when the stored value is missing or is not an int array.
		[System.ComponentModel.Browsable(false)]
		public System.Int32[] BufferViewColumnOrder
		{
			get { return this.GetIndexedValue("BufferViewColumnOrder", typeof(System.Int32[])) as System.Int32[]; }
		}

		// Unlike BufferViewColumnOrder this array can be written. The getter as-casts, so a
		// non-array value reads as null, and the DefaultValue attribute does not fill in a value
		// when none is stored.
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(new [] { 19, 20, 21, 22, 23, 24 })]
		[System.ComponentModel.Browsable(false)]
		public System.Int32[] BufferViewInternalRowOrder
		{
			// Returns what GetIndexedValue hands back, with no check on its length or contents.
			get { return this.GetIndexedValue("BufferViewInternalRowOrder", typeof(System.Int32[])) as System.Int32[]; }
			set { baseHmiObject["BufferViewInternalRowOrder"] = value; }
		}

		// Text shown while the control is busy. The getter as-casts to string, so a stored
		// non-string value reads as null, the same value the DefaultValue attribute names.
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName = "HMIScreenTC_RuntimeText01")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.NoCache(true)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(null)]
		[System.ComponentModel.Category("UTAH_General")]
		[System.ComponentModel.Browsable(true)]
		public System.String BusyText
		{
			// The key matches the property name and the one used by the setter below.
			get { return this.GetIndexedValue("BusyText", typeof(System.String)) as System.String; }
			set { baseHmiObject["BusyText"] = value; }
		}

		// Back color of the toolbar buttons; read through GetNearestColor like the other colors.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xCCCCCC")]
		[System.ComponentModel.Category("ButtonFillStyle")]
		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color ButtonBackColor
		{
			// Same unbox-then-adjust read as BackgroundColor.
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("ButtonBackColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["ButtonBackColor"] = value; }
		}

		// Fill style of the toolbar buttons. The getter checks the stored value against the three
		// styles the Range attribute lists and, for any other enum value, falls back to a default
		// looked up by property name.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIFillStyleTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(new object[] { Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.NoFilling, Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Solid, Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Gradient })]
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle), "Solid")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.Category("ButtonFillStyle")]
		[System.ComponentModel.Browsable(true)]
		public Siemens.Welrator.Hmi.Utah.GraphX.FillStyle ButtonBackFillStyle
		{
			get {
			
			// Unboxing cast; the stored value must be a boxed FillStyle or this throws before any
			// validation takes place.
			Siemens.Welrator.Hmi.Utah.GraphX.FillStyle result = (Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)this.GetIndexedValue("ButtonBackFillStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle));
			
			// Filled only when the fallback path runs; on the valid path the two locals stay
			// unused.
			Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults defaultValueCacheResult;		
			object defaultValue;
			
			// A stored value outside NoFilling, Solid and Gradient takes the fallback. A valid one
			// is returned as read, with no default lookup.
			if (ButtonBackFillStyle_IsValid(result) == false)
				{

					// Asks for the default by the same property name used for the read; the out
					// value reports how the lookup went.
					defaultValue = this.GetDefaultValue("ButtonBackFillStyle", out defaultValueCacheResult);

					// A Skipped result leaves the rejected stored value in place, so the getter
					// can still return a value that ButtonBackFillStyle_IsValid rejects.
					if (defaultValueCacheResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Skipped)
					{
						// The default is not validated again. It must be a boxed FillStyle for
						// this unboxing cast to succeed.
						result = (Siemens.Welrator.Hmi.Utah.GraphX.FillStyle) defaultValue;
					
					}
				}
			
			// The result is one of three: the valid stored value, the looked-up default, or the
			// rejected stored value when the lookup was skipped.
			return result; }
			// The setter stores any FillStyle, including ones the getter would reject.
			set { baseHmiObject["ButtonBackFillStyle"] = value; }
		}
		// Accepts exactly NoFilling, Solid and Gradient and has to stay in step with the Range
		// attribute above.
		public bool ButtonBackFillStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle currentValue)
		{
			switch(currentValue)
			{
				case Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.NoFilling: break;
				case Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Solid: break;
				case Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Gradient: break;
				// Catches the other named members as well as numbers cast to FillStyle that match
				// no name.
				default: return false;
			}
			return true;
		}

		// Outer border color of the buttons, read through GetNearestColor.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0x696969")]
		[System.ComponentModel.Category("ButtonBorder")]
		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color ButtonBorderBackColor
		{
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("ButtonBorderBackColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["ButtonBorderBackColor"] = value; }
		}

		// Inner border color of the buttons, read the same way.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xE3E3E3")]
		[System.ComponentModel.Category("ButtonBorder")]
		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color ButtonBorderColor
		{
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("ButtonBorderColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["ButtonBorderColor"] = value; }
		}

		// Border thickness of the buttons, declared 0 to 5 and clamped on read.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue=0, MaxValue=5)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "2")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.Category("ButtonBorder")]
		[System.ComponentModel.Browsable(true)]
		public System.Int32 ButtonBorderWidth
		{
			// For example, a stored 7 reads as 5 and a stored 3 as 3; the stored 7 is not
			// overwritten.
			get { return ButtonBorderWidth_GetNearestLimit((System.Int32)this.GetIndexedValue("ButtonBorderWidth", typeof(System.Int32))); }
			set { baseHmiObject["ButtonBorderWidth"] = value; }
		}
		// Inclusive 0 to 5: 5 passes, 6 and -1 fail.
		public bool ButtonBorderWidth_IsValid(System.Int32 currentValue)
		{
			if (currentValue < 0)
				return false;
			if (currentValue > 5)
				return false;
			return true;
		}
		// Clamps into 0 to 5, the bounds ButtonBorderWidth_IsValid checks; private to this class
		// and called only by the getter above.
		private System.Int32 ButtonBorderWidth_GetNearestLimit(System.Int32 currentValue)
		{
			if (currentValue < 0)
				return 0;
			if (currentValue > 5)
				return 5;
			return currentValue;
		}

		// Corner radius of the buttons, declared 0 to 10 and clamped on read just like
		// BorderWidth.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue=0, MaxValue=10)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "0")]
		[System.ComponentModel.Category("ButtonBorder")]
		[System.ComponentModel.Browsable(true)]
		public System.Int32 ButtonCornerRadius
		{
			// A stored 12 reads as 10, a stored -4 as 0.
			get { return ButtonCornerRadius_GetNearestLimit((System.Int32)this.GetIndexedValue("ButtonCornerRadius", typeof(System.Int32))); }
			set { baseHmiObject["ButtonCornerRadius"] = value; }
		}
		// Inclusive 0 to 10, the same bounds the clamp below uses.
		public bool ButtonCornerRadius_IsValid(System.Int32 currentValue)
		{
			if (currentValue < 0)
				return false;
			if (currentValue > 10)
				return false;
			return true;
		}
		// Private clamp used only by the ButtonCornerRadius getter.
		private System.Int32 ButtonCornerRadius_GetNearestLimit(System.Int32 currentValue)
		{
			if (currentValue < 0)
				return 0;
			if (currentValue > 10)
				return 10;
			return currentValue;
		}

		// Edge style of the buttons. All three styles in the Range attribute, including the
		// default Style3D, pass validation, so a stored default never triggers the fallback here;
		// TableHeaderEdgeStyle behaves differently.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIEnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(new object[] { Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.InsetStyle, Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Solid, Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Style3D })]
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle), "Style3D")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.Category("ButtonBorder")]
		[System.ComponentModel.Browsable(true)]
		public Siemens.Welrator.Hmi.Utah.GraphX.LineStyle ButtonEdgeStyle
		{
			get {
			
			// Unboxing cast to LineStyle; the stored value must be a boxed LineStyle.
			Siemens.Welrator.Hmi.Utah.GraphX.LineStyle result = (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)this.GetIndexedValue("ButtonEdgeStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle));
			
			Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults defaultValueCacheResult;
			object defaultValue;
			
			// Only a stored value other than InsetStyle, Solid or Style3D reaches the default
			// lookup.
			if (ButtonEdgeStyle_IsValid(result) == false)
				{

					// Default looked up by the same key the read used.
					defaultValue = this.GetDefaultValue("ButtonEdgeStyle", out defaultValueCacheResult);

					// When the lookup reports Skipped, the rejected stored value is returned as it
					// is.
					if (defaultValueCacheResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Skipped)
					{
						// The looked-up default replaces the stored value without being checked by
						// ButtonEdgeStyle_IsValid.
						result = (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle) defaultValue;
					
					}
				}
			
			return result; }
			set { baseHmiObject["ButtonEdgeStyle"] = value; }
		}
		// Accepts InsetStyle, Solid and Style3D, the same three members the Range attribute lists.
		public bool ButtonEdgeStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle currentValue)
		{
			switch(currentValue)
			{
				case Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.InsetStyle: break;
				case Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Solid: break;
				case Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Style3D: break;
				default: return false;
			}
			return true;
		}

		// First gradient color of the button fill, adjusted through GetNearestColor on read.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "LightGray")]
		[System.ComponentModel.Category("ButtonFillStyle")]
		[System.ComponentModel.Description("ButtonFirstGradientColor")]
		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color ButtonFirstGradientColor
		{
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("ButtonFirstGradientColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["ButtonFirstGradientColor"] = value; }
		}

		// Offset of the first gradient, declared 0 to 15. Unlike the border widths, the getter
		// does not clamp; it returns the stored value as read.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue=0, MaxValue=15)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "14")]
		[System.ComponentModel.Category("ButtonFillStyle")]
		[System.ComponentModel.Description("ButtonFirstGradientOffset")]
		[System.ComponentModel.Browsable(true)]
		public System.Int32 ButtonFirstGradientOffset
		{
			// A stored 20 reads back as 20; only ButtonFirstGradientOffset_IsValid would flag it.
			get { return (System.Int32)this.GetIndexedValue("ButtonFirstGradientOffset", typeof(System.Int32)); }
			set { baseHmiObject["ButtonFirstGradientOffset"] = value; }
		}
		// Inclusive 0 to 15. The getter in this class does not call it, so code that needs the
		// range has to call it itself.
		public bool ButtonFirstGradientOffset_IsValid(System.Int32 currentValue)
		{
			if (currentValue < 0)
				return false;
			if (currentValue > 15)
				return false;
			return true;
		}

		// Middle gradient color of the button fill, with the same read path as the other colors.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xCCCCCC")]
		[System.ComponentModel.Category("ButtonFillStyle")]
		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color ButtonMiddleGradientColor
		{
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("ButtonMiddleGradientColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["ButtonMiddleGradientColor"] = value; }
		}

		// Second gradient color of the button fill.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "DarkGray")]
		[System.ComponentModel.Category("ButtonFillStyle")]
		[System.ComponentModel.Description("ButtonSecondGradientColor")]
		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color ButtonSecondGradientColor
		{
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("ButtonSecondGradientColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["ButtonSecondGradientColor"] = value; }
		}

		// Offset of the second gradient, range 0 to 15 and default 14, not clamped on read.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue=0, MaxValue=15)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "14")]
		[System.ComponentModel.Category("ButtonFillStyle")]
		[System.ComponentModel.Description("ButtonSecondGradientOffset")]
		[System.ComponentModel.Browsable(true)]
		public System.Int32 ButtonSecondGradientOffset
		{
			// Raw read; ButtonSecondGradientOffset_IsValid is not used here.
			get { return (System.Int32)this.GetIndexedValue("ButtonSecondGradientOffset", typeof(System.Int32)); }
			set { baseHmiObject["ButtonSecondGradientOffset"] = value; }
		}
		// Same inclusive bounds as the first offset: 0 and 15 pass, 16 fails.
		public bool ButtonSecondGradientOffset_IsValid(System.Int32 currentValue)
		{
			if (currentValue < 0)
				return false;
			if (currentValue > 15)
				return false;
			return true;
		}

		// Width of the date column in the buffer view, declared 1 to 5000. Here zero lies outside
		// the range, unlike the border widths, which start at 0.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue=1, MaxValue=5000)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "100")]
		[System.ComponentModel.Category("BufferView")]
		[System.ComponentModel.Browsable(true)]
		public System.Int32 BV_ColumnWidth_Date
		{
			// Raw read with no clamp, so a stored 0 or 6000 comes back unchanged.
			get { return (System.Int32)this.GetIndexedValue("BV_ColumnWidth_Date", typeof(System.Int32)); }
			set { baseHmiObject["BV_ColumnWidth_Date"] = value; }
		}
		// Inclusive 1 to 5000: 1 passes, 0 and 5001 fail.
		public bool BV_ColumnWidth_Date_IsValid(System.Int32 currentValue)
		{
			if (currentValue < 1)
				return false;
			if (currentValue > 5000)
				return false;
			return true;
		}

		// Event column width with the same 1 to 5000 range; the default 390 lies inside it.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue=1, MaxValue=5000)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "390")]
		[System.ComponentModel.Category("BufferView")]
		[System.ComponentModel.Browsable(true)]
		public System.Int32 BV_ColumnWidth_Event
		{
			// Returned unchanged; the range check lives only in BV_ColumnWidth_Event_IsValid.
			get { return (System.Int32)this.GetIndexedValue("BV_ColumnWidth_Event", typeof(System.Int32)); }
			set { baseHmiObject["BV_ColumnWidth_Event"] = value; }
		}
		// Same bounds as BV_ColumnWidth_Date_IsValid, written as separate code.
		public bool BV_ColumnWidth_Event_IsValid(System.Int32 currentValue)
		{
			if (currentValue < 1)
				return false;
			if (currentValue > 5000)
				return false;
			return true;
		}

		// Severity column width, hidden from the grid by Browsable(false) yet read and written
		// like the visible columns.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue=1, MaxValue=5000)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "24")]
		[System.ComponentModel.Category("BufferView")]
		[System.ComponentModel.Browsable(false)]
		public System.Int32 BV_ColumnWidth_EventSeverity
		{
			// The unboxing cast needs a boxed Int32; a stored long or short would throw
			// InvalidCastException.
			get { return (System.Int32)this.GetIndexedValue("BV_ColumnWidth_EventSeverity", typeof(System.Int32)); }
			set { baseHmiObject["BV_ColumnWidth_EventSeverity"] = value; }
		}
		// 1 to 5000 inclusive, like the other column widths.
		public bool BV_ColumnWidth_EventSeverity_IsValid(System.Int32 currentValue)
		{
			if (currentValue < 1)
				return false;
			if (currentValue > 5000)
				return false;
			return true;
		}

		// State column width, with the same range, default 24 and raw read as the severity column.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue=1, MaxValue=5000)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "24")]
		[System.ComponentModel.Category("BufferView")]
		[System.ComponentModel.Browsable(true)]
		public System.Int32 BV_ColumnWidth_EventState
		{
			get { return (System.Int32)this.GetIndexedValue("BV_ColumnWidth_EventState", typeof(System.Int32)); }
			set { baseHmiObject["BV_ColumnWidth_EventState"] = value; }
		}
		// Inclusive check; the default 24 passes.
		public bool BV_ColumnWidth_EventState_IsValid(System.Int32 currentValue)
		{
			if (currentValue < 1)
				return false;
			if (currentValue > 5000)
				return false;
			return true;
		}

		// Width of the number column, again 1 to 5000 with default 24.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue=1, MaxValue=5000)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "24")]
		[System.ComponentModel.Category("BufferView")]
		[System.ComponentModel.Browsable(true)]
		public System.Int32 BV_ColumnWidth_Number
		{
			// Read without clamping, like every column width in this class.
			get { return (System.Int32)this.GetIndexedValue("BV_ColumnWidth_Number", typeof(System.Int32)); }
			set { baseHmiObject["BV_ColumnWidth_Number"] = value; }
		}
		// A width of 1 is the smallest accepted value.
		public bool BV_ColumnWidth_Number_IsValid(System.Int32 currentValue)
		{
			if (currentValue < 1)
				return false;
			if (currentValue > 5000)
				return false;
			return true;
		}

		// Width of the time column, default 100 like the date column.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue=1, MaxValue=5000)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "100")]
		[System.ComponentModel.Category("BufferView")]
		[System.ComponentModel.Browsable(true)]
		public System.Int32 BV_ColumnWidth_Time
		{
			// Raw read of the stored width.
			get { return (System.Int32)this.GetIndexedValue("BV_ColumnWidth_Time", typeof(System.Int32)); }
			set { baseHmiObject["BV_ColumnWidth_Time"] = value; }
		}
		// 5000 passes and 5001 fails, the same bounds as the other column widths.
		public bool BV_ColumnWidth_Time_IsValid(System.Int32 currentValue)
		{
			if (currentValue < 1)
				return false;
			if (currentValue > 5000)
				return false;
			return true;
		}

		// Header text of the date column. The getter as-casts to string, so a stored non-string
		// reads as null, matching the null DefaultValue.
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName = "HMIScreenTC_RuntimeText01")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.NoCache(true)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(null)]
		[System.ComponentModel.Category("BufferView")]
		[System.ComponentModel.Browsable(true)]
		public System.String BV_ItemText_Date
		{
			// The same key string is used by both accessors.
			get { return this.GetIndexedValue("BV_ItemText_Date", typeof(System.String)) as System.String; }
			set { baseHmiObject["BV_ItemText_Date"] = value; }
		}

		// Header text of the event column, read and written as a plain string.
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName = "HMIScreenTC_RuntimeText01")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.NoCache(true)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(null)]
		[System.ComponentModel.Category("BufferView")]
		[System.ComponentModel.Browsable(true)]
		public System.String BV_ItemText_Event
		{
			// A missing or non-string entry reads as null.
			get { return this.GetIndexedValue("BV_ItemText_Event", typeof(System.String)) as System.String; }
			set { baseHmiObject["BV_ItemText_Event"] = value; }
		}

		// Header text of the severity column, hidden from the grid like its width and visibility.
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName = "HMIScreenTC_RuntimeText01")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.NoCache(true)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(null)]
		[System.ComponentModel.Category("BufferView")]
		[System.ComponentModel.Browsable(false)]
		public System.String BV_ItemText_EventSeverity
		{
			get { return this.GetIndexedValue("BV_ItemText_EventSeverity", typeof(System.String)) as System.String; }
			set { baseHmiObject["BV_ItemText_EventSeverity"] = value; }
		}

		// Header text of the state column.
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName = "HMIScreenTC_RuntimeText01")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.NoCache(true)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(null)]
		[System.ComponentModel.Category("BufferView")]
		[System.ComponentModel.Browsable(true)]
		public System.String BV_ItemText_EventState
		{
			get { return this.GetIndexedValue("BV_ItemText_EventState", typeof(System.String)) as System.String; }
			set { baseHmiObject["BV_ItemText_EventState"] = value; }
		}

		// Header text of the number column. Unlike its sibling texts it has no NoCache attribute,
		// while its accessors are the same.
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName = "HMIScreenTC_RuntimeText01")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(null)]
		[System.ComponentModel.Category("BufferView")]
		[System.ComponentModel.Browsable(true)]
		public System.String BV_ItemText_Number
		{
			get { return this.GetIndexedValue("BV_ItemText_Number", typeof(System.String)) as System.String; }
			set { baseHmiObject["BV_ItemText_Number"] = value; }
		}

		// Header text of the time column.
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName = "HMIScreenTC_RuntimeText01")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.NoCache(true)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(null)]
		[System.ComponentModel.Category("BufferView")]
		[System.ComponentModel.Browsable(true)]
		public System.String BV_ItemText_Time
		{
			get { return this.GetIndexedValue("BV_ItemText_Time", typeof(System.String)) as System.String; }
			set { baseHmiObject["BV_ItemText_Time"] = value; }
		}

		// Whether the date column is shown. The unboxing cast needs a stored boxed bool; null
		// throws.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "true")]
		[System.ComponentModel.Category("BufferView")]
		[System.ComponentModel.Browsable(true)]
		public System.Boolean BV_ShowItem_Date
		{
			get { return (System.Boolean)this.GetIndexedValue("BV_ShowItem_Date", typeof(System.Boolean)); }
			set { baseHmiObject["BV_ShowItem_Date"] = value; }
		}

		// Event column visibility, read as a raw bool.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "true")]
		[System.ComponentModel.Category("BufferView")]
		[System.ComponentModel.Browsable(true)]
		public System.Boolean BV_ShowItem_Event
		{
			get { return (System.Boolean)this.GetIndexedValue("BV_ShowItem_Event", typeof(System.Boolean)); }
			set { baseHmiObject["BV_ShowItem_Event"] = value; }
		}

		// Visibility of the severity column, limited by its Range attribute to false. The getter
		// enforces that: a stored true is rejected by BV_ShowItem_EventSeverity_IsValid and
		// negated, so the property reads false whichever bool is stored.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(new object[] { false})]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "false")]
		[System.ComponentModel.Category("BufferView")]
		[System.ComponentModel.Browsable(false)]
		public System.Boolean BV_ShowItem_EventSeverity
		{
			get {
			// The unboxing cast runs first, so a stored non-bool throws before the check.
			System.Boolean result = (System.Boolean)this.GetIndexedValue("BV_ShowItem_EventSeverity", typeof(System.Boolean));

				// Negating the rejected value is how the getter arrives at the one accepted value:
				// true fails and becomes false. No default lookup happens on this path.
				if (BV_ShowItem_EventSeverity_IsValid(result) == false)
					return !result;
				
				// Reached only when the stored value is false.
				return result; }
			// The setter still stores true if given it; only reads are forced to false.
			set { baseHmiObject["BV_ShowItem_EventSeverity"] = value; }
		}
		// Accepts only false, the single value in the Range attribute.
		public bool BV_ShowItem_EventSeverity_IsValid(System.Boolean currentValue)
		{
			if(currentValue == true)
				return false;
			
			return true;
		}

		// State column visibility, a plain bool with no forcing.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "true")]
		[System.ComponentModel.Category("BufferView")]
		[System.ComponentModel.Browsable(true)]
		public System.Boolean BV_ShowItem_EventState
		{
			get { return (System.Boolean)this.GetIndexedValue("BV_ShowItem_EventState", typeof(System.Boolean)); }
			set { baseHmiObject["BV_ShowItem_EventState"] = value; }
		}

		// Number column visibility.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "true")]
		[System.ComponentModel.Category("BufferView")]
		[System.ComponentModel.Browsable(true)]
		public System.Boolean BV_ShowItem_Number
		{
			get { return (System.Boolean)this.GetIndexedValue("BV_ShowItem_Number", typeof(System.Boolean)); }
			set { baseHmiObject["BV_ShowItem_Number"] = value; }
		}

		// Time column visibility.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "true")]
		[System.ComponentModel.Category("BufferView")]
		[System.ComponentModel.Browsable(true)]
		public System.Boolean BV_ShowItem_Time
		{
			get { return (System.Boolean)this.GetIndexedValue("BV_ShowItem_Time", typeof(System.Boolean)); }
			set { baseHmiObject["BV_ShowItem_Time"] = value; }
		}

		// Read-only flag with no setter. Its Range allows only true, but the getter returns the
		// stored value without calling CanBeGrouped_IsValid, so a stored false reads as false.
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(new object[] { true})]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "true")]
		[System.ComponentModel.Browsable(false)]
		public System.Boolean CanBeGrouped
		{
			get { return (System.Boolean)this.GetIndexedValue("CanBeGrouped", typeof(System.Boolean)); }
		}
		// Accepts only true; kept apart from the getter, which does not call it.
		public bool CanBeGrouped_IsValid(System.Boolean currentValue)
		{
			if(currentValue == false)
				return false;
			
			return true;
		}

		// Column configuration rows of the buffer view. The editor is named by a type string, so
		// it is resolved by name when the editor is needed and not referenced at compile time.
		[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.GraphX.Controls.UISysDiagViewerColumnsDropDownEditor`1[[Siemens.Welrator.Hmi.Utah.GraphX.Controls.BufferViewColumnEditor, Siemens.Welrator.Hmi.GraphX.Controls.SysDiagViewer]], Siemens.Welrator.Hmi.GraphX.Controls.SysDiagViewer", typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.Category("BufferView")]
		[System.ComponentModel.Browsable(true)]
		public System.Collections.Generic.IList<Siemens.Welrator.Hmi.Utah.GraphX.Controls.SysDiagViewer.BufferViewGridRowData> ColumnSettingsBufferView
		{
			// As-cast to the list interface; yields null when the stored value is absent or of
			// another type.
			get { return this.GetIndexedValue("ColumnSettingsBufferView", typeof(System.Collections.Generic.IList<Siemens.Welrator.Hmi.Utah.GraphX.Controls.SysDiagViewer.BufferViewGridRowData>)) as System.Collections.Generic.IList<Siemens.Welrator.Hmi.Utah.GraphX.Controls.SysDiagViewer.BufferViewGridRowData>; }
			// Passes the list reference through the indexer; the proxy keeps no reference of its
			// own.
			set { baseHmiObject["ColumnSettingsBufferView"] = value; }
		}

		// Maps each toolbar button to its rectangle in the complex view. It is read-only here and
		// carries the NotCloned attribute. The as-cast gives null when nothing of this dictionary
		// type is stored.
		[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned]
		[System.ComponentModel.Browsable(false)]
		public System.Collections.Generic.IDictionary<Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticToolbarButtons, System.Drawing.Rectangle> ComplexViewToolbar
		{
			get { return this.GetIndexedValue("ComplexViewToolbar", typeof(System.Collections.Generic.IDictionary<Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticToolbarButtons, System.Drawing.Rectangle>)) as System.Collections.Generic.IDictionary<Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticToolbarButtons, System.Drawing.Rectangle>; }
		}

		// Read-only rectangle of the complex-view toolbar; the unboxing throws if no Rectangle is
		// stored.
		[System.ComponentModel.Browsable(false)]
		public System.Drawing.Rectangle ComplexViewToolbarBounds
		{
			get { return (System.Drawing.Rectangle)this.GetIndexedValue("ComplexViewToolbarBounds", typeof(System.Drawing.Rectangle)); }
		}

		// Info text, hidden from the grid. Its DefaultValue is an empty string rather than null,
		// but the as-cast still yields null for a non-string entry.
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName = "HMIScreenTC_InfoHelpScreen01")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextObjectProperties(WordWrap=true)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.NoCache(true)]
		[System.ComponentModel.DefaultValue(typeof(System.String), "")]
		[System.ComponentModel.Category("UTAH_Misc")]
		[System.ComponentModel.Browsable(false)]
		public System.String ComponentInfoText
		{
			get { return this.GetIndexedValue("ComponentInfoText", typeof(System.String)) as System.String; }
			set { baseHmiObject["ComponentInfoText"] = value; }
		}

		// Corner radius of the frame, 0 to 20, clamped on read.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue=0, MaxValue=20)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "0")]
		[System.ComponentModel.Category("ControlFrame")]
		[System.ComponentModel.Browsable(true)]
		public System.Int32 CornerRadius
		{
			// A stored 30 reads as 20 and a stored -2 as 0.
			get { return CornerRadius_GetNearestLimit((System.Int32)this.GetIndexedValue("CornerRadius", typeof(System.Int32))); }
			set { baseHmiObject["CornerRadius"] = value; }
		}
		// Inclusive 0 to 20.
		public bool CornerRadius_IsValid(System.Int32 currentValue)
		{
			if (currentValue < 0)
				return false;
			if (currentValue > 20)
				return false;
			return true;
		}
		// Clamp with the same bounds as CornerRadius_IsValid; its upper bound of 20 is twice the
		// 10 used for BorderWidth.
		private System.Int32 CornerRadius_GetNearestLimit(System.Int32 currentValue)
		{
			if (currentValue < 0)
				return 0;
			if (currentValue > 20)
				return 20;
			return currentValue;
		}

		// Edge style of the frame. Unlike ButtonEdgeStyle, the getter does not call
		// EdgeStyle_IsValid, so any stored LineStyle, valid or not, is returned as read.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIEnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(new object[] { Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.InsetStyle, Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Solid, Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Style3D })]
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle), "Solid")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.Category("ControlFrame")]
		[System.ComponentModel.Browsable(true)]
		public Siemens.Welrator.Hmi.Utah.GraphX.LineStyle EdgeStyle
		{
			// Plain unboxing read with no fallback.
			get { return (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)this.GetIndexedValue("EdgeStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)); }
			set { baseHmiObject["EdgeStyle"] = value; }
		}
		// Accepts the three styles the Range attribute lists; used by none of the getters in this
		// class.
		public bool EdgeStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle currentValue)
		{
			switch(currentValue)
			{
				case Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.InsetStyle: break;
				case Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Solid: break;
				case Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Style3D: break;
				default: return false;
			}
			return true;
		}

		// Enabled state of the control, marked PropertyChangedEvent; read as a raw bool.
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "true")]
		[System.ComponentModel.Category("UTAH_Security")]
		[System.ComponentModel.Browsable(true)]
		public System.Boolean Enabled
		{
			// The unboxing cast needs a boxed bool.
			get { return (System.Boolean)this.GetIndexedValue("Enabled", typeof(System.Boolean)); }
			set { baseHmiObject["Enabled"] = value; }
		}

		// Visibility of the Enter button on the toolbar.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "true")]
		[System.ComponentModel.Category("Toolbar/Buttons")]
		[System.ComponentModel.Browsable(true)]
		public System.Boolean EnterButtonVisible
		{
			get { return (System.Boolean)this.GetIndexedValue("EnterButtonVisible", typeof(System.Boolean)); }
			set { baseHmiObject["EnterButtonVisible"] = value; }
		}

		// Read-only rectangle of a table area, hidden from the grid.
		[System.ComponentModel.Browsable(false)]
		public System.Drawing.Rectangle Es2RtTableBounds
		{
			get { return (System.Drawing.Rectangle)this.GetIndexedValue("Es2RtTableBounds", typeof(System.Drawing.Rectangle)); }
		}

		// Visibility of the Esc button on the toolbar.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "true")]
		[System.ComponentModel.Category("Toolbar/Buttons")]
		[System.ComponentModel.Browsable(true)]
		public System.Boolean EscButtonVisible
		{
			get { return (System.Boolean)this.GetIndexedValue("EscButtonVisible", typeof(System.Boolean)); }
			set { baseHmiObject["EscButtonVisible"] = value; }
		}

		// Preview type of the control. Range and validation allow only BufferView, which is also
		// the DefaultValue, so any other stored value goes to the default lookup.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(new object[] { Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticPreviewType.BufferView})]
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticPreviewType), "BufferView")]
		[System.ComponentModel.Category("UTAH_General")]
		[System.ComponentModel.Browsable(false)]
		public Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticPreviewType EsPreviewType
		{
			get {
			
			// Unboxing cast to the preview-type enum.
			Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticPreviewType result = (Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticPreviewType)this.GetIndexedValue("EsPreviewType", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticPreviewType));
			
			Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults defaultValueCacheResult;		
			object defaultValue;
			
			// For example, a stored member other than BufferView fails the check and
			// GetDefaultValue is consulted, while BufferView itself is returned straight away.
			if (EsPreviewType_IsValid(result) == false)
				{

					// Default looked up under the same key as the stored value.
					defaultValue = this.GetDefaultValue("EsPreviewType", out defaultValueCacheResult);

					// A Skipped lookup keeps the rejected value as the result.
					if (defaultValueCacheResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Skipped)
					{
						// The default is taken unchecked.
						result = (Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticPreviewType) defaultValue;
					
					}
				}
			
			return result; }
			set { baseHmiObject["EsPreviewType"] = value; }
		}
		// A single accepted member; any other value, named or not, is rejected.
		public bool EsPreviewType_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticPreviewType currentValue)
		{
			switch(currentValue)
			{
				case Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticPreviewType.BufferView: break;
				default: return false;
			}
			return true;
		}

		// Fit-to-size switch, read as a raw bool.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "false")]
		[System.ComponentModel.Category("UTAH_Layout")]
		public System.Boolean FitToSize
		{
			get { return (System.Boolean)this.GetIndexedValue("FitToSize", typeof(System.Boolean)); }
			set { baseHmiObject["FitToSize"] = value; }
		}

		// Count of upper rows, 1 to 255 with default 5, not clamped on read.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue=1, MaxValue=255)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "5")]
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.Browsable(true)]
		public System.Int32 FitToSizeUpperRows
		{
			// A stored 300 reads back as 300.
			get { return (System.Int32)this.GetIndexedValue("FitToSizeUpperRows", typeof(System.Int32)); }
			set { baseHmiObject["FitToSizeUpperRows"] = value; }
		}
		// 1 and 255 pass, 0 and 256 fail.
		public bool FitToSizeUpperRows_IsValid(System.Int32 currentValue)
		{
			if (currentValue < 1)
				return false;
			if (currentValue > 255)
				return false;
			return true;
		}

		// Flashing mode, hidden from the grid. Its name is listed in the flashing appearance
		// attribute on the class, so renaming the property breaks that link.
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.UnsortedEnumDisplay]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType), "None")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.Browsable(false)]
		public Siemens.Welrator.Hmi.Utah.GraphX.FlashingType Flashing
		{
			// Raw enum read; no validation here.
			get { return (Siemens.Welrator.Hmi.Utah.GraphX.FlashingType)this.GetIndexedValue("Flashing", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType)); }
			set { baseHmiObject["Flashing"] = value; }
		}

		// Height, 0 to 5000 with default 300, read without clamping.
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue=0, MaxValue=5000)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "300")]
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.Browsable(true)]
		public System.Int32 Height
		{
			get { return (System.Int32)this.GetIndexedValue("Height", typeof(System.Int32)); }
			set { baseHmiObject["Height"] = value; }
		}
		// Here 0 passes, unlike the column widths, whose lower bound is 1.
		public bool Height_IsValid(System.Int32 currentValue)
		{
			if (currentValue < 0)
				return false;
			if (currentValue > 5000)
				return false;
			return true;
		}

		// Visibility of the Home button on the toolbar.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "true")]
		[System.ComponentModel.Category("Toolbar/Buttons")]
		[System.ComponentModel.Browsable(true)]
		public System.Boolean HomeButtonVisible
		{
			get { return (System.Boolean)this.GetIndexedValue("HomeButtonVisible", typeof(System.Boolean)); }
			set { baseHmiObject["HomeButtonVisible"] = value; }
		}

		// Background of the info area. Its name is listed in the class-level back-color appearance
		// attribute, so the property name and that string must match.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xCCCCCC")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		public System.Drawing.Color InfoArea_BackgroundColor
		{
			// Adjusted through GetNearestColor on read, like every color here.
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("InfoArea_BackgroundColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["InfoArea_BackgroundColor"] = value; }
		}

		// Default text color of the info area, named by the class-level fore-color appearance
		// attribute.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		public System.Drawing.Color InfoArea_DefaultTextColor
		{
			// Same unbox-then-adjust read.
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("InfoArea_DefaultTextColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["InfoArea_DefaultTextColor"] = value; }
		}

		// Background of error text, hidden from the grid.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xFF0000")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.Browsable(false)]
		public System.Drawing.Color InfoArea_ErrorTextBackgroundColor
		{
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("InfoArea_ErrorTextBackgroundColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["InfoArea_ErrorTextBackgroundColor"] = value; }
		}

		// Color of error text, hidden from the grid.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.Browsable(false)]
		public System.Drawing.Color InfoArea_ErrorTextColor
		{
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("InfoArea_ErrorTextColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["InfoArea_ErrorTextColor"] = value; }
		}

		// Color of the focus frame.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0x007acc")]
		[System.ComponentModel.Category("UTAH_General")]
		public System.Drawing.Color InfoArea_FocusFrameColor
		{
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("InfoArea_FocusFrameColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["InfoArea_FocusFrameColor"] = value; }
		}

		// Focus frame width, 1 to 3 with default 2, not clamped on read.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue=1, MaxValue=3)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "2")]
		[System.ComponentModel.Category("UTAH_General")]
		public System.Int32 InfoArea_FocusFrameWidth
		{
			// A stored 5 is returned as 5.
			get { return (System.Int32)this.GetIndexedValue("InfoArea_FocusFrameWidth", typeof(System.Int32)); }
			set { baseHmiObject["InfoArea_FocusFrameWidth"] = value; }
		}
		// 1 and 3 pass, 0 and 4 fail.
		public bool InfoArea_FocusFrameWidth_IsValid(System.Int32 currentValue)
		{
			if (currentValue < 1)
				return false;
			if (currentValue > 3)
				return false;
			return true;
		}

		// Font of the info area. The getter as-casts to Font and then calls GetNearestFont, so a
		// stored non-Font value reaches GetNearestFont as null. The setter stores the given Font
		// unchanged.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIFontTypeConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.NoCache(true)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Font), "Tahoma,15px")]
		[System.ComponentModel.Category("UTAH_TextFormat")]
		public System.Drawing.Font InfoArea_Font
		{
			// Unlike the color reads, a wrong stored type does not throw here because of the
			// as-cast.
			get { return GetNearestFont(this.GetIndexedValue("InfoArea_Font", typeof(System.Drawing.Font)) as System.Drawing.Font ); }
			set { baseHmiObject["InfoArea_Font"] = value; }
		}

		// Background of selected entries.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		public System.Drawing.Color InfoArea_SelectionBackgroundColor
		{
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("InfoArea_SelectionBackgroundColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["InfoArea_SelectionBackgroundColor"] = value; }
		}

		// Foreground of selected entries.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		public System.Drawing.Color InfoArea_SelectionForegroundColor
		{
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("InfoArea_SelectionForegroundColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["InfoArea_SelectionForegroundColor"] = value; }
		}

		// Whether grid lines are drawn, read as a raw bool.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "true")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		public System.Boolean InfoArea_ShowGridLines
		{
			get { return (System.Boolean)this.GetIndexedValue("InfoArea_ShowGridLines", typeof(System.Boolean)); }
			set { baseHmiObject["InfoArea_ShowGridLines"] = value; }
		}

		// Table header background in the info area.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0x9999CC")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		public System.Drawing.Color InfoArea_TableHeaderBackgroundColor
		{
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("InfoArea_TableHeaderBackgroundColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["InfoArea_TableHeaderBackgroundColor"] = value; }
		}

		// Table header text color in the info area.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		public System.Drawing.Color InfoArea_TableHeaderTextColor
		{
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("InfoArea_TableHeaderTextColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["InfoArea_TableHeaderTextColor"] = value; }
		}

		// Writable int array; the DefaultValue list only informs designers and is not applied on
		// read.
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(new [] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 25, 26, 27, 28, 29, 30, 31 })]
		[System.ComponentModel.Browsable(false)]
		public System.Int32[] InspectorViewInternalColumnOrder
		{
			// As-cast, so a stored non-array reads as null.
			get { return this.GetIndexedValue("InspectorViewInternalColumnOrder", typeof(System.Int32[])) as System.Int32[]; }
			set { baseHmiObject["InspectorViewInternalColumnOrder"] = value; }
		}

		// Read-only row order with no setter.
		[System.ComponentModel.Browsable(false)]
		public System.Int32[] InspectorViewRowOrder
		{
			get { return this.GetIndexedValue("InspectorViewRowOrder", typeof(System.Int32[])) as System.Int32[]; }
		}

		// Layer of the item. Its editor and converter are named by type strings. The int is read
		// raw and has no range check in this class.
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
		[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "0")]
		[System.ComponentModel.Category("UTAH_Misc")]
		[System.ComponentModel.Browsable(true)]
		public System.Int32 Layer
		{
			get { return (System.Int32)this.GetIndexedValue("Layer", typeof(System.Int32)); }
			set { baseHmiObject["Layer"] = value; }
		}

		// Left edge, declared -32767 to 32767, not clamped on read.
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue=-32767, MaxValue=32767)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "0")]
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.Browsable(true)]
		public System.Int32 Left
		{
			// A stored 40000 is returned as 40000.
			get { return (System.Int32)this.GetIndexedValue("Left", typeof(System.Int32)); }
			set { baseHmiObject["Left"] = value; }
		}
		// -32767 and 32767 pass; -32768 and 32768 fail.
		public bool Left_IsValid(System.Int32 currentValue)
		{
			if (currentValue < -32767)
				return false;
			if (currentValue > 32767)
				return false;
			return true;
		}

		// Lines per diagnostic entry, 1 to 10 with default 1.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue=1, MaxValue=10)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "1")]
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.Browsable(true)]
		public System.Int32 LinesPerDiagEntry
		{
			// Raw read; only LinesPerDiagEntry_IsValid applies the range.
			get { return (System.Int32)this.GetIndexedValue("LinesPerDiagEntry", typeof(System.Int32)); }
			set { baseHmiObject["LinesPerDiagEntry"] = value; }
		}
		// 0 and 11 fail, 1 and 10 pass.
		public bool LinesPerDiagEntry_IsValid(System.Int32 currentValue)
		{
			if (currentValue < 1)
				return false;
			if (currentValue > 10)
				return false;
			return true;
		}

		// Location point, hidden from the grid and ignored for scripting. It is stored under its
		// own key, and the unboxing needs a stored Point.
		[Siemens.Welrator.Hmi.Utah.Common.Base.IgnoreForScripting]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.Browsable(false)]
		public System.Drawing.Point Location
		{
			get { return (System.Drawing.Point)this.GetIndexedValue("Location", typeof(System.Drawing.Point)); }
			set { baseHmiObject["Location"] = value; }
		}

		// Name of the item; the as-cast yields null for a non-string.
		[Siemens.Welrator.Hmi.Utah.Common.Base.CharacterRestriction]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes]
		[System.ComponentModel.Category("UTAH_Misc")]
		[System.ComponentModel.Browsable(true)]
		public System.String Name
		{
			get { return this.GetIndexedValue("Name", typeof(System.String)) as System.String; }
			set { baseHmiObject["Name"] = value; }
		}

		// Read-only navigation target with no setter.
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.Category("UTAH_General")]
		[System.ComponentModel.Browsable(false)]
		public System.String NavigateTo
		{
			get { return this.GetIndexedValue("NavigateTo", typeof(System.String)) as System.String; }
		}

		// Font of the navigation path, read through GetNearestFont after an as-cast, like
		// InfoArea_Font.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIFontTypeConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.NoCache(true)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Font), "Tahoma,15px")]
		[System.ComponentModel.Category("UTAH_TextFormat")]
		public System.Drawing.Font NavigationPath_Font
		{
			get { return GetNearestFont(this.GetIndexedValue("NavigationPath_Font", typeof(System.Drawing.Font)) as System.Drawing.Font ); }
			set { baseHmiObject["NavigationPath_Font"] = value; }
		}

		// Text of the root entry in the navigation path; a non-string entry reads as null.
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName = "HMIScreenTC_RuntimeText01")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.NoCache(true)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(null)]
		[System.ComponentModel.Category("UTAH_General")]
		[System.ComponentModel.Browsable(true)]
		public System.String NavigationPath_RootText
		{
			get { return this.GetIndexedValue("NavigationPath_RootText", typeof(System.String)) as System.String; }
			set { baseHmiObject["NavigationPath_RootText"] = value; }
		}

		// Text color of the navigation path.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		public System.Drawing.Color NavigationPath_TextColor
		{
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("NavigationPath_TextColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["NavigationPath_TextColor"] = value; }
		}

		// Navigation path text for the buffer detail view.
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName = "HMIScreenTC_RuntimeText01")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.NoCache(true)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(null)]
		[System.ComponentModel.Category("UTAH_General")]
		[System.ComponentModel.Browsable(true)]
		public System.String NavigationpathDiagbufferDetailText
		{
			get { return this.GetIndexedValue("NavigationpathDiagbufferDetailText", typeof(System.String)) as System.String; }
			set { baseHmiObject["NavigationpathDiagbufferDetailText"] = value; }
		}

		// Navigation path text for the buffer view.
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", "Siemens.Welrator.Hmi.Utah.Globalization.HmiText")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName = "HMIScreenTC_RuntimeText01")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.NoCache(true)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(null)]
		[System.ComponentModel.Category("UTAH_General")]
		[System.ComponentModel.Browsable(true)]
		public System.String NavigationpathDiagbufferText
		{
			get { return this.GetIndexedValue("NavigationpathDiagbufferText", typeof(System.String)) as System.String; }
			set { baseHmiObject["NavigationpathDiagbufferText"] = value; }
		}

		// The four padding properties share this shape: hidden, int default 0, raw read and raw
		// write with no range check.
		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(false)]
		public System.Int32 PaddingBottom
		{
			// Needs a boxed Int32 in storage.
			get { return (System.Int32)this.GetIndexedValue("PaddingBottom", typeof(System.Int32)); }
			set { baseHmiObject["PaddingBottom"] = value; }
		}

		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(false)]
		public System.Int32 PaddingLeft
		{
			get { return (System.Int32)this.GetIndexedValue("PaddingLeft", typeof(System.Int32)); }
			set { baseHmiObject["PaddingLeft"] = value; }
		}

		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(false)]
		public System.Int32 PaddingRight
		{
			get { return (System.Int32)this.GetIndexedValue("PaddingRight", typeof(System.Int32)); }
			set { baseHmiObject["PaddingRight"] = value; }
		}

		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(false)]
		public System.Int32 PaddingTop
		{
			get { return (System.Int32)this.GetIndexedValue("PaddingTop", typeof(System.Int32)); }
			set { baseHmiObject["PaddingTop"] = value; }
		}

		// Persistence mode, hidden; the raw enum read has no validation.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence), "Discard")]
		[System.ComponentModel.Category("UTAH_Security")]
		[System.ComponentModel.Browsable(false)]
		public Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence RTPersistence
		{
			get { return (Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence)this.GetIndexedValue("RTPersistence", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistence)); }
			set { baseHmiObject["RTPersistence"] = value; }
		}

		// Authorization handle for persistence. The as-cast yields null for a non-handle value.
		[Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableType(".RTSecurity.HmiRTAuthorization", EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor", TypeConverter = "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", ValidationStyle = Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.TypeOnly)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.Category("UTAH_Security")]
		[System.ComponentModel.Browsable(false)]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle RTPersistenceAuthorization
		{
			get { return this.GetIndexedValue("RTPersistenceAuthorization", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle; }
			set { baseHmiObject["RTPersistenceAuthorization"] = value; }
		}

		// Persistence type with default No; raw enum read.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistenceType), "No")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.Category("UTAH_Security")]
		[System.ComponentModel.Browsable(false)]
		public Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistenceType RTPersistenceType
		{
			get { return (Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistenceType)this.GetIndexedValue("RTPersistenceType", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistenceType)); }
			set { baseHmiObject["RTPersistenceType"] = value; }
		}

		// Whether milliseconds are shown.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "false")]
		[System.ComponentModel.Category("UTAH_Layout")]
		public System.Boolean ShowMilliseconds
		{
			get { return (System.Boolean)this.GetIndexedValue("ShowMilliseconds", typeof(System.Boolean)); }
			set { baseHmiObject["ShowMilliseconds"] = value; }
		}

		// Whether navigation buttons are shown on the toolbar.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "true")]
		[System.ComponentModel.Category("Toolbar/General")]
		public System.Boolean ShowNavigationButtons
		{
			get { return (System.Boolean)this.GetIndexedValue("ShowNavigationButtons", typeof(System.Boolean)); }
			set { baseHmiObject["ShowNavigationButtons"] = value; }
		}

		// Whether path information is shown.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "true")]
		[System.ComponentModel.Category("UTAH_Layout")]
		public System.Boolean ShowPathInformation
		{
			get { return (System.Boolean)this.GetIndexedValue("ShowPathInformation", typeof(System.Boolean)); }
			set { baseHmiObject["ShowPathInformation"] = value; }
		}

		// Split-view switch. Like BV_ShowItem_EventSeverity its Range allows only false, and the
		// getter forces that value on read.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(new object[] { false})]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "false")]
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.Browsable(false)]
		public System.Boolean ShowSplittedView
		{
			get {
			// Unboxing first; a stored non-bool throws.
			System.Boolean result = (System.Boolean)this.GetIndexedValue("ShowSplittedView", typeof(System.Boolean));

				// A stored true fails ShowSplittedView_IsValid and is negated to false, so the
				// getter returns false for both stored values.
				if (ShowSplittedView_IsValid(result) == false)
					return !result;
				
				// Reached only with false.
				return result; }
			// The setter still stores true; only the read is forced.
			set { baseHmiObject["ShowSplittedView"] = value; }
		}
		// Only false is accepted.
		public bool ShowSplittedView_IsValid(System.Boolean currentValue)
		{
			if(currentValue == true)
				return false;
			
			return true;
		}

		// Whether the toolbar background color is drawn.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "false")]
		[System.ComponentModel.Category("Toolbar/General")]
		public System.Boolean ShowToolbarBackgroundColor
		{
			get { return (System.Boolean)this.GetIndexedValue("ShowToolbarBackgroundColor", typeof(System.Boolean)); }
			set { baseHmiObject["ShowToolbarBackgroundColor"] = value; }
		}

		// Maps each toolbar button to its rectangle in the simple view. It is read-only and
		// NotCloned, and null when no such dictionary is stored.
		[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned]
		[System.ComponentModel.Browsable(false)]
		public System.Collections.Generic.IDictionary<Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticToolbarButtons, System.Drawing.Rectangle> SimpleViewToolbar
		{
			get { return this.GetIndexedValue("SimpleViewToolbar", typeof(System.Collections.Generic.IDictionary<Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticToolbarButtons, System.Drawing.Rectangle>)) as System.Collections.Generic.IDictionary<Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticToolbarButtons, System.Drawing.Rectangle>; }
		}

		// Overall size, default 600 by 300, which matches the Width and Height defaults. It is
		// kept under its own key, and the unboxing needs a stored Size.
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Size), "600,300")]
		[System.ComponentModel.Category("UTAH_Layout")]
		public System.Drawing.Size Size
		{
			get { return (System.Drawing.Size)this.GetIndexedValue("Size", typeof(System.Drawing.Size)); }
			set { baseHmiObject["Size"] = value; }
		}

		// Visibility of the diagnostic buffer button on the toolbar.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "true")]
		[System.ComponentModel.Category("Toolbar/Buttons")]
		[System.ComponentModel.Browsable(true)]
		public System.Boolean SysDiagBuffButtonVisible
		{
			get { return (System.Boolean)this.GetIndexedValue("SysDiagBuffButtonVisible", typeof(System.Boolean)); }
			set { baseHmiObject["SysDiagBuffButtonVisible"] = value; }
		}

		// Tab order index, 1 to 32768 with default 1, hidden from the grid.
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue=1, MaxValue=32768)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "1")]
		[System.ComponentModel.Browsable(false)]
		public System.Int32 TabIndex
		{
			// Raw read; no clamp.
			get { return (System.Int32)this.GetIndexedValue("TabIndex", typeof(System.Int32)); }
			set { baseHmiObject["TabIndex"] = value; }
		}
		// 1 and 32768 pass, 0 and 32769 fail.
		public bool TabIndex_IsValid(System.Int32 currentValue)
		{
			if (currentValue < 1)
				return false;
			if (currentValue > 32768)
				return false;
			return true;
		}

		// Companion value of TabIndex, limited to -1 through 1 with default -1.
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue=-1, MaxValue=1)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "-1")]
		[System.ComponentModel.Browsable(false)]
		public System.Int32 TabIndexAlpha
		{
			// Returned as stored.
			get { return (System.Int32)this.GetIndexedValue("TabIndexAlpha", typeof(System.Int32)); }
			set { baseHmiObject["TabIndexAlpha"] = value; }
		}
		// Only -1, 0 and 1 pass.
		public bool TabIndexAlpha_IsValid(System.Int32 currentValue)
		{
			if (currentValue < -1)
				return false;
			if (currentValue > 1)
				return false;
			return true;
		}

		// Back color of even table rows.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Description("Even row Back Color of control")]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xe6e6e8")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color TableEvenRowBackColor
		{
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("TableEvenRowBackColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["TableEvenRowBackColor"] = value; }
		}

		// Color of table grid lines.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xf0f0f1")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color TableGridlineColor
		{
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("TableGridlineColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["TableGridlineColor"] = value; }
		}

		// Fill style of the table header, with the same three-member check and default fallback as
		// ButtonBackFillStyle.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIFillStyleTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(new object[] { Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.NoFilling, Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Solid, Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Gradient })]
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle), "Solid")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.Category("TableHeaderFillStyle")]
		[System.ComponentModel.Browsable(true)]
		public Siemens.Welrator.Hmi.Utah.GraphX.FillStyle TableHeaderBackFillStyle
		{
			get {
			
			// Unboxing cast to FillStyle; throws on another stored type.
			Siemens.Welrator.Hmi.Utah.GraphX.FillStyle result = (Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)this.GetIndexedValue("TableHeaderBackFillStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle));
			
			Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults defaultValueCacheResult;		
			object defaultValue;
			
			// A valid style skips the lookup entirely.
			if (TableHeaderBackFillStyle_IsValid(result) == false)
				{

					// Lookup by the same property name.
					defaultValue = this.GetDefaultValue("TableHeaderBackFillStyle", out defaultValueCacheResult);

					// Skipped keeps the rejected stored value.
					if (defaultValueCacheResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Skipped)
					{
						// The default is not rechecked.
						result = (Siemens.Welrator.Hmi.Utah.GraphX.FillStyle) defaultValue;
					
					}
				}
			
			return result; }
			set { baseHmiObject["TableHeaderBackFillStyle"] = value; }
		}
		// Accepts NoFilling, Solid and Gradient.
		public bool TableHeaderBackFillStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle currentValue)
		{
			switch(currentValue)
			{
				case Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.NoFilling: break;
				case Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Solid: break;
				case Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Gradient: break;
				default: return false;
			}
			return true;
		}

		// Outer border color of the table header.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0x696969")]
		[System.ComponentModel.Category("TableHeaderBorder")]
		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color TableHeaderBorderBackColor
		{
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("TableHeaderBorderBackColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["TableHeaderBorderBackColor"] = value; }
		}

		// Inner border color of the table header.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xE3E3E3")]
		[System.ComponentModel.Category("TableHeaderBorder")]
		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color TableHeaderBorderColor
		{
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("TableHeaderBorderColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["TableHeaderBorderColor"] = value; }
		}

		// Border width of the table header, 0 to 5. Unlike ButtonBorderWidth it is not clamped on
		// read.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue=0, MaxValue=5)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "2")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.Category("TableHeaderBorder")]
		[System.ComponentModel.Browsable(true)]
		public System.Int32 TableHeaderBorderWidth
		{
			// A stored 9 reads as 9 here, while the same value on ButtonBorderWidth would read as
			// 5.
			get { return (System.Int32)this.GetIndexedValue("TableHeaderBorderWidth", typeof(System.Int32)); }
			set { baseHmiObject["TableHeaderBorderWidth"] = value; }
		}
		// Inclusive 0 to 5.
		public bool TableHeaderBorderWidth_IsValid(System.Int32 currentValue)
		{
			if (currentValue < 0)
				return false;
			if (currentValue > 5)
				return false;
			return true;
		}

		// Corner radius of the table header, 0 to 10, not clamped on read, unlike
		// ButtonCornerRadius.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue=0, MaxValue=10)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "0")]
		[System.ComponentModel.Category("TableHeaderBorder")]
		[System.ComponentModel.Browsable(true)]
		public System.Int32 TableHeaderCornerRadius
		{
			// Raw read.
			get { return (System.Int32)this.GetIndexedValue("TableHeaderCornerRadius", typeof(System.Int32)); }
			set { baseHmiObject["TableHeaderCornerRadius"] = value; }
		}
		// 0 and 10 pass, 11 fails.
		public bool TableHeaderCornerRadius_IsValid(System.Int32 currentValue)
		{
			if (currentValue < 0)
				return false;
			if (currentValue > 10)
				return false;
			return true;
		}

		// Edge style of the table header. Its Range lists only InsetStyle and Solid, while its
		// DefaultValue attribute is Style3D, which TableHeaderEdgeStyle_IsValid rejects.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIEnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(new object[] { Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.InsetStyle, Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Solid })]
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle), "Style3D")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.Category("TableHeaderBorder")]
		[System.ComponentModel.Browsable(true)]
		public Siemens.Welrator.Hmi.Utah.GraphX.LineStyle TableHeaderEdgeStyle
		{
			get {
			
			// Unboxing to LineStyle.
			Siemens.Welrator.Hmi.Utah.GraphX.LineStyle result = (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)this.GetIndexedValue("TableHeaderEdgeStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle));
			
			Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults defaultValueCacheResult;		
			object defaultValue;
			
			// For example, a stored Style3D fails the check and sends the getter to
			// GetDefaultValue; a stored Solid is returned directly.
			if (TableHeaderEdgeStyle_IsValid(result) == false)
				{

					// Lookup under the same key as the read.
					defaultValue = this.GetDefaultValue("TableHeaderEdgeStyle", out defaultValueCacheResult);

					// Skipped leaves the rejected value, so Style3D can still come back.
					if (defaultValueCacheResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Skipped)
					{
						// The default is not checked again, so whatever GetDefaultValue yields is
						// returned even if the validator would reject it.
						result = (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle) defaultValue;
					
					}
				}
			
			return result; }
			set { baseHmiObject["TableHeaderEdgeStyle"] = value; }
		}
		// Accepts only InsetStyle and Solid, matching the Range attribute and not the DefaultValue
		// attribute.
		public bool TableHeaderEdgeStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle currentValue)
		{
			switch(currentValue)
			{
				case Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.InsetStyle: break;
				case Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Solid: break;
				default: return false;
			}
			return true;
		}

		// First gradient color of the table header.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "LightGray")]
		[System.ComponentModel.Category("TableHeaderFillStyle")]
		[System.ComponentModel.Description("TableHeaderFirstGradientColor")]
		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color TableHeaderFirstGradientColor
		{
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("TableHeaderFirstGradientColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["TableHeaderFirstGradientColor"] = value; }
		}

		// First gradient offset of the table header, 0 to 15 with default 15, not clamped on read.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue=0, MaxValue=15)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "15")]
		[System.ComponentModel.Category("TableHeaderFillStyle")]
		[System.ComponentModel.Description("TableHeaderFirstGradientOffset")]
		[System.ComponentModel.Browsable(true)]
		public System.Int32 TableHeaderFirstGradientOffset
		{
			// Raw read.
			get { return (System.Int32)this.GetIndexedValue("TableHeaderFirstGradientOffset", typeof(System.Int32)); }
			set { baseHmiObject["TableHeaderFirstGradientOffset"] = value; }
		}
		// 15 passes and 16 fails.
		public bool TableHeaderFirstGradientOffset_IsValid(System.Int32 currentValue)
		{
			if (currentValue < 0)
				return false;
			if (currentValue > 15)
				return false;
			return true;
		}

		// Font of the table header, read through an as-cast and GetNearestFont.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIFontTypeConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.NoCache(true)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Font), "Tahoma,15px")]
		[System.ComponentModel.Category("UTAH_TextFormat")]
		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Font TableHeaderFont
		{
			get { return GetNearestFont(this.GetIndexedValue("TableHeaderFont", typeof(System.Drawing.Font)) as System.Drawing.Font ); }
			set { baseHmiObject["TableHeaderFont"] = value; }
		}

		// Middle gradient color of the table header.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0x9999CC")]
		[System.ComponentModel.Category("TableHeaderFillStyle")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color TableHeaderMiddleGradientColor
		{
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("TableHeaderMiddleGradientColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["TableHeaderMiddleGradientColor"] = value; }
		}

		// The four header paddings are read-only ints, hidden and unchecked, and the unboxing
		// needs a boxed Int32.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "0")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("TableHeaderPaddingBottom")]
		public System.Int32 TableHeaderPaddingBottom
		{
			get { return (System.Int32)this.GetIndexedValue("TableHeaderPaddingBottom", typeof(System.Int32)); }
		}

		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "0")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("TableHeaderPaddingLeft")]
		public System.Int32 TableHeaderPaddingLeft
		{
			// Raw read of the left padding.
			get { return (System.Int32)this.GetIndexedValue("TableHeaderPaddingLeft", typeof(System.Int32)); }
		}

		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "0")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("TableHeaderPaddingRight")]
		public System.Int32 TableHeaderPaddingRight
		{
			// Raw read of the right padding.
			get { return (System.Int32)this.GetIndexedValue("TableHeaderPaddingRight", typeof(System.Int32)); }
		}

		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "0")]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("TableHeaderPaddingTop")]
		public System.Int32 TableHeaderPaddingTop
		{
			// Raw read of the top padding.
			get { return (System.Int32)this.GetIndexedValue("TableHeaderPaddingTop", typeof(System.Int32)); }
		}

		// Second gradient color of the table header.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "DarkGray")]
		[System.ComponentModel.Category("TableHeaderFillStyle")]
		[System.ComponentModel.Description("TableHeaderSecondGradientColor")]
		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color TableHeaderSecondGradientColor
		{
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("TableHeaderSecondGradientColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["TableHeaderSecondGradientColor"] = value; }
		}

		// Second gradient offset of the table header, 0 to 15, not clamped.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue=0, MaxValue=15)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "15")]
		[System.ComponentModel.Category("TableHeaderFillStyle")]
		[System.ComponentModel.Description("TableHeaderSecondGradientOffset")]
		[System.ComponentModel.Browsable(true)]
		public System.Int32 TableHeaderSecondGradientOffset
		{
			// Returned as stored.
			get { return (System.Int32)this.GetIndexedValue("TableHeaderSecondGradientOffset", typeof(System.Int32)); }
			set { baseHmiObject["TableHeaderSecondGradientOffset"] = value; }
		}
		// Same bounds as the first header offset.
		public bool TableHeaderSecondGradientOffset_IsValid(System.Int32 currentValue)
		{
			if (currentValue < 0)
				return false;
			if (currentValue > 15)
				return false;
			return true;
		}

		// Stored button height. The cast unboxes a ushort, so a boxed int in storage throws
		// InvalidCastException even if its value fits.
		[System.ComponentModel.Browsable(false)]
		public ushort ToolBar_ButtonsHeight
		{
			// Independent of the static ToolbarButtonHeight constant.
			get { return (ushort)this.GetIndexedValue("ToolBar_ButtonsHeight", typeof(ushort)); }
		}

		// Stored button width, with the same ushort unboxing rule.
		[System.ComponentModel.Browsable(false)]
		public ushort ToolBar_ButtonsWidth
		{
			get { return (ushort)this.GetIndexedValue("ToolBar_ButtonsWidth", typeof(ushort)); }
		}

		// Toolbar position with default Bottom; raw enum read.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.ToolbarPosition), "Bottom")]
		[System.ComponentModel.Category("Toolbar/General")]
		[System.ComponentModel.Browsable(true)]
		public Siemens.Welrator.Hmi.Utah.GraphX.Controls.ToolbarPosition ToolbarAlignment
		{
			get { return (Siemens.Welrator.Hmi.Utah.GraphX.Controls.ToolbarPosition)this.GetIndexedValue("ToolbarAlignment", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.ToolbarPosition)); }
			set { baseHmiObject["ToolbarAlignment"] = value; }
		}

		// Background color of the toolbar.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xCCCCCC")]
		[System.ComponentModel.Category("Toolbar/General")]
		public System.Drawing.Color ToolbarBackgroundColor
		{
			get { return GetNearestColor((System.Drawing.Color)this.GetIndexedValue("ToolbarBackgroundColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["ToolbarBackgroundColor"] = value; }
		}

		// Read-only int with no setter, hidden from the grid.
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "0")]
		[System.ComponentModel.Category("Toolbar/Buttons")]
		[System.ComponentModel.Browsable(false)]
		public System.Int32 ToolbarButtonClick
		{
			get { return (System.Int32)this.GetIndexedValue("ToolbarButtonClick", typeof(System.Int32)); }
		}

		// Settings rows for the toolbar buttons; null when no list of this type is stored.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.UIToolbarButtonDropDownEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.Category("Toolbar/Buttons")]
		[System.ComponentModel.Browsable(true)]
		public System.Collections.Generic.IList<Siemens.Welrator.Hmi.Utah.GraphX.Controls.SysDiagViewer.ToolbarButtonGridRowData> ToolbarButtonSettings
		{
			// As-cast to the list interface.
			get { return this.GetIndexedValue("ToolbarButtonSettings", typeof(System.Collections.Generic.IList<Siemens.Welrator.Hmi.Utah.GraphX.Controls.SysDiagViewer.ToolbarButtonGridRowData>)) as System.Collections.Generic.IList<Siemens.Welrator.Hmi.Utah.GraphX.Controls.SysDiagViewer.ToolbarButtonGridRowData>; }
			set { baseHmiObject["ToolbarButtonSettings"] = value; }
		}

		// Top edge, -32767 to 32767, same range as Left.
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue=-32767, MaxValue=32767)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "0")]
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.Browsable(true)]
		public System.Int32 Top
		{
			// Raw read.
			get { return (System.Int32)this.GetIndexedValue("Top", typeof(System.Int32)); }
			set { baseHmiObject["Top"] = value; }
		}
		// -32768 fails, 0 passes.
		public bool Top_IsValid(System.Int32 currentValue)
		{
			if (currentValue < -32767)
				return false;
			if (currentValue > 32767)
				return false;
			return true;
		}

		// Read-only column order; the as-cast yields null for a non-array.
		[System.ComponentModel.Browsable(false)]
		public System.Int32[] UnitViewColumnOrder
		{
			get { return this.GetIndexedValue("UnitViewColumnOrder", typeof(System.Int32[])) as System.Int32[]; }
		}

		// Visibility of the update button on the toolbar.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "true")]
		[System.ComponentModel.Category("Toolbar/Buttons")]
		[System.ComponentModel.Browsable(true)]
		public System.Boolean UpdateButtonVisible
		{
			get { return (System.Boolean)this.GetIndexedValue("UpdateButtonVisible", typeof(System.Boolean)); }
			set { baseHmiObject["UpdateButtonVisible"] = value; }
		}

		// Whether the first button gradient is used.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "True")]
		[System.ComponentModel.Category("ButtonFillStyle")]
		[System.ComponentModel.Description("UseButtonFirstGradient")]
		[System.ComponentModel.Browsable(true)]
		public System.Boolean UseButtonFirstGradient
		{
			get { return (System.Boolean)this.GetIndexedValue("UseButtonFirstGradient", typeof(System.Boolean)); }
			set { baseHmiObject["UseButtonFirstGradient"] = value; }
		}

		// Whether the second button gradient is used.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "True")]
		[System.ComponentModel.Category("ButtonFillStyle")]
		[System.ComponentModel.Description("UseButtonSecondGradient")]
		[System.ComponentModel.Browsable(true)]
		public System.Boolean UseButtonSecondGradient
		{
			get { return (System.Boolean)this.GetIndexedValue("UseButtonSecondGradient", typeof(System.Boolean)); }
			set { baseHmiObject["UseButtonSecondGradient"] = value; }
		}

		// Whether the design color schema is used.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "false")]
		[System.ComponentModel.Category("UTAH_Designs")]
		[System.ComponentModel.Browsable(true)]
		public System.Boolean UseDesignColorSchema
		{
			get { return (System.Boolean)this.GetIndexedValue("UseDesignColorSchema", typeof(System.Boolean)); }
			set { baseHmiObject["UseDesignColorSchema"] = value; }
		}

		// Whether the first header gradient is used.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "True")]
		[System.ComponentModel.Category("TableHeaderFillStyle")]
		[System.ComponentModel.Description("UseTableHeaderFirstGradient")]
		[System.ComponentModel.Browsable(true)]
		public System.Boolean UseTableHeaderFirstGradient
		{
			get { return (System.Boolean)this.GetIndexedValue("UseTableHeaderFirstGradient", typeof(System.Boolean)); }
			set { baseHmiObject["UseTableHeaderFirstGradient"] = value; }
		}

		// Whether the second header gradient is used.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "True")]
		[System.ComponentModel.Category("TableHeaderFillStyle")]
		[System.ComponentModel.Description("UseTableHeaderSecondGradient")]
		[System.ComponentModel.Browsable(true)]
		public System.Boolean UseTableHeaderSecondGradient
		{
			get { return (System.Boolean)this.GetIndexedValue("UseTableHeaderSecondGradient", typeof(System.Boolean)); }
			set { baseHmiObject["UseTableHeaderSecondGradient"] = value; }
		}

		// View type. The Range and the validator accept only SplittedView, while the DefaultValue
		// attribute names Complex, so a stored Complex fails the check and goes to the default
		// lookup.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(new object[] { Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticViewType.SplittedView})]
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticViewType), "Complex")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.Browsable(false)]
		public Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticViewType ViewType
		{
			get {
			
			// Unboxing to the view-type enum.
			Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticViewType result = (Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticViewType)this.GetIndexedValue("ViewType", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticViewType));
			
			Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults defaultValueCacheResult;		
			object defaultValue;
			
			// Only SplittedView skips the fallback.
			if (ViewType_IsValid(result) == false)
				{

					// Lookup under the same key.
					defaultValue = this.GetDefaultValue("ViewType", out defaultValueCacheResult);

					// Skipped keeps the rejected value.
					if (defaultValueCacheResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Skipped)
					{
						// The default is taken unchecked.
						result = (Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticViewType) defaultValue;
					
					}
				}
			
			return result; }
			set { baseHmiObject["ViewType"] = value; }
		}
		// One accepted member.
		public bool ViewType_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticViewType currentValue)
		{
			switch(currentValue)
			{
				case Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticViewType.SplittedView: break;
				default: return false;
			}
			return true;
		}

		// Visibility of the item, hidden; editor named by a string.
		[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic)]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean), "true")]
		[System.ComponentModel.Category("UTAH_Misc")]
		[System.ComponentModel.Browsable(false)]
		public System.Boolean Visible
		{
			// Needs a boxed bool.
			get { return (System.Boolean)this.GetIndexedValue("Visible", typeof(System.Boolean)); }
			set { baseHmiObject["Visible"] = value; }
		}

		// Width, 0 to 5000 with default 600, not clamped on read.
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
		[Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue=0, MaxValue=5000)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Dynamic | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Indirect)]
		[System.ComponentModel.DefaultValue(typeof(System.Int32), "600")]
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.Browsable(true)]
		public System.Int32 Width
		{
			// Raw read.
			get { return (System.Int32)this.GetIndexedValue("Width", typeof(System.Int32)); }
			set { baseHmiObject["Width"] = value; }
		}
		// 0 and 5000 pass, -1 and 5001 fail.
		public bool Width_IsValid(System.Int32 currentValue)
		{
			if (currentValue < 0)
				return false;
			if (currentValue > 5000)
				return false;
			return true;
		}

	#endregion
	
	}
}
