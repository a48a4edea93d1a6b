/*
 * Exposes the settings of a trend-view screen item as typed properties. Each property forwards
 * reads and writes to a wrapped HMI object, keyed by a string equal to the property name. Reads go
 * through the inherited GetIndexedValue with the expected type. Writes go straight to the string
 * indexer of the IPropertyAccess reference held in baseHmiObject, so every setter depends on that
 * field being set. Some getters post-process what they read: ranged integers are clamped by
 * private GetNearestLimit helpers, enumerations outside an allowed set are swapped for
 * GetDefaultValue's result, and colors and fonts are passed through GetNearestColor and
 * GetNearestFont. Public *_IsValid methods repeat each RangeAttribute's bounds in code so callers
 * can test a candidate value, and GetTargetType registers and resolves the target type name on its
 * first call before proxies are made through CreateProxy.
 */
namespace Siemens.Welrator.Hmi.Utah.Device {
    using System;
    using System.Collections;
    using System.Drawing;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
    using Siemens.Welrator.Hmi.Utah.GraphX;
    using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
    
    
    /// <summary>
    /// Several class attributes refer to members by string: BackColor, ScaleColor and Flashing for
    /// animation appearance, BackColor and ScaleColor again for the pipette colors, and Font for
    /// the font property. Renaming any of those properties therefore means editing these strings
    /// too, because the compiler does not check them. The Designer attribute attaches a table-based
    /// designer type to every instance of this proxy.
    /// </summary>
    [AnimationAppearanceBackColor("BackColor")]
    [AnimationAppearanceFlashing("Flashing")]
    [AnimationAppearanceForeColor("ScaleColor")]
    [ColorPropertyNames(Pipette_BackColor="BackColor", Pipette_TextColor="ScaleColor")]
    [FontPropertyName(FontPropertyName="Font")]
    [ScriptEventGroup("OCX")]
    [System.Reflection.DefaultMember("Item")]
    [System.ComponentModel.DesignerCategory("None")]
    [System.ComponentModel.Designer(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Design.TableBasedControlDesigner))]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_TrendView : Siemens.Welrator.Hmi.Utah.Device.DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem {
        
        /// <summary>
        /// Static, so it is shared by every instance and every proxy made through CreateProxy. It
        /// starts true and GetTargetType sets it to false after its first successful registration;
        /// nothing in this class sets it back to true.
        /// </summary>
        private static bool IsNotRegistered = true;

        /// <summary>
        /// Same object the base constructor receives, kept here typed as IPropertyAccess so setters
        /// can write through its string indexer. Every setter dereferences it without a null check,
        /// so it must be non-null before any property is assigned. The BaseHmiObject setter below
        /// keeps it in step with the base class's copy.
        /// </summary>
        private Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess baseHmiObject;

        /// <summary>
        /// The argument is converted twice: an explicit cast to HmiScreenItem for the base
        /// constructor, which throws InvalidCastException for an object of another class, and a
        /// plain assignment to the IPropertyAccess field. A null argument passes both conversions
        /// and leaves baseHmiObject null, after which any setter call fails with
        /// NullReferenceException.
        /// </summary>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_TrendView(Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess BaseHmiObject) : 
                base(((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)(BaseHmiObject))) {
            this.baseHmiObject = BaseHmiObject;
        }
        
        /// <summary>
        /// Overridden only so that replacing the wrapped object also refreshes the typed field used
        /// by all setters; the getter returns the base value unchanged.
        /// </summary>
        public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject {
            get {
                return base.BaseHmiObject;
            }
            set {
                // The base copy is updated first and the typed field second, so both refer to the
                // same object once the setter returns.
                base.BaseHmiObject = value;
                // The as conversion gives null when value does not implement IPropertyAccess, and
                // it also gives null for a null value. In either case every setter in this class
                // would then dereference null, even though the base has accepted the new object.
                this.baseHmiObject = (value as Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess);
            }
        }
        
        /// <summary>
        /// Lets an existing proxy create a sibling for another object of the same kind. The
        /// explicit cast throws InvalidCastException when hmiObject does not implement
        /// IPropertyAccess. The new proxy shares no instance state with this one, only the static
        /// registration flag.
        /// </summary>
        public override Siemens.Welrator.Hmi.Utah.Device.IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject) {
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_TrendView(((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess)(hmiObject)));
        }
        
        /// <summary>
        /// Registers a pair of type names with TypeResolver on the first call only, then resolves
        /// the TrendView name on every call, including the first. The registration has to happen
        /// before Resolve, because Resolve is asked for the same name that was just registered.
        /// </summary>
        public static System.Type GetTargetType() {
            if (DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_TrendView.IsNotRegistered) {
                // Both names are fixed strings. The second lives in a different namespace from the
                // first, and RegisterType receives them in this order.
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.TrendView", "Siemens.Welrator.Hmi.GraphX.Controls.PropertyView");
                // The flag is cleared only after RegisterType returns. If RegisterType throws, the
                // flag stays true and the next call tries the registration again.
                DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_TrendView.IsNotRegistered = false;
            }
            // Runs on every call, so callers get TypeResolver's current answer rather than a
            // cached Type; this method keeps no copy of the result.
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.TrendView");
        }
        
        /// <summary>
        /// Hidden from the property grid, but it carries an object-picker editor limited by
        /// ApplicableType to one object kind. The getter uses as, so any result that is not an
        /// HmiObjectHandle, null included, reads back as null instead of throwing.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(UIObjectPickerEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [ApplicableType(".RTSecurity.HmiRTAuthorization")]
        [System.ComponentModel.Category("UTAH_Security")]
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle Authorization {
            get {
                return (this.GetIndexedValue("Authorization", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle);
            }
            set {
                // Written under the same key the getter reads, with no type or null check;
                // whatever handle is passed is handed to the indexer as is.
                this.baseHmiObject["Authorization"] = value;
            }
        }
        
        /// <summary>
        /// A static constant, not stored on the wrapped object, so it is the same for every
        /// instance and cannot be changed through the indexer; it returns false unconditionally.
        /// </summary>
        public static bool AllTagTypesAllowed {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// The curve-count limits are fixed numbers: this getter reports 4 and MinNrOfCurves
        /// reports 0. No member of this class compares Curves against them; they only report the
        /// numbers.
        /// </summary>
        public static int MaxNrOfCurves {
            get {
                return 4;
            }
        }
        
        public static int MinNrOfCurves {
            get {
                return 0;
            }
        }
        
        /// <summary>
        /// The range 1 to 10 appears twice: in RangeAttribute, for the spin editor, and in
        /// AxisXBunchCount_IsValid. The getter returns the stored integer without clamping, so a
        /// stored 12 reads back as 12. Keep both bounds in step when changing one.
        /// </summary>
        [System.ComponentModel.Category("TimeAxis")]
        [System.ComponentModel.Description("axis X bunch Count")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(MinValue=1, MaxValue=10)]
        [System.ComponentModel.DefaultValue(4)]
        [MapProperty("AxisXBunchCount")]
        public int AxisXBunchCount {
            get {
                // The direct cast requires GetIndexedValue to return a boxed int. A boxed value of
                // another numeric type would throw InvalidCastException here rather than
                // converting.
                return ((int)(this.GetIndexedValue("AxisXBunchCount", typeof(int))));
            }
            set {
                this.baseHmiObject["AxisXBunchCount"] = value;
            }
        }
        
        /// <summary>
        /// Reports only and never changes anything. For example, 0 gives false, 1 gives true, 10
        /// gives true and 11 gives false.
        /// </summary>
        public bool AxisXBunchCount_IsValid(int currentValue) {
            if ((currentValue < 1)) {
                return false;
            }
            if ((currentValue > 10)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// A double with no range attribute and no IsValid method, so fractional, negative or very
        /// large mark counts pass through the getter and the setter unchanged. The
        /// DoubleTypeConverter handles only text conversion in the grid.
        /// </summary>
        [System.ComponentModel.Category("TimeAxis")]
        [System.ComponentModel.Description("axis X mark Count")]
        [System.ComponentModel.TypeConverter(typeof(DoubleTypeConverter))]
        [System.ComponentModel.DefaultValue(5.0)]
        [MapProperty("AxisXMarkCount")]
        public double AxisXMarkCount {
            get {
                // The unboxing cast needs a boxed double; a boxed int or float from the wrapped
                // object would throw InvalidCastException.
                return ((double)(this.GetIndexedValue("AxisXMarkCount", typeof(double))));
            }
            set {
                this.baseHmiObject["AxisXMarkCount"] = value;
            }
        }
        
        /// <summary>
        /// Hidden from the grid but still ranged from 1 to 12, with a default of 8. As with the
        /// other unclamped integers, the getter returns whatever is stored, even outside that
        /// range.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("TimeAxis")]
        [System.ComponentModel.Description("axis X number of digits")]
        [RangeAttribute(MinValue=1, MaxValue=12)]
        [System.ComponentModel.DefaultValue(8)]
        [MapProperty("AxisXNoOfDigits")]
        public int AxisXNoOfDigits {
            get {
                return ((int)(this.GetIndexedValue("AxisXNoOfDigits", typeof(int))));
            }
            set {
                this.baseHmiObject["AxisXNoOfDigits"] = value;
            }
        }
        
        /// <summary>
        /// Same two-sided check as the other ranged integers, with a top of 12: 12 gives true, 13
        /// gives false, and 0 gives false.
        /// </summary>
        public bool AxisXNoOfDigits_IsValid(int currentValue) {
            if ((currentValue < 1)) {
                return false;
            }
            if ((currentValue > 12)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// A plain boolean round trip under the key AxisXShowBunchValues. Its MapProperty name
        /// equals the key, which is not the case for every property in this class.
        /// </summary>
        [System.ComponentModel.Category("TimeAxis")]
        [System.ComponentModel.Description("show axis X bunch values")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(false)]
        [MapProperty("AxisXShowBunchValues")]
        public bool AxisXShowBunchValues {
            get {
                // Unboxes to bool; a null result from GetIndexedValue would throw
                // NullReferenceException here, because bool is a value type.
                return ((bool)(this.GetIndexedValue("AxisXShowBunchValues", typeof(bool))));
            }
            set {
                this.baseHmiObject["AxisXShowBunchValues"] = value;
            }
        }
        
        /// <summary>
        /// Kept for older callers. It still reads and writes its own AxisXStyle key, and nothing in
        /// this proxy derives it from, or copies it into, the four time-axis properties named in
        /// the Obsolete message. Its default is not checked by any IsValid method, and no range is
        /// declared for it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.Obsolete("This property should not be used any more. Please access \'TimeAxisMode\', \'TimeAxisSide" +
            "\', \'ShowTimeAxisLabeling\' and \'ShowTimeAxis\' properties seperately.")]
        [System.ComponentModel.Category("TimeAxis")]
        [System.ComponentModel.Description("axis X style")]
        [System.ComponentModel.DefaultValue(71)]
        public int AxisXStyle {
            get {
                return ((int)(this.GetIndexedValue("AxisXStyle", typeof(int))));
            }
            set {
                this.baseHmiObject["AxisXStyle"] = value;
            }
        }
        
        /// <summary>
        /// Left-axis counterpart of the time-axis bunch count: range 1 to 10, default 4, unclamped
        /// getter. AxisY2BunchCount repeats the same bounds, so all three bunch-count properties
        /// share identical limits.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueAxisLeft")]
        [System.ComponentModel.Description("left Y-axis bunch Count")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(MinValue=1, MaxValue=10)]
        [System.ComponentModel.DefaultValue(4)]
        [MapProperty("AxisY1BunchCount")]
        public int AxisY1BunchCount {
            get {
                return ((int)(this.GetIndexedValue("AxisY1BunchCount", typeof(int))));
            }
            set {
                this.baseHmiObject["AxisY1BunchCount"] = value;
            }
        }
        
        /// <summary>
        /// Bounds identical to AxisXBunchCount_IsValid: 4 gives true, 11 gives false and -1 gives
        /// false.
        /// </summary>
        public bool AxisY1BunchCount_IsValid(int currentValue) {
            if ((currentValue < 1)) {
                return false;
            }
            if ((currentValue > 10)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Unbounded double for the left axis, like AxisXMarkCount. No IsValid exists, so callers
        /// cannot test it through this proxy.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueAxisLeft")]
        [System.ComponentModel.Description("left Y-axis mark Count")]
        [System.ComponentModel.TypeConverter(typeof(DoubleTypeConverter))]
        [System.ComponentModel.DefaultValue(5.0)]
        [MapProperty("AxisY1MarkCount")]
        public double AxisY1MarkCount {
            get {
                return ((double)(this.GetIndexedValue("AxisY1MarkCount", typeof(double))));
            }
            set {
                this.baseHmiObject["AxisY1MarkCount"] = value;
            }
        }
        
        /// <summary>
        /// Boolean flag for the left axis, stored under AxisY1ShowBunchValues with a matching
        /// MapProperty name.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueAxisLeft")]
        [System.ComponentModel.Description("show axis Y bunch values")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(false)]
        [MapProperty("AxisY1ShowBunchValues")]
        public bool AxisY1ShowBunchValues {
            get {
                return ((bool)(this.GetIndexedValue("AxisY1ShowBunchValues", typeof(bool))));
            }
            set {
                this.baseHmiObject["AxisY1ShowBunchValues"] = value;
            }
        }
        
        /// <summary>
        /// Right-axis bunch count. Its key, its MapProperty name and its category all refer to axis
        /// Y2 and the right value axis, so go by those when matching it to the renderer.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueAxisRight")]
        [System.ComponentModel.Description("left Y-axis bunch Count")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(MinValue=1, MaxValue=10)]
        [System.ComponentModel.DefaultValue(4)]
        [MapProperty("AxisY2BunchCount")]
        public int AxisY2BunchCount {
            get {
                return ((int)(this.GetIndexedValue("AxisY2BunchCount", typeof(int))));
            }
            set {
                this.baseHmiObject["AxisY2BunchCount"] = value;
            }
        }
        
        /// <summary>
        /// Shares the 1 to 10 rule with the other two bunch counts; for example, 10 gives true and
        /// 11 gives false.
        /// </summary>
        public bool AxisY2BunchCount_IsValid(int currentValue) {
            if ((currentValue < 1)) {
                return false;
            }
            if ((currentValue > 10)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Right-axis mark count, a double with no range, stored under AxisY2MarkCount.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueAxisRight")]
        [System.ComponentModel.Description("left Y-axis mark Count")]
        [System.ComponentModel.TypeConverter(typeof(DoubleTypeConverter))]
        [System.ComponentModel.DefaultValue(5.0)]
        [MapProperty("AxisY2MarkCount")]
        public double AxisY2MarkCount {
            get {
                return ((double)(this.GetIndexedValue("AxisY2MarkCount", typeof(double))));
            }
            set {
                this.baseHmiObject["AxisY2MarkCount"] = value;
            }
        }
        
        /// <summary>
        /// Right-axis bunch-value flag, a plain boolean round trip under AxisY2ShowBunchValues.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueAxisRight")]
        [System.ComponentModel.Description("show axis Y bunch values")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(false)]
        [MapProperty("AxisY2ShowBunchValues")]
        public bool AxisY2ShowBunchValues {
            get {
                return ((bool)(this.GetIndexedValue("AxisY2ShowBunchValues", typeof(bool))));
            }
            set {
                this.baseHmiObject["AxisY2ShowBunchValues"] = value;
            }
        }
        
        /// <summary>
        /// Named by the class-level back-color animation and pipette attributes. The setter stores
        /// the color exactly as given, while the getter returns GetNearestColor's result for what
        /// was stored, so the value read back is the processed color rather than the raw one.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Description("Back Color of control")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xFFFFFF")]
        [MapProperty("BackColor")]
        public System.Drawing.Color BackColor {
            get {
                // The stored object is unboxed to Color before GetNearestColor runs. Color is a
                // struct, so a null result throws NullReferenceException and an object of another
                // type throws InvalidCastException.
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("BackColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["BackColor"] = value;
            }
        }
        
        /// <summary>
        /// Frame color with no MapProperty attribute, unlike BackColor. It still reads and writes
        /// under its own name and goes through GetNearestColor on read.
        /// </summary>
        [System.ComponentModel.Category("ControlFrame")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Color BorderBackColor {
            get {
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("BorderBackColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["BorderBackColor"] = value;
            }
        }
        
        /// <summary>
        /// Frame line color, handled like BorderBackColor: stored raw, returned through
        /// GetNearestColor.
        /// </summary>
        [System.ComponentModel.Category("ControlFrame")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Color BorderColor {
            get {
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("BorderColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["BorderColor"] = value;
            }
        }
        
        /// <summary>
        /// The range 0 to 10 is kept in three places: RangeAttribute for editing,
        /// BorderWidth_IsValid for checks, and BorderWidth_GetNearestLimit on every read. Writes
        /// are not clamped, so an out-of-range number stays stored and is corrected only in what
        /// the getter returns.
        /// </summary>
        [System.ComponentModel.Category("ControlFrame")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [RangeAttribute(MinValue=0, MaxValue=10)]
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Browsable(true)]
        public int BorderWidth {
            get {
                // Clamped on read. For example, a stored 14 reads as 10, a stored -2 reads as 0
                // and a stored 7 reads as 7.
                return this.BorderWidth_GetNearestLimit(((int)(this.GetIndexedValue("BorderWidth", typeof(int)))));
            }
            set {
                // No range check on write, so assigning 50 stores 50; only later reads see the
                // clamped 10.
                this.baseHmiObject["BorderWidth"] = value;
            }
        }
        
        /// <summary>
        /// Holds exactly the values the clamp leaves unchanged: BorderWidth_IsValid(v) is true
        /// precisely when BorderWidth_GetNearestLimit(v) equals v.
        /// </summary>
        public bool BorderWidth_IsValid(int currentValue) {
            if ((currentValue < 0)) {
                return false;
            }
            if ((currentValue > 10)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Private clamp to the closed interval from 0 to 10. Values below 0 rise to 0, values
        /// above 10 fall to 10, and the rest pass through. Changing the range means editing this
        /// method, the IsValid method and the attribute together.
        /// </summary>
        private int BorderWidth_GetNearestLimit(int currentValue) {
            if ((currentValue < 0)) {
                return 0;
            }
            if ((currentValue > 10)) {
                return 10;
            }
            return currentValue;
        }
        
        /// <summary>
        /// Hidden Rectangle stored under its own key. This proxy does not derive it from Left, Top,
        /// Width, Height, Location or Size, nor copy it into them.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Drawing.Rectangle Bounds {
            get {
                // The cast unboxes to the Rectangle struct, so a null result would throw rather
                // than yield an empty rectangle.
                return ((System.Drawing.Rectangle)(this.GetIndexedValue("Bounds", typeof(System.Drawing.Rectangle))));
            }
            set {
                this.baseHmiObject["Bounds"] = value;
            }
        }
        
        /// <summary>
        /// Button fill color, stored raw and read through GetNearestColor, with no MapProperty
        /// attribute.
        /// </summary>
        [System.ComponentModel.Category("ButtonFillStyle")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xCCCCCC")]
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Color ButtonBackColor {
            get {
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("ButtonBackColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["ButtonBackColor"] = value;
            }
        }
        
        /// <summary>
        /// The allowed set is Solid, Vertical and Horizontal, listed in RangeAttribute and checked
        /// by ButtonBackFillStyle_IsValid. Unlike the ranged integers, an out-of-set value is not
        /// clamped but replaced on read by whatever default GetDefaultValue reports for this
        /// property name.
        /// </summary>
        [System.ComponentModel.Category("ButtonFillStyle")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIFillStyleTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [RangeAttribute(new object[] {
                Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Solid,
                Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Vertical,
                Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Horizontal})]
        [System.ComponentModel.DefaultValue(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Solid)]
        [System.ComponentModel.Browsable(true)]
        public Siemens.Welrator.Hmi.Utah.GraphX.FillStyle ButtonBackFillStyle {
            get {
                // Read first; the fallback below runs only when this stored style is outside the
                // allowed set.
                Siemens.Welrator.Hmi.Utah.GraphX.FillStyle buttonBackFillStyle = ((Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)(this.GetIndexedValue("ButtonBackFillStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle))));
                // This default is only a placeholder. GetDefaultValue overwrites it through its
                // out argument in the one branch that reads it.
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults defaultValueResult = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
                if ((this.ButtonBackFillStyle_IsValid(buttonBackFillStyle) == false)) {
                    object defaultValue = this.GetDefaultValue("ButtonBackFillStyle", out defaultValueResult);
                    // If GetDefaultValue reports InvalidDefaultValue, the out-of-set stored style
                    // is returned as read. Otherwise the returned object replaces it, and the cast
                    // requires that object to unbox to FillStyle.
                    if ((defaultValueResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.InvalidDefaultValue)) {
                        buttonBackFillStyle = ((Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)(defaultValue));
                    }
                }
                return buttonBackFillStyle;
            }
            set {
                // Writes are not filtered, so a style outside the allowed set can be stored; it is
                // corrected only on read, as described above.
                this.baseHmiObject["ButtonBackFillStyle"] = value;
            }
        }
        
        /// <summary>
        /// True only for Solid, Vertical or Horizontal. Any other FillStyle value, including a
        /// number that names no member, yields false.
        /// </summary>
        public bool ButtonBackFillStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle currentValue) {
            if (Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Solid != currentValue && Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Vertical != currentValue && Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Horizontal != currentValue) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Hidden layout number with default 0 and no range or clamp. Like the DiagramArea, Toolbar
        /// and ValueTable geometry properties, it is a plain integer round trip under its own key.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int ButtonBarHeight {
            get {
                return ((int)(this.GetIndexedValue("ButtonBarHeight", typeof(int))));
            }
            set {
                this.baseHmiObject["ButtonBarHeight"] = value;
            }
        }
        
        /// <summary>
        /// Button border background color, stored raw and read through GetNearestColor.
        /// </summary>
        [System.ComponentModel.Category("ButtonBorder")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0x696969")]
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Color ButtonBorderBackColor {
            get {
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("ButtonBorderBackColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["ButtonBorderBackColor"] = value;
            }
        }
        
        /// <summary>
        /// Button border line color, handled the same way as the other color properties.
        /// </summary>
        [System.ComponentModel.Category("ButtonBorder")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xE3E3E3")]
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Color ButtonBorderColor {
            get {
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("ButtonBorderColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["ButtonBorderColor"] = value;
            }
        }
        
        /// <summary>
        /// Button border width, limited to 0 to 5, with a default of 2. The getter clamps through
        /// ButtonBorderWidth_GetNearestLimit, so a stored 8 reads as 5 and a stored -1 reads as 0.
        /// </summary>
        [System.ComponentModel.Category("ButtonBorder")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [RangeAttribute(MinValue=0, MaxValue=5)]
        [System.ComponentModel.DefaultValue(2)]
        [System.ComponentModel.Browsable(true)]
        public int ButtonBorderWidth {
            get {
                return this.ButtonBorderWidth_GetNearestLimit(((int)(this.GetIndexedValue("ButtonBorderWidth", typeof(int)))));
            }
            set {
                this.baseHmiObject["ButtonBorderWidth"] = value;
            }
        }
        
        /// <summary>
        /// Upper bound 5 here, unlike the frame BorderWidth check, which stops at 10: 5 gives true
        /// and 6 gives false.
        /// </summary>
        public bool ButtonBorderWidth_IsValid(int currentValue) {
            if ((currentValue < 0)) {
                return false;
            }
            if ((currentValue > 5)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Clamp to the interval from 0 to 5, matching the check above; a change to one bound must
        /// be repeated in the attribute and in ButtonBorderWidth_IsValid.
        /// </summary>
        private int ButtonBorderWidth_GetNearestLimit(int currentValue) {
            if ((currentValue < 0)) {
                return 0;
            }
            if ((currentValue > 5)) {
                return 5;
            }
            return currentValue;
        }
        
        /// <summary>
        /// Button corner radius, limited to 0 to 10 and clamped on read; a stored 12 reads as 10.
        /// </summary>
        [System.ComponentModel.Category("ButtonBorder")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(MinValue=0, MaxValue=10)]
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Browsable(true)]
        public int ButtonCornerRadius {
            get {
                return this.ButtonCornerRadius_GetNearestLimit(((int)(this.GetIndexedValue("ButtonCornerRadius", typeof(int)))));
            }
            set {
                this.baseHmiObject["ButtonCornerRadius"] = value;
            }
        }
        
        /// <summary>
        /// Accepts 0 to 10 inclusive; 10 gives true, 11 gives false.
        /// </summary>
        public bool ButtonCornerRadius_IsValid(int currentValue) {
            if ((currentValue < 0)) {
                return false;
            }
            if ((currentValue > 10)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Clamp for the button corner radius: below 0 becomes 0, above 10 becomes 10.
        /// </summary>
        private int ButtonCornerRadius_GetNearestLimit(int currentValue) {
            if ((currentValue < 0)) {
                return 0;
            }
            if ((currentValue > 10)) {
                return 10;
            }
            return currentValue;
        }
        
        /// <summary>
        /// The allowed set is Single, Style3D and None, default Style3D. The getter replaces an
        /// out-of-set value with GetDefaultValue's result, the same pattern as ButtonBackFillStyle.
        /// </summary>
        [System.ComponentModel.Category("ButtonBorder")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIEnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [RangeAttribute(new object[] {
                Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Single,
                Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Style3D,
                Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.None})]
        [System.ComponentModel.DefaultValue(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Style3D)]
        [System.ComponentModel.Browsable(true)]
        public Siemens.Welrator.Hmi.Utah.GraphX.LineStyle ButtonEdgeStyle {
            get {
                Siemens.Welrator.Hmi.Utah.GraphX.LineStyle buttonEdgeStyle = ((Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)(this.GetIndexedValue("ButtonEdgeStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle))));
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults defaultValueResult = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
                // The fallback is tried only for a style outside the three allowed members; a
                // valid stored style is returned without calling GetDefaultValue.
                if ((this.ButtonEdgeStyle_IsValid(buttonEdgeStyle) == false)) {
                    object defaultValue = this.GetDefaultValue("ButtonEdgeStyle", out defaultValueResult);
                    // When the default is reported as InvalidDefaultValue, the invalid stored
                    // value is kept. Otherwise the default object must unbox to LineStyle.
                    if ((defaultValueResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.InvalidDefaultValue)) {
                        buttonEdgeStyle = ((Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)(defaultValue));
                    }
                }
                return buttonEdgeStyle;
            }
            set {
                this.baseHmiObject["ButtonEdgeStyle"] = value;
            }
        }
        
        /// <summary>
        /// Three-member test written as a chain of inequalities: false only when the value equals
        /// none of Single, Style3D and None.
        /// </summary>
        public bool ButtonEdgeStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle currentValue) {
            if (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Single != currentValue && Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Style3D != currentValue && Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.None != currentValue) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// First gradient color of the button fill, with a RefreshProperties hint to repaint the
        /// grid after a change. The value is read through GetNearestColor.
        /// </summary>
        [System.ComponentModel.Category("ButtonFillStyle")]
        [System.ComponentModel.Description("ButtonFirstGradientColor")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "LightGray")]
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Color ButtonFirstGradientColor {
            get {
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("ButtonFirstGradientColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["ButtonFirstGradientColor"] = value;
            }
        }
        
        /// <summary>
        /// First gradient offset, limited to 0 to 15, with a default of 14. The getter clamps, so a
        /// stored 20 reads as 15 and a stored -4 reads as 0.
        /// </summary>
        [System.ComponentModel.Category("ButtonFillStyle")]
        [System.ComponentModel.Description("ButtonFirstGradientOffset")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [RangeAttribute(MinValue=0, MaxValue=15)]
        [System.ComponentModel.DefaultValue(14)]
        [System.ComponentModel.Browsable(true)]
        public int ButtonFirstGradientOffset {
            get {
                return this.ButtonFirstGradientOffset_GetNearestLimit(((int)(this.GetIndexedValue("ButtonFirstGradientOffset", typeof(int)))));
            }
            set {
                this.baseHmiObject["ButtonFirstGradientOffset"] = value;
            }
        }
        
        /// <summary>
        /// Accepts 0 to 15; 15 gives true and 16 gives false.
        /// </summary>
        public bool ButtonFirstGradientOffset_IsValid(int currentValue) {
            if ((currentValue < 0)) {
                return false;
            }
            if ((currentValue > 15)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Clamp to the interval from 0 to 15, shared in value by all four gradient-offset
        /// properties in this class.
        /// </summary>
        private int ButtonFirstGradientOffset_GetNearestLimit(int currentValue) {
            if ((currentValue < 0)) {
                return 0;
            }
            if ((currentValue > 15)) {
                return 15;
            }
            return currentValue;
        }
        
        /// <summary>
        /// Middle gradient color of the button fill; it has no offset property of its own in this
        /// class.
        /// </summary>
        [System.ComponentModel.Category("ButtonFillStyle")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xCCCCCC")]
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Color ButtonMiddleGradientColor {
            get {
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("ButtonMiddleGradientColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["ButtonMiddleGradientColor"] = value;
            }
        }
        
        /// <summary>
        /// Hidden byte array stored under ButtonPositions. The getter uses as, so any result that
        /// is not a byte array reads back as null.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [MapProperty("ButtonPositions")]
        public byte[] ButtonPositions {
            get {
                return (this.GetIndexedValue("ButtonPositions", typeof(byte[])) as byte[]);
            }
            set {
                this.baseHmiObject["ButtonPositions"] = value;
            }
        }
        
        /// <summary>
        /// Second gradient color of the button fill, read through GetNearestColor like the first.
        /// </summary>
        [System.ComponentModel.Category("ButtonFillStyle")]
        [System.ComponentModel.Description("ButtonSecondGradientColor")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "DarkGray")]
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Color ButtonSecondGradientColor {
            get {
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("ButtonSecondGradientColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["ButtonSecondGradientColor"] = value;
            }
        }
        
        /// <summary>
        /// Second gradient offset, limited to 0 to 15 with a default of 14, the same as the first
        /// one. Reads are clamped by ButtonSecondGradientOffset_GetNearestLimit.
        /// </summary>
        [System.ComponentModel.Category("ButtonFillStyle")]
        [System.ComponentModel.Description("ButtonSecondGradientOffset")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [RangeAttribute(MinValue=0, MaxValue=15)]
        [System.ComponentModel.DefaultValue(14)]
        [System.ComponentModel.Browsable(true)]
        public int ButtonSecondGradientOffset {
            get {
                return this.ButtonSecondGradientOffset_GetNearestLimit(((int)(this.GetIndexedValue("ButtonSecondGradientOffset", typeof(int)))));
            }
            set {
                this.baseHmiObject["ButtonSecondGradientOffset"] = value;
            }
        }
        
        /// <summary>
        /// Same 0 to 15 check as the first button gradient offset.
        /// </summary>
        public bool ButtonSecondGradientOffset_IsValid(int currentValue) {
            if ((currentValue < 0)) {
                return false;
            }
            if ((currentValue > 15)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Clamp for the second button gradient offset; 99 reads as 15.
        /// </summary>
        private int ButtonSecondGradientOffset_GetNearestLimit(int currentValue) {
            if ((currentValue < 0)) {
                return 0;
            }
            if ((currentValue > 15)) {
                return 15;
            }
            return currentValue;
        }
        
        /// <summary>
        /// Read-only here, with no setter, so it can change only on the wrapped object itself.
        /// RangeAttribute(true) and CanBeGrouped_IsValid both treat true as the only valid value.
        /// </summary>
        [RangeAttribute(true)]
        [SupportedDynamicTypes()]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(true)]
        public bool CanBeGrouped {
            get {
                return ((bool)(this.GetIndexedValue("CanBeGrouped", typeof(bool))));
            }
        }
        
        /// <summary>
        /// Returns the input unchanged: false gives false and true gives true.
        /// </summary>
        public bool CanBeGrouped_IsValid(bool currentValue) {
            if ((currentValue == false)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Hidden integer array, read with as, so a result of another type reads as null. No length
        /// or content checks are made here.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [MapProperty("ColumnOrder")]
        public int[] ColumnOrder {
            get {
                return (this.GetIndexedValue("ColumnOrder", typeof(int[])) as int[]);
            }
            set {
                this.baseHmiObject["ColumnOrder"] = value;
            }
        }
        
        /// <summary>
        /// The getter ignores the wrapped object and returns false, and there is no setter, so this
        /// proxy never reads or writes any stored value for it. RangeAttribute(false) and
        /// ColumnsMoveable_IsValid agree that false is the only valid value.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_Table")]
        [System.ComponentModel.Description("Columns move enable")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(false)]
        [System.ComponentModel.DefaultValue(true)]
        [MapProperty("ColumnsMoveable")]
        public bool ColumnsMoveable {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Accepts only false: false gives true and true gives false, the reverse of
        /// CanBeGrouped_IsValid.
        /// </summary>
        public bool ColumnsMoveable_IsValid(bool currentValue) {
            if ((currentValue == false)) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// One of five column-caption texts, all of which share the same attributes and the same
        /// text category. On this proxy it is a plain string read with as, so a result that is not
        /// a string reads as null; HandleAs records the handle type and text type it is to be
        /// treated as.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="HMIScreenTC_Screen08")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_General")]
        [System.ComponentModel.Description("ColumnTextDateTime")]
        [NoCache(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        [System.ComponentModel.DefaultValue(null)]
        public string ColumnTextDateTime {
            get {
                return (this.GetIndexedValue("ColumnTextDateTime", typeof(string)) as string);
            }
            set {
                // Stores the string as given; null is passed through to the indexer.
                this.baseHmiObject["ColumnTextDateTime"] = value;
            }
        }
        
        /// <summary>
        /// Caption text for the tag-connection column, handled exactly like ColumnTextDateTime: a
        /// string read with as and written raw.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="HMIScreenTC_Screen08")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_General")]
        [System.ComponentModel.Description("ColumnTextTagConnection")]
        [NoCache(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        [System.ComponentModel.DefaultValue(null)]
        public string ColumnTextTagConnection {
            get {
                return (this.GetIndexedValue("ColumnTextTagConnection", typeof(string)) as string);
            }
            set {
                this.baseHmiObject["ColumnTextTagConnection"] = value;
            }
        }
        
        /// <summary>
        /// Caption text for the trend column, with the same attributes and the same
        /// null-on-mismatch read.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="HMIScreenTC_Screen08")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_General")]
        [System.ComponentModel.Description("ColumnTextTrend")]
        [NoCache(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        [System.ComponentModel.DefaultValue(null)]
        public string ColumnTextTrend {
            get {
                return (this.GetIndexedValue("ColumnTextTrend", typeof(string)) as string);
            }
            set {
                this.baseHmiObject["ColumnTextTrend"] = value;
            }
        }
        
        /// <summary>
        /// Caption text for the value column, stored under ColumnTextValue.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="HMIScreenTC_Screen08")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_General")]
        [System.ComponentModel.Description("ColumnTextValue")]
        [NoCache(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        [System.ComponentModel.DefaultValue(null)]
        public string ColumnTextValue {
            get {
                return (this.GetIndexedValue("ColumnTextValue", typeof(string)) as string);
            }
            set {
                this.baseHmiObject["ColumnTextValue"] = value;
            }
        }
        
        /// <summary>
        /// Caption text for the X-value column, the last of the five caption properties, stored
        /// under ColumnTextXValue.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="HMIScreenTC_Screen08")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_General")]
        [System.ComponentModel.Description("ColumnTextXValue")]
        [NoCache(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        [System.ComponentModel.DefaultValue(null)]
        public string ColumnTextXValue {
            get {
                return (this.GetIndexedValue("ColumnTextXValue", typeof(string)) as string);
            }
            set {
                this.baseHmiObject["ColumnTextXValue"] = value;
            }
        }
        
        /// <summary>
        /// Hidden integer array of column widths, read with as. Nothing here checks that its length
        /// matches ColumnOrder or ES2RT_ColumnWidth.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [MapProperty("ColumnWidth")]
        public int[] ColumnWidth {
            get {
                return (this.GetIndexedValue("ColumnWidth", typeof(int[])) as int[]);
            }
            set {
                this.baseHmiObject["ColumnWidth"] = value;
            }
        }
        
        /// <summary>
        /// Frame corner radius. It has the widest of the clamped radius ranges, 0 to 20, with a
        /// default of 0.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("ControlFrame")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(MinValue=0, MaxValue=20)]
        [System.ComponentModel.DefaultValue(0)]
        public int CornerRadius {
            get {
                // Read through the clamp, so a stored 25 reads as 20 and a stored -3 reads as 0.
                return this.CornerRadius_GetNearestLimit(((int)(this.GetIndexedValue("CornerRadius", typeof(int)))));
            }
            set {
                this.baseHmiObject["CornerRadius"] = value;
            }
        }
        
        /// <summary>
        /// Accepts 0 to 20; 20 gives true and 21 gives false.
        /// </summary>
        public bool CornerRadius_IsValid(int currentValue) {
            if ((currentValue < 0)) {
                return false;
            }
            if ((currentValue > 20)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Clamp to the interval from 0 to 20; keep it equal to the RangeAttribute on CornerRadius.
        /// </summary>
        private int CornerRadius_GetNearestLimit(int currentValue) {
            if ((currentValue < 0)) {
                return 0;
            }
            if ((currentValue > 20)) {
                return 20;
            }
            return currentValue;
        }
        
        /// <summary>
        /// Its key is CountVisibleItems, but its MapProperty name is VisibleItems. Anything that
        /// goes by the mapped name must use VisibleItems, while the indexer here uses the property
        /// name. It is ranged from 1 to 4 and is not clamped on read.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Table")]
        [System.ComponentModel.Description("count visible items")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(MinValue=1, MaxValue=4)]
        [System.ComponentModel.DefaultValue(1)]
        [MapProperty("VisibleItems")]
        public int CountVisibleItems {
            get {
                return ((int)(this.GetIndexedValue("CountVisibleItems", typeof(int))));
            }
            set {
                this.baseHmiObject["CountVisibleItems"] = value;
            }
        }
        
        /// <summary>
        /// Accepts 1 to 4: 0 gives false, 4 gives true and 5 gives false.
        /// </summary>
        public bool CountVisibleItems_IsValid(int currentValue) {
            if ((currentValue < 1)) {
                return false;
            }
            if ((currentValue > 4)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// The curve collection's editor is named by an assembly-qualified string, so that editor
        /// type is found by name rather than through a compile-time reference. The getter uses as,
        /// so a result that is not a SimpleCoreCollectionWrapper reads as null.
        /// </summary>
        [IgnoreReference()]
        [System.ComponentModel.Category("UTAH_Curve")]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.GraphX.Controls.UITrendViewCurveListEditor, Siemen" +
            "s.Welrator.Hmi.GraphX.Controls.CurveUI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.CurveListTypeConverter))]
        [System.ComponentModel.Browsable(true)]
        public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.SimpleCoreCollectionWrapper Curves {
            get {
                return (this.GetIndexedValue("Curves", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.Collections.SimpleCoreCollectionWrapper)) as Siemens.Welrator.Hmi.Utah.Common.Base.Collections.SimpleCoreCollectionWrapper);
            }
            set {
                // The collection object itself is handed to the indexer; no per-curve checks or
                // count limits are applied here.
                this.baseHmiObject["Curves"] = value;
            }
        }
        
        /// <summary>
        /// Diagram area height, one of four hidden integers with default 0 that describe the
        /// diagram rectangle. None of them is ranged, and none is linked to Bounds or to the
        /// control size in this class.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int DiagramAreaHeight {
            get {
                return ((int)(this.GetIndexedValue("DiagramAreaHeight", typeof(int))));
            }
            set {
                this.baseHmiObject["DiagramAreaHeight"] = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int DiagramAreaLeft {
            // Left edge of the diagram area, read as a boxed int.
            get {
                return ((int)(this.GetIndexedValue("DiagramAreaLeft", typeof(int))));
            }
            set {
                this.baseHmiObject["DiagramAreaLeft"] = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int DiagramAreaTop {
            // Top edge of the diagram area, with the same unboxing requirement.
            get {
                return ((int)(this.GetIndexedValue("DiagramAreaTop", typeof(int))));
            }
            set {
                this.baseHmiObject["DiagramAreaTop"] = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int DiagramAreaWidth {
            // Width of the diagram area; like its siblings, it accepts any int on write.
            get {
                return ((int)(this.GetIndexedValue("DiagramAreaWidth", typeof(int))));
            }
            set {
                this.baseHmiObject["DiagramAreaWidth"] = value;
            }
        }
        
        /// <summary>
        /// Frame edge style, with the same three allowed members as ButtonEdgeStyle. An out-of-set
        /// value is replaced on read with GetDefaultValue's result for EdgeStyle.
        /// </summary>
        [System.ComponentModel.Category("ControlFrame")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIEnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [RangeAttribute(new object[] {
                Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Single,
                Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Style3D,
                Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.None})]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle), "Solid")]
        [System.ComponentModel.Browsable(true)]
        public Siemens.Welrator.Hmi.Utah.GraphX.LineStyle EdgeStyle {
            get {
                Siemens.Welrator.Hmi.Utah.GraphX.LineStyle edgeStyle = ((Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)(this.GetIndexedValue("EdgeStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle))));
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults defaultValueResult = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
                // Only an out-of-set style leads to the GetDefaultValue call; a valid one is
                // returned directly.
                if ((this.EdgeStyle_IsValid(edgeStyle) == false)) {
                    object defaultValue = this.GetDefaultValue("EdgeStyle", out defaultValueResult);
                    // A default reported as InvalidDefaultValue leaves the stored style in place;
                    // otherwise the default must unbox to LineStyle.
                    if ((defaultValueResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.InvalidDefaultValue)) {
                        edgeStyle = ((Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)(defaultValue));
                    }
                }
                return edgeStyle;
            }
            set {
                this.baseHmiObject["EdgeStyle"] = value;
            }
        }
        
        /// <summary>
        /// False only when the style is none of Single, Style3D and None, the same set
        /// ButtonEdgeStyle_IsValid uses.
        /// </summary>
        public bool EdgeStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle currentValue) {
            if (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Single != currentValue && Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Style3D != currentValue && Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.None != currentValue) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Hidden boolean stored under Enabled, with no validation; the category groups it with
        /// Authorization under security.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Security")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(true)]
        public bool Enabled {
            get {
                return ((bool)(this.GetIndexedValue("Enabled", typeof(bool))));
            }
            set {
                this.baseHmiObject["Enabled"] = value;
            }
        }
        
        /// <summary>
        /// Hidden boolean for the navigation buttons; its MapProperty name matches the key.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Misc")]
        [System.ComponentModel.Description("Enable navigate buttons")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(true)]
        [MapProperty("EnableNavigateButtons")]
        public bool EnableNavigateButtons {
            get {
                return ((bool)(this.GetIndexedValue("EnableNavigateButtons", typeof(bool))));
            }
            set {
                this.baseHmiObject["EnableNavigateButtons"] = value;
            }
        }
        
        /// <summary>
        /// Constant false with no setter, like ColumnsMoveable. The stored value under the mapped
        /// name is never consulted by this proxy.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_Misc")]
        [System.ComponentModel.Description("Enable navigate buttons")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(false)]
        [System.ComponentModel.DefaultValue(false)]
        [MapProperty("EnableNavigateKeys")]
        public bool EnableNavigateKeys {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Accepts only false, matching RangeAttribute(false).
        /// </summary>
        public bool EnableNavigateKeys_IsValid(bool currentValue) {
            if ((currentValue == false)) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Read-only integer array under its own key, separate from ColumnOrder. It is read with
        /// as, so a result of another type reads as null.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int[] ES2RT_ColumnOrder {
            get {
                return (this.GetIndexedValue("ES2RT_ColumnOrder", typeof(int[])) as int[]);
            }
        }
        
        /// <summary>
        /// Read-only companion of ES2RT_ColumnOrder for column widths, with the same
        /// null-on-mismatch read.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int[] ES2RT_ColumnWidth {
            get {
                return (this.GetIndexedValue("ES2RT_ColumnWidth", typeof(int[])) as int[]);
            }
        }
        
        /// <summary>
        /// Hidden boolean under FitToSize; nothing in this proxy changes Width, Height or Size when
        /// it is set.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_Layout")]
        [System.ComponentModel.Description("Fit to size")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(false)]
        [MapProperty("FitToSize")]
        public bool FitToSize {
            get {
                return ((bool)(this.GetIndexedValue("FitToSize", typeof(bool))));
            }
            set {
                this.baseHmiObject["FitToSize"] = value;
            }
        }
        
        /// <summary>
        /// Named by the class-level flashing attribute. The only allowed value is None, so the
        /// getter replaces any other stored FlashingType with GetDefaultValue's result, unless that
        /// default is reported invalid.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Flashing")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [RangeAttribute(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType.None)]
        [UnsortedEnumDisplay()]
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiSymbolName)]
        [System.ComponentModel.DefaultValue(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType.None)]
        [System.ComponentModel.Browsable(false)]
        public Siemens.Welrator.Hmi.Utah.GraphX.FlashingType Flashing {
            get {
                Siemens.Welrator.Hmi.Utah.GraphX.FlashingType flashing = ((Siemens.Welrator.Hmi.Utah.GraphX.FlashingType)(this.GetIndexedValue("Flashing", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType))));
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults defaultValueResult = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
                // Every stored value except None goes into this branch, because Flashing_IsValid
                // accepts nothing else.
                if ((this.Flashing_IsValid(flashing) == false)) {
                    object defaultValue = this.GetDefaultValue("Flashing", out defaultValueResult);
                    // If the default is flagged InvalidDefaultValue, the non-None stored value is
                    // returned as is; otherwise the default must unbox to FlashingType.
                    if ((defaultValueResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.InvalidDefaultValue)) {
                        flashing = ((Siemens.Welrator.Hmi.Utah.GraphX.FlashingType)(defaultValue));
                    }
                }
                return flashing;
            }
            set {
                this.baseHmiObject["Flashing"] = value;
            }
        }
        
        /// <summary>
        /// True for None only; every other member gives false.
        /// </summary>
        public bool Flashing_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType currentValue) {
            if ((Siemens.Welrator.Hmi.Utah.GraphX.FlashingType.None != currentValue)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Focus color, with a MapProperty name equal to its key; it is read through
        /// GetNearestColor.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Description("Color of focus")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0x007acc")]
        [MapProperty("FocusColor")]
        public System.Drawing.Color FocusColor {
            get {
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("FocusColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["FocusColor"] = value;
            }
        }
        
        /// <summary>
        /// Focus width, ranged from 1 to 10 with a default of 2. Unlike the border widths, it is
        /// not clamped, so a stored 0 reads back as 0.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Description("Focus width")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(MinValue=1, MaxValue=10)]
        [System.ComponentModel.DefaultValue(2)]
        [MapProperty("FocusWidth")]
        [System.ComponentModel.Browsable(true)]
        public int FocusWidth {
            get {
                return ((int)(this.GetIndexedValue("FocusWidth", typeof(int))));
            }
            set {
                this.baseHmiObject["FocusWidth"] = value;
            }
        }
        
        /// <summary>
        /// Rejects 0 even though the border widths accept it: 0 gives false, 1 gives true, 10 gives
        /// true and 11 gives false.
        /// </summary>
        public bool FocusWidth_IsValid(int currentValue) {
            if ((currentValue < 1)) {
                return false;
            }
            if ((currentValue > 10)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Named by the class-level FontPropertyName attribute. The getter reads with as, so a
        /// result that is not a Font reaches GetNearestFont as null, and the getter returns
        /// whatever GetNearestFont produces.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
        [System.ComponentModel.Category("UTAH_TextFormat")]
        [System.ComponentModel.Description("Font")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIFontTypeConverter))]
        [FontStyleRange((((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) 
                    | System.Drawing.FontStyle.Underline)))]
        [NoCache(true)]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Font), "Tahoma, 15px")]
        [MapProperty("Font")]
        public System.Drawing.Font Font {
            get {
                return this.GetNearestFont((this.GetIndexedValue("Font", typeof(System.Drawing.Font)) as System.Drawing.Font));
            }
            set {
                // The Font object is stored as given; the FontStyleRange attribute on this
                // property is not checked by the setter.
                this.baseHmiObject["Font"] = value;
            }
        }
        
        /// <summary>
        /// Enum read with a direct cast and no allowed-set check; any CheckmarkAlignment value that
        /// is stored is returned.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Description("Gridline Axis")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.DefaultValue(Siemens.Welrator.Hmi.Utah.GraphX.CheckmarkAlignment.Left)]
        [System.ComponentModel.Browsable(true)]
        public Siemens.Welrator.Hmi.Utah.GraphX.CheckmarkAlignment GridlineAxis {
            get {
                return ((Siemens.Welrator.Hmi.Utah.GraphX.CheckmarkAlignment)(this.GetIndexedValue("GridlineAxis", typeof(Siemens.Welrator.Hmi.Utah.GraphX.CheckmarkAlignment))));
            }
            set {
                this.baseHmiObject["GridlineAxis"] = value;
            }
        }
        
        /// <summary>
        /// Gridline color, with a MapProperty name equal to its key, read through GetNearestColor.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Description("ruler color")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0x9c9da4")]
        [MapProperty("GridlineColor")]
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Color GridlineColor {
            get {
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("GridlineColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["GridlineColor"] = value;
            }
        }
        
        /// <summary>
        /// Gridline on or off flag, with a repaint hint for the grid.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Description("Gridline Enabled")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(false)]
        [MapProperty("GridlineEnabled")]
        [System.ComponentModel.Browsable(true)]
        public bool GridlineEnabled {
            get {
                return ((bool)(this.GetIndexedValue("GridlineEnabled", typeof(bool))));
            }
            set {
                this.baseHmiObject["GridlineEnabled"] = value;
            }
        }
        
        /// <summary>
        /// Fill color used with the gridline settings, read through GetNearestColor.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Description("Gridline FillColor")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xe6e6e8")]
        [MapProperty("GridlineFillColor")]
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Color GridlineFillColor {
            get {
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("GridlineFillColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["GridlineFillColor"] = value;
            }
        }
        
        /// <summary>
        /// Gridline style enum, with no RangeAttribute and no IsValid, so every stored
        /// GridlinesStyles value is returned unchanged.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Description("Gridline Style")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.DefaultValue(Siemens.Welrator.Hmi.Utah.GraphX.GridlinesStyles.FilledArea)]
        [System.ComponentModel.Browsable(true)]
        public Siemens.Welrator.Hmi.Utah.GraphX.GridlinesStyles GridlineStyle {
            get {
                return ((Siemens.Welrator.Hmi.Utah.GraphX.GridlinesStyles)(this.GetIndexedValue("GridlineStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.GridlinesStyles))));
            }
            set {
                this.baseHmiObject["GridlineStyle"] = value;
            }
        }
        
        /// <summary>
        /// Height, ranged from 0 to 5000 with a default of 300, and not clamped on read. Height,
        /// Width and Size are stored under separate keys, and this proxy does not keep them
        /// consistent with one another.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Layout")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(MinValue=0, MaxValue=5000)]
        [System.ComponentModel.DefaultValue(300)]
        [System.ComponentModel.Browsable(true)]
        public int Height {
            get {
                return ((int)(this.GetIndexedValue("Height", typeof(int))));
            }
            set {
                this.baseHmiObject["Height"] = value;
            }
        }
        
        /// <summary>
        /// Accepts 0 to 5000: -1 gives false, 5000 gives true and 5001 gives false.
        /// </summary>
        public bool Height_IsValid(int currentValue) {
            if ((currentValue < 0)) {
                return false;
            }
            if ((currentValue > 5000)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Hidden boolean under IsRunningUnderCE. The proxy only stores and returns it; no getter
        /// in this class branches on it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_General")]
        [MapProperty("IsRunningUnderCE")]
        [System.ComponentModel.DefaultValue(false)]
        public bool IsRunningUnderCE {
            get {
                return ((bool)(this.GetIndexedValue("IsRunningUnderCE", typeof(bool))));
            }
            set {
                this.baseHmiObject["IsRunningUnderCE"] = value;
            }
        }
        
        /// <summary>
        /// Layer number. Its editor and type converter are named by assembly-qualified strings, so
        /// those types are found at run time by name. There is no range or IsValid for it.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [System.ComponentModel.Category("UTAH_Misc")]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi" +
            ".GraphX.GraphXScreen", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Simat" +
            "ic.Hmi.GraphX.GraphXScreen")]
        [SupportedDynamicTypes()]
        [System.ComponentModel.DefaultValue(1)]
        [System.ComponentModel.Browsable(true)]
        public int Layer {
            get {
                return ((int)(this.GetIndexedValue("Layer", typeof(int))));
            }
            set {
                this.baseHmiObject["Layer"] = value;
            }
        }
        
        /// <summary>
        /// Left edge, ranged from -32767 to 32767, one short of the int16 minimum, and not clamped
        /// on read.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [System.ComponentModel.Category("UTAH_Layout")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(MinValue=-32767, MaxValue=32767)]
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiSymbolName)]
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Browsable(true)]
        public int Left {
            get {
                return ((int)(this.GetIndexedValue("Left", typeof(int))));
            }
            set {
                this.baseHmiObject["Left"] = value;
            }
        }
        
        /// <summary>
        /// Rejects -32768 but accepts -32767; it is symmetric around zero, so 32767 gives true and
        /// 32768 gives false.
        /// </summary>
        public bool Left_IsValid(int currentValue) {
            if ((currentValue < -32767)) {
                return false;
            }
            if ((currentValue > 32767)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Point stored under its own key. Assigning it does not update Left or Top here, or the
        /// other way round.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Layout")]
        public System.Drawing.Point Location {
            get {
                // Unboxes to the Point struct, so a null or mistyped result throws.
                return ((System.Drawing.Point)(this.GetIndexedValue("Location", typeof(System.Drawing.Point))));
            }
            set {
                this.baseHmiObject["Location"] = value;
            }
        }
        
        /// <summary>
        /// Constant false with no setter, so the 3D look setting never reaches the wrapped object
        /// through this proxy. RangeAttribute(false) and Look3D_IsValid agree on false.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_Table")]
        [System.ComponentModel.Description("3D look")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [RangeAttribute(false)]
        [System.ComponentModel.DefaultValue(false)]
        public bool Look3D {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Accepts only false.
        /// </summary>
        public bool Look3D_IsValid(bool currentValue) {
            if ((currentValue == false)) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Item name, a string read with as. CharacterRestriction marks it for a character check
        /// that this setter does not perform itself.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [SupportedDynamicTypes()]
        [CharacterRestriction()]
        [System.ComponentModel.Category("UTAH_Misc")]
        [System.ComponentModel.Browsable(true)]
        public string Name {
            get {
                return (this.GetIndexedValue("Name", typeof(string)) as string);
            }
            set {
                this.baseHmiObject["Name"] = value;
            }
        }
        
        /// <summary>
        /// Bottom padding, one of four hidden integer paddings with default 0 and no range or
        /// clamp.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Description("PaddingBottom")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int PaddingBottom {
            get {
                return ((int)(this.GetIndexedValue("PaddingBottom", typeof(int))));
            }
            set {
                this.baseHmiObject["PaddingBottom"] = value;
            }
        }
        
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Description("PaddingLeft")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int PaddingLeft {
            // Left padding, read as a boxed int.
            get {
                return ((int)(this.GetIndexedValue("PaddingLeft", typeof(int))));
            }
            set {
                this.baseHmiObject["PaddingLeft"] = value;
            }
        }
        
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Description("PaddingRight")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int PaddingRight {
            // Right padding, read as a boxed int.
            get {
                return ((int)(this.GetIndexedValue("PaddingRight", typeof(int))));
            }
            set {
                this.baseHmiObject["PaddingRight"] = value;
            }
        }
        
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Description("PaddingTop")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int PaddingTop {
            // Top padding, the last of the four, with the same plain round trip.
            get {
                return ((int)(this.GetIndexedValue("PaddingTop", typeof(int))));
            }
            set {
                this.baseHmiObject["PaddingTop"] = value;
            }
        }
        
        /// <summary>
        /// Its key is RulerColor but its MapProperty name is ReadlineColor, so the two names differ
        /// for the same setting. It is read through GetNearestColor.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Description("ruler color")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0x000000")]
        [MapProperty("ReadlineColor")]
        public System.Drawing.Color RulerColor {
            get {
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("RulerColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["RulerColor"] = value;
            }
        }
        
        /// <summary>
        /// Its key is ScaleColor, its MapProperty name is AxesColor, and the class-level attributes
        /// use ScaleColor as both the animation foreground color and the pipette text color.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Description("Axis color")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0x000000")]
        [MapProperty("AxesColor")]
        public System.Drawing.Color ScaleColor {
            get {
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("ScaleColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["ScaleColor"] = value;
            }
        }
        
        /// <summary>
        /// Selection background color, with a MapProperty name equal to its key.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Description("Background color of the selected item")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xd0dfef")]
        [MapProperty("SelectionBackColor")]
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Color SelectionBackColor {
            get {
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("SelectionBackColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["SelectionBackColor"] = value;
            }
        }
        
        /// <summary>
        /// Selection text color, handled like the other colors.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Description("Text color of the selected item")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0x474957")]
        [MapProperty("SelectionForeColor")]
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Color SelectionForeColor {
            get {
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("SelectionForeColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["SelectionForeColor"] = value;
            }
        }
        
        /// <summary>
        /// Its key is ShowRuler and its mapped name is Readline, pairing it with RulerColor's
        /// mapped name ReadlineColor.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Description("Show/hide ruler")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(true)]
        [MapProperty("Readline")]
        public bool ShowRuler {
            get {
                return ((bool)(this.GetIndexedValue("ShowRuler", typeof(bool))));
            }
            set {
                this.baseHmiObject["ShowRuler"] = value;
            }
        }
        
        /// <summary>
        /// Its key is ShowTableGridlines and its mapped name is GridVisible; this flag is separate
        /// from GridlineEnabled, which has a matching mapped name.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Table")]
        [System.ComponentModel.Description("show table grid lines")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(true)]
        [MapProperty("GridVisible")]
        public bool ShowTableGridlines {
            get {
                return ((bool)(this.GetIndexedValue("ShowTableGridlines", typeof(bool))));
            }
            set {
                this.baseHmiObject["ShowTableGridlines"] = value;
            }
        }
        
        /// <summary>
        /// Time axis visibility flag with no MapProperty attribute; the obsolete AxisXStyle is not
        /// updated when it changes.
        /// </summary>
        [System.ComponentModel.Category("TimeAxis")]
        [System.ComponentModel.Description("show X axis")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(true)]
        public bool ShowTimeAxis {
            get {
                return ((bool)(this.GetIndexedValue("ShowTimeAxis", typeof(bool))));
            }
            set {
                this.baseHmiObject["ShowTimeAxis"] = value;
            }
        }
        
        /// <summary>
        /// Labeling flag for the time axis, stored independently of ShowTimeAxis, so labeling can
        /// be on while the axis is off.
        /// </summary>
        [System.ComponentModel.Category("TimeAxis")]
        [System.ComponentModel.Description("show labeling for X axis")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(true)]
        public bool ShowTimeAxisLabeling {
            get {
                return ((bool)(this.GetIndexedValue("ShowTimeAxisLabeling", typeof(bool))));
            }
            set {
                this.baseHmiObject["ShowTimeAxisLabeling"] = value;
            }
        }
        
        /// <summary>
        /// Left value axis visibility; ValueAxis1Style is not derived from it here.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueAxisLeft")]
        [System.ComponentModel.Description("show value axis")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(true)]
        public bool ShowValueAxis1 {
            get {
                return ((bool)(this.GetIndexedValue("ShowValueAxis1", typeof(bool))));
            }
            set {
                this.baseHmiObject["ShowValueAxis1"] = value;
            }
        }
        
        /// <summary>
        /// Left value axis labeling flag, stored separately from ShowValueAxis1.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueAxisLeft")]
        [System.ComponentModel.Description("show labeling for value axis")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(true)]
        public bool ShowValueAxis1Label {
            get {
                return ((bool)(this.GetIndexedValue("ShowValueAxis1Label", typeof(bool))));
            }
            set {
                this.baseHmiObject["ShowValueAxis1Label"] = value;
            }
        }
        
        /// <summary>
        /// Right value axis visibility flag, the counterpart of ShowValueAxis1.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueAxisRight")]
        [System.ComponentModel.Description("show value axis")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(true)]
        public bool ShowValueAxis2 {
            get {
                return ((bool)(this.GetIndexedValue("ShowValueAxis2", typeof(bool))));
            }
            set {
                this.baseHmiObject["ShowValueAxis2"] = value;
            }
        }
        
        /// <summary>
        /// Right value axis labeling flag, stored separately from ShowValueAxis2.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueAxisRight")]
        [System.ComponentModel.Description("show labeling for value axis")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(true)]
        public bool ShowValueAxis2Label {
            get {
                return ((bool)(this.GetIndexedValue("ShowValueAxis2Label", typeof(bool))));
            }
            set {
                this.baseHmiObject["ShowValueAxis2Label"] = value;
            }
        }
        
        /// <summary>
        /// Its key is ShowValueTable and its mapped name is Valuetable, with a lower-case t.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Table")]
        [System.ComponentModel.Description("Show value table")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(true)]
        [MapProperty("Valuetable")]
        public bool ShowValueTable {
            get {
                return ((bool)(this.GetIndexedValue("ShowValueTable", typeof(bool))));
            }
            set {
                this.baseHmiObject["ShowValueTable"] = value;
            }
        }
        
        /// <summary>
        /// Shows the left helpline whose position is held in ValueY1HlpLine; the two are stored
        /// independently.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueAxisLeft")]
        [System.ComponentModel.Description("show value axis helpline")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(false)]
        [MapProperty("ShowY1HlpLine")]
        public bool ShowY1HlpLine {
            get {
                return ((bool)(this.GetIndexedValue("ShowY1HlpLine", typeof(bool))));
            }
            set {
                this.baseHmiObject["ShowY1HlpLine"] = value;
            }
        }
        
        /// <summary>
        /// Shows the right helpline whose position is held in ValueY2HlpLine.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueAxisRight")]
        [System.ComponentModel.Description("show value axis helpline")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(false)]
        [MapProperty("ShowY2HlpLine")]
        public bool ShowY2HlpLine {
            get {
                return ((bool)(this.GetIndexedValue("ShowY2HlpLine", typeof(bool))));
            }
            set {
                this.baseHmiObject["ShowY2HlpLine"] = value;
            }
        }
        
        /// <summary>
        /// Hidden Size with a default of 600 by 300, which matches the Width default of 600 and the
        /// Height default of 300. No code here keeps the three consistent after a change.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [SupportedDynamicTypes(((SupportedDynamicTypes.String | SupportedDynamicTypes.SimpleTag) 
                    | SupportedDynamicTypes.HmiSymbolName))]
        [System.ComponentModel.Category("UTAH_Layout")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Size), "600,300")]
        [System.ComponentModel.Browsable(false)]
        public System.Drawing.Size Size {
            get {
                // Unboxes to the Size struct; a null result throws.
                return ((System.Drawing.Size)(this.GetIndexedValue("Size", typeof(System.Drawing.Size))));
            }
            set {
                this.baseHmiObject["Size"] = value;
            }
        }
        
        /// <summary>
        /// Tab order index, ranged from -1 to 32767 and not clamped; -1 is inside the range.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [System.ComponentModel.Category("UTAH_General")]
        [System.ComponentModel.Browsable(false)]
        [SupportedDynamicTypes(((SupportedDynamicTypes.String | SupportedDynamicTypes.SimpleTag) 
                    | SupportedDynamicTypes.HmiSymbolName))]
        [RangeAttribute(MinValue=-1, MaxValue=32767)]
        [System.ComponentModel.DefaultValue(1)]
        public int TabIndex {
            get {
                return ((int)(this.GetIndexedValue("TabIndex", typeof(int))));
            }
            set {
                this.baseHmiObject["TabIndex"] = value;
            }
        }
        
        /// <summary>
        /// Accepts -1 but not -2; 32767 gives true and 32768 gives false.
        /// </summary>
        public bool TabIndex_IsValid(int currentValue) {
            if ((currentValue < -1)) {
                return false;
            }
            if ((currentValue > 32767)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Table background color, with a MapProperty name equal to its key.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Table")]
        [System.ComponentModel.Description("Table back color")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xFFFFFF")]
        [MapProperty("TableBackColor")]
        public System.Drawing.Color TableBackColor {
            get {
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("TableBackColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["TableBackColor"] = value;
            }
        }
        
        /// <summary>
        /// Hidden two-dimensional integer array, read with as. This proxy does not split it into
        /// ColumnWidth or ColumnOrder, or build it from them.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int[,] TableColumnsWidthAndOrder {
            get {
                return (this.GetIndexedValue("TableColumnsWidthAndOrder", typeof(int[,])) as int[,]);
            }
            set {
                this.baseHmiObject["TableColumnsWidthAndOrder"] = value;
            }
        }
        
        /// <summary>
        /// Background color of even table rows; it has no MapProperty attribute, unlike
        /// TableBackColor.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UTAH_Table")]
        [System.ComponentModel.Description("Even row Back Color of control")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xe6e6e8")]
        public System.Drawing.Color TableEvenRowBackColor {
            get {
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("TableEvenRowBackColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["TableEvenRowBackColor"] = value;
            }
        }
        
        /// <summary>
        /// Table font. Its key is TableFont and its mapped name is ItemFont. As with Font, a result
        /// that is not a Font reaches GetNearestFont as null.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
        [System.ComponentModel.Category("UTAH_TextFormat")]
        [System.ComponentModel.Description("Font of Table")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIFontTypeConverter))]
        [FontStyleRange((((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) 
                    | System.Drawing.FontStyle.Underline)))]
        [NoCache(true)]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Font), "Tahoma, 15px")]
        [MapProperty("ItemFont")]
        public System.Drawing.Font TableFont {
            get {
                return this.GetNearestFont((this.GetIndexedValue("TableFont", typeof(System.Drawing.Font)) as System.Drawing.Font));
            }
            set {
                this.baseHmiObject["TableFont"] = value;
            }
        }
        
        /// <summary>
        /// Table gridline color, separate from GridlineColor.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Table")]
        [System.ComponentModel.Description("gridline color")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0x000000")]
        [MapProperty("TableGridlineColor")]
        public System.Drawing.Color TableGridlineColor {
            get {
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("TableGridlineColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["TableGridlineColor"] = value;
            }
        }
        
        /// <summary>
        /// Table header background color, read through GetNearestColor.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Table")]
        [System.ComponentModel.Description("Table header back color")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0x9999CC")]
        [MapProperty("TableHeaderBackColor")]
        public System.Drawing.Color TableHeaderBackColor {
            get {
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("TableHeaderBackColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["TableHeaderBackColor"] = value;
            }
        }
        
        /// <summary>
        /// Table header fill style, limited to Solid, Vertical and Horizontal, with the same
        /// replace-on-read pattern as ButtonBackFillStyle.
        /// </summary>
        [System.ComponentModel.Category("TableHeaderFillStyle")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIFillStyleTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [RangeAttribute(new object[] {
                Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Solid,
                Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Vertical,
                Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Horizontal})]
        [System.ComponentModel.DefaultValue(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Solid)]
        [System.ComponentModel.Browsable(true)]
        public Siemens.Welrator.Hmi.Utah.GraphX.FillStyle TableHeaderBackFillStyle {
            get {
                Siemens.Welrator.Hmi.Utah.GraphX.FillStyle tableHeaderBackFillStyle = ((Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)(this.GetIndexedValue("TableHeaderBackFillStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle))));
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults defaultValueResult = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
                // A stored style outside the three allowed members leads to the GetDefaultValue
                // lookup under this property's name.
                if ((this.TableHeaderBackFillStyle_IsValid(tableHeaderBackFillStyle) == false)) {
                    object defaultValue = this.GetDefaultValue("TableHeaderBackFillStyle", out defaultValueResult);
                    // The invalid stored value survives only when GetDefaultValue reports
                    // InvalidDefaultValue; otherwise the default must unbox to FillStyle.
                    if ((defaultValueResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.InvalidDefaultValue)) {
                        tableHeaderBackFillStyle = ((Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)(defaultValue));
                    }
                }
                return tableHeaderBackFillStyle;
            }
            set {
                this.baseHmiObject["TableHeaderBackFillStyle"] = value;
            }
        }
        
        /// <summary>
        /// Same three-member test as ButtonBackFillStyle_IsValid.
        /// </summary>
        public bool TableHeaderBackFillStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle currentValue) {
            if (Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Solid != currentValue && Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Vertical != currentValue && Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Horizontal != currentValue) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Table header border background color, read through GetNearestColor.
        /// </summary>
        [System.ComponentModel.Category("TableHeaderBorder")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0x696969")]
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Color TableHeaderBorderBackColor {
            get {
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("TableHeaderBorderBackColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["TableHeaderBorderBackColor"] = value;
            }
        }
        
        /// <summary>
        /// Table header border line color.
        /// </summary>
        [System.ComponentModel.Category("TableHeaderBorder")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xE3E3E3")]
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Color TableHeaderBorderColor {
            get {
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("TableHeaderBorderColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["TableHeaderBorderColor"] = value;
            }
        }
        
        /// <summary>
        /// Table header border width, limited to 0 to 5 and clamped on read; a stored 9 reads as 5.
        /// </summary>
        [System.ComponentModel.Category("TableHeaderBorder")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [RangeAttribute(MinValue=0, MaxValue=5)]
        [System.ComponentModel.DefaultValue(2)]
        [System.ComponentModel.Browsable(true)]
        public int TableHeaderBorderWidth {
            get {
                return this.TableHeaderBorderWidth_GetNearestLimit(((int)(this.GetIndexedValue("TableHeaderBorderWidth", typeof(int)))));
            }
            set {
                this.baseHmiObject["TableHeaderBorderWidth"] = value;
            }
        }
        
        /// <summary>
        /// Accepts 0 to 5, the same bounds as ButtonBorderWidth_IsValid.
        /// </summary>
        public bool TableHeaderBorderWidth_IsValid(int currentValue) {
            if ((currentValue < 0)) {
                return false;
            }
            if ((currentValue > 5)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Clamp to the interval from 0 to 5 for the table header border.
        /// </summary>
        private int TableHeaderBorderWidth_GetNearestLimit(int currentValue) {
            if ((currentValue < 0)) {
                return 0;
            }
            if ((currentValue > 5)) {
                return 5;
            }
            return currentValue;
        }
        
        /// <summary>
        /// Table header corner radius, limited to 0 to 10 and clamped on read.
        /// </summary>
        [System.ComponentModel.Category("TableHeaderBorder")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(MinValue=0, MaxValue=10)]
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Browsable(true)]
        public int TableHeaderCornerRadius {
            get {
                return this.TableHeaderCornerRadius_GetNearestLimit(((int)(this.GetIndexedValue("TableHeaderCornerRadius", typeof(int)))));
            }
            set {
                this.baseHmiObject["TableHeaderCornerRadius"] = value;
            }
        }
        
        /// <summary>
        /// Accepts 0 to 10.
        /// </summary>
        public bool TableHeaderCornerRadius_IsValid(int currentValue) {
            if ((currentValue < 0)) {
                return false;
            }
            if ((currentValue > 10)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Clamp to the interval from 0 to 10; a stored -7 reads as 0.
        /// </summary>
        private int TableHeaderCornerRadius_GetNearestLimit(int currentValue) {
            if ((currentValue < 0)) {
                return 0;
            }
            if ((currentValue > 10)) {
                return 10;
            }
            return currentValue;
        }
        
        /// <summary>
        /// A narrower set than the other edge styles: only Single and Style3D are allowed, so None
        /// is invalid here even though ButtonEdgeStyle and EdgeStyle accept it. A stored None reads
        /// back as the GetDefaultValue result.
        /// </summary>
        [System.ComponentModel.Category("TableHeaderBorder")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIEnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [RangeAttribute(new object[] {
                Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Single,
                Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Style3D})]
        [System.ComponentModel.DefaultValue(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Style3D)]
        [System.ComponentModel.Browsable(true)]
        public Siemens.Welrator.Hmi.Utah.GraphX.LineStyle TableHeaderEdgeStyle {
            get {
                Siemens.Welrator.Hmi.Utah.GraphX.LineStyle tableHeaderEdgeStyle = ((Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)(this.GetIndexedValue("TableHeaderEdgeStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle))));
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults defaultValueResult = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
                // None and any unnamed value enter this branch; Single and Style3D do not.
                if ((this.TableHeaderEdgeStyle_IsValid(tableHeaderEdgeStyle) == false)) {
                    object defaultValue = this.GetDefaultValue("TableHeaderEdgeStyle", out defaultValueResult);
                    // Keeps the stored style when the default is reported invalid; otherwise the
                    // default must unbox to LineStyle.
                    if ((defaultValueResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.InvalidDefaultValue)) {
                        tableHeaderEdgeStyle = ((Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)(defaultValue));
                    }
                }
                return tableHeaderEdgeStyle;
            }
            set {
                this.baseHmiObject["TableHeaderEdgeStyle"] = value;
            }
        }
        
        /// <summary>
        /// Written as a positive test, unlike the other enum checks: true for Single or Style3D,
        /// false for everything else.
        /// </summary>
        public bool TableHeaderEdgeStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle currentValue) {
            if (((currentValue == Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Single) 
                        || (currentValue == Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Style3D))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// First gradient color of the table header fill, read through GetNearestColor.
        /// </summary>
        [System.ComponentModel.Category("TableHeaderFillStyle")]
        [System.ComponentModel.Description("TableHeaderFirstGradientColor")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "LightGray")]
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Color TableHeaderFirstGradientColor {
            get {
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("TableHeaderFirstGradientColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["TableHeaderFirstGradientColor"] = value;
            }
        }
        
        /// <summary>
        /// First header gradient offset, limited to 0 to 15 and clamped on read. Its default is 15,
        /// where the button offsets default to 14.
        /// </summary>
        [System.ComponentModel.Category("TableHeaderFillStyle")]
        [System.ComponentModel.Description("TableHeaderFirstGradientOffset")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [RangeAttribute(MinValue=0, MaxValue=15)]
        [System.ComponentModel.DefaultValue(15)]
        [System.ComponentModel.Browsable(true)]
        public int TableHeaderFirstGradientOffset {
            get {
                return this.TableHeaderFirstGradientOffset_GetNearestLimit(((int)(this.GetIndexedValue("TableHeaderFirstGradientOffset", typeof(int)))));
            }
            set {
                this.baseHmiObject["TableHeaderFirstGradientOffset"] = value;
            }
        }
        
        /// <summary>
        /// Accepts 0 to 15.
        /// </summary>
        public bool TableHeaderFirstGradientOffset_IsValid(int currentValue) {
            if ((currentValue < 0)) {
                return false;
            }
            if ((currentValue > 15)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Clamp to the interval from 0 to 15; a stored 16 reads as 15.
        /// </summary>
        private int TableHeaderFirstGradientOffset_GetNearestLimit(int currentValue) {
            if ((currentValue < 0)) {
                return 0;
            }
            if ((currentValue > 15)) {
                return 15;
            }
            return currentValue;
        }
        
        /// <summary>
        /// Table header font. Its key is TableHeaderFont and its mapped name is HeaderFont. It is
        /// read with as and passed to GetNearestFont, which receives null for a result that is not
        /// a Font.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
        [System.ComponentModel.Category("UTAH_TextFormat")]
        [System.ComponentModel.Description("Font of table header")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIFontTypeConverter))]
        [FontStyleRange((((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) 
                    | System.Drawing.FontStyle.Underline)))]
        [NoCache(true)]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Font), "Tahoma, 15px")]
        [MapProperty("HeaderFont")]
        public System.Drawing.Font TableHeaderFont {
            get {
                return this.GetNearestFont((this.GetIndexedValue("TableHeaderFont", typeof(System.Drawing.Font)) as System.Drawing.Font));
            }
            set {
                this.baseHmiObject["TableHeaderFont"] = value;
            }
        }
        
        /// <summary>
        /// Table header text color, with a MapProperty name equal to its key.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Table")]
        [System.ComponentModel.Description("Table header fore color")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0x000000")]
        [MapProperty("TableHeaderForeColor")]
        public System.Drawing.Color TableHeaderForeColor {
            get {
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("TableHeaderForeColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["TableHeaderForeColor"] = value;
            }
        }
        
        /// <summary>
        /// Middle gradient color of the table header fill.
        /// </summary>
        [System.ComponentModel.Category("TableHeaderFillStyle")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0x9999CC")]
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Color TableHeaderMiddleGradientColor {
            get {
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("TableHeaderMiddleGradientColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["TableHeaderMiddleGradientColor"] = value;
            }
        }
        
        /// <summary>
        /// Hidden header bottom padding, one of four unranged integers with default 0.
        /// </summary>
        [System.ComponentModel.Category("TableHeaderBorder")]
        [System.ComponentModel.Description("TableHeaderPaddingBottom")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int TableHeaderPaddingBottom {
            get {
                return ((int)(this.GetIndexedValue("TableHeaderPaddingBottom", typeof(int))));
            }
            set {
                this.baseHmiObject["TableHeaderPaddingBottom"] = value;
            }
        }
        
        [System.ComponentModel.Category("TableHeaderBorder")]
        [System.ComponentModel.Description("TableHeaderPaddingLeft")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int TableHeaderPaddingLeft {
            // Header left padding, read as a boxed int.
            get {
                return ((int)(this.GetIndexedValue("TableHeaderPaddingLeft", typeof(int))));
            }
            set {
                this.baseHmiObject["TableHeaderPaddingLeft"] = value;
            }
        }
        
        [System.ComponentModel.Category("TableHeaderBorder")]
        [System.ComponentModel.Description("TableHeaderPaddingRight")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int TableHeaderPaddingRight {
            // Header right padding, read as a boxed int.
            get {
                return ((int)(this.GetIndexedValue("TableHeaderPaddingRight", typeof(int))));
            }
            set {
                this.baseHmiObject["TableHeaderPaddingRight"] = value;
            }
        }
        
        [System.ComponentModel.Category("TableHeaderBorder")]
        [System.ComponentModel.Description("TableHeaderPaddingTop")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int TableHeaderPaddingTop {
            // Header top padding, read as a boxed int.
            get {
                return ((int)(this.GetIndexedValue("TableHeaderPaddingTop", typeof(int))));
            }
            set {
                this.baseHmiObject["TableHeaderPaddingTop"] = value;
            }
        }
        
        /// <summary>
        /// Second gradient color of the table header fill.
        /// </summary>
        [System.ComponentModel.Category("TableHeaderFillStyle")]
        [System.ComponentModel.Description("TableHeaderSecondGradientColor")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "DarkGray")]
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Color TableHeaderSecondGradientColor {
            get {
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("TableHeaderSecondGradientColor", typeof(System.Drawing.Color)))));
            }
            set {
                this.baseHmiObject["TableHeaderSecondGradientColor"] = value;
            }
        }
        
        /// <summary>
        /// Second header gradient offset, limited to 0 to 15 with a default of 15, and clamped on
        /// read.
        /// </summary>
        [System.ComponentModel.Category("TableHeaderFillStyle")]
        [System.ComponentModel.Description("TableHeaderSecondGradientOffset")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [RangeAttribute(MinValue=0, MaxValue=15)]
        [System.ComponentModel.DefaultValue(15)]
        [System.ComponentModel.Browsable(true)]
        public int TableHeaderSecondGradientOffset {
            get {
                return this.TableHeaderSecondGradientOffset_GetNearestLimit(((int)(this.GetIndexedValue("TableHeaderSecondGradientOffset", typeof(int)))));
            }
            set {
                this.baseHmiObject["TableHeaderSecondGradientOffset"] = value;
            }
        }
        
        /// <summary>
        /// Accepts 0 to 15.
        /// </summary>
        public bool TableHeaderSecondGradientOffset_IsValid(int currentValue) {
            if ((currentValue < 0)) {
                return false;
            }
            if ((currentValue > 15)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Clamp for the second header gradient offset; -1 reads as 0.
        /// </summary>
        private int TableHeaderSecondGradientOffset_GetNearestLimit(int currentValue) {
            if ((currentValue < 0)) {
                return 0;
            }
            if ((currentValue > 15)) {
                return 15;
            }
            return currentValue;
        }
        
        /// <summary>
        /// Start of the time axis, with its key TimeAxisBegin and its mapped name AxisXMin. The
        /// range runs from -9999999 to 99999999, so the two bounds differ in magnitude. Nothing
        /// here checks that it is less than TimeAxisEnd.
        /// </summary>
        [System.ComponentModel.Category("TimeAxis")]
        [System.ComponentModel.Description("axis X min")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Browsable(true)]
        [RangeAttribute(MinValue=-9999999, MaxValue=99999999)]
        [System.ComponentModel.DefaultValue(0.0)]
        [MapProperty("AxisXMin")]
        public double TimeAxisBegin {
            get {
                return ((double)(this.GetIndexedValue("TimeAxisBegin", typeof(double))));
            }
            set {
                this.baseHmiObject["TimeAxisBegin"] = value;
            }
        }
        
        /// <summary>
        /// Compares a double against the integer bounds. For example, -9999999.5 gives false and
        /// 99999999.0 gives true. NaN fails both comparisons and so returns true.
        /// </summary>
        public bool TimeAxisBegin_IsValid(double currentValue) {
            if ((currentValue < -9999999)) {
                return false;
            }
            if ((currentValue > 99999999)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Hidden DateTime under its own key, mapped as AxisXStartTime. The cast unboxes to the
        /// DateTime struct, so a null result throws.
        /// </summary>
        [System.ComponentModel.Category("TimeAxis")]
        [System.ComponentModel.Description("axis X start time")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(typeof(System.DateTime), "")]
        [MapProperty("AxisXStartTime")]
        public System.DateTime TimeAxisBeginTime {
            get {
                return ((System.DateTime)(this.GetIndexedValue("TimeAxisBeginTime", typeof(System.DateTime))));
            }
            set {
                this.baseHmiObject["TimeAxisBeginTime"] = value;
            }
        }
        
        /// <summary>
        /// Number of time axis points, mapped as AxisXPoints. It is ranged from 2 to 99999999 and
        /// not clamped on read.
        /// </summary>
        [System.ComponentModel.Category("TimeAxis")]
        [System.ComponentModel.Description("axis X points")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [RangeAttribute(MinValue=2, MaxValue=99999999)]
        [System.ComponentModel.DefaultValue(100)]
        [MapProperty("AxisXPoints")]
        public int TimeAxisCountPoints {
            get {
                return ((int)(this.GetIndexedValue("TimeAxisCountPoints", typeof(int))));
            }
            set {
                this.baseHmiObject["TimeAxisCountPoints"] = value;
            }
        }
        
        /// <summary>
        /// Rejects 0 and 1: 1 gives false, 2 gives true and 100000000 gives false.
        /// </summary>
        public bool TimeAxisCountPoints_IsValid(int currentValue) {
            if ((currentValue < 2)) {
                return false;
            }
            if ((currentValue > 99999999)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// End of the time axis, mapped as AxisXMax, with the same bounds as TimeAxisBegin. No
        /// ordering check between the two is made.
        /// </summary>
        [System.ComponentModel.Category("TimeAxis")]
        [System.ComponentModel.Description("axis X max")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Browsable(true)]
        [RangeAttribute(MinValue=-9999999, MaxValue=99999999)]
        [System.ComponentModel.DefaultValue(100.0)]
        [MapProperty("AxisXMax")]
        public double TimeAxisEnd {
            get {
                return ((double)(this.GetIndexedValue("TimeAxisEnd", typeof(double))));
            }
            set {
                this.baseHmiObject["TimeAxisEnd"] = value;
            }
        }
        
        /// <summary>
        /// Same bounds and the same NaN behavior as TimeAxisBegin_IsValid.
        /// </summary>
        public bool TimeAxisEnd_IsValid(double currentValue) {
            if ((currentValue < -9999999)) {
                return false;
            }
            if ((currentValue > 99999999)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// RangeAttribute lists Time, Daylight and UTC, but there is no IsValid method and no
        /// default fallback. The getter returns any stored TrendViewTimeAxisMode value unchanged.
        /// </summary>
        [System.ComponentModel.Category("TimeAxis")]
        [System.ComponentModel.Description("time axis mode")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [RangeAttribute(new object[] {
                Siemens.Welrator.Hmi.Utah.GraphX.TrendViewTimeAxisMode.Time,
                Siemens.Welrator.Hmi.Utah.GraphX.TrendViewTimeAxisMode.Daylight,
                Siemens.Welrator.Hmi.Utah.GraphX.TrendViewTimeAxisMode.UTC})]
        [System.ComponentModel.DefaultValue(Siemens.Welrator.Hmi.Utah.GraphX.TrendViewTimeAxisMode.Time)]
        public Siemens.Welrator.Hmi.Utah.GraphX.TrendViewTimeAxisMode TimeAxisMode {
            get {
                return ((Siemens.Welrator.Hmi.Utah.GraphX.TrendViewTimeAxisMode)(this.GetIndexedValue("TimeAxisMode", typeof(Siemens.Welrator.Hmi.Utah.GraphX.TrendViewTimeAxisMode))));
            }
            set {
                this.baseHmiObject["TimeAxisMode"] = value;
            }
        }
        
        /// <summary>
        /// Time axis length as a decimal, ranged from 1 to 26799999.9. The attribute states its
        /// maximum as a double, while TimeAxisRange_IsValid compares it as a decimal literal.
        /// </summary>
        [System.ComponentModel.Category("TimeAxis")]
        [System.ComponentModel.Description("axis X time length")]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.DecimalTypeConverter))]
        [RangeAttribute(MinValue=1, MaxValue=26799999.9)]
        [System.ComponentModel.DefaultValue(typeof(decimal), "100")]
        public decimal TimeAxisRange {
            get {
                return ((decimal)(this.GetIndexedValue("TimeAxisRange", typeof(decimal))));
            }
            set {
                this.baseHmiObject["TimeAxisRange"] = value;
            }
        }
        
        /// <summary>
        /// Decimal comparison. For example, 0.5 gives false, 1 gives true, 26799999.9 gives true
        /// and 26799999.91 gives false.
        /// </summary>
        public bool TimeAxisRange_IsValid(decimal currentValue) {
            if ((currentValue < 1)) {
                return false;
            }
            if ((currentValue > 26799999.9M)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Side of the time axis, limited to Left and Right with a default of Right, using the
        /// replace-on-read pattern of the other restricted enums.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Description("TrendView Writer Orientation")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [RangeAttribute(new object[] {
                Siemens.Welrator.Hmi.Utah.GraphX.CurveWriterOrientation.Left,
                Siemens.Welrator.Hmi.Utah.GraphX.CurveWriterOrientation.Right})]
        [System.ComponentModel.DefaultValue(Siemens.Welrator.Hmi.Utah.GraphX.CurveWriterOrientation.Right)]
        public Siemens.Welrator.Hmi.Utah.GraphX.CurveWriterOrientation TimeAxisSide {
            get {
                Siemens.Welrator.Hmi.Utah.GraphX.CurveWriterOrientation timeAxisSide = ((Siemens.Welrator.Hmi.Utah.GraphX.CurveWriterOrientation)(this.GetIndexedValue("TimeAxisSide", typeof(Siemens.Welrator.Hmi.Utah.GraphX.CurveWriterOrientation))));
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults defaultValueResult = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
                // Any stored value other than Left or Right leads to the GetDefaultValue lookup.
                if ((this.TimeAxisSide_IsValid(timeAxisSide) == false)) {
                    object defaultValue = this.GetDefaultValue("TimeAxisSide", out defaultValueResult);
                    // Keeps the invalid stored side when the default is reported invalid;
                    // otherwise the default must unbox to CurveWriterOrientation.
                    if ((defaultValueResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.InvalidDefaultValue)) {
                        timeAxisSide = ((Siemens.Welrator.Hmi.Utah.GraphX.CurveWriterOrientation)(defaultValue));
                    }
                }
                return timeAxisSide;
            }
            set {
                this.baseHmiObject["TimeAxisSide"] = value;
            }
        }
        
        /// <summary>
        /// True only for Left or Right.
        /// </summary>
        public bool TimeAxisSide_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.CurveWriterOrientation currentValue) {
            if (Siemens.Welrator.Hmi.Utah.GraphX.CurveWriterOrientation.Left != currentValue && Siemens.Welrator.Hmi.Utah.GraphX.CurveWriterOrientation.Right != currentValue) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Kept for older callers as an int under its own key. It is not converted to or from the
        /// decimal TimeAxisRange named in the Obsolete message, so the two can hold different
        /// lengths.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("TimeAxis")]
        [System.ComponentModel.Description("axis X time length")]
        [System.Obsolete("This property is obsolete and shall be removed soon. Please use the \'TimeAxisRange" +
            "\' property.")]
        [System.ComponentModel.DefaultValue(1000)]
        public int TimeAxisTimeRange {
            get {
                return ((int)(this.GetIndexedValue("TimeAxisTimeRange", typeof(int))));
            }
            set {
                this.baseHmiObject["TimeAxisTimeRange"] = value;
            }
        }
        
        /// <summary>
        /// Hidden toolbar button array with its own editor and converter. It is read with as, so a
        /// result of another type reads as null.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Toolbar")]
        [System.ComponentModel.Description("Toolbar buttons")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UITrendViewToolbarButtonModalGridEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.TrendViewToolbarButtonsTypeConverter))]
        [System.ComponentModel.Browsable(false)]
        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.TrendViewToolbarButton[] ToolbarButtons {
            get {
                return (this.GetIndexedValue("ToolbarButtons", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.TrendViewToolbarButton[])) as Siemens.Welrator.Hmi.Utah.GraphX.Controls.TrendViewToolbarButton[]);
            }
            set {
                this.baseHmiObject["ToolbarButtons"] = value;
            }
        }
        
        /// <summary>
        /// Hidden list kept under a separate key from ToolbarButtons; this proxy does not convert
        /// between the two.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Collections.IList ToolbarButtonsForMigration {
            get {
                return (this.GetIndexedValue("ToolbarButtonsForMigration", typeof(System.Collections.IList)) as System.Collections.IList);
            }
            set {
                this.baseHmiObject["ToolbarButtonsForMigration"] = value;
            }
        }
        
        /// <summary>
        /// The range lists both true and false, so every boolean is in range. The property is a
        /// plain round trip under ToolbarEnabled.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Toolbar")]
        [System.ComponentModel.Description("Toolbar visibility")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [RangeAttribute(new object[] {
                true,
                false})]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Browsable(true)]
        public bool ToolbarEnabled {
            get {
                return ((bool)(this.GetIndexedValue("ToolbarEnabled", typeof(bool))));
            }
            set {
                this.baseHmiObject["ToolbarEnabled"] = value;
            }
        }
        
        /// <summary>
        /// Both comparisons can never hold at once for a bool, so this returns true for both true
        /// and false, matching the two-value range.
        /// </summary>
        public bool ToolbarEnabled_IsValid(bool currentValue) {
            if (((currentValue != true) && (currentValue != false))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Hidden toolbar height, one of four unranged toolbar geometry integers with default 0.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int ToolbarHeight {
            get {
                return ((int)(this.GetIndexedValue("ToolbarHeight", typeof(int))));
            }
            set {
                this.baseHmiObject["ToolbarHeight"] = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int ToolbarLeft {
            // Toolbar left edge, read as a boxed int.
            get {
                return ((int)(this.GetIndexedValue("ToolbarLeft", typeof(int))));
            }
            set {
                this.baseHmiObject["ToolbarLeft"] = value;
            }
        }
        
        /// <summary>
        /// Hidden toolbar style, with NoTrendTitle as the only allowed value. Any other stored
        /// style reads back as GetDefaultValue's result, unless that default is reported invalid.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_Toolbar")]
        [System.ComponentModel.Description("Toolbar styles")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [RangeAttribute(Siemens.Welrator.Hmi.Utah.GraphX.TrendViewButtonBarStyle.NoTrendTitle)]
        [System.ComponentModel.DefaultValue(Siemens.Welrator.Hmi.Utah.GraphX.TrendViewButtonBarStyle.NoTrendTitle)]
        public Siemens.Welrator.Hmi.Utah.GraphX.TrendViewButtonBarStyle ToolbarStyle {
            get {
                Siemens.Welrator.Hmi.Utah.GraphX.TrendViewButtonBarStyle toolbarStyle = ((Siemens.Welrator.Hmi.Utah.GraphX.TrendViewButtonBarStyle)(this.GetIndexedValue("ToolbarStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.TrendViewButtonBarStyle))));
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults defaultValueResult = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
                // Every stored value except NoTrendTitle goes into this branch.
                if ((this.ToolbarStyle_IsValid(toolbarStyle) == false)) {
                    object defaultValue = this.GetDefaultValue("ToolbarStyle", out defaultValueResult);
                    // On InvalidDefaultValue the stored style is kept; otherwise the default must
                    // unbox to TrendViewButtonBarStyle.
                    if ((defaultValueResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.InvalidDefaultValue)) {
                        toolbarStyle = ((Siemens.Welrator.Hmi.Utah.GraphX.TrendViewButtonBarStyle)(defaultValue));
                    }
                }
                return toolbarStyle;
            }
            set {
                this.baseHmiObject["ToolbarStyle"] = value;
            }
        }
        
        /// <summary>
        /// True for NoTrendTitle only.
        /// </summary>
        public bool ToolbarStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.TrendViewButtonBarStyle currentValue) {
            if ((Siemens.Welrator.Hmi.Utah.GraphX.TrendViewButtonBarStyle.NoTrendTitle != currentValue)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Toolbar top edge, read as a boxed int.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int ToolbarTop {
            get {
                return ((int)(this.GetIndexedValue("ToolbarTop", typeof(int))));
            }
            set {
                this.baseHmiObject["ToolbarTop"] = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int ToolbarWidth {
            // Toolbar width, the last of the four toolbar geometry values.
            get {
                return ((int)(this.GetIndexedValue("ToolbarWidth", typeof(int))));
            }
            set {
                this.baseHmiObject["ToolbarWidth"] = value;
            }
        }
        
        /// <summary>
        /// Top edge, ranged from -32767 to 32767 like Left, and not clamped on read.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [System.ComponentModel.Category("UTAH_Layout")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(MinValue=-32767, MaxValue=32767)]
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiSymbolName)]
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Browsable(true)]
        public int Top {
            get {
                return ((int)(this.GetIndexedValue("Top", typeof(int))));
            }
            set {
                this.baseHmiObject["Top"] = value;
            }
        }
        
        /// <summary>
        /// Same bounds as Left_IsValid: -32768 gives false and -32767 gives true.
        /// </summary>
        public bool Top_IsValid(int currentValue) {
            if ((currentValue < -32767)) {
                return false;
            }
            if ((currentValue > 32767)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Hidden read-only string, read with as, so a result that is not a string reads as null.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string TrendsForPrinting {
            get {
                return (this.GetIndexedValue("TrendsForPrinting", typeof(string)) as string);
            }
        }
        
        /// <summary>
        /// Turns the first button gradient on or off; ButtonFirstGradientColor and
        /// ButtonFirstGradientOffset keep their stored values either way.
        /// </summary>
        [System.ComponentModel.Category("ButtonFillStyle")]
        [System.ComponentModel.Description("UseButtonFirstGradient")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Browsable(true)]
        public bool UseButtonFirstGradient {
            get {
                return ((bool)(this.GetIndexedValue("UseButtonFirstGradient", typeof(bool))));
            }
            set {
                this.baseHmiObject["UseButtonFirstGradient"] = value;
            }
        }
        
        /// <summary>
        /// Turns the second button gradient on or off, independently of the first.
        /// </summary>
        [System.ComponentModel.Category("ButtonFillStyle")]
        [System.ComponentModel.Description("UseButtonSecondGradient")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Browsable(true)]
        public bool UseButtonSecondGradient {
            get {
                return ((bool)(this.GetIndexedValue("UseButtonSecondGradient", typeof(bool))));
            }
            set {
                this.baseHmiObject["UseButtonSecondGradient"] = value;
            }
        }
        
        /// <summary>
        /// Design color scheme flag. No getter in this class changes the colors it returns based on
        /// this value.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Designs")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Browsable(true)]
        public bool UseDesignColorSchema {
            get {
                return ((bool)(this.GetIndexedValue("UseDesignColorSchema", typeof(bool))));
            }
            set {
                this.baseHmiObject["UseDesignColorSchema"] = value;
            }
        }
        
        /// <summary>
        /// Turns the first table header gradient on or off, independently of its color and offset.
        /// </summary>
        [System.ComponentModel.Category("TableHeaderFillStyle")]
        [System.ComponentModel.Description("UseTableHeaderFirstGradient")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Browsable(true)]
        public bool UseTableHeaderFirstGradient {
            get {
                return ((bool)(this.GetIndexedValue("UseTableHeaderFirstGradient", typeof(bool))));
            }
            set {
                this.baseHmiObject["UseTableHeaderFirstGradient"] = value;
            }
        }
        
        /// <summary>
        /// Turns the second table header gradient on or off.
        /// </summary>
        [System.ComponentModel.Category("TableHeaderFillStyle")]
        [System.ComponentModel.Description("UseTableHeaderSecondGradient")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Browsable(true)]
        public bool UseTableHeaderSecondGradient {
            get {
                return ((bool)(this.GetIndexedValue("UseTableHeaderSecondGradient", typeof(bool))));
            }
            set {
                this.baseHmiObject["UseTableHeaderSecondGradient"] = value;
            }
        }
        
        /// <summary>
        /// Automatic range for the left value axis, mapped as AxisY1Autorange.
        /// RefreshProperties.All asks the grid to refresh every property after a change.
        /// ValueAxis1Begin and ValueAxis1End are not altered here when it is set.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueAxisLeft")]
        [System.ComponentModel.Description("auto range")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        [System.ComponentModel.DefaultValue(false)]
        [MapProperty("AxisY1Autorange")]
        public bool ValueAxis1AutoRange {
            get {
                return ((bool)(this.GetIndexedValue("ValueAxis1AutoRange", typeof(bool))));
            }
            set {
                this.baseHmiObject["ValueAxis1AutoRange"] = value;
            }
        }
        
        /// <summary>
        /// Start of the left value axis, mapped as AxisY1Min. The range runs from -99999999999 to
        /// 999999999999, so the maximum has one more digit than the minimum. There is no ordering
        /// check against ValueAxis1End.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueAxisLeft")]
        [System.ComponentModel.Description("value axis begin")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Browsable(true)]
        [RangeAttribute(MinValue=-99999999999L, MaxValue=999999999999L)]
        [System.ComponentModel.DefaultValue(0.0)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [MapProperty("AxisY1Min")]
        public double ValueAxis1Begin {
            get {
                return ((double)(this.GetIndexedValue("ValueAxis1Begin", typeof(double))));
            }
            set {
                this.baseHmiObject["ValueAxis1Begin"] = value;
            }
        }
        
        /// <summary>
        /// The long literals are converted to double for the comparison and are represented
        /// exactly. For example, -100000000000 gives false and 999999999999 gives true. NaN gives
        /// true because both comparisons are false.
        /// </summary>
        public bool ValueAxis1Begin_IsValid(double currentValue) {
            if ((currentValue < -99999999999)) {
                return false;
            }
            if ((currentValue > 999999999999)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// End of the left value axis, mapped as AxisY1Max, with the same bounds as
        /// ValueAxis1Begin.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueAxisLeft")]
        [System.ComponentModel.Description("value axis end")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Browsable(true)]
        [RangeAttribute(MinValue=-99999999999L, MaxValue=999999999999L)]
        [System.ComponentModel.DefaultValue(100.0)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [MapProperty("AxisY1Max")]
        public double ValueAxis1End {
            get {
                return ((double)(this.GetIndexedValue("ValueAxis1End", typeof(double))));
            }
            set {
                this.baseHmiObject["ValueAxis1End"] = value;
            }
        }
        
        /// <summary>
        /// Same bounds and the same NaN behavior as ValueAxis1Begin_IsValid.
        /// </summary>
        public bool ValueAxis1End_IsValid(double currentValue) {
            if ((currentValue < -99999999999)) {
                return false;
            }
            if ((currentValue > 999999999999)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Label length for the left value axis. Its key is ValueAxis1LabelLength and its mapped
        /// name is AxisY1NoOfDigits. It is ranged from 1 to 12 with a default of 3, and not
        /// clamped.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueAxisLeft")]
        [System.ComponentModel.Description("number of digits")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(MinValue=1, MaxValue=12)]
        [System.ComponentModel.DefaultValue(3)]
        [MapProperty("AxisY1NoOfDigits")]
        public int ValueAxis1LabelLength {
            get {
                return ((int)(this.GetIndexedValue("ValueAxis1LabelLength", typeof(int))));
            }
            set {
                this.baseHmiObject["ValueAxis1LabelLength"] = value;
            }
        }
        
        /// <summary>
        /// Accepts 1 to 12: 0 gives false and 13 gives false.
        /// </summary>
        public bool ValueAxis1LabelLength_IsValid(int currentValue) {
            if ((currentValue < 1)) {
                return false;
            }
            if ((currentValue > 12)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Obsolete integer under its own key. It is not built from ShowValueAxis1 and
        /// ShowValueAxis1Label, or copied into them, in this class.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueAxisLeft")]
        [System.ComponentModel.Description("value axis style")]
        [System.Obsolete("This property should not be used any more. Please access \'ShowValueAxis1Label\' and" +
            " \'ShowValueAxis1\' properties seperately.")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(3)]
        public int ValueAxis1Style {
            get {
                return ((int)(this.GetIndexedValue("ValueAxis1Style", typeof(int))));
            }
            set {
                this.baseHmiObject["ValueAxis1Style"] = value;
            }
        }
        
        /// <summary>
        /// Automatic range for the right value axis, mapped as AxisY2Autorange, with the same
        /// refresh-all hint as the left one.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueAxisRight")]
        [System.ComponentModel.Description("auto range")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        [System.ComponentModel.DefaultValue(false)]
        [MapProperty("AxisY2Autorange")]
        public bool ValueAxis2AutoRange {
            get {
                return ((bool)(this.GetIndexedValue("ValueAxis2AutoRange", typeof(bool))));
            }
            set {
                this.baseHmiObject["ValueAxis2AutoRange"] = value;
            }
        }
        
        /// <summary>
        /// Start of the right value axis, mapped as AxisY2Min, with the same asymmetric bounds as
        /// the left axis.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueAxisRight")]
        [System.ComponentModel.Description("value axis begin")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Browsable(true)]
        [RangeAttribute(MinValue=-99999999999L, MaxValue=999999999999L)]
        [System.ComponentModel.DefaultValue(0.0)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [MapProperty("AxisY2Min")]
        public double ValueAxis2Begin {
            get {
                return ((double)(this.GetIndexedValue("ValueAxis2Begin", typeof(double))));
            }
            set {
                this.baseHmiObject["ValueAxis2Begin"] = value;
            }
        }
        
        /// <summary>
        /// Same test as ValueAxis1Begin_IsValid, applied to the right axis.
        /// </summary>
        public bool ValueAxis2Begin_IsValid(double currentValue) {
            if ((currentValue < -99999999999)) {
                return false;
            }
            if ((currentValue > 999999999999)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// End of the right value axis, mapped as AxisY2Max. There is no ordering check against
        /// ValueAxis2Begin.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueAxisRight")]
        [System.ComponentModel.Description("value axis end")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Browsable(true)]
        [RangeAttribute(MinValue=-99999999999L, MaxValue=999999999999L)]
        [System.ComponentModel.DefaultValue(100.0)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [MapProperty("AxisY2Max")]
        public double ValueAxis2End {
            get {
                return ((double)(this.GetIndexedValue("ValueAxis2End", typeof(double))));
            }
            set {
                this.baseHmiObject["ValueAxis2End"] = value;
            }
        }
        
        /// <summary>
        /// Same bounds as the other three value axis checks.
        /// </summary>
        public bool ValueAxis2End_IsValid(double currentValue) {
            if ((currentValue < -99999999999)) {
                return false;
            }
            if ((currentValue > 999999999999)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Label length for the right value axis, mapped as AxisY2NoOfDigits, ranged from 1 to 12
        /// and not clamped.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueAxisRight")]
        [System.ComponentModel.Description("number of digits")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(MinValue=1, MaxValue=12)]
        [System.ComponentModel.DefaultValue(3)]
        [MapProperty("AxisY2NoOfDigits")]
        public int ValueAxis2LabelLength {
            get {
                return ((int)(this.GetIndexedValue("ValueAxis2LabelLength", typeof(int))));
            }
            set {
                this.baseHmiObject["ValueAxis2LabelLength"] = value;
            }
        }
        
        /// <summary>
        /// Accepts 1 to 12, the same as the left-axis check.
        /// </summary>
        public bool ValueAxis2LabelLength_IsValid(int currentValue) {
            if ((currentValue < 1)) {
                return false;
            }
            if ((currentValue > 12)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Obsolete right-axis style integer under its own key, independent of ShowValueAxis2 and
        /// ShowValueAxis2Label here.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueAxisRight")]
        [System.ComponentModel.Description("value axis style")]
        [System.Obsolete("This property should not be used any more. Please access \'ShowValueAxis2Label\' and" +
            " \'ShowValueAxis2\' properties seperately.")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(3)]
        public int ValueAxis2Style {
            get {
                return ((int)(this.GetIndexedValue("ValueAxis2Style", typeof(int))));
            }
            set {
                this.baseHmiObject["ValueAxis2Style"] = value;
            }
        }
        
        /// <summary>
        /// Hidden value table height, one of four unranged integers with default 0 that describe
        /// the table rectangle.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int ValueTableHeight {
            get {
                return ((int)(this.GetIndexedValue("ValueTableHeight", typeof(int))));
            }
            set {
                this.baseHmiObject["ValueTableHeight"] = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int ValueTableLeft {
            // Value table left edge, read as a boxed int.
            get {
                return ((int)(this.GetIndexedValue("ValueTableLeft", typeof(int))));
            }
            set {
                this.baseHmiObject["ValueTableLeft"] = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int ValueTableTop {
            // Value table top edge, read as a boxed int.
            get {
                return ((int)(this.GetIndexedValue("ValueTableTop", typeof(int))));
            }
            set {
                this.baseHmiObject["ValueTableTop"] = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int ValueTableWidth {
            // Value table width; any int is accepted on write.
            get {
                return ((int)(this.GetIndexedValue("ValueTableWidth", typeof(int))));
            }
            set {
                this.baseHmiObject["ValueTableWidth"] = value;
            }
        }
        
        /// <summary>
        /// Position of the left helpline as an unranged double. It is stored whether or not
        /// ShowY1HlpLine is on.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueAxisLeft")]
        [System.ComponentModel.Description("value for axis helpline")]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.DoubleTypeConverter))]
        [System.ComponentModel.DefaultValue(0.0)]
        [MapProperty("ValueY1HlpLine")]
        public double ValueY1HlpLine {
            get {
                return ((double)(this.GetIndexedValue("ValueY1HlpLine", typeof(double))));
            }
            set {
                this.baseHmiObject["ValueY1HlpLine"] = value;
            }
        }
        
        /// <summary>
        /// Position of the right helpline, stored independently of ShowY2HlpLine.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueAxisRight")]
        [System.ComponentModel.Description("value for axis helpline")]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.DoubleTypeConverter))]
        [System.ComponentModel.DefaultValue(0.0)]
        [MapProperty("ValueY2HlpLine")]
        public double ValueY2HlpLine {
            get {
                return ((double)(this.GetIndexedValue("ValueY2HlpLine", typeof(double))));
            }
            set {
                this.baseHmiObject["ValueY2HlpLine"] = value;
            }
        }
        
        /// <summary>
        /// Hidden visibility flag. Its checkbox editor is named by an assembly-qualified string, so
        /// that editor type is found by name at run time.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [System.ComponentModel.Category("UTAH_Misc")]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEdit" +
            "or,Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.HmiSymbolName)]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Browsable(false)]
        public bool Visible {
            get {
                return ((bool)(this.GetIndexedValue("Visible", typeof(bool))));
            }
            set {
                this.baseHmiObject["Visible"] = value;
            }
        }
        
        /// <summary>
        /// Width, ranged from 0 to 5000 with a default of 600, and not clamped on read; it is
        /// stored separately from Size.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [System.ComponentModel.Category("UTAH_Layout")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(MinValue=0, MaxValue=5000)]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.DefaultValue(600)]
        [System.ComponentModel.Browsable(true)]
        public int Width {
            get {
                return ((int)(this.GetIndexedValue("Width", typeof(int))));
            }
            set {
                this.baseHmiObject["Width"] = value;
            }
        }
        
        /// <summary>
        /// Accepts 0 to 5000: 5000 gives true and 5001 gives false.
        /// </summary>
        public bool Width_IsValid(int currentValue) {
            if ((currentValue < 0)) {
                return false;
            }
            if ((currentValue > 5000)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// ScriptEvent(0) marks this as a script event. Its add and remove accessors are empty, so
        /// a handler attached through this proxy is not stored and this class never invokes it.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEvent(0)]
        public event System.EventHandler Activate {
            add {
            }
            remove {
            }
        }
        
        /// <summary>
        /// Script event number 1. Like Activate, its accessors do nothing with the handler passed
        /// in.
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEvent(1)]
        public event System.EventHandler Deactivate {
            add {
            }
            remove {
            }
        }
    }
}
