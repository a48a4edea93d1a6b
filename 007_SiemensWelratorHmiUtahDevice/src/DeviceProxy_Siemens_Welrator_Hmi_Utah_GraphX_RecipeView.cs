/*
 * Exposes the settings of a recipe-view screen item as typed properties over a store keyed by
 * property name. Each getter reads its value through the inherited GetIndexedValue under the
 * property's own name and casts it. Each setter writes straight into the IPropertyAccess indexer
 * held in baseHmiObject, so reads and writes reach the same object by different paths. Several
 * bounded integer getters clamp what they read. Enum getters paired with an _IsValid method fall
 * back to the inherited GetDefaultValue when the stored value is outside the allowed set, while
 * every property setter stores its argument unchanged. The static GetTargetType registers a
 * type-name mapping with TypeResolver on its first call and resolves the target type on every
 * call.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.GraphX;
    using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
    using Siemens.Welrator.Hmi.Utah.GraphX.Design;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Reflection;
    /// <summary>
    /// The designer, toolbox-bitmap, color, font and script-group attributes describe the wrapped
    /// item to design-time tooling, and DefaultMember names "Item" as the default member for
    /// reflection. The class adds the recipe-view properties to the inherited screen-item proxy. It
    /// reads through the base class's GetIndexedValue and writes through its own IPropertyAccess
    /// reference.
    /// </summary>
    [AnimationAppearanceBackColor("BackColor"), AnimationAppearanceFlashing("Flashing"), AnimationAppearanceForeColor("ForeColor"), ColorPropertyNames(Pipette_BackColor="BackColor", Pipette_TextColor="ForeColor"), DefaultMember("Item"), FontPropertyName(FontPropertyName="Font"), ScriptEventGroup("OCX"), ToolboxBitmap(typeof(RecipeView), "RecipeView.SmallImage"), Designer(typeof(ScreenItemViewRecipeViewDesigner)), DesignerCategory("None")]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_RecipeView : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {
        /// <summary>
        /// Typed reference to the same object the base class wraps, used by every setter as its
        /// write target. The constructor sets it and the BaseHmiObject setter refreshes it. If it
        /// ends up null, the setters throw NullReferenceException; getters in this class never
        /// touch it.
        /// </summary>
        private IPropertyAccess baseHmiObject;

        /// <summary>
        /// Starts true and is cleared after the first GetTargetType call registers the type-name
        /// mapping. It is static, so one registration covers every instance and every proxy built
        /// through CreateProxy.
        /// </summary>
        private static bool IsNotRegistered = true;

        /// <summary>
        /// Passes the same object to the base constructor cast as HmiScreenItem and keeps it here
        /// as IPropertyAccess, so the argument has to be both. A wrong type makes the base cast
        /// throw InvalidCastException before this field is assigned. The cast itself lets a null
        /// reference through.
        /// </summary>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_RecipeView(IPropertyAccess BaseHmiObject) : base((HmiScreenItem) BaseHmiObject)
        {
            this.baseHmiObject = BaseHmiObject;
        }

        /// <summary>
        /// Replacing the wrapped object has to update two references: the base property, which the
        /// getters read through, and the local field, which the setters write to.
        /// </summary>
        public override IHmiObject BaseHmiObject
        {
            get
            {
                return base.BaseHmiObject;
            }
            set
            {
                // The base is updated first and the field second. The as cast yields null when the
                // new object does not implement IPropertyAccess, so nothing throws here, but later
                // setters then have no write target.
                base.BaseHmiObject = value;
                this.baseHmiObject = value as IPropertyAccess;
            }
        }

        /// <summary>
        /// Factory that wraps another object of the same kind in a new proxy on each call. The hard
        /// cast throws InvalidCastException when hmiObject is not an IPropertyAccess. The base
        /// constructor additionally casts it to HmiScreenItem.
        /// </summary>
        public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
        {
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_RecipeView((IPropertyAccess) hmiObject);
        }

        /// <summary>
        /// Returns the runtime type this proxy stands for. The first call maps the screen-item type
        /// name onto a controls type name in TypeResolver. Every call, including the first, then
        /// resolves the screen-item name, so the result depends on that registration.
        /// </summary>
        public static Type GetTargetType()
        {
            // Registration happens on the first call; later calls skip straight to Resolve.
            if (IsNotRegistered)
            {
                TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.RecipeView", "Siemens.Welrator.Hmi.GraphX.Controls.PropertyView");
                // The flag is cleared only after RegisterType returns, so if registration throws,
                // the flag stays true and the next call tries to register again.
                IsNotRegistered = false;
            }
            // Resolve runs on every call and its result is not cached in this class.
            return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.RecipeView");
        }

        /// <summary>
        /// The static capability flags below can be read without an instance. AdvancedView reports
        /// true unconditionally.
        /// </summary>
        public static bool AdvancedView
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Delegates to ScreenItemView instead of fixing a value, so this returns whatever that
        /// static property returns at the moment of the call.
        /// </summary>
        public static bool AllTagTypesAllowed
        {
            get
            {
                return ScreenItemView.AllTagTypesAllowed;
            }
        }

        /// <summary>
        /// Constant true.
        /// </summary>
        public static bool IsVerticalScrollBarEnabled
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Constant true.
        /// </summary>
        public static bool PlcUDTFilter
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Constant false, the only one of these static flags fixed to false.
        /// </summary>
        public static bool ProhibitDataRecordTagInOnlySimpleView
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Hidden from property grids by Browsable(false). The as cast returns null when
        /// GetIndexedValue returns null or anything other than a byte array, so callers must expect
        /// null rather than an empty array.
        /// </summary>
        [Browsable(false)]
        public byte[] AdvancedButtonPositions
        {
            get
            {
                return (this.GetIndexedValue("AdvancedButtonPositions", typeof(byte[])) as byte[]);
            }
            set
            {
                // Stored as given, with no length or content check in this class.
                this.baseHmiObject["AdvancedButtonPositions"] = value;
            }
        }

        /// <summary>
        /// Shown in the grid under UTAH_General with a check-box editor. DefaultValue true lets
        /// designers tell when the value differs from its default.
        /// </summary>
        [DefaultValue(typeof(bool), "true"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Description("Allow edit"), Category("UTAH_General"), Browsable(true), MapProperty("AllowInput")]
        public bool AllowEdit
        {
            get
            {
                // Unboxes the stored object directly to bool. A null result throws
                // NullReferenceException and a boxed value of another type throws
                // InvalidCastException. Every value-typed getter in this class that unboxes
                // without as follows the same rule.
                return (bool) this.GetIndexedValue("AllowEdit", typeof(bool));
            }
            set
            {
                // The setter writes under the key the getter reads, "AllowEdit", and not under the
                // name given in MapProperty ("AllowInput").
                this.baseHmiObject["AllowEdit"] = value;
            }
        }

        /// <summary>
        /// Object handle restricted by ApplicableType. The editor is named by an assembly-qualified
        /// string, so it is loaded by name rather than referenced at compile time. The getter's as
        /// cast gives null both when nothing is stored and when the value is not an
        /// HmiObjectHandle.
        /// </summary>
        [ApplicableType(".RTSecurity.HmiRTAuthorization"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor)), TypeConverter(typeof(HmiObjectHandleTypeConverter)), Category("UTAH_Security"), Browsable(true)]
        public HmiObjectHandle Authorization
        {
            get
            {
                return (this.GetIndexedValue("Authorization", typeof(HmiObjectHandle)) as HmiObjectHandle);
            }
            set
            {
                this.baseHmiObject["Authorization"] = value;
            }
        }

        /// <summary>
        /// Hidden from the grid but still readable and writable from code. RefreshProperties.All
        /// asks the property grid to re-query all properties after this one changes.
        /// </summary>
        [Description("Back button is visible"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), MapProperty("BackButtonVisible"), Browsable(false), Category("UTAH_Toolbar"), RefreshProperties(RefreshProperties.All), DefaultValue(typeof(bool), "true")]
        public bool BackButtonVisible
        {
            get
            {
                return (bool) this.GetIndexedValue("BackButtonVisible", typeof(bool));
            }
            set
            {
                this.baseHmiObject["BackButtonVisible"] = value;
            }
        }

        /// <summary>
        /// Color getters read a Color and pass it through the inherited GetNearestColor before
        /// returning it, while setters store the color exactly as given. Reading back therefore
        /// yields GetNearestColor applied to what was written, not the written value itself.
        /// </summary>
        [Category("UTAH_Appearance"), TypeConverter(typeof(ColorToRGBConverter)), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), MapProperty("BackColor"), DefaultValue(typeof(Color), "0xCCCCCC"), Browsable(true), Description("Back Color of control")]
        public Color BackColor
        {
            get
            {
                // The unboxing cast to Color throws if the store holds null or a non-Color value;
                // only afterwards is GetNearestColor applied.
                return base.GetNearestColor((Color) this.GetIndexedValue("BackColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["BackColor"] = value;
            }
        }

        /// <summary>
        /// The frame properties in the ControlFrame category (border colors, BorderWidth,
        /// CornerRadius, EdgeStyle and the paddings) carry no MapProperty attribute.
        /// </summary>
        [DefaultValue(typeof(Color), "White"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), Category("ControlFrame"), Browsable(true)]
        public Color BorderBackColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("BorderBackColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["BorderBackColor"] = value;
            }
        }

        /// <summary>
        /// Frame border color, read through GetNearestColor like the other color getters in this
        /// class.
        /// </summary>
        [DefaultValue(typeof(Color), "Black"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), Category("ControlFrame"), Browsable(true)]
        public Color BorderColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("BorderColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["BorderColor"] = value;
            }
        }

        /// <summary>
        /// Range declares 0 to 10. The getter enforces the same bounds by clamping, but the setter
        /// stores any integer, so an out-of-range value persists in the store.
        /// </summary>
        [DefaultValue(typeof(int), "0"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.Repaint), Category("ControlFrame"), Range(MinValue=0, MaxValue=10), Browsable(true)]
        public int BorderWidth
        {
            get
            {
                // The raw integer is clamped on every read. A stored 15 reads back as 10 and a
                // stored -2 as 0, while the stored value itself stays 15 or -2.
                return this.BorderWidth_GetNearestLimit((int) this.GetIndexedValue("BorderWidth", typeof(int)));
            }
            set
            {
                this.baseHmiObject["BorderWidth"] = value;
            }
        }

        /// <summary>
        /// Public check with the same inclusive bounds as the clamp: 0 and 10 return true, -1 and
        /// 11 return false.
        /// </summary>
        public bool BorderWidth_IsValid(int currentValue)
        {
            return currentValue >= 0 && currentValue <= 10;
        }

        /// <summary>
        /// Clamps into 0..10: values below 0 give 0, values above 10 give 10, and anything else
        /// passes through unchanged. Only the BorderWidth getter calls it.
        /// </summary>
        private int BorderWidth_GetNearestLimit(int currentValue)
        {
            if (currentValue < 0)
            {
                return 0;
            }
            if (currentValue > 10)
            {
                return 10;
            }
            return currentValue;
        }

        /// <summary>
        /// Hidden rectangle stored under its own key. This class keeps no link between Bounds and
        /// Location, Size, Left, Top, Width or Height; each of them reads and writes a separate
        /// key.
        /// </summary>
        [Browsable(false)]
        public Rectangle Bounds
        {
            get
            {
                return (Rectangle) this.GetIndexedValue("Bounds", typeof(Rectangle));
            }
            set
            {
                this.baseHmiObject["Bounds"] = value;
            }
        }

        /// <summary>
        /// Button fill color. It is grouped in ButtonFillStyle with ButtonBackFillStyle and the
        /// gradient colors, offsets and Use flags that follow.
        /// </summary>
        [DefaultValue(typeof(Color), "0xCCCCCC"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), Category("ButtonFillStyle"), Browsable(true)]
        public Color ButtonBackColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("ButtonBackColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["ButtonBackColor"] = value;
            }
        }

        /// <summary>
        /// Only Solid, HorizontalGradient and VerticalGradient are allowed, both by the Range
        /// attribute and by ButtonBackFillStyle_IsValid.
        /// </summary>
        [DefaultValue(typeof(FillStyle), "Solid"), TypeConverter(typeof(UIEnumTypeConverter)), Editor(typeof(UIFillStyleTypeEditor), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.Repaint), Category("ButtonFillStyle"), Browsable(true), Range(new object[] { FillStyle.Solid, FillStyle.HorizontalGradient, FillStyle.VerticalGradient })]
        public FillStyle ButtonBackFillStyle
        {
            get
            {
                // Casting to an enum does not check that the number is a defined member, which is
                // why the explicit validity test follows.
                FillStyle property = (FillStyle) this.GetIndexedValue("ButtonBackFillStyle", typeof(FillStyle));
                // Starts at the enum's zero value and is read only after GetDefaultValue has
                // assigned it through its out parameter.
                PropertyResults results = new PropertyResults();
                if (!this.ButtonBackFillStyle_IsValid(property))
                {
                    // An invalid value is replaced by the inherited default for this property
                    // name. The default is requested only when the stored value fails the check.
                    object defaultValue = base.GetDefaultValue("ButtonBackFillStyle", out results);
                    // If the base reports that no default exists, the invalid stored value is
                    // returned as read. Otherwise the default object is cast to FillStyle, and
                    // that cast throws if the default is null or of another type.
                    if (results != PropertyResults.RT_DEFAULT_VALUE_NOT_EXISTING)
                    {
                        property = (FillStyle) defaultValue;
                    }
                }
                // A valid stored value reaches this point unchanged, without any call to
                // GetDefaultValue.
                return property;
            }
            set
            {
                this.baseHmiObject["ButtonBackFillStyle"] = value;
            }
        }

        /// <summary>
        /// Same allowed set as TableHeaderBackFillStyle_IsValid. Any other FillStyle member, or an
        /// undefined number, returns false.
        /// </summary>
        public bool ButtonBackFillStyle_IsValid(FillStyle currentValue)
        {
            return currentValue == FillStyle.Solid || currentValue == FillStyle.HorizontalGradient || currentValue == FillStyle.VerticalGradient;
        }

        /// <summary>
        /// Button border colors, each passed through GetNearestColor on read and stored as given on
        /// write.
        /// </summary>
        [DefaultValue(typeof(Color), "0x696969"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), Category("ButtonBorder"), Browsable(true)]
        public Color ButtonBorderBackColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("ButtonBorderBackColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["ButtonBorderBackColor"] = value;
            }
        }

        [DefaultValue(typeof(Color), "0xE3E3E3"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), Category("ButtonBorder"), Browsable(true)]
        public Color ButtonBorderColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("ButtonBorderColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["ButtonBorderColor"] = value;
            }
        }

        /// <summary>
        /// Range 0 to 5 for button borders, narrower than the 0 to 10 allowed for the frame border.
        /// </summary>
        [DefaultValue(typeof(int), "2"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.Repaint), Category("ButtonBorder"), Range(MinValue=0, MaxValue=5), Browsable(true)]
        public int ButtonBorderWidth
        {
            get
            {
                // Clamped like BorderWidth but to 0..5, so a stored 7 reads as 5 and a stored -4
                // as 0.
                return this.ButtonBorderWidth_GetNearestLimit((int) this.GetIndexedValue("ButtonBorderWidth", typeof(int)));
            }
            set
            {
                this.baseHmiObject["ButtonBorderWidth"] = value;
            }
        }

        /// <summary>
        /// Accepts 0 through 5 inclusive, matching the Range attribute and the clamp.
        /// </summary>
        public bool ButtonBorderWidth_IsValid(int currentValue)
        {
            return currentValue >= 0 && currentValue <= 5;
        }

        /// <summary>
        /// Private clamp used only by the ButtonBorderWidth getter: below 0 gives 0, above 5 gives
        /// 5.
        /// </summary>
        private int ButtonBorderWidth_GetNearestLimit(int currentValue)
        {
            if (currentValue < 0)
            {
                return 0;
            }
            if (currentValue > 5)
            {
                return 5;
            }
            return currentValue;
        }

        /// <summary>
        /// Button corner radius, declared 0 to 10 with default 0.
        /// </summary>
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("ButtonBorder"), DefaultValue(typeof(int), "0"), Range(MinValue=0, MaxValue=10), Browsable(true)]
        public int ButtonCornerRadius
        {
            get
            {
                // Clamped on read, so a stored 12 reads back as 10.
                return this.ButtonCornerRadius_GetNearestLimit((int) this.GetIndexedValue("ButtonCornerRadius", typeof(int)));
            }
            set
            {
                this.baseHmiObject["ButtonCornerRadius"] = value;
            }
        }

        /// <summary>
        /// True for 0 through 10 inclusive.
        /// </summary>
        public bool ButtonCornerRadius_IsValid(int currentValue)
        {
            return currentValue >= 0 && currentValue <= 10;
        }

        /// <summary>
        /// Private clamp into 0..10, called only from the ButtonCornerRadius getter.
        /// </summary>
        private int ButtonCornerRadius_GetNearestLimit(int currentValue)
        {
            if (currentValue < 0)
            {
                return 0;
            }
            if (currentValue > 10)
            {
                return 10;
            }
            return currentValue;
        }

        /// <summary>
        /// Button edges allow Solid, Style3D and None, defaulting to Style3D by attribute.
        /// </summary>
        [Editor(typeof(UIEnumEditor), typeof(UITypeEditor)), DefaultValue(typeof(LineStyle), "Style3D"), RefreshProperties(RefreshProperties.Repaint), TypeConverter(typeof(UIEnumTypeConverter)), Category("ButtonBorder"), Browsable(true), Range(new object[] { LineStyle.Solid, LineStyle.Style3D, LineStyle.None })]
        public LineStyle ButtonEdgeStyle
        {
            get
            {
                // Follows the same validate-then-default steps as ButtonBackFillStyle. A value
                // outside the three allowed members is swapped for the GetDefaultValue result when
                // a default exists.
                LineStyle property = (LineStyle) this.GetIndexedValue("ButtonEdgeStyle", typeof(LineStyle));
                PropertyResults results = new PropertyResults();
                if (!this.ButtonEdgeStyle_IsValid(property))
                {
                    object defaultValue = base.GetDefaultValue("ButtonEdgeStyle", out results);
                    // When the base reports no default, the invalid value read from the store is
                    // returned as is.
                    if (results != PropertyResults.RT_DEFAULT_VALUE_NOT_EXISTING)
                    {
                        property = (LineStyle) defaultValue;
                    }
                }
                return property;
            }
            set
            {
                this.baseHmiObject["ButtonEdgeStyle"] = value;
            }
        }

        /// <summary>
        /// True only for Solid, Style3D and None.
        /// </summary>
        public bool ButtonEdgeStyle_IsValid(LineStyle currentValue)
        {
            return currentValue == LineStyle.Solid || currentValue == LineStyle.Style3D || currentValue == LineStyle.None;
        }

        /// <summary>
        /// First color of the button gradient, read through GetNearestColor.
        /// </summary>
        [Editor(typeof(UIColorEditor), typeof(UITypeEditor)), DefaultValue(typeof(Color), "LightGray"), TypeConverter(typeof(ColorToRGBConverter)), Category("ButtonFillStyle"), Browsable(true), Description("ButtonFirstGradientColor")]
        public Color ButtonFirstGradientColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("ButtonFirstGradientColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["ButtonFirstGradientColor"] = value;
            }
        }

        /// <summary>
        /// Gradient offsets are declared 0 to 15 with default 14.
        /// </summary>
        [Category("ButtonFillStyle"), Description("ButtonFirstGradientOffset"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), DefaultValue(typeof(int), "14"), Range(MinValue=0, MaxValue=15), Browsable(true)]
        public int ButtonFirstGradientOffset
        {
            get
            {
                // Clamped on read: a stored 20 reads as 15 and a stored -1 as 0.
                return this.ButtonFirstGradientOffset_GetNearestLimit((int) this.GetIndexedValue("ButtonFirstGradientOffset", typeof(int)));
            }
            set
            {
                this.baseHmiObject["ButtonFirstGradientOffset"] = value;
            }
        }

        /// <summary>
        /// True for 0 through 15 inclusive.
        /// </summary>
        public bool ButtonFirstGradientOffset_IsValid(int currentValue)
        {
            return currentValue >= 0 && currentValue <= 15;
        }

        /// <summary>
        /// Private clamp into 0..15, used only by the ButtonFirstGradientOffset getter.
        /// </summary>
        private int ButtonFirstGradientOffset_GetNearestLimit(int currentValue)
        {
            if (currentValue < 0)
            {
                return 0;
            }
            if (currentValue > 15)
            {
                return 15;
            }
            return currentValue;
        }

        /// <summary>
        /// Middle gradient color. RefreshProperties.Repaint asks the property grid to repaint after
        /// a change.
        /// </summary>
        [TypeConverter(typeof(ColorToRGBConverter)), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.Repaint), Category("ButtonFillStyle"), DefaultValue(typeof(Color), "0xCCCCCC"), Browsable(true)]
        public Color ButtonMiddleGradientColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("ButtonMiddleGradientColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["ButtonMiddleGradientColor"] = value;
            }
        }

        /// <summary>
        /// Hidden array under its own key, alongside AdvancedButtonPositions and the read-only
        /// ES2RT_ButtonPositions. This class copies nothing between these three.
        /// </summary>
        [MapProperty("ButtonPositions"), Browsable(false)]
        public byte[] ButtonPositions
        {
            get
            {
                // Null when the stored value is missing or is not a byte array.
                return (this.GetIndexedValue("ButtonPositions", typeof(byte[])) as byte[]);
            }
            set
            {
                this.baseHmiObject["ButtonPositions"] = value;
            }
        }

        /// <summary>
        /// Second gradient color, read through GetNearestColor.
        /// </summary>
        [Category("ButtonFillStyle"), Description("ButtonSecondGradientColor"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), DefaultValue(typeof(Color), "DarkGray"), TypeConverter(typeof(ColorToRGBConverter)), Browsable(true)]
        public Color ButtonSecondGradientColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("ButtonSecondGradientColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["ButtonSecondGradientColor"] = value;
            }
        }

        /// <summary>
        /// Second gradient offset: same 0..15 range and default 14 as the first.
        /// </summary>
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), DefaultValue(typeof(int), "14"), Description("ButtonSecondGradientOffset"), Range(MinValue=0, MaxValue=15), Browsable(true), Category("ButtonFillStyle")]
        public int ButtonSecondGradientOffset
        {
            get
            {
                // A stored 16 reads as 15; values inside the range pass through.
                return this.ButtonSecondGradientOffset_GetNearestLimit((int) this.GetIndexedValue("ButtonSecondGradientOffset", typeof(int)));
            }
            set
            {
                this.baseHmiObject["ButtonSecondGradientOffset"] = value;
            }
        }

        /// <summary>
        /// True for 0 through 15 inclusive.
        /// </summary>
        public bool ButtonSecondGradientOffset_IsValid(int currentValue)
        {
            return currentValue >= 0 && currentValue <= 15;
        }

        /// <summary>
        /// Private clamp into 0..15 for the ButtonSecondGradientOffset getter.
        /// </summary>
        private int ButtonSecondGradientOffset_GetNearestLimit(int currentValue)
        {
            if (currentValue < 0)
            {
                return 0;
            }
            if (currentValue > 15)
            {
                return 15;
            }
            return currentValue;
        }

        /// <summary>
        /// Read-only: there is no setter, so code can only observe what the store holds. Both the
        /// Range attribute and CanBeGrouped_IsValid accept only true.
        /// </summary>
        [DefaultValue(typeof(bool), "true"), RangeAttribute(new object[] { true }), SupportedDynamicTypesAttribute, Browsable(false)]
        public bool CanBeGrouped
        {
            get
            {
                // Returns the raw stored bool. The getter does not consult CanBeGrouped_IsValid,
                // so a stored false comes back as false.
                return (bool) this.GetIndexedValue("CanBeGrouped", typeof(bool));
            }
        }

        /// <summary>
        /// Valid exactly when the value is true, so the method returns its argument.
        /// </summary>
        public bool CanBeGrouped_IsValid(bool currentValue)
        {
            return currentValue;
        }

        /// <summary>
        /// Column order as an int array. The as cast gives null for a missing or differently typed
        /// value, and nothing here checks that ColumnOrder and ColumnWidth have matching lengths.
        /// </summary>
        [Browsable(false), MapProperty("ColumnOrder")]
        public int[] ColumnOrder
        {
            get
            {
                return (this.GetIndexedValue("ColumnOrder", typeof(int[])) as int[]);
            }
            set
            {
                this.baseHmiObject["ColumnOrder"] = value;
            }
        }

        /// <summary>
        /// Column widths as an int array, stored and read under their own key with the same null
        /// rule as ColumnOrder.
        /// </summary>
        [Browsable(false), MapProperty("ColumnWidth")]
        public int[] ColumnWidth
        {
            get
            {
                return (this.GetIndexedValue("ColumnWidth", typeof(int[])) as int[]);
            }
            set
            {
                this.baseHmiObject["ColumnWidth"] = value;
            }
        }

        /// <summary>
        /// Font getters read with an as cast and pass the result through the inherited
        /// GetNearestFont, so that helper receives null whenever no Font is stored. The setter
        /// stores the Font object as given.
        /// </summary>
        [Browsable(true), Category("UTAH_TextFormat"), TypeConverter(typeof(UIFontTypeConverter)), Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(UITypeEditor)), MapProperty("ComboboxFont"), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"), NoCache(true), DefaultValue(typeof(Font), "Tahoma,15px"), FontStyleRange]
        public Font ComboboxFont
        {
            get
            {
                return base.GetNearestFont(this.GetIndexedValue("ComboboxFont", typeof(Font)) as Font);
            }
            set
            {
                this.baseHmiObject["ComboboxFont"] = value;
            }
        }

        /// <summary>
        /// Frame corner radius is declared 0 to 20, twice the range of the button, table-header and
        /// textual-object radii.
        /// </summary>
        [DefaultValue(typeof(int), "0"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("ControlFrame"), Range(MinValue=0, MaxValue=20), Browsable(true)]
        public int CornerRadius
        {
            get
            {
                // Clamped on read, so a stored 25 reads as 20 and a stored -1 as 0.
                return this.CornerRadius_GetNearestLimit((int) this.GetIndexedValue("CornerRadius", typeof(int)));
            }
            set
            {
                this.baseHmiObject["CornerRadius"] = value;
            }
        }

        /// <summary>
        /// True for 0 through 20 inclusive.
        /// </summary>
        public bool CornerRadius_IsValid(int currentValue)
        {
            return currentValue >= 0 && currentValue <= 20;
        }

        /// <summary>
        /// Private clamp into 0..20, used only by the CornerRadius getter.
        /// </summary>
        private int CornerRadius_GetNearestLimit(int currentValue)
        {
            if (currentValue < 0)
            {
                return 0;
            }
            if (currentValue > 20)
            {
                return 20;
            }
            return currentValue;
        }

        /// <summary>
        /// Caption texts carry HandleAs, TextCategory and NoCache metadata that this class does not
        /// read. The getter returns the stored value as string, or null when it is not one.
        /// </summary>
        [Category("Labels"), DefaultValue((string) null), Description("Caption for data record name"), TextCategory(CategoryName="HMIScreenTC_Screen09"), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText"), NoCache(true), Browsable(true)]
        public string DataRecordNameCaption
        {
            get
            {
                return (this.GetIndexedValue("DataRecordNameCaption", typeof(string)) as string);
            }
            set
            {
                this.baseHmiObject["DataRecordNameCaption"] = value;
            }
        }

        /// <summary>
        /// Its Description matches that of DataRecordNameCaption, but it reads and writes its own
        /// key, "DataRecordNrCaption".
        /// </summary>
        [DefaultValue((string) null), Description("Caption for data record name"), Category("Labels"), TextCategory(CategoryName="HMIScreenTC_Screen09"), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText"), NoCache(true), Browsable(true)]
        public string DataRecordNrCaption
        {
            get
            {
                return (this.GetIndexedValue("DataRecordNrCaption", typeof(string)) as string);
            }
            set
            {
                this.baseHmiObject["DataRecordNrCaption"] = value;
            }
        }

        /// <summary>
        /// Hidden flag. RefreshProperties.All makes the grid re-read every property when it
        /// changes.
        /// </summary>
        [RefreshProperties(RefreshProperties.All), Category("UTAH_Table"), DefaultValue(typeof(bool), "false"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Browsable(false), Description("3D")]
        public bool Display3D
        {
            get
            {
                return (bool) this.GetIndexedValue("Display3D", typeof(bool));
            }
            set
            {
                this.baseHmiObject["Display3D"] = value;
            }
        }

        /// <summary>
        /// For each DisplayButton flag, the getter and setter use the proxy name as key, here
        /// DisplayButton2Plc, while MapProperty carries a different name, here ToPLCButtonVisible.
        /// </summary>
        [DefaultValue(typeof(bool), "true"), Category("UTAH_Toolbar"), Description("To PLC"), MapProperty("ToPLCButtonVisible"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Browsable(true)]
        public bool DisplayButton2Plc
        {
            get
            {
                return (bool) this.GetIndexedValue("DisplayButton2Plc", typeof(bool));
            }
            set
            {
                this.baseHmiObject["DisplayButton2Plc"] = value;
            }
        }

        /// <summary>
        /// Defaults to false, as do DisplayButtonHelp and DisplayButtonSaveAs. The other
        /// DisplayButton flags default to true.
        /// </summary>
        [Category("UTAH_Toolbar"), Description("Comparison"), MapProperty("SynchronizeButtonVisible"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), DefaultValue(typeof(bool), "false"), Browsable(true)]
        public bool DisplayButtonComparison
        {
            get
            {
                return (bool) this.GetIndexedValue("DisplayButtonComparison", typeof(bool));
            }
            set
            {
                this.baseHmiObject["DisplayButtonComparison"] = value;
            }
        }

        /// <summary>
        /// Delete button flag, keyed "DisplayButtonDelete" in the store.
        /// </summary>
        [DefaultValue(typeof(bool), "true"), MapProperty("DeleteButtonVisible"), Browsable(true), Category("UTAH_Toolbar"), Description("Delete"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool DisplayButtonDelete
        {
            get
            {
                return (bool) this.GetIndexedValue("DisplayButtonDelete", typeof(bool));
            }
            set
            {
                this.baseHmiObject["DisplayButtonDelete"] = value;
            }
        }

        /// <summary>
        /// Read and written under "DisplayButtonFromPlc"; the MapProperty name is
        /// FromPLCButtonVisible.
        /// </summary>
        [MapProperty("FromPLCButtonVisible"), Category("UTAH_Toolbar"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), DefaultValue(typeof(bool), "true"), Browsable(true), Description("From PLC")]
        public bool DisplayButtonFromPlc
        {
            get
            {
                return (bool) this.GetIndexedValue("DisplayButtonFromPlc", typeof(bool));
            }
            set
            {
                this.baseHmiObject["DisplayButtonFromPlc"] = value;
            }
        }

        /// <summary>
        /// Defaults to false and maps to HelpButtonVisible.
        /// </summary>
        [Category("UTAH_Toolbar"), MapProperty("HelpButtonVisible"), Description("Help button"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), DefaultValue(typeof(bool), "false"), Browsable(true)]
        public bool DisplayButtonHelp
        {
            get
            {
                return (bool) this.GetIndexedValue("DisplayButtonHelp", typeof(bool));
            }
            set
            {
                this.baseHmiObject["DisplayButtonHelp"] = value;
            }
        }

        /// <summary>
        /// New button flag, defaulting to true.
        /// </summary>
        [DefaultValue(typeof(bool), "true"), MapProperty("NewButtonVisible"), Category("UTAH_Toolbar"), Description("New"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Browsable(true)]
        public bool DisplayButtonNew
        {
            get
            {
                return (bool) this.GetIndexedValue("DisplayButtonNew", typeof(bool));
            }
            set
            {
                this.baseHmiObject["DisplayButtonNew"] = value;
            }
        }

        /// <summary>
        /// Save button flag, defaulting to true.
        /// </summary>
        [Browsable(true), Description("Save"), MapProperty("SaveButtonVisible"), Category("UTAH_Toolbar"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), DefaultValue(typeof(bool), "true")]
        public bool DisplayButtonSave
        {
            get
            {
                return (bool) this.GetIndexedValue("DisplayButtonSave", typeof(bool));
            }
            set
            {
                this.baseHmiObject["DisplayButtonSave"] = value;
            }
        }

        /// <summary>
        /// Save As button flag, defaulting to false.
        /// </summary>
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Browsable(true), Category("UTAH_Toolbar"), DefaultValue(typeof(bool), "false"), MapProperty("SaveAsButtonVisible"), Description("Save As")]
        public bool DisplayButtonSaveAs
        {
            get
            {
                return (bool) this.GetIndexedValue("DisplayButtonSaveAs", typeof(bool));
            }
            set
            {
                this.baseHmiObject["DisplayButtonSaveAs"] = value;
            }
        }

        /// <summary>
        /// Stored under "DisplayComboBox" although MapProperty names RecipeVisible.
        /// </summary>
        [Browsable(true), Category("UTAH_General"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), DefaultValue(typeof(bool), "true"), MapProperty("RecipeVisible"), Description("Display combo box")]
        public bool DisplayComboBox
        {
            get
            {
                return (bool) this.GetIndexedValue("DisplayComboBox", typeof(bool));
            }
            set
            {
                this.baseHmiObject["DisplayComboBox"] = value;
            }
        }

        /// <summary>
        /// Grid-line flag in the UTAH_Table category, mapped to GridVisible.
        /// </summary>
        [DefaultValue(typeof(bool), "true"), MapProperty("GridVisible"), Description("GridLines"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_Table"), Browsable(true)]
        public bool DisplayGridLines
        {
            get
            {
                return (bool) this.GetIndexedValue("DisplayGridLines", typeof(bool));
            }
            set
            {
                this.baseHmiObject["DisplayGridLines"] = value;
            }
        }

        /// <summary>
        /// Labeling flag in the Labels category alongside the caption texts, mapped to
        /// CaptionVisible.
        /// </summary>
        [MapProperty("CaptionVisible"), Description("Display Labeling"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), DefaultValue(typeof(bool), "true"), Category("Labels"), Browsable(true)]
        public bool DisplayLabeling
        {
            get
            {
                return (bool) this.GetIndexedValue("DisplayLabeling", typeof(bool));
            }
            set
            {
                this.baseHmiObject["DisplayLabeling"] = value;
            }
        }

        /// <summary>
        /// Number display flag, mapped to NumbersVisible.
        /// </summary>
        [MapProperty("NumbersVisible"), Description("Display Numbers"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_Appearance"), DefaultValue(typeof(bool), "true"), Browsable(true)]
        public bool DisplayNumbers
        {
            get
            {
                return (bool) this.GetIndexedValue("DisplayNumbers", typeof(bool));
            }
            set
            {
                this.baseHmiObject["DisplayNumbers"] = value;
            }
        }

        /// <summary>
        /// Read-only and hidden. No setter exists, so the value can only come from the store, and
        /// an unboxing failure throws as for the other int getters.
        /// </summary>
        [DefaultValue(typeof(int), "0"), Category("UTAH_General"), Browsable(false)]
        public int DisplaySize
        {
            get
            {
                return (int) this.GetIndexedValue("DisplaySize", typeof(int));
            }
        }

        /// <summary>
        /// Status bar flag, mapped to StatuslineVisible.
        /// </summary>
        [DefaultValue(typeof(bool), "true"), MapProperty("StatuslineVisible"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Description("Display Status Bar"), Category("UTAH_Appearance"), Browsable(true)]
        public bool DisplayStatusBar
        {
            get
            {
                return (bool) this.GetIndexedValue("DisplayStatusBar", typeof(bool));
            }
            set
            {
                this.baseHmiObject["DisplayStatusBar"] = value;
            }
        }

        /// <summary>
        /// Table display flag, mapped to LvVisibility.
        /// </summary>
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Browsable(true), Category("UTAH_Table"), DefaultValue(typeof(bool), "true"), MapProperty("LvVisibility"), Description("Display table")]
        public bool DisplayTable
        {
            get
            {
                return (bool) this.GetIndexedValue("DisplayTable", typeof(bool));
            }
            set
            {
                this.baseHmiObject["DisplayTable"] = value;
            }
        }

        /// <summary>
        /// Frame edge style allows Solid, Style3D and None and defaults to Solid by attribute,
        /// whereas the button and textual-object edges default to Style3D.
        /// </summary>
        [Browsable(true), Category("ControlFrame"), Editor(typeof(UIEnumEditor), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.Repaint), TypeConverter(typeof(UIEnumTypeConverter)), Range(new object[] { LineStyle.Solid, LineStyle.Style3D, LineStyle.None }), DefaultValue(typeof(LineStyle), "Solid")]
        public LineStyle EdgeStyle
        {
            get
            {
                LineStyle property = (LineStyle) this.GetIndexedValue("EdgeStyle", typeof(LineStyle));
                PropertyResults results = new PropertyResults();
                // An out-of-set value is replaced by the stored default. If the base reports none,
                // the value is returned as read.
                if (!this.EdgeStyle_IsValid(property))
                {
                    object defaultValue = base.GetDefaultValue("EdgeStyle", out results);
                    if (results != PropertyResults.RT_DEFAULT_VALUE_NOT_EXISTING)
                    {
                        property = (LineStyle) defaultValue;
                    }
                }
                return property;
            }
            set
            {
                this.baseHmiObject["EdgeStyle"] = value;
            }
        }

        /// <summary>
        /// True only for Solid, Style3D and None.
        /// </summary>
        public bool EdgeStyle_IsValid(LineStyle currentValue)
        {
            return currentValue == LineStyle.Solid || currentValue == LineStyle.Style3D || currentValue == LineStyle.None;
        }

        /// <summary>
        /// Carries SupportedDynamicTypes.Keyboard. The proxy itself only reads and writes the bool
        /// under "Enabled".
        /// </summary>
        [DefaultValue(typeof(bool), "true"), Category("UTAH_Security"), SupportedDynamicTypesAttribute(SupportedDynamicTypes.Keyboard), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Browsable(true)]
        public bool Enabled
        {
            get
            {
                return (bool) this.GetIndexedValue("Enabled", typeof(bool));
            }
            set
            {
                this.baseHmiObject["Enabled"] = value;
            }
        }

        /// <summary>
        /// Entry and value captions use text category HMIScreenTC_Screen08, while the recipe and
        /// data record captions use HMIScreenTC_Screen09.
        /// </summary>
        [Category("Labels"), Description("Caption for entry name"), DefaultValue((string) null), TextCategory(CategoryName="HMIScreenTC_Screen08"), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText"), NoCache(true), Browsable(true)]
        public string EntryNameCaption
        {
            get
            {
                return (this.GetIndexedValue("EntryNameCaption", typeof(string)) as string);
            }
            set
            {
                this.baseHmiObject["EntryNameCaption"] = value;
            }
        }

        /// <summary>
        /// Hidden width with no range or clamp, stored separately from the read-only
        /// ES2RT_EntryNameColumnWidth.
        /// </summary>
        [Browsable(false), MapProperty("EntryNameColumnWidth")]
        public int EntryNameColumnWidth
        {
            get
            {
                return (int) this.GetIndexedValue("EntryNameColumnWidth", typeof(int));
            }
            set
            {
                this.baseHmiObject["EntryNameColumnWidth"] = value;
            }
        }

        /// <summary>
        /// Hidden SimpleView layout flag with default false, whereas RecipeNrColFirst and
        /// RecordNrColFirst default to true.
        /// </summary>
        [Browsable(false), Category("SimpleView"), MapProperty("EntryValueColFirst"), Description("First Position of entry value column"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), DefaultValue(typeof(bool), "false")]
        public bool EntryValueColFirst
        {
            get
            {
                return (bool) this.GetIndexedValue("EntryValueColFirst", typeof(bool));
            }
            set
            {
                this.baseHmiObject["EntryValueColFirst"] = value;
            }
        }

        /// <summary>
        /// Hidden width with no range or clamp, separate from ES2RT_EntryValueColumnWidth.
        /// </summary>
        [MapProperty("EntryValueColumnWidth"), Browsable(false)]
        public int EntryValueColumnWidth
        {
            get
            {
                return (int) this.GetIndexedValue("EntryValueColumnWidth", typeof(int));
            }
            set
            {
                this.baseHmiObject["EntryValueColumnWidth"] = value;
            }
        }

        /// <summary>
        /// Range declares 0 to 32767 (0x7fff), but the getter returns the raw value without
        /// clamping. Code that needs the bound must call EntryValueFieldLength_IsValid.
        /// </summary>
        [Category("SimpleView"), Description("Entry value field length"), Editor(typeof(UISpinEditor), typeof(UITypeEditor)), Browsable(false), MapProperty("EntryValueFieldLength"), DefaultValue(typeof(int), "4"), Range(MinValue=0, MaxValue=0x7fff)]
        public int EntryValueFieldLength
        {
            get
            {
                return (int) this.GetIndexedValue("EntryValueFieldLength", typeof(int));
            }
            set
            {
                this.baseHmiObject["EntryValueFieldLength"] = value;
            }
        }

        /// <summary>
        /// Both 0 and 32767 are valid, while 32768 and -1 are not.
        /// </summary>
        public bool EntryValueFieldLength_IsValid(int currentValue)
        {
            return currentValue >= 0 && currentValue <= 0x7fff;
        }

        /// <summary>
        /// MapProperty is given without a name. The getter casts straight to the enum, with no
        /// validity check or default fallback.
        /// </summary>
        [DefaultValue(typeof(RecipeViewBasicEntryValuePos), "Top"), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), Category("SimpleView"), TypeConverter(typeof(UIEnumTypeConverter)), MapProperty, Description("First Position of entry value column"), Browsable(false)]
        public RecipeViewBasicEntryValuePos EntryValuePos
        {
            get
            {
                return (RecipeViewBasicEntryValuePos) this.GetIndexedValue("EntryValuePos", typeof(RecipeViewBasicEntryValuePos));
            }
            set
            {
                this.baseHmiObject["EntryValuePos"] = value;
            }
        }

        /// <summary>
        /// The ES2RT_ properties are read-only counterparts of ButtonPositions, ColumnOrder,
        /// ColumnWidth, EntryNameColumnWidth, EntryValueColumnWidth, ListAreaHeight and
        /// ListAreaWidth. Each reads its own key, and this class writes none of those keys.
        /// </summary>
        [Browsable(false)]
        public byte[] ES2RT_ButtonPositions
        {
            get
            {
                return (this.GetIndexedValue("ES2RT_ButtonPositions", typeof(byte[])) as byte[]);
            }
        }

        /// <summary>
        /// Null when the stored value is missing or is not an int array.
        /// </summary>
        [Browsable(false)]
        public int[] ES2RT_ColumnOrder
        {
            get
            {
                return (this.GetIndexedValue("ES2RT_ColumnOrder", typeof(int[])) as int[]);
            }
        }

        /// <summary>
        /// Null when the stored value is missing or is not an int array.
        /// </summary>
        [Browsable(false)]
        public int[] ES2RT_ColumnWidth
        {
            get
            {
                return (this.GetIndexedValue("ES2RT_ColumnWidth", typeof(int[])) as int[]);
            }
        }

        /// <summary>
        /// Unboxed directly to int, so a missing or differently typed value throws instead of
        /// yielding 0.
        /// </summary>
        [Browsable(false)]
        public int ES2RT_EntryNameColumnWidth
        {
            get
            {
                return (int) this.GetIndexedValue("ES2RT_EntryNameColumnWidth", typeof(int));
            }
        }

        /// <summary>
        /// Read-only int, unboxed like ES2RT_EntryNameColumnWidth.
        /// </summary>
        [Browsable(false)]
        public int ES2RT_EntryValueColumnWidth
        {
            get
            {
                return (int) this.GetIndexedValue("ES2RT_EntryValueColumnWidth", typeof(int));
            }
        }

        /// <summary>
        /// Read-only int with no clamp.
        /// </summary>
        [Browsable(false)]
        public int ES2RT_ListAreaHeight
        {
            get
            {
                return (int) this.GetIndexedValue("ES2RT_ListAreaHeight", typeof(int));
            }
        }

        /// <summary>
        /// Read-only int with no clamp.
        /// </summary>
        [Browsable(false)]
        public int ES2RT_ListAreaWidth
        {
            get
            {
                return (int) this.GetIndexedValue("ES2RT_ListAreaWidth", typeof(int));
            }
        }

        /// <summary>
        /// Hidden flag that makes the grid re-read all properties after a change.
        /// </summary>
        [Browsable(false), Category("UTAH_Layout"), RefreshProperties(RefreshProperties.All), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Description("Fit to size"), MapProperty("FitToSize"), DefaultValue(typeof(bool), "false")]
        public bool FitToSize
        {
            get
            {
                return (bool) this.GetIndexedValue("FitToSize", typeof(bool));
            }
            set
            {
                this.baseHmiObject["FitToSize"] = value;
            }
        }

        /// <summary>
        /// Range allows only FlashingType.None, but the getter applies no check, so any stored
        /// member is returned as is.
        /// </summary>
        [Browsable(false), DefaultValue(FlashingType.None), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), Category("UTAH_Flashing"), TypeConverter(typeof(UIEnumTypeConverter)), UnsortedEnumDisplay, SupportedDynamicTypesAttribute(SupportedDynamicTypes.Keyboard), Range(new object[] { FlashingType.None })]
        public FlashingType Flashing
        {
            get
            {
                return (FlashingType) this.GetIndexedValue("Flashing", typeof(FlashingType));
            }
            set
            {
                this.baseHmiObject["Flashing"] = value;
            }
        }

        /// <summary>
        /// Focus color, read through GetNearestColor and stored as given.
        /// </summary>
        [DefaultValue(typeof(Color), "0x007acc"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), Category("UTAH_Appearance"), Browsable(true), MapProperty("FocusColor"), Description("Color of focus")]
        public Color FocusColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("FocusColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["FocusColor"] = value;
            }
        }

        /// <summary>
        /// No Range attribute and no clamp, so any stored integer, including a negative one, is
        /// returned.
        /// </summary>
        [MapProperty("FocusWidth"), Category("UTAH_Appearance"), Browsable(true), Description("Focus width"), Editor(typeof(UISpinEditor), typeof(UITypeEditor)), DefaultValue(typeof(int), "2")]
        public int FocusWidth
        {
            get
            {
                return (int) this.GetIndexedValue("FocusWidth", typeof(int));
            }
            set
            {
                this.baseHmiObject["FocusWidth"] = value;
            }
        }

        /// <summary>
        /// Main text font with an attribute default of Tahoma at 15px. It is read through
        /// GetNearestFont after an as cast.
        /// </summary>
        [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"), MapProperty("Font"), Category("UTAH_TextFormat"), TypeConverter(typeof(UIFontTypeConverter)), Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(UITypeEditor)), DefaultValue(typeof(Font), "Tahoma,15px"), FontStyleRange, NoCache(true), Browsable(true)]
        public Font Font
        {
            get
            {
                return base.GetNearestFont(this.GetIndexedValue("Font", typeof(Font)) as Font);
            }
            set
            {
                this.baseHmiObject["Font"] = value;
            }
        }

        /// <summary>
        /// Text color, read through GetNearestColor.
        /// </summary>
        [Editor(typeof(UIColorEditor), typeof(UITypeEditor)), DefaultValue(typeof(Color), "Black"), TypeConverter(typeof(ColorToRGBConverter)), MapProperty("ForeColor"), Category("UTAH_Appearance"), Browsable(true)]
        public Color ForeColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("ForeColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["ForeColor"] = value;
            }
        }

        /// <summary>
        /// Header font, read and stored like Font under its own key.
        /// </summary>
        [MapProperty("HeaderFont"), Browsable(true), Category("UTAH_TextFormat"), TypeConverter(typeof(UIFontTypeConverter)), Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(UITypeEditor)), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"), NoCache(true), DefaultValue(typeof(Font), "Tahoma,15px"), FontStyleRange]
        public Font HeaderFont
        {
            get
            {
                return base.GetNearestFont(this.GetIndexedValue("HeaderFont", typeof(Font)) as Font);
            }
            set
            {
                this.baseHmiObject["HeaderFont"] = value;
            }
        }

        /// <summary>
        /// Declared 0 to 5000 (0x1388). The getter does not clamp, so Height_IsValid is this
        /// class's only range check for it.
        /// </summary>
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), PropertyChangedEvent, SupportedDynamicTypesAttribute(SupportedDynamicTypes.None), Category("UTAH_Layout"), Range(MinValue=0, MaxValue=0x1388), Browsable(true), DefaultValue(typeof(int), "330")]
        public int Height
        {
            get
            {
                return (int) this.GetIndexedValue("Height", typeof(int));
            }
            set
            {
                this.baseHmiObject["Height"] = value;
            }
        }

        /// <summary>
        /// 5000 passes and 5001 fails; 0 passes and -1 fails.
        /// </summary>
        public bool Height_IsValid(int currentValue)
        {
            return currentValue >= 0 && currentValue <= 0x1388;
        }

        /// <summary>
        /// Hidden but writable flag stored under "IsRunningUnderCE".
        /// </summary>
        [MapProperty("IsRunningUnderCE"), DefaultValue(typeof(bool), "false"), Category("UTAH_General"), Browsable(false)]
        public bool IsRunningUnderCE
        {
            get
            {
                return (bool) this.GetIndexedValue("IsRunningUnderCE", typeof(bool));
            }
            set
            {
                this.baseHmiObject["IsRunningUnderCE"] = value;
            }
        }

        /// <summary>
        /// Stored under "KeyboardOnline" while MapProperty names EnableShortcuts.
        /// </summary>
        [MapProperty("EnableShortcuts"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Description("KeyBoard Online Operation"), Category("UTAH_Misc"), Browsable(true), DefaultValue(typeof(bool), "true")]
        public bool KeyboardOnline
        {
            get
            {
                return (bool) this.GetIndexedValue("KeyboardOnline", typeof(bool));
            }
            set
            {
                this.baseHmiObject["KeyboardOnline"] = value;
            }
        }

        /// <summary>
        /// Its editor and type converter are named by assembly-qualified strings, so they are
        /// loaded by name at design time rather than referenced at compile time.
        /// </summary>
        [SupportedDynamicTypesAttribute, Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(UITypeEditor)), PropertyChangedEvent, Category("UTAH_Misc"), TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen"), Browsable(true), DefaultValue(typeof(int), "0")]
        public int Layer
        {
            get
            {
                return (int) this.GetIndexedValue("Layer", typeof(int));
            }
            set
            {
                this.baseHmiObject["Layer"] = value;
            }
        }

        /// <summary>
        /// Declared -32767 to 32767. The lower bound is -32767, not -32768, and the getter does not
        /// clamp.
        /// </summary>
        [PropertyChangedEvent, Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), DefaultValue(typeof(int), "0"), SupportedDynamicTypesAttribute(SupportedDynamicTypes.Keyboard), Category("UTAH_Layout"), Range(MinValue=-32767, MaxValue=0x7fff), Browsable(true)]
        public int Left
        {
            get
            {
                return (int) this.GetIndexedValue("Left", typeof(int));
            }
            set
            {
                this.baseHmiObject["Left"] = value;
            }
        }

        /// <summary>
        /// -32767 and 32767 pass, while -32768 and 32768 fail.
        /// </summary>
        public bool Left_IsValid(int currentValue)
        {
            return currentValue >= -32767 && currentValue <= 0x7fff;
        }

        /// <summary>
        /// The hidden list-area geometry values default to 0 and are each read and written under
        /// their own key, with no checks.
        /// </summary>
        [DefaultValue(typeof(int), "0"), Browsable(false)]
        public int ListAreaHeight
        {
            get
            {
                return (int) this.GetIndexedValue("ListAreaHeight", typeof(int));
            }
            set
            {
                this.baseHmiObject["ListAreaHeight"] = value;
            }
        }

        /// <summary>
        /// Hidden left coordinate of the list area, unbounded here.
        /// </summary>
        [DefaultValue(typeof(int), "0"), Browsable(false)]
        public int ListAreaLeft
        {
            get
            {
                return (int) this.GetIndexedValue("ListAreaLeft", typeof(int));
            }
            set
            {
                this.baseHmiObject["ListAreaLeft"] = value;
            }
        }

        /// <summary>
        /// Hidden top coordinate of the list area, unbounded here.
        /// </summary>
        [DefaultValue(typeof(int), "0"), Browsable(false)]
        public int ListAreaTop
        {
            get
            {
                return (int) this.GetIndexedValue("ListAreaTop", typeof(int));
            }
            set
            {
                this.baseHmiObject["ListAreaTop"] = value;
            }
        }

        /// <summary>
        /// Hidden width with no range, separate from ES2RT_ListAreaWidth.
        /// </summary>
        [Browsable(false), DefaultValue(typeof(int), "0")]
        public int ListAreaWidth
        {
            get
            {
                return (int) this.GetIndexedValue("ListAreaWidth", typeof(int));
            }
            set
            {
                this.baseHmiObject["ListAreaWidth"] = value;
            }
        }

        /// <summary>
        /// Carries only a Category attribute, so it stays visible in property grids, whereas Bounds
        /// and Size are hidden.
        /// </summary>
        [Category("UTAH_Layout")]
        public Point Location
        {
            get
            {
                // Unboxed to Point, so a missing value throws.
                return (Point) this.GetIndexedValue("Location", typeof(Point));
            }
            set
            {
                this.baseHmiObject["Location"] = value;
            }
        }

        /// <summary>
        /// Hidden toolbar flag that triggers a full property refresh in the grid when changed.
        /// </summary>
        [MapProperty("MenuButtonVisible"), Browsable(false), Description("Menu button is visible"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_Toolbar"), RefreshProperties(RefreshProperties.All), DefaultValue(typeof(bool), "true")]
        public bool MenuButtonVisible
        {
            get
            {
                return (bool) this.GetIndexedValue("MenuButtonVisible", typeof(bool));
            }
            set
            {
                this.baseHmiObject["MenuButtonVisible"] = value;
            }
        }

        /// <summary>
        /// Returns null if the stored value is not a string. CharacterRestriction and
        /// PropertyChangedEvent are declared here but not acted on in this class.
        /// </summary>
        [CharacterRestriction, PropertyChangedEvent, SupportedDynamicTypesAttribute, Category("UTAH_Misc"), Browsable(true)]
        public string Name
        {
            get
            {
                return (this.GetIndexedValue("Name", typeof(string)) as string);
            }
            set
            {
                this.baseHmiObject["Name"] = value;
            }
        }

        /// <summary>
        /// Hidden width stored separately from EntryNameColumnWidth.
        /// </summary>
        [Browsable(false)]
        public int NameColumnWidth
        {
            get
            {
                return (int) this.GetIndexedValue("NameColumnWidth", typeof(int));
            }
            set
            {
                this.baseHmiObject["NameColumnWidth"] = value;
            }
        }

        /// <summary>
        /// Stored under "NumberOfLines" while MapProperty names LinesPerItem.
        /// </summary>
        [Category("SimpleView"), DefaultValue(typeof(int), "4"), Browsable(false), Description("Number of Lines"), MapProperty("LinesPerItem"), Editor(typeof(UISpinEditor), typeof(UITypeEditor))]
        public int NumberOfLines
        {
            get
            {
                return (int) this.GetIndexedValue("NumberOfLines", typeof(int));
            }
            set
            {
                this.baseHmiObject["NumberOfLines"] = value;
            }
        }

        /// <summary>
        /// The four frame padding values are read-only here and default to 0 by attribute.
        /// </summary>
        [Category("ControlFrame"), Description("PaddingBottom"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Browsable(false), DefaultValue(typeof(int), "0")]
        public int PaddingBottom
        {
            get
            {
                return (int) this.GetIndexedValue("PaddingBottom", typeof(int));
            }
        }

        /// <summary>
        /// Read-only padding value, unboxed to int.
        /// </summary>
        [DefaultValue(typeof(int), "0"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("ControlFrame"), Description("PaddingLeft"), Browsable(false)]
        public int PaddingLeft
        {
            get
            {
                return (int) this.GetIndexedValue("PaddingLeft", typeof(int));
            }
        }

        /// <summary>
        /// Read-only padding value, unboxed to int.
        /// </summary>
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Browsable(false), Description("PaddingRight"), Category("ControlFrame"), DefaultValue(typeof(int), "0")]
        public int PaddingRight
        {
            get
            {
                return (int) this.GetIndexedValue("PaddingRight", typeof(int));
            }
        }

        /// <summary>
        /// Read-only padding value, unboxed to int.
        /// </summary>
        [Description("PaddingTop"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("ControlFrame"), DefaultValue(typeof(int), "0"), Browsable(false)]
        public int PaddingTop
        {
            get
            {
                return (int) this.GetIndexedValue("PaddingTop", typeof(int));
            }
        }

        /// <summary>
        /// Object handle limited by ApplicableType. Its editor is referenced by type here, unlike
        /// the string-named editor on Authorization.
        /// </summary>
        [Category("UTAH_General"), TypeConverter(typeof(HmiObjectHandleTypeConverter)), Editor(typeof(UIObjectPickerEditor), typeof(UITypeEditor)), ApplicableType(".Recipe.HmiRecipe"), RefreshProperties(RefreshProperties.Repaint), Description("Fixed recipe name"), Browsable(true)]
        public HmiObjectHandle Recipe
        {
            get
            {
                // Null when nothing is stored or the value is not an HmiObjectHandle.
                return (this.GetIndexedValue("Recipe", typeof(HmiObjectHandle)) as HmiObjectHandle);
            }
            set
            {
                this.baseHmiObject["Recipe"] = value;
            }
        }

        /// <summary>
        /// Hidden string, separate from the Recipe handle and from RecipeNameCaption.
        /// </summary>
        [Browsable(false)]
        public string RecipeName
        {
            get
            {
                return (this.GetIndexedValue("RecipeName", typeof(string)) as string);
            }
            set
            {
                this.baseHmiObject["RecipeName"] = value;
            }
        }

        /// <summary>
        /// Localizable caption for the recipe name, returned as stored or null.
        /// </summary>
        [DefaultValue((string) null), TextCategory(CategoryName="HMIScreenTC_Screen09"), Category("Labels"), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText"), Browsable(true), Description("Caption for recipe name"), NoCache(true)]
        public string RecipeNameCaption
        {
            get
            {
                return (this.GetIndexedValue("RecipeNameCaption", typeof(string)) as string);
            }
            set
            {
                this.baseHmiObject["RecipeNameCaption"] = value;
            }
        }

        /// <summary>
        /// Localizable caption for the recipe number, returned as stored or null.
        /// </summary>
        [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText"), TextCategory(CategoryName="HMIScreenTC_Screen09"), Category("Labels"), DefaultValue((string) null), Description("Caption for recipe number"), NoCache(true), Browsable(true)]
        public string RecipeNrCaption
        {
            get
            {
                return (this.GetIndexedValue("RecipeNrCaption", typeof(string)) as string);
            }
            set
            {
                this.baseHmiObject["RecipeNrCaption"] = value;
            }
        }

        /// <summary>
        /// Hidden SimpleView flag with default true.
        /// </summary>
        [Browsable(false), Category("SimpleView"), MapProperty("RecipeNrColFirst"), Description("First Position of recipe number column"), DefaultValue(typeof(bool), "true"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool RecipeNrColFirst
        {
            get
            {
                return (bool) this.GetIndexedValue("RecipeNrColFirst", typeof(bool));
            }
            set
            {
                this.baseHmiObject["RecipeNrColFirst"] = value;
            }
        }

        /// <summary>
        /// Hidden int, unboxed without range checks.
        /// </summary>
        [Browsable(false)]
        public int RecipeNumber
        {
            get
            {
                return (int) this.GetIndexedValue("RecipeNumber", typeof(int));
            }
            set
            {
                this.baseHmiObject["RecipeNumber"] = value;
            }
        }

        /// <summary>
        /// Hidden string, null when the stored value is not a string.
        /// </summary>
        [Browsable(false)]
        public string RecordName
        {
            get
            {
                return (this.GetIndexedValue("RecordName", typeof(string)) as string);
            }
            set
            {
                this.baseHmiObject["RecordName"] = value;
            }
        }

        /// <summary>
        /// Hidden SimpleView flag with default true.
        /// </summary>
        [Browsable(false), DefaultValue(typeof(bool), "true"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Description("First Position of record number column"), MapProperty("RecordNrColFirst"), Category("SimpleView")]
        public bool RecordNrColFirst
        {
            get
            {
                return (bool) this.GetIndexedValue("RecordNrColFirst", typeof(bool));
            }
            set
            {
                this.baseHmiObject["RecordNrColFirst"] = value;
            }
        }

        /// <summary>
        /// Hidden int, unboxed without range checks.
        /// </summary>
        [Browsable(false)]
        public int RecordNumber
        {
            get
            {
                return (int) this.GetIndexedValue("RecordNumber", typeof(int));
            }
            set
            {
                this.baseHmiObject["RecordNumber"] = value;
            }
        }

        /// <summary>
        /// The Range attribute allows only false, and unlike CanBeGrouped, the getter enforces
        /// this.
        /// </summary>
        [Browsable(false), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), MapProperty("RenameButtonVisible"), DefaultValue(typeof(bool), "false"), Description("rename button is visible"), Category("UTAH_Toolbar"), Range(new object[] { false })]
        public bool RenameButtonVisible
        {
            get
            {
                // The raw value is read first and then tested against RenameButtonVisible_IsValid.
                bool flag = (bool) this.GetIndexedValue("RenameButtonVisible", typeof(bool));
                if (!this.RenameButtonVisible_IsValid(flag))
                {
                    // An invalid value means true, and inverting it yields false. A valid value is
                    // already false, so the getter returns false in every case, whatever was
                    // written.
                    return !flag;
                }
                return flag;
            }
            set
            {
                this.baseHmiObject["RenameButtonVisible"] = value;
            }
        }

        /// <summary>
        /// Valid exactly when the value is false.
        /// </summary>
        public bool RenameButtonVisible_IsValid(bool currentValue)
        {
            return !currentValue;
        }

        /// <summary>
        /// Selection background color, read through GetNearestColor.
        /// </summary>
        [DefaultValue(typeof(Color), "0x0000FF"), MapProperty("SelectionBackColor"), Category("UTAH_Appearance"), TypeConverter(typeof(ColorToRGBConverter)), Browsable(true), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Description("Background color of the selected item")]
        public Color SelectionBackColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("SelectionBackColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["SelectionBackColor"] = value;
            }
        }

        /// <summary>
        /// Selection text color, read through GetNearestColor.
        /// </summary>
        [DefaultValue(typeof(Color), "0xFFFFFF"), MapProperty("SelectionForeColor"), Browsable(true), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), Category("UTAH_Appearance"), Description("Text color of the selected item")]
        public Color SelectionForeColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("SelectionForeColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["SelectionForeColor"] = value;
            }
        }

        /// <summary>
        /// Hidden layout choice whose Range and SimpleView_IsValid both accept only AdvancedView.
        /// </summary>
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), DefaultValue(typeof(ViewTypeEs), "AdvancedView"), TypeConverter(typeof(UIEnumTypeConverter)), Description("Simple View"), Browsable(false), Category("UTAH_Layout"), RefreshProperties(RefreshProperties.All), Range(new object[] { ViewTypeEs.AdvancedView })]
        public ViewTypeEs SimpleView
        {
            get
            {
                ViewTypeEs property = (ViewTypeEs) this.GetIndexedValue("SimpleView", typeof(ViewTypeEs));
                PropertyResults results = new PropertyResults();
                // Any other stored ViewTypeEs member is replaced by the GetDefaultValue result
                // when a default exists; otherwise it is returned as read.
                if (!this.SimpleView_IsValid(property))
                {
                    object defaultValue = base.GetDefaultValue("SimpleView", out results);
                    if (results != PropertyResults.RT_DEFAULT_VALUE_NOT_EXISTING)
                    {
                        property = (ViewTypeEs) defaultValue;
                    }
                }
                return property;
            }
            set
            {
                this.baseHmiObject["SimpleView"] = value;
            }
        }

        /// <summary>
        /// True only for ViewTypeEs.AdvancedView.
        /// </summary>
        public bool SimpleView_IsValid(ViewTypeEs currentValue)
        {
            return currentValue == ViewTypeEs.AdvancedView;
        }

        /// <summary>
        /// Hidden but open to Self, Keyboard and Script dynamics. It uses its own key, separate
        /// from Width and Height, whose attribute defaults 400 and 330 match the "400,330" given
        /// here.
        /// </summary>
        [Category("UTAH_Layout"), Browsable(false), DefaultValue(typeof(Size), "400,330"), SupportedDynamicTypesAttribute(SupportedDynamicTypes.Self | SupportedDynamicTypes.Keyboard | SupportedDynamicTypes.Script), PropertyChangedEvent]
        public Size Size
        {
            get
            {
                return (Size) this.GetIndexedValue("Size", typeof(Size));
            }
            set
            {
                this.baseHmiObject["Size"] = value;
            }
        }

        /// <summary>
        /// Status line font, read through GetNearestFont after an as cast.
        /// </summary>
        [MapProperty("StatuslineFont"), Category("UTAH_TextFormat"), Browsable(true), Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(UITypeEditor)), TypeConverter(typeof(UIFontTypeConverter)), DefaultValue(typeof(Font), "Tahoma,15px"), FontStyleRange, HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"), NoCache(true)]
        public Font StatuslineFont
        {
            get
            {
                return base.GetNearestFont(this.GetIndexedValue("StatuslineFont", typeof(Font)) as Font);
            }
            set
            {
                this.baseHmiObject["StatuslineFont"] = value;
            }
        }

        /// <summary>
        /// Declared -1 to 32767 with default 1. The getter does not clamp.
        /// </summary>
        [DefaultValue(typeof(int), "1"), Category("UTAH_General"), Browsable(false), Range(MinValue=-1, MaxValue=0x7fff)]
        public int TabIndex
        {
            get
            {
                return (int) this.GetIndexedValue("TabIndex", typeof(int));
            }
            set
            {
                this.baseHmiObject["TabIndex"] = value;
            }
        }

        /// <summary>
        /// -1 is valid and -2 is not; the upper bound is 32767.
        /// </summary>
        public bool TabIndex_IsValid(int currentValue)
        {
            return currentValue >= -1 && currentValue <= 0x7fff;
        }

        /// <summary>
        /// Table background color, read through GetNearestColor.
        /// </summary>
        [DefaultValue(typeof(Color), "0xFFFFFF"), MapProperty("TableBackColor"), Category("UTAH_Table"), TypeConverter(typeof(ColorToRGBConverter)), Browsable(true), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Description("Back color of table")]
        public Color TableBackColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("TableBackColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["TableBackColor"] = value;
            }
        }

        /// <summary>
        /// Even-row background color in the table; it has no MapProperty attribute, unlike the
        /// other UTAH_Table colors.
        /// </summary>
        [Category("UTAH_Table"), DefaultValue(typeof(Color), "0xe6e6e8"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Description("Even row Back Color of control"), TypeConverter(typeof(ColorToRGBConverter)), Browsable(true)]
        public Color TableEvenRowBackColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("TableEvenRowBackColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["TableEvenRowBackColor"] = value;
            }
        }

        /// <summary>
        /// Table text color, read through GetNearestColor.
        /// </summary>
        [TypeConverter(typeof(ColorToRGBConverter)), DefaultValue(typeof(Color), "0x000000"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Category("UTAH_Table"), Browsable(true), MapProperty("TableForeColor"), Description("Fore color of table")]
        public Color TableForeColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("TableForeColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["TableForeColor"] = value;
            }
        }

        /// <summary>
        /// Grid-line color, read through GetNearestColor.
        /// </summary>
        [Description("Color of gridlines"), Category("UTAH_Table"), Browsable(true), DefaultValue(typeof(Color), "0x000000"), MapProperty("TableGridlineColor"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter))]
        public Color TableGridlineColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("TableGridlineColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["TableGridlineColor"] = value;
            }
        }

        /// <summary>
        /// Header background color, mapped to TableHeaderBackColor.
        /// </summary>
        [Browsable(true), TypeConverter(typeof(ColorToRGBConverter)), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Category("UTAH_Table"), MapProperty("TableHeaderBackColor"), DefaultValue(typeof(Color), "0x9999CC"), Description("Header back color of table")]
        public Color TableHeaderBackColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("TableHeaderBackColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["TableHeaderBackColor"] = value;
            }
        }

        /// <summary>
        /// Header fill style with the same allowed members as ButtonBackFillStyle: Solid,
        /// HorizontalGradient and VerticalGradient.
        /// </summary>
        [DefaultValue(typeof(FillStyle), "Solid"), TypeConverter(typeof(UIEnumTypeConverter)), Editor(typeof(UIFillStyleTypeEditor), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.Repaint), Category("TableHeaderFillStyle"), Browsable(true), Range(new object[] { FillStyle.Solid, FillStyle.HorizontalGradient, FillStyle.VerticalGradient })]
        public FillStyle TableHeaderBackFillStyle
        {
            get
            {
                FillStyle property = (FillStyle) this.GetIndexedValue("TableHeaderBackFillStyle", typeof(FillStyle));
                PropertyResults results = new PropertyResults();
                // An invalid value is swapped for the GetDefaultValue result when the base reports
                // that a default exists.
                if (!this.TableHeaderBackFillStyle_IsValid(property))
                {
                    object defaultValue = base.GetDefaultValue("TableHeaderBackFillStyle", out results);
                    if (results != PropertyResults.RT_DEFAULT_VALUE_NOT_EXISTING)
                    {
                        property = (FillStyle) defaultValue;
                    }
                }
                return property;
            }
            set
            {
                this.baseHmiObject["TableHeaderBackFillStyle"] = value;
            }
        }

        /// <summary>
        /// True only for the three allowed fill styles.
        /// </summary>
        public bool TableHeaderBackFillStyle_IsValid(FillStyle currentValue)
        {
            return currentValue == FillStyle.Solid || currentValue == FillStyle.HorizontalGradient || currentValue == FillStyle.VerticalGradient;
        }

        /// <summary>
        /// Header border colors, read through GetNearestColor.
        /// </summary>
        [Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), DefaultValue(typeof(Color), "0x696969"), Browsable(true), Category("TableHeaderBorder")]
        public Color TableHeaderBorderBackColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("TableHeaderBorderBackColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["TableHeaderBorderBackColor"] = value;
            }
        }

        /// <summary>
        /// Header border color, stored as given.
        /// </summary>
        [Browsable(true), Category("TableHeaderBorder"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), DefaultValue(typeof(Color), "0xE3E3E3"), TypeConverter(typeof(ColorToRGBConverter))]
        public Color TableHeaderBorderColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("TableHeaderBorderColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["TableHeaderBorderColor"] = value;
            }
        }

        /// <summary>
        /// Header border width, declared 0 to 5 with default 2.
        /// </summary>
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), DefaultValue(typeof(int), "2"), RefreshProperties(RefreshProperties.Repaint), Category("TableHeaderBorder"), Range(MinValue=0, MaxValue=5), Browsable(true)]
        public int TableHeaderBorderWidth
        {
            get
            {
                // Clamped on read: a stored 9 reads as 5.
                return this.TableHeaderBorderWidth_GetNearestLimit((int) this.GetIndexedValue("TableHeaderBorderWidth", typeof(int)));
            }
            set
            {
                this.baseHmiObject["TableHeaderBorderWidth"] = value;
            }
        }

        /// <summary>
        /// True for 0 through 5 inclusive.
        /// </summary>
        public bool TableHeaderBorderWidth_IsValid(int currentValue)
        {
            return currentValue >= 0 && currentValue <= 5;
        }

        /// <summary>
        /// Private clamp into 0..5 for the TableHeaderBorderWidth getter.
        /// </summary>
        private int TableHeaderBorderWidth_GetNearestLimit(int currentValue)
        {
            if (currentValue < 0)
            {
                return 0;
            }
            if (currentValue > 5)
            {
                return 5;
            }
            return currentValue;
        }

        /// <summary>
        /// Header corner radius, declared 0 to 10.
        /// </summary>
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("TableHeaderBorder"), DefaultValue(typeof(int), "0"), Range(MinValue=0, MaxValue=10), Browsable(true)]
        public int TableHeaderCornerRadius
        {
            get
            {
                // Clamped on read: a stored 11 reads as 10.
                return this.TableHeaderCornerRadius_GetNearestLimit((int) this.GetIndexedValue("TableHeaderCornerRadius", typeof(int)));
            }
            set
            {
                this.baseHmiObject["TableHeaderCornerRadius"] = value;
            }
        }

        /// <summary>
        /// True for 0 through 10 inclusive.
        /// </summary>
        public bool TableHeaderCornerRadius_IsValid(int currentValue)
        {
            return currentValue >= 0 && currentValue <= 10;
        }

        /// <summary>
        /// Private clamp into 0..10 for the TableHeaderCornerRadius getter.
        /// </summary>
        private int TableHeaderCornerRadius_GetNearestLimit(int currentValue)
        {
            if (currentValue < 0)
            {
                return 0;
            }
            if (currentValue > 10)
            {
                return 10;
            }
            return currentValue;
        }

        /// <summary>
        /// Header edges allow only Solid and Style3D. None, which the button, frame and
        /// textual-object edges accept, is invalid here.
        /// </summary>
        [Browsable(true), Editor(typeof(UIEnumEditor), typeof(UITypeEditor)), DefaultValue(typeof(LineStyle), "Style3D"), RefreshProperties(RefreshProperties.Repaint), TypeConverter(typeof(UIEnumTypeConverter)), Category("TableHeaderBorder"), Range(new object[] { LineStyle.Solid, LineStyle.Style3D })]
        public LineStyle TableHeaderEdgeStyle
        {
            get
            {
                LineStyle property = (LineStyle) this.GetIndexedValue("TableHeaderEdgeStyle", typeof(LineStyle));
                PropertyResults results = new PropertyResults();
                // A stored None fails this check and is replaced by the GetDefaultValue result
                // when one exists.
                if (!this.TableHeaderEdgeStyle_IsValid(property))
                {
                    object defaultValue = base.GetDefaultValue("TableHeaderEdgeStyle", out results);
                    if (results != PropertyResults.RT_DEFAULT_VALUE_NOT_EXISTING)
                    {
                        property = (LineStyle) defaultValue;
                    }
                }
                return property;
            }
            set
            {
                this.baseHmiObject["TableHeaderEdgeStyle"] = value;
            }
        }

        /// <summary>
        /// True only for Solid and Style3D.
        /// </summary>
        public bool TableHeaderEdgeStyle_IsValid(LineStyle currentValue)
        {
            return currentValue == LineStyle.Solid || currentValue == LineStyle.Style3D;
        }

        /// <summary>
        /// First header gradient color, read through GetNearestColor.
        /// </summary>
        [Category("TableHeaderFillStyle"), TypeConverter(typeof(ColorToRGBConverter)), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), DefaultValue(typeof(Color), "LightGray"), Browsable(true), Description("TableHeaderFirstGradientColor")]
        public Color TableHeaderFirstGradientColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("TableHeaderFirstGradientColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["TableHeaderFirstGradientColor"] = value;
            }
        }

        /// <summary>
        /// Defaults to 15, the top of its range, while the button offsets default to 14.
        /// </summary>
        [DefaultValue(typeof(int), "15"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("TableHeaderFillStyle"), Description("TableHeaderFirstGradientOffset"), Range(MinValue=0, MaxValue=15), Browsable(true)]
        public int TableHeaderFirstGradientOffset
        {
            get
            {
                // Clamped to 0..15 on read, so a stored 30 reads as 15.
                return this.TableHeaderFirstGradientOffset_GetNearestLimit((int) this.GetIndexedValue("TableHeaderFirstGradientOffset", typeof(int)));
            }
            set
            {
                this.baseHmiObject["TableHeaderFirstGradientOffset"] = value;
            }
        }

        /// <summary>
        /// True for 0 through 15 inclusive.
        /// </summary>
        public bool TableHeaderFirstGradientOffset_IsValid(int currentValue)
        {
            return currentValue >= 0 && currentValue <= 15;
        }

        /// <summary>
        /// Private clamp into 0..15 for the TableHeaderFirstGradientOffset getter.
        /// </summary>
        private int TableHeaderFirstGradientOffset_GetNearestLimit(int currentValue)
        {
            if (currentValue < 0)
            {
                return 0;
            }
            if (currentValue > 15)
            {
                return 15;
            }
            return currentValue;
        }

        /// <summary>
        /// Header text color, mapped to TableHeaderForeColor.
        /// </summary>
        [MapProperty("TableHeaderForeColor"), Description("Header forecolor of table"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter)), DefaultValue(typeof(Color), "0xFFFFFF"), Browsable(true), Category("UTAH_Table")]
        public Color TableHeaderForeColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("TableHeaderForeColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["TableHeaderForeColor"] = value;
            }
        }

        /// <summary>
        /// Middle header gradient color, which triggers a grid repaint when changed.
        /// </summary>
        [DefaultValue(typeof(Color), "0x9999CC"), Category("TableHeaderFillStyle"), Browsable(true), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.Repaint), TypeConverter(typeof(ColorToRGBConverter))]
        public Color TableHeaderMiddleGradientColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("TableHeaderMiddleGradientColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["TableHeaderMiddleGradientColor"] = value;
            }
        }

        /// <summary>
        /// The four header padding values are hidden, read-only and default to 0 by attribute.
        /// </summary>
        [Category("TableHeaderBorder"), Browsable(false), Description("TableHeaderPaddingBottom"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), DefaultValue(typeof(int), "0")]
        public int TableHeaderPaddingBottom
        {
            get
            {
                return (int) this.GetIndexedValue("TableHeaderPaddingBottom", typeof(int));
            }
        }

        /// <summary>
        /// Read-only header padding, unboxed to int.
        /// </summary>
        [Browsable(false), Category("TableHeaderBorder"), Description("TableHeaderPaddingLeft"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), DefaultValue(typeof(int), "0")]
        public int TableHeaderPaddingLeft
        {
            get
            {
                return (int) this.GetIndexedValue("TableHeaderPaddingLeft", typeof(int));
            }
        }

        /// <summary>
        /// Read-only header padding, unboxed to int.
        /// </summary>
        [Browsable(false), Category("TableHeaderBorder"), Description("TableHeaderPaddingRight"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), DefaultValue(typeof(int), "0")]
        public int TableHeaderPaddingRight
        {
            get
            {
                return (int) this.GetIndexedValue("TableHeaderPaddingRight", typeof(int));
            }
        }

        /// <summary>
        /// Read-only header padding, unboxed to int.
        /// </summary>
        [Browsable(false), Category("TableHeaderBorder"), Description("TableHeaderPaddingTop"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), DefaultValue(typeof(int), "0")]
        public int TableHeaderPaddingTop
        {
            get
            {
                return (int) this.GetIndexedValue("TableHeaderPaddingTop", typeof(int));
            }
        }

        /// <summary>
        /// Second header gradient color, read through GetNearestColor.
        /// </summary>
        [Category("TableHeaderFillStyle"), Description("TableHeaderSecondGradientColor"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), DefaultValue(typeof(Color), "DarkGray"), TypeConverter(typeof(ColorToRGBConverter)), Browsable(true)]
        public Color TableHeaderSecondGradientColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("TableHeaderSecondGradientColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["TableHeaderSecondGradientColor"] = value;
            }
        }

        /// <summary>
        /// Second header gradient offset, 0 to 15 with default 15.
        /// </summary>
        [DefaultValue(typeof(int), "15"), Browsable(true), Category("TableHeaderFillStyle"), Description("TableHeaderSecondGradientOffset"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Range(MinValue=0, MaxValue=15)]
        public int TableHeaderSecondGradientOffset
        {
            get
            {
                // A stored 16 reads as 15 and a stored -5 as 0.
                return this.TableHeaderSecondGradientOffset_GetNearestLimit((int) this.GetIndexedValue("TableHeaderSecondGradientOffset", typeof(int)));
            }
            set
            {
                this.baseHmiObject["TableHeaderSecondGradientOffset"] = value;
            }
        }

        /// <summary>
        /// True for 0 through 15 inclusive.
        /// </summary>
        public bool TableHeaderSecondGradientOffset_IsValid(int currentValue)
        {
            return currentValue >= 0 && currentValue <= 15;
        }

        /// <summary>
        /// Private clamp into 0..15 for the TableHeaderSecondGradientOffset getter.
        /// </summary>
        private int TableHeaderSecondGradientOffset_GetNearestLimit(int currentValue)
        {
            if (currentValue < 0)
            {
                return 0;
            }
            if (currentValue > 15)
            {
                return 15;
            }
            return currentValue;
        }

        /// <summary>
        /// Tag handle limited by ApplicableType to tags with standard validation. The getter
        /// returns null for a missing or non-handle value.
        /// </summary>
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor)), ApplicableType(".Tag.HmiTag", ValidationStyle=ValidationStyle.Standard), Category("UTAH_General"), TypeConverter(typeof(AdvancedTagTypeConverter)), Description("Tag for data record"), Browsable(true)]
        public HmiObjectHandle Tag4DataRecord
        {
            get
            {
                return (this.GetIndexedValue("Tag4DataRecord", typeof(HmiObjectHandle)) as HmiObjectHandle);
            }
            set
            {
                this.baseHmiObject["Tag4DataRecord"] = value;
            }
        }

        /// <summary>
        /// Second tag handle, read and written under its own key with the same null rule.
        /// </summary>
        [ApplicableType(".Tag.HmiTag", ValidationStyle=ValidationStyle.Standard), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor)), Description("Tag for recipe number"), Browsable(true), Category("UTAH_General"), TypeConverter(typeof(AdvancedTagTypeConverter))]
        public HmiObjectHandle Tag4RecipeNumber
        {
            get
            {
                return (this.GetIndexedValue("Tag4RecipeNumber", typeof(HmiObjectHandle)) as HmiObjectHandle);
            }
            set
            {
                this.baseHmiObject["Tag4RecipeNumber"] = value;
            }
        }

        /// <summary>
        /// Hidden int array, null when the stored value is not an int array.
        /// </summary>
        [Browsable(false)]
        public int[] TextualObjectPositions
        {
            get
            {
                return (this.GetIndexedValue("TextualObjectPositions", typeof(int[])) as int[]);
            }
            set
            {
                this.baseHmiObject["TextualObjectPositions"] = value;
            }
        }

        /// <summary>
        /// The Range attribute allows only true, and the getter enforces it.
        /// </summary>
        [RangeAttribute(new object[] { true }), Category("TextualObjectsBorder"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), DefaultValue(typeof(bool), "true"), Description("TextualObjectsAutoSize"), Browsable(false)]
        public bool TextualObjectsAutoSize
        {
            get
            {
                // The raw value is read and then tested against TextualObjectsAutoSize_IsValid.
                bool flag = (bool) this.GetIndexedValue("TextualObjectsAutoSize", typeof(bool));
                if (!this.TextualObjectsAutoSize_IsValid(flag))
                {
                    // A stored false is invalid and inverted to true, and a stored true passes
                    // unchanged, so the getter returns true in every case.
                    return !flag;
                }
                return flag;
            }
            set
            {
                this.baseHmiObject["TextualObjectsAutoSize"] = value;
            }
        }

        /// <summary>
        /// Valid exactly when the value is true.
        /// </summary>
        public bool TextualObjectsAutoSize_IsValid(bool currentValue)
        {
            return currentValue;
        }

        /// <summary>
        /// Textual-object border colors, read through GetNearestColor.
        /// </summary>
        [Browsable(true), TypeConverter(typeof(ColorToRGBConverter)), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Description("Border back color of textual objects"), Category("TextualObjectsBorder"), DefaultValue(typeof(Color), "0xE3E3E3")]
        public Color TextualObjectsBorderBackColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("TextualObjectsBorderBackColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["TextualObjectsBorderBackColor"] = value;
            }
        }

        /// <summary>
        /// Textual-object border color, stored as given.
        /// </summary>
        [DefaultValue(typeof(Color), "0x696969"), Browsable(true), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Description("Border color of textual objects"), TypeConverter(typeof(ColorToRGBConverter)), Category("TextualObjectsBorder")]
        public Color TextualObjectsBorderColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("TextualObjectsBorderColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["TextualObjectsBorderColor"] = value;
            }
        }

        /// <summary>
        /// Textual-object border width, declared 0 to 5 with default 2.
        /// </summary>
        [Category("TextualObjectsBorder"), Range(MinValue=0, MaxValue=5), Browsable(true), DefaultValue(typeof(int), "2"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        public int TextualObjectsBorderWidth
        {
            get
            {
                // Clamped on read: a stored 6 reads as 5.
                return this.TextualObjectsBorderWidth_GetNearestLimit((int) this.GetIndexedValue("TextualObjectsBorderWidth", typeof(int)));
            }
            set
            {
                this.baseHmiObject["TextualObjectsBorderWidth"] = value;
            }
        }

        /// <summary>
        /// True for 0 through 5 inclusive.
        /// </summary>
        public bool TextualObjectsBorderWidth_IsValid(int currentValue)
        {
            return currentValue >= 0 && currentValue <= 5;
        }

        /// <summary>
        /// Private clamp into 0..5 for the TextualObjectsBorderWidth getter.
        /// </summary>
        private int TextualObjectsBorderWidth_GetNearestLimit(int currentValue)
        {
            if (currentValue < 0)
            {
                return 0;
            }
            if (currentValue > 5)
            {
                return 5;
            }
            return currentValue;
        }

        /// <summary>
        /// Textual-object corner radius, declared 0 to 10.
        /// </summary>
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("TextualObjectsBorder"), Browsable(true), DefaultValue(typeof(int), "0"), Range(MinValue=0, MaxValue=10)]
        public int TextualObjectsCornerRadius
        {
            get
            {
                // Clamped on read: a stored 14 reads as 10.
                return this.TextualObjectsCornerRadius_GetNearestLimit((int) this.GetIndexedValue("TextualObjectsCornerRadius", typeof(int)));
            }
            set
            {
                this.baseHmiObject["TextualObjectsCornerRadius"] = value;
            }
        }

        /// <summary>
        /// True for 0 through 10 inclusive.
        /// </summary>
        public bool TextualObjectsCornerRadius_IsValid(int currentValue)
        {
            return currentValue >= 0 && currentValue <= 10;
        }

        /// <summary>
        /// Private clamp into 0..10 for the TextualObjectsCornerRadius getter.
        /// </summary>
        private int TextualObjectsCornerRadius_GetNearestLimit(int currentValue)
        {
            if (currentValue < 0)
            {
                return 0;
            }
            if (currentValue > 10)
            {
                return 10;
            }
            return currentValue;
        }

        /// <summary>
        /// Accepts Solid, None and Style3D, the same members as the button and frame edges, with
        /// default Style3D.
        /// </summary>
        [DefaultValue(typeof(LineStyle), "Style3D"), Category("TextualObjectsBorder"), Range(new object[] { LineStyle.Solid, LineStyle.None, LineStyle.Style3D }), Browsable(true), Editor(typeof(UIEnumEditor), typeof(UITypeEditor)), TypeConverter(typeof(UIEnumTypeConverter))]
        public LineStyle TextualObjectsEdgeStyle
        {
            get
            {
                LineStyle property = (LineStyle) this.GetIndexedValue("TextualObjectsEdgeStyle", typeof(LineStyle));
                PropertyResults results = new PropertyResults();
                // Values outside those three are replaced by the GetDefaultValue result when the
                // base has a default.
                if (!this.TextualObjectsEdgeStyle_IsValid(property))
                {
                    object defaultValue = base.GetDefaultValue("TextualObjectsEdgeStyle", out results);
                    if (results != PropertyResults.RT_DEFAULT_VALUE_NOT_EXISTING)
                    {
                        property = (LineStyle) defaultValue;
                    }
                }
                return property;
            }
            set
            {
                this.baseHmiObject["TextualObjectsEdgeStyle"] = value;
            }
        }

        /// <summary>
        /// True only for Solid, None and Style3D.
        /// </summary>
        public bool TextualObjectsEdgeStyle_IsValid(LineStyle currentValue)
        {
            return currentValue == LineStyle.Solid || currentValue == LineStyle.None || currentValue == LineStyle.Style3D;
        }

        /// <summary>
        /// The four textual-object padding values are hidden, read-only and default to 0.
        /// </summary>
        [Browsable(false), DefaultValue(typeof(int), "0")]
        public int TextualObjectsPaddingBottom
        {
            get
            {
                return (int) this.GetIndexedValue("TextualObjectsPaddingBottom", typeof(int));
            }
        }

        /// <summary>
        /// Read-only padding, unboxed to int.
        /// </summary>
        [Browsable(false), DefaultValue(typeof(int), "0")]
        public int TextualObjectsPaddingLeft
        {
            get
            {
                return (int) this.GetIndexedValue("TextualObjectsPaddingLeft", typeof(int));
            }
        }

        /// <summary>
        /// Read-only padding, unboxed to int.
        /// </summary>
        [Browsable(false), DefaultValue(typeof(int), "0")]
        public int TextualObjectsPaddingRight
        {
            get
            {
                return (int) this.GetIndexedValue("TextualObjectsPaddingRight", typeof(int));
            }
        }

        /// <summary>
        /// Read-only padding, unboxed to int.
        /// </summary>
        [Browsable(false), DefaultValue(typeof(int), "0")]
        public int TextualObjectsPaddingTop
        {
            get
            {
                return (int) this.GetIndexedValue("TextualObjectsPaddingTop", typeof(int));
            }
        }

        /// <summary>
        /// Same -32767 to 32767 declaration as Left, with no clamp in the getter.
        /// </summary>
        [DefaultValue(typeof(int), "0"), PropertyChangedEvent, Category("UTAH_Layout"), SupportedDynamicTypesAttribute(SupportedDynamicTypes.Keyboard), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Browsable(true), Range(MinValue=-32767, MaxValue=0x7fff)]
        public int Top
        {
            get
            {
                return (int) this.GetIndexedValue("Top", typeof(int));
            }
            set
            {
                this.baseHmiObject["Top"] = value;
            }
        }

        /// <summary>
        /// -32767 and 32767 pass, while -32768 fails.
        /// </summary>
        public bool Top_IsValid(int currentValue)
        {
            return currentValue >= -32767 && currentValue <= 0x7fff;
        }

        /// <summary>
        /// The gradient on/off flags default to True and trigger a grid repaint when changed. They
        /// are stored independently of the fill style.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint), Category("ButtonFillStyle"), Browsable(true), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Description("UseButtonFirstGradient"), DefaultValue(typeof(bool), "True")]
        public bool UseButtonFirstGradient
        {
            get
            {
                return (bool) this.GetIndexedValue("UseButtonFirstGradient", typeof(bool));
            }
            set
            {
                this.baseHmiObject["UseButtonFirstGradient"] = value;
            }
        }

        /// <summary>
        /// Second button gradient flag, stored under its own key.
        /// </summary>
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Browsable(true), DefaultValue(typeof(bool), "True"), Category("ButtonFillStyle"), RefreshProperties(RefreshProperties.Repaint), Description("UseButtonSecondGradient")]
        public bool UseButtonSecondGradient
        {
            get
            {
                return (bool) this.GetIndexedValue("UseButtonSecondGradient", typeof(bool));
            }
            set
            {
                this.baseHmiObject["UseButtonSecondGradient"] = value;
            }
        }

        /// <summary>
        /// Design color schema flag, defaulting to false.
        /// </summary>
        [DefaultValue(typeof(bool), "false"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_Designs"), Browsable(true)]
        public bool UseDesignColorSchema
        {
            get
            {
                return (bool) this.GetIndexedValue("UseDesignColorSchema", typeof(bool));
            }
            set
            {
                this.baseHmiObject["UseDesignColorSchema"] = value;
            }
        }

        /// <summary>
        /// First header gradient flag, defaulting to True.
        /// </summary>
        [DefaultValue(typeof(bool), "True"), Description("UseTableHeaderFirstGradient"), RefreshProperties(RefreshProperties.Repaint), Category("TableHeaderFillStyle"), Browsable(true), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool UseTableHeaderFirstGradient
        {
            get
            {
                return (bool) this.GetIndexedValue("UseTableHeaderFirstGradient", typeof(bool));
            }
            set
            {
                this.baseHmiObject["UseTableHeaderFirstGradient"] = value;
            }
        }

        /// <summary>
        /// Second header gradient flag, defaulting to True.
        /// </summary>
        [Description("UseTableHeaderSecondGradient"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("TableHeaderFillStyle"), DefaultValue(typeof(bool), "True"), RefreshProperties(RefreshProperties.Repaint), Browsable(true)]
        public bool UseTableHeaderSecondGradient
        {
            get
            {
                return (bool) this.GetIndexedValue("UseTableHeaderSecondGradient", typeof(bool));
            }
            set
            {
                this.baseHmiObject["UseTableHeaderSecondGradient"] = value;
            }
        }

        /// <summary>
        /// Localizable caption for the value column, in text category HMIScreenTC_Screen08 like
        /// EntryNameCaption.
        /// </summary>
        [DefaultValue((string) null), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText"), TextCategory(CategoryName="HMIScreenTC_Screen08"), Category("Labels"), Browsable(true), Description("Caption for value"), NoCache(true)]
        public string ValueCaption
        {
            get
            {
                return (this.GetIndexedValue("ValueCaption", typeof(string)) as string);
            }
            set
            {
                this.baseHmiObject["ValueCaption"] = value;
            }
        }

        /// <summary>
        /// Hidden width stored separately from EntryValueColumnWidth.
        /// </summary>
        [Browsable(false)]
        public int ValueColumnWidth
        {
            get
            {
                return (int) this.GetIndexedValue("ValueColumnWidth", typeof(int));
            }
            set
            {
                this.baseHmiObject["ValueColumnWidth"] = value;
            }
        }

        /// <summary>
        /// Range lists both true and false, and VerticalScrolling_IsValid accepts either, so no
        /// value is rejected. The getter returns the stored bool.
        /// </summary>
        [Category("UTAH_Appearance"), MapProperty("VerticalScrollBar"), Description("Vertical scrolling"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), DefaultValue(typeof(bool), "false"), Browsable(false), RefreshProperties(RefreshProperties.All), Range(new object[] { true, false })]
        public bool VerticalScrolling
        {
            get
            {
                return (bool) this.GetIndexedValue("VerticalScrolling", typeof(bool));
            }
            set
            {
                this.baseHmiObject["VerticalScrolling"] = value;
            }
        }

        /// <summary>
        /// Returns true for any argument.
        /// </summary>
        public bool VerticalScrolling_IsValid(bool currentValue)
        {
            return true;
        }

        /// <summary>
        /// Uses the RecipeViewBasicViewType enum and its own key, separate from SimpleView, which
        /// uses ViewTypeEs. The getter performs no validity check.
        /// </summary>
        [Browsable(false), DefaultValue(typeof(RecipeViewBasicViewType), "AdvancedView")]
        public RecipeViewBasicViewType ViewType
        {
            get
            {
                return (RecipeViewBasicViewType) this.GetIndexedValue("ViewType", typeof(RecipeViewBasicViewType));
            }
            set
            {
                this.baseHmiObject["ViewType"] = value;
            }
        }

        /// <summary>
        /// Unboxed as short, so the stored object must be a boxed short. Unboxing a boxed int to
        /// short throws InvalidCastException.
        /// </summary>
        [MapProperty("ViewTypeForSaveStream"), Category("SimpleView"), Description("View type for save stream"), Browsable(false)]
        public short ViewTypeForSaveStream
        {
            get
            {
                return (short) this.GetIndexedValue("ViewTypeForSaveStream", typeof(short));
            }
            set
            {
                this.baseHmiObject["ViewTypeForSaveStream"] = value;
            }
        }

        /// <summary>
        /// Its editor is named by an assembly-qualified string. The flag is hidden but open to
        /// Self, Keyboard and Script dynamics.
        /// </summary>
        [DefaultValue(typeof(bool), "true"), Category("UTAH_Misc"), PropertyChangedEvent, Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor)), Browsable(false), SupportedDynamicTypesAttribute(SupportedDynamicTypes.Self | SupportedDynamicTypes.Keyboard | SupportedDynamicTypes.Script)]
        public bool Visible
        {
            get
            {
                return (bool) this.GetIndexedValue("Visible", typeof(bool));
            }
            set
            {
                this.baseHmiObject["Visible"] = value;
            }
        }

        /// <summary>
        /// Hidden count with default 4, returned without range checks.
        /// </summary>
        [Category("UTAH_Appearance"), MapProperty("VisibleItems"), Description("visible items"), Editor(typeof(UISpinEditor), typeof(UITypeEditor)), Browsable(false), DefaultValue(typeof(int), "4")]
        public int VisibleItems
        {
            get
            {
                return (int) this.GetIndexedValue("VisibleItems", typeof(int));
            }
            set
            {
                this.baseHmiObject["VisibleItems"] = value;
            }
        }

        /// <summary>
        /// Declared 0 to 5000 (0x1388) with default 400. The getter does not clamp.
        /// </summary>
        [PropertyChangedEvent, Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), SupportedDynamicTypesAttribute(SupportedDynamicTypes.None), DefaultValue(typeof(int), "400"), Category("UTAH_Layout"), Range(MinValue=0, MaxValue=0x1388), Browsable(true)]
        public int Width
        {
            get
            {
                return (int) this.GetIndexedValue("Width", typeof(int));
            }
            set
            {
                this.baseHmiObject["Width"] = value;
            }
        }

        /// <summary>
        /// 0 and 5000 pass, while -1 and 5001 fail.
        /// </summary>
        public bool Width_IsValid(int currentValue)
        {
            return currentValue >= 0 && currentValue <= 0x1388;
        }
    }
}
