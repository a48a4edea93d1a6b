/*
 * Exposes a screen-window item as a typed proxy whose attributes drive designer categories,
 * editors, defaults and ranges. Each property reads through the inherited GetIndexedValue, passing
 * its key name and expected type, and writes by assigning to the IPropertyAccess indexer of the
 * wrapped object under the same key. The wrapped object is held twice: by the base proxy, as an
 * HmiScreenItem, and by the baseHmiObject field here as IPropertyAccess, and the BaseHmiObject
 * setter keeps the two in step. Numeric properties that carry a RangeAttribute have a matching
 * _IsValid method with the same bounds, while their setters do no checking of their own.
 * GetTargetType registers the item's type name with TypeResolver on its first call and resolves it
 * on every call, and CreateProxy wraps another object in a fresh proxy of this class.
 */
namespace Siemens.Welrator.Hmi.Utah.Device {
    using System;
    using System.ComponentModel;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.UI;
    using System.Drawing.Design;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
    
    
    /// <summary>
    /// Create proxy objects for the Utah-Type 'Siemens.Welrator.Hmi.Utah.GraphX.ScreenWindow'.
    /// </summary>
    [DesignerCategory(@"None")]
    [DesignerAttribute(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Design.ScreenItemViewScreenWindowDesigner))]
    [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.InvisiblePropertyConverter))]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_ScreenWindow : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem {
        
        /// <summary>
        /// Guards the one-time registration in GetTargetType: it starts true, and the first call
        /// flips it to false after registering. Being static, it is shared by every instance of
        /// this proxy class rather than kept per object.
        /// </summary>
        private static bool IsNotRegistered = true;
        
        /// <summary>
        /// Second reference to the wrapped object, typed as IPropertyAccess so that every setter in
        /// this class can write through its string indexer. The constructor sets it, and the
        /// BaseHmiObject setter updates it. If it is null, each setter here throws a
        /// NullReferenceException.
        /// </summary>
        private IPropertyAccess baseHmiObject;
        
        /// <summary>
        /// Hands the wrapped object to the base proxy cast to HmiScreenItem and also keeps it in
        /// baseHmiObject for writes. The cast is a direct cast, so an argument that is not an
        /// HmiScreenItem fails with an InvalidCastException before the field is assigned, and no
        /// half-built proxy results.
        /// </summary>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_ScreenWindow(IPropertyAccess BaseHmiObject) : 
                base((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)BaseHmiObject) {
            this.baseHmiObject = BaseHmiObject;
        }
        
        /// <summary>
        /// Returns the base object to which all interface calls should be delegated.
        /// </summary>
        public override IHmiObject BaseHmiObject {
            // Reads only the base proxy's copy; the local baseHmiObject field is not consulted, so
            // getter and setters can disagree only if the base copy is changed some other way.
            get {
                return base.BaseHmiObject;
            }
            set {
                // The base is updated first so that reads through the base proxy see the new
                // object, and only then is the local field brought in line, which keeps later
                // setters in this class writing to the same object the base holds.
                base.BaseHmiObject = value;
                // Uses "as", so a new object that does not implement IPropertyAccess leaves the
                // field null instead of throwing; the assignment itself succeeds, but every later
                // property setter in this class then throws a NullReferenceException.
                baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess;
            }
        }
        
        /// <summary>
        /// Factory used through the inherited proxy interface: it ignores this instance's own
        /// wrapped object and builds an independent proxy around the given one.
        /// </summary>
        public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject) {
            // The argument is cast to IPropertyAccess here and to HmiScreenItem again inside the
            // constructor, so the object must satisfy both, or an InvalidCastException is thrown
            // at whichever cast fails first.
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_ScreenWindow(((IPropertyAccess)(hmiObject)));
        }
        
        /// <summary>
        /// Returns the runtime type that this proxy stands for. Registration has to happen before
        /// the first Resolve for this name, which is why both steps live in the same method in that
        /// order.
        /// </summary>
        public static Type GetTargetType() {
            // Only the first call registers. Later calls skip straight to Resolve, so the mapping
            // is passed to TypeResolver once per process rather than once per proxy.
            if (IsNotRegistered) {
                // The flag is cleared only after RegisterType returns. If registration throws, the
                // flag stays true and the next call tries again.
                TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.ScreenWindow", "Siemens.Welrator.Hmi.GraphX.GraphXScreen");
                IsNotRegistered = false;
            }
            // Runs on every call, including the first, so the result always comes from
            // TypeResolver rather than from a cached field here.
            return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.ScreenWindow");
        }
        
        /// <summary>
        /// This property is used to identify which kind of connections are allowed for this screen item.
        /// </summary>
        public static bool AllTagTypesAllowed {
            // Constant answer: the window accepts every kind of tag connection, with no
            // per-instance state involved.
            get {
                return true;
            }
        }
        
        /// <summary>
        /// Gets sets the AdaptScreenToWindow-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(bool), "false")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Constant)]
        [CategoryAttribute("UTAH_Appearance")]
        public bool AdaptScreenToWindow {
            get {
                // The (bool) cast unboxes whatever GetIndexedValue returns, so a null result
                // throws NullReferenceException and a value of another type throws
                // InvalidCastException; the same holds for every int, bool, enum, Rectangle, Point
                // and Size getter in this class.
                return ((bool)(this.GetIndexedValue("AdaptScreenToWindow", typeof(bool))));
            }
            set {
                // Writes straight to the wrapped object under the key "AdaptScreenToWindow" with
                // no check in between. The key string must match the one used by the getter, or
                // reads and writes would address different entries.
                this.baseHmiObject["AdaptScreenToWindow"] = value;
            }
        }
        
        /// <summary>
        /// Gets sets the AdaptWindowToScreen-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Constant)]
        [CategoryAttribute("UTAH_Appearance")]
        public bool AdaptWindowToScreen {
            get {
                // Reads the same way as AdaptScreenToWindow; unlike that property, this one
                // carries no RefreshProperties attribute.
                return ((bool)(this.GetIndexedValue("AdaptWindowToScreen", typeof(bool))));
            }
            set {
                this.baseHmiObject["AdaptWindowToScreen"] = value;
            }
        }
        
        /// <summary>
        /// Gets sets the BorderEnabled-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(bool), "True")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Constant)]
        [CategoryAttribute("UTAH_Appearance")]
        public bool BorderEnabled {
            get {
                // Defaults to true per its attribute, as do ShowCaption, ShowScrollBars and the
                // four Window...Enabled flags further down.
                return ((bool)(this.GetIndexedValue("BorderEnabled", typeof(bool))));
            }
            set {
                this.baseHmiObject["BorderEnabled"] = value;
            }
        }
        
        /// <summary>
        /// Gets sets the Bounds-Property.
        /// </summary>
        [BrowsableAttribute(false)]
        public System.Drawing.Rectangle Bounds {
            get {
                // Bounds is kept under its own key, separate from Left, Top, Width, Height,
                // Location and Size; each setter in this class writes only its own key, so the
                // proxy itself does nothing to keep these overlapping values in step.
                return ((System.Drawing.Rectangle)(this.GetIndexedValue("Bounds", typeof(System.Drawing.Rectangle))));
            }
            set {
                this.baseHmiObject["Bounds"] = value;
            }
        }
        
        /// <summary>
        /// Gets sets the CanBeGrouped-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(bool), "true")]
        [SupportedDynamicTypesAttribute()]
        [BrowsableAttribute(false)]
        public bool CanBeGrouped {
            get {
                // Read-only: there is no setter, so the value can be changed only on the wrapped
                // object itself, never through this proxy.
                return ((bool)(this.GetIndexedValue("CanBeGrouped", typeof(bool))));
            }
        }
        
        /// <summary>
        /// Gets sets the CaptionText-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(string), "")]
        [HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
        [TextCategoryAttribute(CategoryName="HMIScreenTC_Screen05")]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute((SupportedDynamicTypes.Constant | SupportedDynamicTypes.PropertyList))]
        [NoCacheAttribute(true)]
        [CategoryAttribute("UTAH_General")]
        public string CaptionText {
            get {
                // Uses "as string", so a stored value that is not a string comes back as null
                // instead of throwing; the same pattern applies to Name, ServerPrefix and
                // TagPrefix.
                return (this.GetIndexedValue("CaptionText", typeof(string)) as string);
            }
            set {
                this.baseHmiObject["CaptionText"] = value;
            }
        }
        
        /// <summary>
        /// Gets sets the Height-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(int), "192")]
        [RangeAttribute(MinValue=0, MaxValue=10000)]
        [EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute((SupportedDynamicTypes.Constant | SupportedDynamicTypes.PropertyList))]
        [CategoryAttribute("UTAH_Layout")]
        [BrowsableAttribute(true)]
        public int Height {
            get {
                // Plain unboxed read; the range 0 to 10000 from the RangeAttribute is not applied
                // here, and the same is true of the setter below.
                return ((int)(this.GetIndexedValue("Height", typeof(int))));
            }
            set {
                // Accepts any int, including negatives or values above 10000; callers that need
                // the range must call Height_IsValid first.
                this.baseHmiObject["Height"] = value;
            }
        }
        
        /// <summary>
        /// Inclusive bounds matching the RangeAttribute: 0 and 10000 return true, while -1 and
        /// 10001 return false. Width_IsValid uses the same bounds.
        /// </summary>
        public bool Height_IsValid(int currentValue) {
            return ((currentValue >= 0) 
                        && (currentValue <= 10000));
        }

        
        /// <summary>
        /// Gets sets the HorizontalScrollBarPosition-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(int), "0")]
        [RangeAttribute(MinValue=int.MinValue, MaxValue=int.MaxValue)]
        [EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute((SupportedDynamicTypes.Constant | SupportedDynamicTypes.PropertyList))]
        [CategoryAttribute("UTAH_Layout")]
        public int HorizontalScrollBarPosition {
            get {
                return ((int)(this.GetIndexedValue("HorizontalScrollBarPosition", typeof(int))));
            }
            set {
                this.baseHmiObject["HorizontalScrollBarPosition"] = value;
            }
        }
        
        public bool HorizontalScrollBarPosition_IsValid(int currentValue) {
            // The bounds equal the full int range, so any int passes; this matches the property's
            // RangeAttribute of int.MinValue to int.MaxValue, and LeftOffset, TopOffset and
            // VerticalScrollBarPosition follow the same pattern.
            return ((currentValue >= int.MinValue) 
                        && (currentValue <= int.MaxValue));
        }

        
        /// <summary>
        /// Gets sets the IndipendentWindow-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(bool), "false")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Constant)]
        [CategoryAttribute("UTAH_General")]
        public bool IndipendentWindow {
            get {
                // Reads the flag under the key spelled "IndipendentWindow"; the getter, the setter
                // and the property name all use that spelling, so changing one would break the
                // match with the stored key.
                return ((bool)(this.GetIndexedValue("IndipendentWindow", typeof(bool))));
            }
            set {
                this.baseHmiObject["IndipendentWindow"] = value;
            }
        }
        
        /// <summary>
        /// Gets sets the Layer-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(int), "0")]
        [RangeAttribute(MinValue=0, MaxValue=31)]
        [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.H" +
            "mi.GraphX.GraphXScreen")]
        [EditorAttribute("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX." +
            "GraphXScreen", typeof(UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute()]
        [CategoryAttribute("UTAH_Misc")]
        [BrowsableAttribute(true)]
        public int Layer {
            get {
                // Unboxed read with no range check; its designer editor and type converter are
                // named by string so that they can be loaded by name at design time.
                return ((int)(this.GetIndexedValue("Layer", typeof(int))));
            }
            set {
                this.baseHmiObject["Layer"] = value;
            }
        }
        
        /// <summary>
        /// Inclusive 0 to 31, which allows 32 distinct layers: 31 returns true and 32 returns
        /// false.
        /// </summary>
        public bool Layer_IsValid(int currentValue) {
            return ((currentValue >= 0) 
                        && (currentValue <= 31));
        }

        
        /// <summary>
        /// Gets sets the Left-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(int), "0")]
        [RangeAttribute(MinValue=-32767, MaxValue=32767)]
        [EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute((SupportedDynamicTypes.Constant | SupportedDynamicTypes.PropertyList))]
        [CategoryAttribute("UTAH_Layout")]
        [BrowsableAttribute(true)]
        public int Left {
            get {
                // Same unboxed read as the other int properties. The valid range is symmetric
                // around zero, unlike Width and Height.
                return ((int)(this.GetIndexedValue("Left", typeof(int))));
            }
            set {
                this.baseHmiObject["Left"] = value;
            }
        }
        
        /// <summary>
        /// Inclusive -32767 to 32767, so -32768, the smallest 16-bit value, returns false while
        /// -32767 returns true; Top_IsValid uses the same bounds.
        /// </summary>
        public bool Left_IsValid(int currentValue) {
            return ((currentValue >= -32767) 
                        && (currentValue <= 32767));
        }

        
        /// <summary>
        /// Gets sets the LeftOffset-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(int), "0")]
        [RangeAttribute(MinValue=int.MinValue, MaxValue=int.MaxValue)]
        [EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute((SupportedDynamicTypes.Constant | SupportedDynamicTypes.PropertyList))]
        [CategoryAttribute("UTAH_Layout")]
        public int LeftOffset {
            get {
                return ((int)(this.GetIndexedValue("LeftOffset", typeof(int))));
            }
            set {
                this.baseHmiObject["LeftOffset"] = value;
            }
        }
        
        public bool LeftOffset_IsValid(int currentValue) {
            // Covers the whole int range, so any int returns true, as with the other offset and
            // scroll position checks.
            return ((currentValue >= int.MinValue) 
                        && (currentValue <= int.MaxValue));
        }

        
        /// <summary>
        /// Gets sets the Location-Property.
        /// </summary>
        [PropertyChangedEventAttribute()]
        [IgnoreForScriptingAttribute()]
        [SupportedDynamicTypesAttribute((SupportedDynamicTypes.Constant | SupportedDynamicTypes.PropertyList))]
        [BrowsableAttribute(false)]
        [CategoryAttribute("UTAH_Layout")]
        public System.Drawing.Point Location {
            get {
                // Location is hidden from the property browser and marked to be ignored for
                // scripting; Left and Top carry the same position as separately stored keys.
                return ((System.Drawing.Point)(this.GetIndexedValue("Location", typeof(System.Drawing.Point))));
            }
            set {
                this.baseHmiObject["Location"] = value;
            }
        }
        
        /// <summary>
        /// Gets sets the MenuToolBarConfig-Property.
        /// </summary>
        [EditorAttribute("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.S" +
            "imatic.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi." +
            "Common")]
        [ApplicableType(".GraphX.MenusAndToolBars.HmiMenuToolBarConfiguration")]
        [ScriptPropertyTypeForScreenItems("char*", "")]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute((SupportedDynamicTypes.Constant | SupportedDynamicTypes.PropertyList))]
        [CategoryAttribute("UTAH_General")]
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle MenuToolBarConfig {
            get {
                // Uses "as HmiObjectHandle", so a missing or differently typed value yields null
                // rather than an exception; ScreenName below reads the same way.
                return (this.GetIndexedValue("MenuToolBarConfig", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle);
            }
            set {
                this.baseHmiObject["MenuToolBarConfig"] = value;
            }
        }
        
        /// <summary>
        /// Gets sets the MonitorNumber-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(int), "1")]
        [RangeAttribute(MinValue=1, MaxValue=4)]
        [EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Constant)]
        [CategoryAttribute("UTAH_General")]
        public int MonitorNumber {
            get {
                // Unboxed read; the attribute default is 1, which lies inside the range that
                // MonitorNumber_IsValid accepts.
                return ((int)(this.GetIndexedValue("MonitorNumber", typeof(int))));
            }
            set {
                this.baseHmiObject["MonitorNumber"] = value;
            }
        }
        
        /// <summary>
        /// Inclusive 1 to 4: 0 returns false, 1 through 4 return true, and 5 returns false.
        /// </summary>
        public bool MonitorNumber_IsValid(int currentValue) {
            return ((currentValue >= 1) 
                        && (currentValue <= 4));
        }

        
        /// <summary>
        /// Gets sets the Name-Property.
        /// </summary>
        [CharacterRestrictionAttribute(MaxTextLength=180)]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute()]
        [CategoryAttribute("UTAH_Misc")]
        [BrowsableAttribute(true)]
        public string Name {
            get {
                // Returned as a string or null; the 180-character limit from
                // CharacterRestrictionAttribute is not enforced by this getter or by the setter.
                return (this.GetIndexedValue("Name", typeof(string)) as string);
            }
            set {
                this.baseHmiObject["Name"] = value;
            }
        }
        
        /// <summary>
        /// Gets sets the ScreenName-Property.
        /// </summary>
        [EditorAttribute("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.S" +
            "imatic.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi." +
            "Common")]
        [ApplicableType(".GraphX.HmiScreen", Subtype="ScreenView")]
        [ScriptPropertyTypeForScreenItems("char*", "")]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute((SupportedDynamicTypes.Constant | SupportedDynamicTypes.PropertyList))]
        [CategoryAttribute("UTAH_General")]
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle ScreenName {
            get {
                // Handle to the screen shown inside the window. Its ApplicableType attribute
                // limits the picker to screens of subtype ScreenView, but the setter stores
                // whatever handle it is given.
                return (this.GetIndexedValue("ScreenName", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle);
            }
            set {
                this.baseHmiObject["ScreenName"] = value;
            }
        }
        
        /// <summary>
        /// Gets sets the ScreenScaleMode-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(Siemens.Welrator.Hmi.Utah.GraphX.ScreenScaleModeType), "Uniform")]
        [EditorAttribute(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Constant)]
        [CategoryAttribute("UTAH_Appearance")]
        public Siemens.Welrator.Hmi.Utah.GraphX.ScreenScaleModeType ScreenScaleMode {
            get {
                // The stored value is unboxed directly to ScreenScaleModeType, so an int stored
                // under this key would throw InvalidCastException instead of being converted to
                // the enum.
                return ((Siemens.Welrator.Hmi.Utah.GraphX.ScreenScaleModeType)(this.GetIndexedValue("ScreenScaleMode", typeof(Siemens.Welrator.Hmi.Utah.GraphX.ScreenScaleModeType))));
            }
            set {
                this.baseHmiObject["ScreenScaleMode"] = value;
            }
        }
        
        /// <summary>
        /// Gets sets the ServerPrefix-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(string), "")]
        [NoSearchAndRepelaceAttribute()]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute((SupportedDynamicTypes.Constant | SupportedDynamicTypes.PropertyList))]
        [BrowsableAttribute(false)]
        [CategoryAttribute("UTAH_Appearance")]
        public string ServerPrefix {
            get {
                // Hidden from the property browser but still fully readable and writable through
                // this proxy; a non-string stored value comes back as null.
                return (this.GetIndexedValue("ServerPrefix", typeof(string)) as string);
            }
            set {
                this.baseHmiObject["ServerPrefix"] = value;
            }
        }
        
        /// <summary>
        /// Gets sets the ShowCaption-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(bool), "True")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Constant)]
        [CategoryAttribute("UTAH_Appearance")]
        public bool ShowCaption {
            get {
                // Defaults to true; as with every setter here, the new value goes to the wrapped
                // object immediately and nothing is buffered in the proxy.
                return ((bool)(this.GetIndexedValue("ShowCaption", typeof(bool))));
            }
            set {
                this.baseHmiObject["ShowCaption"] = value;
            }
        }
        
        /// <summary>
        /// Gets sets the ShowScrollBars-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(bool), "True")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Constant)]
        [CategoryAttribute("UTAH_Appearance")]
        public bool ShowScrollBars {
            get {
                // Reads the same way as ShowCaption. Its default of true contrasts with
                // WindowOnTop and the Adapt flags, which default to false.
                return ((bool)(this.GetIndexedValue("ShowScrollBars", typeof(bool))));
            }
            set {
                this.baseHmiObject["ShowScrollBars"] = value;
            }
        }
        
        /// <summary>
        /// Gets sets the Size-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(System.Drawing.Size), "192,192")]
        [IgnoreForScriptingAttribute()]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute((SupportedDynamicTypes.Constant | SupportedDynamicTypes.PropertyList))]
        [BrowsableAttribute(false)]
        [CategoryAttribute("UTAH_Layout")]
        public System.Drawing.Size Size {
            get {
                // The default "192,192" matches the 192 defaults of Width and Height, but all
                // three are stored under separate keys and are not linked here.
                return ((System.Drawing.Size)(this.GetIndexedValue("Size", typeof(System.Drawing.Size))));
            }
            set {
                this.baseHmiObject["Size"] = value;
            }
        }
        
        /// <summary>
        /// Gets sets the TabIndex-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(int), "1")]
        [RangeAttribute(MinValue=0, MaxValue=32767)]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Constant)]
        [BrowsableAttribute(false)]
        public int TabIndex {
            get {
                // Default 1, range 0 to 32767; hidden from the property browser, but still
                // writable through the setter without any check.
                return ((int)(this.GetIndexedValue("TabIndex", typeof(int))));
            }
            set {
                this.baseHmiObject["TabIndex"] = value;
            }
        }
        
        /// <summary>
        /// Inclusive 0 to 32767: -1 returns false, unlike TabIndexAlpha_IsValid, which accepts it.
        /// </summary>
        public bool TabIndex_IsValid(int currentValue) {
            return ((currentValue >= 0) 
                        && (currentValue <= 32767));
        }

        
        /// <summary>
        /// Gets sets the TabIndexAlpha-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(int), "-1")]
        [RangeAttribute(MinValue=-1, MaxValue=32767)]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Constant)]
        [BrowsableAttribute(false)]
        public int TabIndexAlpha {
            get {
                // Default -1, which falls inside this property's own range but would fail
                // TabIndex_IsValid.
                return ((int)(this.GetIndexedValue("TabIndexAlpha", typeof(int))));
            }
            set {
                this.baseHmiObject["TabIndexAlpha"] = value;
            }
        }
        
        /// <summary>
        /// Inclusive -1 to 32767, so -1 returns true and -2 returns false.
        /// </summary>
        public bool TabIndexAlpha_IsValid(int currentValue) {
            return ((currentValue >= -1) 
                        && (currentValue <= 32767));
        }

        
        /// <summary>
        /// Gets sets the TagPrefix-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(string), "")]
        [DependsOnAttribute(new string[] {
                "ScreenName",
                "ProcessTag"})]
        [CharacterRestrictionAttribute(MinTextLength=0, MaxTextLength=128, IsMultiline=false)]
        [NoSearchAndRepelaceAttribute()]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute((SupportedDynamicTypes.Constant | SupportedDynamicTypes.PropertyList))]
        [CategoryAttribute("UTAH_General")]
        public string TagPrefix {
            get {
                // Returned as a string or null. The DependsOn attribute lists ScreenName and
                // ProcessTag, but this getter reads only the TagPrefix key.
                return (this.GetIndexedValue("TagPrefix", typeof(string)) as string);
            }
            set {
                // Stores the value as given; the 128-character, single-line restriction from the
                // attribute is not checked here.
                this.baseHmiObject["TagPrefix"] = value;
            }
        }
        
        /// <summary>
        /// Gets sets the Top-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(int), "0")]
        [RangeAttribute(MinValue=-32767, MaxValue=32767)]
        [EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute((SupportedDynamicTypes.Constant | SupportedDynamicTypes.PropertyList))]
        [CategoryAttribute("UTAH_Layout")]
        [BrowsableAttribute(true)]
        public int Top {
            get {
                return ((int)(this.GetIndexedValue("Top", typeof(int))));
            }
            set {
                this.baseHmiObject["Top"] = value;
            }
        }
        
        public bool Top_IsValid(int currentValue) {
            // Same inclusive -32767 to 32767 bounds as Left_IsValid, so -32768 returns false.
            return ((currentValue >= -32767) 
                        && (currentValue <= 32767));
        }

        
        /// <summary>
        /// Gets sets the TopOffset-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(int), "0")]
        [RangeAttribute(MinValue=int.MinValue, MaxValue=int.MaxValue)]
        [EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute((SupportedDynamicTypes.Constant | SupportedDynamicTypes.PropertyList))]
        [CategoryAttribute("UTAH_Layout")]
        public int TopOffset {
            get {
                return ((int)(this.GetIndexedValue("TopOffset", typeof(int))));
            }
            set {
                this.baseHmiObject["TopOffset"] = value;
            }
        }
        
        public bool TopOffset_IsValid(int currentValue) {
            // Accepts any int; the property's RangeAttribute spans the whole int range.
            return ((currentValue >= int.MinValue) 
                        && (currentValue <= int.MaxValue));
        }

        
        /// <summary>
        /// Gets sets the VerticalScrollBarPosition-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(int), "0")]
        [RangeAttribute(MinValue=int.MinValue, MaxValue=int.MaxValue)]
        [EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute((SupportedDynamicTypes.Constant | SupportedDynamicTypes.PropertyList))]
        [CategoryAttribute("UTAH_Layout")]
        public int VerticalScrollBarPosition {
            get {
                return ((int)(this.GetIndexedValue("VerticalScrollBarPosition", typeof(int))));
            }
            set {
                this.baseHmiObject["VerticalScrollBarPosition"] = value;
            }
        }
        
        public bool VerticalScrollBarPosition_IsValid(int currentValue) {
            // Full int range, so any int returns true, matching the HorizontalScrollBarPosition
            // check.
            return ((currentValue >= int.MinValue) 
                        && (currentValue <= int.MaxValue));
        }

        
        /// <summary>
        /// Gets sets the Visible-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(bool), "true")]
        [EditorAttribute("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siem" +
            "ens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute((SupportedDynamicTypes.Constant | SupportedDynamicTypes.PropertyList))]
        [CategoryAttribute("UTAH_Misc")]
        [BrowsableAttribute(true)]
        public bool Visible {
            get {
                // Unlike most boolean properties here, its editor is named by a string instead of
                // a typeof reference; reading and writing work the same way.
                return ((bool)(this.GetIndexedValue("Visible", typeof(bool))));
            }
            set {
                this.baseHmiObject["Visible"] = value;
            }
        }
        
        /// <summary>
        /// Gets sets the Width-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(int), "192")]
        [RangeAttribute(MinValue=0, MaxValue=10000)]
        [EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute((SupportedDynamicTypes.Constant | SupportedDynamicTypes.PropertyList))]
        [CategoryAttribute("UTAH_Layout")]
        [BrowsableAttribute(true)]
        public int Width {
            get {
                return ((int)(this.GetIndexedValue("Width", typeof(int))));
            }
            set {
                this.baseHmiObject["Width"] = value;
            }
        }
        
        /// <summary>
        /// Inclusive 0 to 10000, the same bounds as Height_IsValid: 0 returns true and 10001
        /// returns false.
        /// </summary>
        public bool Width_IsValid(int currentValue) {
            return ((currentValue >= 0) 
                        && (currentValue <= 10000));
        }

        
        /// <summary>
        /// Gets sets the WindowCloseEnabled-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(bool), "True")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Constant)]
        [CategoryAttribute("UTAH_Appearance")]
        public bool WindowCloseEnabled {
            get {
                // Defaults to true and carries RefreshProperties.Repaint, like the other
                // Window...Enabled flags that follow.
                return ((bool)(this.GetIndexedValue("WindowCloseEnabled", typeof(bool))));
            }
            set {
                this.baseHmiObject["WindowCloseEnabled"] = value;
            }
        }
        
        /// <summary>
        /// Gets sets the WindowMaximizeEnabled-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(bool), "True")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Constant)]
        [CategoryAttribute("UTAH_Appearance")]
        public bool WindowMaximizeEnabled {
            get {
                // Unboxed read of the stored bool; a null value under this key throws
                // NullReferenceException.
                return ((bool)(this.GetIndexedValue("WindowMaximizeEnabled", typeof(bool))));
            }
            set {
                this.baseHmiObject["WindowMaximizeEnabled"] = value;
            }
        }
        
        /// <summary>
        /// Gets sets the WindowMovingEnabled-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(bool), "True")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Constant)]
        [CategoryAttribute("UTAH_Appearance")]
        public bool WindowMovingEnabled {
            get {
                // Same read and write pattern as WindowMaximizeEnabled, under its own key.
                return ((bool)(this.GetIndexedValue("WindowMovingEnabled", typeof(bool))));
            }
            set {
                this.baseHmiObject["WindowMovingEnabled"] = value;
            }
        }
        
        /// <summary>
        /// Gets sets the WindowOnTop-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Constant)]
        [CategoryAttribute("UTAH_Appearance")]
        public bool WindowOnTop {
            get {
                // Defaults to false and, unlike the neighbouring Window flags, carries no
                // RefreshProperties attribute.
                return ((bool)(this.GetIndexedValue("WindowOnTop", typeof(bool))));
            }
            set {
                this.baseHmiObject["WindowOnTop"] = value;
            }
        }
        
        /// <summary>
        /// Gets sets the WindowSizingEnabled-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(bool), "True")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Constant)]
        [CategoryAttribute("UTAH_Appearance")]
        public bool WindowSizingEnabled {
            get {
                // Unboxed read of the stored bool under the WindowSizingEnabled key, which must
                // match the setter's key.
                return ((bool)(this.GetIndexedValue("WindowSizingEnabled", typeof(bool))));
            }
            set {
                this.baseHmiObject["WindowSizingEnabled"] = value;
            }
        }
        
        /// <summary>
        /// Gets sets the WindowStartupPosition-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(Siemens.Welrator.Hmi.Utah.GraphX.PositionMode), "AsConfigured")]
        [EditorAttribute(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Constant)]
        [CategoryAttribute("UTAH_General")]
        public Siemens.Welrator.Hmi.Utah.GraphX.PositionMode WindowStartupPosition {
            get {
                // Unboxed directly to PositionMode, whose attribute default is AsConfigured; a
                // value of any other type stored under this key throws InvalidCastException.
                return ((Siemens.Welrator.Hmi.Utah.GraphX.PositionMode)(this.GetIndexedValue("WindowStartupPosition", typeof(Siemens.Welrator.Hmi.Utah.GraphX.PositionMode))));
            }
            set {
                this.baseHmiObject["WindowStartupPosition"] = value;
            }
        }
        
        /// <summary>
        /// Gets sets the ZoomFactor-Property.
        /// </summary>
        [DefaultValueAttribute(typeof(int), "100")]
        [RangeAttribute(MinValue=2, MaxValue=800)]
        [EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute((SupportedDynamicTypes.Constant | SupportedDynamicTypes.PropertyList))]
        [CategoryAttribute("UTAH_General")]
        public int ZoomFactor {
            get {
                // Default 100, inside the range checked by ZoomFactor_IsValid; the getter itself
                // applies no range check.
                return ((int)(this.GetIndexedValue("ZoomFactor", typeof(int))));
            }
            set {
                this.baseHmiObject["ZoomFactor"] = value;
            }
        }
        
        /// <summary>
        /// Inclusive 2 to 800: 1 returns false, while the default 100 and the upper bound 800
        /// return true.
        /// </summary>
        public bool ZoomFactor_IsValid(int currentValue) {
            return ((currentValue >= 2) 
                        && (currentValue <= 800));
        }

        
        /// <summary>
        /// Adds a handler to the Activate-event.
        /// </summary>
        [ScriptEventAttribute(ScriptEvent.EventId.Default)]
        public event EventHandler Activate {
            add {
            }
            remove {
            }
        }
        
        /// <summary>
        /// Adds a handler to the ObjectChange-event.
        /// </summary>
        [ScriptEventAttribute(ScriptEvent.EventId.ObjectChange)]
        public event EventHandler ObjectChange {
            add {
            }
            remove {
            }
        }
    }
}
