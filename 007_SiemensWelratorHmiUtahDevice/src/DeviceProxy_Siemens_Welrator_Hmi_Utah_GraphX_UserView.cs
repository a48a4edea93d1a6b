/*
 * Exposes the properties of one view-type screen item as typed, attributed members, so that
 * designer tooling such as property grids and editors can read and write them. Every getter reads
 * through the inherited GetIndexedValue with the property name and its expected type. Every setter
 * writes the raw value into the cached IPropertyAccess indexer under the same name. Some numeric
 * getters clamp the stored value into a fixed range. Some enum getters swap an out-of-range value
 * for the default from base.GetDefaultValue. Reads and writes must reach the same underlying
 * object, which is why the BaseHmiObject setter also refreshes the cached field.
 */
namespace Siemens.Welrator.Hmi.Utah.Device {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Runtime.CompilerServices;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
    using Siemens.Welrator.Hmi.Utah.GraphX;
    using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
    using Siemens.Welrator.Hmi.Utah.GraphX.Design;

    /// <summary>
    /// ColorPropertyNames binds its pipette back color to BackColor and its pipette text color to
    /// TableHeaderForeColor, so renaming either property requires updating these strings. The
    /// Designer attribute attaches ScreenItemViewUserViewControlDesigner to this proxy type.
    /// </summary>
    [ColorPropertyNames(Pipette_BackColor="BackColor", Pipette_TextColor="TableHeaderForeColor"), Designer(typeof(ScreenItemViewUserViewControlDesigner))]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_UserView : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem {
        /// <summary>
        /// Static and shared by all instances, so GetTargetType performs its registration once per
        /// process rather than once per proxy; it starts true and is only ever set to false.
        /// </summary>
        private static bool IsNotRegistered = true;
        /// <summary>
        /// Cached view of the wrapped object used by every setter in this class; getters do not use
        /// it and go through GetIndexedValue instead.
        /// </summary>
        private IPropertyAccess baseHmiObject;
        /// <summary>
        /// A single zero-length array shared by every caller of AnimationIgnore; because it has no
        /// elements there is nothing in it that a caller could alter.
        /// </summary>
        private static string[] s_AnimationIgnore = new string[0];

        /// <summary>
        /// The same object is handed to the base as an HmiScreenItem and kept here as
        /// IPropertyAccess; an argument that is not an HmiScreenItem fails the explicit cast with
        /// InvalidCastException before the body runs.
        /// </summary>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_UserView(IPropertyAccess BaseHmiObject) : base((HmiScreenItem)BaseHmiObject)
        {
            // Stored so that setters can write through the IPropertyAccess indexer without casting
            // on every assignment.
            this.baseHmiObject = BaseHmiObject;
        }

        /// <summary>
        /// Factory used through the IHmiDeviceProxy interface: it produces a fresh proxy around
        /// another object instead of re-targeting this one, so the current instance's state is
        /// untouched.
        /// </summary>
        public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
        {
            // The explicit cast requires hmiObject to implement IPropertyAccess, and the
            // constructor then also requires an HmiScreenItem; either mismatch raises
            // InvalidCastException.
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_UserView((IPropertyAccess) hmiObject);
        }

        /// <summary>
        /// Returns the resolved type for this proxy's item name, registering the name-to-type pair
        /// with TypeResolver on the first call only.
        /// </summary>
        public static Type GetTargetType()
        {
            // Later calls skip registration and go straight to Resolve, so the two strings passed
            // to RegisterType are read only on the first call.
            if (IsNotRegistered)
            {
                // Registration must come before the Resolve below, which looks up the same first
                // string.
                TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.UserView", "Siemens.Welrator.Hmi.GraphX.Controls.PropertyView");
                // Cleared after registering so every subsequent call, from any instance, skips
                // this block.
                IsNotRegistered = false;
            }
            // Runs on every call, whether or not this call performed the registration.
            return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.UserView");
        }

        /// <summary>
        /// A fixed false, independent of any stored property value.
        /// </summary>
        public static bool AllTagTypesAllowed =>
            false;

        /// <summary>
        /// Always the same static empty array instance, never a new array per call.
        /// </summary>
        public static string[] AnimationIgnore =>
            s_AnimationIgnore;

        /// <summary>
        /// Overridden so that replacing the wrapped object also replaces the cached IPropertyAccess
        /// field; without this, getters would read the new object while setters kept writing to the
        /// old one.
        /// </summary>
        public override IHmiObject BaseHmiObject
        {
            get => 
                base.BaseHmiObject;
            set
            {
                // The base is updated first, so GetIndexedValue reads the new object from here on.
                base.BaseHmiObject = value;
                // The as-cast yields null when the new object does not implement IPropertyAccess,
                // and every setter in this class then dereferences a null field; assign only
                // objects implementing the interface.
                this.baseHmiObject = value as IPropertyAccess;
            }
        }

        /// <summary>
        /// MapProperty names "Appearance", and the default is Appearance3D; RefreshProperties.All
        /// makes a grid re-query every property after a change. The getter returns the stored value
        /// without any range check.
        /// </summary>
        [PropertyChangedEvent, MapProperty("Appearance"), Browsable(false), Category("UTAH_Display"), DefaultValue(typeof(UserViewAppearance), "Appearance3D"), RefreshProperties(RefreshProperties.All), SupportedDynamicTypes, Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), TypeConverter(typeof(UIEnumTypeConverter))]
        public UserViewAppearance Appearance
        {
            get => 
                ((UserViewAppearance) this.GetIndexedValue("Appearance", typeof(UserViewAppearance)));
            set
            {
                this.baseHmiObject["Appearance"] = value;
            }
        }

        /// <summary>
        /// Holds a handle rather than a value; the as-cast returns null when nothing is stored or
        /// the stored value is not an HmiObjectHandle. ApplicableType restricts it to the named
        /// authorization type.
        /// </summary>
        [ApplicableType(".RTSecurity.HmiRTAuthorization"), PropertyChangedEvent, SupportedDynamicTypes, Browsable(false), Category("UTAH_Security"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor)), TypeConverter(typeof(HmiObjectHandleTypeConverter))]
        public HmiObjectHandle Authorization
        {
            get => 
                (this.GetIndexedValue("Authorization", typeof(HmiObjectHandle)) as HmiObjectHandle);
            set
            {
                this.baseHmiObject["Authorization"] = value;
            }
        }

        /// <summary>
        /// The stored color goes through base.GetNearestColor before it is returned, so a read may
        /// give back a different color than the one last written. The same pattern is used by every
        /// Color property below.
        /// </summary>
        [PropertyChangedEvent, MapProperty, Category("UTAH_Display"), DefaultValue(typeof(Color), "0xeaeaeb"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), SupportedDynamicTypes, TypeConverter(typeof(ColorToRGBConverter))]
        public Color BackColor
        {
            // The (Color) unbox throws if GetIndexedValue returns null or a boxed value of another
            // type.
            get => 
                base.GetNearestColor((Color) this.GetIndexedValue("BackColor", typeof(Color)));
            set
            {
                this.baseHmiObject["BackColor"] = value;
            }
        }

        /// <summary>
        /// Frame background color in the ControlFrame category; shown in the grid, unlike several
        /// other properties here that are marked Browsable(false).
        /// </summary>
        [Category("ControlFrame"), DefaultValue(typeof(Color), "White"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Browsable(true), TypeConverter(typeof(ColorToRGBConverter))]
        public Color BorderBackColor
        {
            get => 
                base.GetNearestColor((Color) this.GetIndexedValue("BorderBackColor", typeof(Color)));
            set
            {
                this.baseHmiObject["BorderBackColor"] = value;
            }
        }

        /// <summary>
        /// Frame line color; like the other colors, the read passes through GetNearestColor and the
        /// write stores the raw value.
        /// </summary>
        [Category("ControlFrame"), Browsable(true), DefaultValue(typeof(Color), "Black"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorToRGBConverter))]
        public Color BorderColor
        {
            get => 
                base.GetNearestColor((Color) this.GetIndexedValue("BorderColor", typeof(Color)));
            set
            {
                this.baseHmiObject["BorderColor"] = value;
            }
        }

        /// <summary>
        /// The Range attribute 0 to 10 must stay in step with BorderWidth_IsValid and
        /// BorderWidth_GetNearestLimit, which hard-code the same bounds.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint), Category("ControlFrame"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Browsable(true), DefaultValue(typeof(int), "0"), Range(MinValue=0, MaxValue=10)]
        public int BorderWidth
        {
            // Reads are clamped, so a stored 14 is reported as 10 and a stored -3 as 0.
            get => 
                this.BorderWidth_GetNearestLimit((int) this.GetIndexedValue("BorderWidth", typeof(int)));
            set
            {
                // The setter does not clamp: writing 14 stores 14, and only later reads show 10.
                this.baseHmiObject["BorderWidth"] = value;
            }
        }

        /// <summary>
        /// Inclusive check against the same bounds as the clamp, for example 0 and 10 are valid
        /// while 11 is not.
        /// </summary>
        public bool BorderWidth_IsValid(int currentValue)
        {
            return (currentValue >= 0) && (currentValue <= 10);
        }

        /// <summary>
        /// Clamps to 0..10 by two comparisons: -5 returns 0, 12 returns 10, 7 returns 7 unchanged.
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
        /// Hidden from the grid and read without any checks; it sits beside Location and Size as a
        /// further geometry property.
        /// </summary>
        [Browsable(false)]
        public Rectangle Bounds
        {
            get => 
                ((Rectangle) this.GetIndexedValue("Bounds", typeof(Rectangle)));
            set
            {
                this.baseHmiObject["Bounds"] = value;
            }
        }

        /// <summary>
        /// Read-only; Range(true) and CanBeGrouped_IsValid accept only true, while the getter
        /// itself returns whatever boolean is stored.
        /// </summary>
        [Browsable(false), Range(new object[] { true }), SupportedDynamicTypes, DefaultValue(typeof(bool), "true")]
        public bool CanBeGrouped =>
            ((bool) this.GetIndexedValue("CanBeGrouped", typeof(bool)));

        /// <summary>
        /// Returns its argument, so true is the one valid value and false is invalid.
        /// </summary>
        public bool CanBeGrouped_IsValid(bool currentValue)
        {
            return currentValue;
        }

        /// <summary>
        /// NoGroupProperty and SupportedDynamicTypes.NONE are attached, and
        /// UIDropDownUserViewEditor with UIUserViewColumnsTypeConverter edit and convert the value.
        /// The default is the eight-element array shown.
        /// </summary>
        [Category("UTAH_Layout"), Editor(typeof(UIDropDownUserViewEditor), typeof(UITypeEditor)), PropertyChangedEvent, DefaultValue(new int[] { 0, 156, 1, 120, 2, 80, 3, 120 }), TypeConverter(typeof(UIUserViewColumnsTypeConverter)), SupportedDynamicTypes(SupportedDynamicTypes.NONE), NoGroupProperty]
        public int[] Columns
        {
            // The as-cast returns null when nothing is stored or the stored value is not an int
            // array; callers must handle null.
            get => 
                (this.GetIndexedValue("Columns", typeof(int[])) as int[]);
            set
            {
                this.baseHmiObject["Columns"] = value;
            }
        }

        /// <summary>
        /// Read-only text for this column, treated through HandleAs as a text object handle;
        /// NoCache(true) is set, and the as-cast returns null when the stored value is not a
        /// string. The three ColumnText properties that follow repeat this pattern.
        /// </summary>
        [Description("ColumnTextGroup"), Category("UTAH_General"), Browsable(false), DefaultValue((string) null), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText"), NoCache(true), TextCategory(CategoryName="HMIScreenTC_Screen08"), RefreshProperties(RefreshProperties.All)]
        public string ColumnTextGroup =>
            (this.GetIndexedValue("ColumnTextGroup", typeof(string)) as string);

        [Description("ColumnTextLogTime"), Category("UTAH_General"), Browsable(false), DefaultValue((string) null), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText"), NoCache(true), TextCategory(CategoryName="HMIScreenTC_Screen08"), RefreshProperties(RefreshProperties.All)]
        public string ColumnTextLogTime =>
            (this.GetIndexedValue("ColumnTextLogTime", typeof(string)) as string);

        [Description("ColumnTextPassword"), Category("UTAH_General"), Browsable(false), DefaultValue((string) null), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText"), NoCache(true), TextCategory(CategoryName="HMIScreenTC_Screen08"), RefreshProperties(RefreshProperties.All)]
        public string ColumnTextPassword =>
            (this.GetIndexedValue("ColumnTextPassword", typeof(string)) as string);

        [Description("ColumnTextUser"), Category("UTAH_General"), Browsable(false), DefaultValue((string) null), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText"), NoCache(true), TextCategory(CategoryName="HMIScreenTC_Screen08"), RefreshProperties(RefreshProperties.All)]
        public string ColumnTextUser =>
            (this.GetIndexedValue("ColumnTextUser", typeof(string)) as string);

        /// <summary>
        /// Clamped on read to 0..20, the same bounds as the Range attribute and
        /// CornerRadius_IsValid; the setter stores the raw value.
        /// </summary>
        [Category("ControlFrame"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Browsable(true), DefaultValue(typeof(int), "0"), Range(MinValue=0, MaxValue=20)]
        public int CornerRadius
        {
            get => 
                this.CornerRadius_GetNearestLimit((int) this.GetIndexedValue("CornerRadius", typeof(int)));
            set
            {
                this.baseHmiObject["CornerRadius"] = value;
            }
        }

        /// <summary>
        /// Inclusive: 20 is valid, 21 is not.
        /// </summary>
        public bool CornerRadius_IsValid(int currentValue)
        {
            return (currentValue >= 0) && (currentValue <= 20);
        }

        /// <summary>
        /// For example 25 returns 20 and -1 returns 0; values in range come back unchanged.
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
        /// The proxy name differs from the MapProperty name "VisibleItems". The range is 1 to 100
        /// with default 8, so zero is not an allowed count.
        /// </summary>
        [Category("UTAH_Display"), PropertyChangedEvent, Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), SupportedDynamicTypes, MapProperty("VisibleItems"), Browsable(true), DefaultValue(typeof(short), "8"), Range(MinValue=1, MaxValue=100)]
        public short CountVisibleItems
        {
            // The (short) cast is an unbox and needs a boxed short; a boxed int in the store would
            // throw InvalidCastException here.
            get => 
                this.CountVisibleItems_GetNearestLimit((short) this.GetIndexedValue("CountVisibleItems", typeof(short)));
            set
            {
                // Stores the raw short, so a written 0 is later read back as 1.
                this.baseHmiObject["CountVisibleItems"] = value;
            }
        }

        /// <summary>
        /// Lower bound is 1, not 0, unlike the other clamped properties here.
        /// </summary>
        public bool CountVisibleItems_IsValid(short currentValue)
        {
            return (currentValue >= 1) && (currentValue <= 100);
        }

        /// <summary>
        /// A stored 0 returns 1 and a stored 150 returns 100.
        /// </summary>
        private short CountVisibleItems_GetNearestLimit(short currentValue)
        {
            if (currentValue < 1)
            {
                return 1;
            }
            if (currentValue > 100)
            {
                return 100;
            }
            return currentValue;
        }

        /// <summary>
        /// Only Solid, None and Style3D are accepted, as listed in both the Range attribute and
        /// EdgeStyle_IsValid.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint), Category("ControlFrame"), Editor(typeof(UIEnumEditor), typeof(UITypeEditor)), Browsable(true), DefaultValue(typeof(LineStyle), "Solid"), Range(new object[] { LineStyle.Solid, LineStyle.None, LineStyle.Style3D }), TypeConverter(typeof(UIEnumTypeConverter))]
        public LineStyle EdgeStyle
        {
            get
            {
                // An enum unbox does not check membership, so any integer stored under this name
                // arrives here as a LineStyle, including values outside the three allowed ones.
                LineStyle edgeStyle = (LineStyle) this.GetIndexedValue("EdgeStyle", typeof(LineStyle));
                // This initial value is replaced by the out argument whenever GetDefaultValue is
                // called, and it is not read otherwise.
                PropertyResults results = new PropertyResults();
                // Valid values return immediately with no call into the base class.
                if (!this.EdgeStyle_IsValid(edgeStyle))
                {
                    // Looked up only for an invalid stored value; results reports how the default
                    // should be treated.
                    object defaultValue = base.GetDefaultValue("EdgeStyle", out results);
                    // When results is AlwaysUseIgnoreValue, the invalid stored value is kept and
                    // returned as-is instead of the default.
                    if (results != PropertyResults.AlwaysUseIgnoreValue)
                    {
                        // The default comes back as object, so the cast throws if the base class
                        // returns something that is not a LineStyle.
                        edgeStyle = (LineStyle) defaultValue;
                    }
                }
                return edgeStyle;
            }
            set
            {
                this.baseHmiObject["EdgeStyle"] = value;
            }
        }

        /// <summary>
        /// Three-way equality test mirroring the Range attribute; None is allowed here, unlike
        /// TableHeaderEdgeStyle_IsValid.
        /// </summary>
        public bool EdgeStyle_IsValid(LineStyle currentValue)
        {
            return (currentValue == LineStyle.Solid) || (currentValue == LineStyle.None) || (currentValue == LineStyle.Style3D);
        }

        /// <summary>
        /// Plain read and write with no validation; DETAIL is the only dynamic type listed for it.
        /// </summary>
        [PropertyChangedEvent, Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), DefaultValue(typeof(bool), "true"), SupportedDynamicTypes(SupportedDynamicTypes.DETAIL), Category("UTAH_Security")]
        public bool Enabled
        {
            get => 
                ((bool) this.GetIndexedValue("Enabled", typeof(bool)));
            set
            {
                this.baseHmiObject["Enabled"] = value;
            }
        }

        /// <summary>
        /// Hidden and read-only; the as-cast returns null when no byte array is stored.
        /// </summary>
        [Browsable(false)]
        public byte[] Es2rtButtonPositions =>
            (this.GetIndexedValue("Es2rtButtonPositions", typeof(byte[])) as byte[]);

        /// <summary>
        /// MapProperty "FitToSize" and RefreshProperties.Repaint are attached; the value is read
        /// and written without any checks.
        /// </summary>
        [Category("UTAH_Layout"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), PropertyChangedEvent, DefaultValue(typeof(bool), "false"), SupportedDynamicTypes, MapProperty("FitToSize"), RefreshProperties(RefreshProperties.Repaint)]
        public bool FitToSize
        {
            get => 
                ((bool) this.GetIndexedValue("FitToSize", typeof(bool)));
            set
            {
                this.baseHmiObject["FitToSize"] = value;
            }
        }

        /// <summary>
        /// Range and Flashing_IsValid both allow only None, so every other stored value goes
        /// through the default-value fallback on read.
        /// </summary>
        [Range(new object[] { FlashingType.None }), SupportedDynamicTypes, PropertyChangedEvent, UnsortedEnumDisplay, Category("UTAH_Flashing"), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), DefaultValue(typeof(FlashingType), "None"), RefreshProperties(RefreshProperties.Repaint), TypeConverter(typeof(UIEnumTypeConverter)), Browsable(false)]
        public FlashingType Flashing
        {
            get
            {
                FlashingType flashing = (FlashingType) this.GetIndexedValue("Flashing", typeof(FlashingType));
                PropertyResults results = new PropertyResults();
                // Any value other than None takes this branch.
                if (!this.Flashing_IsValid(flashing))
                {
                    object defaultValue = base.GetDefaultValue("Flashing", out results);
                    // When results is AlwaysUseIgnoreValue the stored non-None value is returned
                    // unchanged.
                    if (results != PropertyResults.AlwaysUseIgnoreValue)
                    {
                        flashing = (FlashingType) defaultValue;
                    }
                }
                return flashing;
            }
            set
            {
                this.baseHmiObject["Flashing"] = value;
            }
        }

        /// <summary>
        /// A single allowed value; adding flashing types would need this check and the Range
        /// attribute changed together.
        /// </summary>
        public bool Flashing_IsValid(FlashingType currentValue)
        {
            return currentValue == FlashingType.None;
        }

        /// <summary>
        /// Clamped to 0..0x1388 (5000); the default 240 matches the height part of the Size default
        /// "480,240".
        /// </summary>
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.NONE), Browsable(true), Category("UTAH_Layout"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), DefaultValue(typeof(int), "240"), Range(MinValue=0, MaxValue=0x1388)]
        public int Height
        {
            // A stored 6000 reads as 5000 and a stored -10 as 0.
            get => 
                this.Height_GetNearestLimit((int) this.GetIndexedValue("Height", typeof(int)));
            set
            {
                this.baseHmiObject["Height"] = value;
            }
        }

        public bool Height_IsValid(int currentValue)
        {
            return (currentValue >= 0) && (currentValue <= 0x1388);
        }

        /// <summary>
        /// Same two-comparison clamp as Width_GetNearestLimit, with 0x1388 as the upper bound.
        /// </summary>
        private int Height_GetNearestLimit(int currentValue)
        {
            if (currentValue < 0)
            {
                return 0;
            }
            if (currentValue > 0x1388)
            {
                return 0x1388;
            }
            return currentValue;
        }

        /// <summary>
        /// Hidden boolean defaulting to False; it sits next to MinPasswordValue, whose default is
        /// -1, and neither getter checks the other.
        /// </summary>
        [DefaultValue(typeof(bool), "False"), Browsable(false)]
        public bool IsMinPasswordValueSet
        {
            get => 
                ((bool) this.GetIndexedValue("IsMinPasswordValueSet", typeof(bool)));
            set
            {
                this.baseHmiObject["IsMinPasswordValueSet"] = value;
            }
        }

        /// <summary>
        /// Hidden and mapped under its own name; stored and read directly with no logic in the
        /// proxy.
        /// </summary>
        [PropertyChangedEvent, MapProperty("IsRunningUnderCE"), SupportedDynamicTypes, Category("UTAH_General"), Browsable(false), DefaultValue(typeof(bool), "false")]
        public bool IsRunningUnderCE
        {
            get => 
                ((bool) this.GetIndexedValue("IsRunningUnderCE", typeof(bool)));
            set
            {
                this.baseHmiObject["IsRunningUnderCE"] = value;
            }
        }

        /// <summary>
        /// Editor and converter are given as assembly-qualified strings, so they load by name at
        /// use time rather than through typeof. No range is enforced on the value.
        /// </summary>
        [PropertyChangedEvent, Category("UTAH_Misc"), Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(UITypeEditor)), TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen"), Browsable(true), SupportedDynamicTypes, DefaultValue(typeof(int), "0")]
        public int Layer
        {
            get => 
                ((int) this.GetIndexedValue("Layer", typeof(int)));
            set
            {
                this.baseHmiObject["Layer"] = value;
            }
        }

        /// <summary>
        /// The Range attribute is -32767 to 0x7fff (32767), a symmetric span that excludes -32768.
        /// The getter does not clamp and does not call Left_IsValid.
        /// </summary>
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("UTAH_Layout"), Browsable(true), PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.DETAIL), DefaultValue(typeof(int), "0"), Range(MinValue=-32767, MaxValue=0x7fff)]
        public int Left
        {
            get => 
                ((int) this.GetIndexedValue("Left", typeof(int)));
            set
            {
                this.baseHmiObject["Left"] = value;
            }
        }

        /// <summary>
        /// For example -32768 is invalid while -32767 and 32767 are valid.
        /// </summary>
        public bool Left_IsValid(int currentValue)
        {
            return (currentValue >= -32767) && (currentValue <= 0x7fff);
        }

        /// <summary>
        /// Hidden and unclamped, despite using the spin editor; ListAreaWidth below follows the
        /// same pattern.
        /// </summary>
        [Browsable(false), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), MapProperty("ListAreaHeight"), DefaultValue(typeof(int), "0")]
        public int ListAreaHeight
        {
            get => 
                ((int) this.GetIndexedValue("ListAreaHeight", typeof(int)));
            set
            {
                this.baseHmiObject["ListAreaHeight"] = value;
            }
        }

        [Browsable(false), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), MapProperty("ListAreaWidth"), DefaultValue(typeof(int), "0")]
        public int ListAreaWidth
        {
            get => 
                ((int) this.GetIndexedValue("ListAreaWidth", typeof(int)));
            set
            {
                this.baseHmiObject["ListAreaWidth"] = value;
            }
        }

        /// <summary>
        /// IgnoreForScripting is set and the property is hidden; DETAIL, PROPERTIES and GEOMETRY
        /// are listed as its dynamic types, the same set as Size.
        /// </summary>
        [Browsable(false), Category("UTAH_Layout"), IgnoreForScripting, PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.DETAIL | SupportedDynamicTypes.PROPERTIES | SupportedDynamicTypes.GEOMETRY)]
        public Point Location
        {
            get => 
                ((Point) this.GetIndexedValue("Location", typeof(Point)));
            set
            {
                this.baseHmiObject["Location"] = value;
            }
        }

        /// <summary>
        /// Default -1; read and written directly with no range check.
        /// </summary>
        [DefaultValue(typeof(int), "-1"), Browsable(false)]
        public int MinPasswordValue
        {
            get => 
                ((int) this.GetIndexedValue("MinPasswordValue", typeof(int)));
            set
            {
                this.baseHmiObject["MinPasswordValue"] = value;
            }
        }

        /// <summary>
        /// CharacterRestriction is attached; the as-cast returns null when the stored value is not
        /// a string.
        /// </summary>
        [Browsable(true), Category("UTAH_Misc"), PropertyChangedEvent, SupportedDynamicTypes, CharacterRestriction]
        public string Name
        {
            get => 
                (this.GetIndexedValue("Name", typeof(string)) as string);
            set
            {
                this.baseHmiObject["Name"] = value;
            }
        }

        /// <summary>
        /// Read-only and hidden, with default 0; the four Padding properties share this form and
        /// have no setters in this proxy.
        /// </summary>
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("ControlFrame"), Browsable(false), DefaultValue(typeof(int), "0")]
        public int PaddingBottom =>
            ((int) this.GetIndexedValue("PaddingBottom", typeof(int)));

        [Category("ControlFrame"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Browsable(false), DefaultValue(typeof(int), "0")]
        public int PaddingLeft =>
            ((int) this.GetIndexedValue("PaddingLeft", typeof(int)));

        [Category("ControlFrame"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Browsable(false), DefaultValue(typeof(int), "0")]
        public int PaddingRight =>
            ((int) this.GetIndexedValue("PaddingRight", typeof(int)));

        [Category("ControlFrame"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Browsable(false), DefaultValue(typeof(int), "0")]
        public int PaddingTop =>
            ((int) this.GetIndexedValue("PaddingTop", typeof(int)));

        /// <summary>
        /// Range and RTPersistence_IsValid list Discard and Persistent, but the getter returns the
        /// stored value without checking it.
        /// </summary>
        [Category("UTAH_Security"), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), Browsable(false), SupportedDynamicTypes, MapProperty("RTPersistence"), DefaultValue(typeof(RTPersistence), "Discard"), Range(new object[] { RTPersistence.Discard, RTPersistence.Persistent }), TypeConverter(typeof(UIEnumTypeConverter))]
        public RTPersistence RTPersistence
        {
            get => 
                ((RTPersistence) this.GetIndexedValue("RTPersistence", typeof(RTPersistence)));
            set
            {
                this.baseHmiObject["RTPersistence"] = value;
            }
        }

        /// <summary>
        /// Two-way equality test against the same values as the Range attribute.
        /// </summary>
        public bool RTPersistence_IsValid(RTPersistence currentValue)
        {
            return (currentValue == RTPersistence.Discard) || (currentValue == RTPersistence.Persistent);
        }

        /// <summary>
        /// ApplicableType names its editor and converter as strings and sets
        /// ValidationStyle.Structure; the as-cast returns null for a missing or non-handle value.
        /// </summary>
        [Category("UTAH_Security"), SupportedDynamicTypes, ApplicableType(".RTSecurity.HmiRTAuthorization", EditorName="Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor", TypeConverter="Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", ValidationStyle=ValidationStyle.Structure), Browsable(false)]
        public HmiObjectHandle RTPersistenceAuthorization
        {
            get => 
                (this.GetIndexedValue("RTPersistenceAuthorization", typeof(HmiObjectHandle)) as HmiObjectHandle);
            set
            {
                this.baseHmiObject["RTPersistenceAuthorization"] = value;
            }
        }

        /// <summary>
        /// Default "No"; read and written directly, with no range declared.
        /// </summary>
        [MapProperty("RTPersistenceType"), Browsable(false), Category("UTAH_Security"), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), DefaultValue(typeof(RTPersistenceType), "No"), RefreshProperties(RefreshProperties.Repaint), TypeConverter(typeof(UIEnumTypeConverter))]
        public RTPersistenceType RTPersistenceType
        {
            get => 
                ((RTPersistenceType) this.GetIndexedValue("RTPersistenceType", typeof(RTPersistenceType)));
            set
            {
                this.baseHmiObject["RTPersistenceType"] = value;
            }
        }

        /// <summary>
        /// MapProperty "SelectionBackColor" and default Blue; the read passes through
        /// GetNearestColor, and SelectionForeColor below follows the same form.
        /// </summary>
        [PropertyChangedEvent, Category("UTAH_Appearance"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), SupportedDynamicTypes, MapProperty("SelectionBackColor"), DefaultValue(typeof(Color), "Blue"), TypeConverter(typeof(ColorToRGBConverter))]
        public Color SelectionBackColor
        {
            get => 
                base.GetNearestColor((Color) this.GetIndexedValue("SelectionBackColor", typeof(Color)));
            set
            {
                this.baseHmiObject["SelectionBackColor"] = value;
            }
        }

        [PropertyChangedEvent, Category("UTAH_Appearance"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), SupportedDynamicTypes, MapProperty("SelectionForeColor"), DefaultValue(typeof(Color), "White"), TypeConverter(typeof(ColorToRGBConverter))]
        public Color SelectionForeColor
        {
            get => 
                base.GetNearestColor((Color) this.GetIndexedValue("SelectionForeColor", typeof(Color)));
            set
            {
                this.baseHmiObject["SelectionForeColor"] = value;
            }
        }

        /// <summary>
        /// Hidden; default True; RefreshProperties.Repaint is attached and no validation is
        /// applied.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint), Category("UTAH_Display"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Browsable(false), DefaultValue(typeof(bool), "True")]
        public bool ShowColumnHeaders
        {
            get => 
                ((bool) this.GetIndexedValue("ShowColumnHeaders", typeof(bool)));
            set
            {
                this.baseHmiObject["ShowColumnHeaders"] = value;
            }
        }

        /// <summary>
        /// The proxy name ShowTableGridlines differs from the MapProperty name "GridVisible".
        /// </summary>
        [PropertyChangedEvent, Category("UTAH_Display"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), SupportedDynamicTypes, MapProperty("GridVisible"), Browsable(true), DefaultValue(typeof(bool), "true")]
        public bool ShowTableGridlines
        {
            get => 
                ((bool) this.GetIndexedValue("ShowTableGridlines", typeof(bool)));
            set
            {
                this.baseHmiObject["ShowTableGridlines"] = value;
            }
        }

        /// <summary>
        /// The default "480,240" matches the separate Width and Height defaults; the three values
        /// are stored under different names and this proxy does not keep them in step.
        /// </summary>
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.DETAIL | SupportedDynamicTypes.PROPERTIES | SupportedDynamicTypes.GEOMETRY), Browsable(false), Category("UTAH_Layout"), DefaultValue(typeof(Size), "480,240")]
        public Size Size
        {
            get => 
                ((Size) this.GetIndexedValue("Size", typeof(Size)));
            set
            {
                this.baseHmiObject["Size"] = value;
            }
        }

        /// <summary>
        /// Range is -1 to 0x7fff (32767) with default 1; the getter returns the stored value
        /// without calling TabIndex_IsValid.
        /// </summary>
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.NONE), Browsable(false), DefaultValue(typeof(int), "1"), Range(MinValue=-1, MaxValue=0x7fff)]
        public int TabIndex
        {
            get => 
                ((int) this.GetIndexedValue("TabIndex", typeof(int)));
            set
            {
                this.baseHmiObject["TabIndex"] = value;
            }
        }

        /// <summary>
        /// -1 is the lowest accepted value, so -2 is invalid.
        /// </summary>
        public bool TabIndex_IsValid(int currentValue)
        {
            return (currentValue >= -1) && (currentValue <= 0x7fff);
        }

        /// <summary>
        /// Body background color of the table; the read passes through GetNearestColor.
        /// </summary>
        [PropertyChangedEvent, Category("UTAH_Appearance"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), SupportedDynamicTypes, MapProperty("TableBackColor"), DefaultValue(typeof(Color), "White"), TypeConverter(typeof(ColorToRGBConverter))]
        public Color TableBackColor
        {
            get => 
                base.GetNearestColor((Color) this.GetIndexedValue("TableBackColor", typeof(Color)));
            set
            {
                this.baseHmiObject["TableBackColor"] = value;
            }
        }

        /// <summary>
        /// Browsable color with default "0xe6e6e8"; it carries no PropertyChangedEvent or
        /// MapProperty attribute, unlike TableBackColor.
        /// </summary>
        [Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Category("UTAH_Appearance"), Browsable(true), DefaultValue(typeof(Color), "0xe6e6e8"), TypeConverter(typeof(ColorToRGBConverter))]
        public Color TableEvenRowBackColor
        {
            get => 
                base.GetNearestColor((Color) this.GetIndexedValue("TableEvenRowBackColor", typeof(Color)));
            set
            {
                this.baseHmiObject["TableEvenRowBackColor"] = value;
            }
        }

        /// <summary>
        /// The proxy name TableFont differs from the MapProperty name "Font". FontStyleRange allows
        /// Bold, Italic and Underline, and the default is "Tahoma,15px".
        /// </summary>
        [Category("UTAH_TextFormat"), Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(UITypeEditor)), FontStyleRange(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline), MapProperty("Font"), PropertyChangedEvent, DefaultValue(typeof(Font), "Tahoma,15px"), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"), SupportedDynamicTypes, NoCache(true), TypeConverter(typeof(UIFontTypeConverter))]
        public Font TableFont
        {
            // The as-cast yields null for a missing or non-Font value, and that result is passed
            // as-is to base.GetNearestFont.
            get => 
                base.GetNearestFont((this.GetIndexedValue("TableFont", typeof(Font)) as Font));
            set
            {
                this.baseHmiObject["TableFont"] = value;
            }
        }

        [PropertyChangedEvent, Category("UTAH_Appearance"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), SupportedDynamicTypes, MapProperty("TableForeColor"), DefaultValue(typeof(Color), "Black"), TypeConverter(typeof(ColorToRGBConverter))]
        public Color TableForeColor
        {
            get => 
                base.GetNearestColor((Color) this.GetIndexedValue("TableForeColor", typeof(Color)));
            set
            {
                this.baseHmiObject["TableForeColor"] = value;
            }
        }

        /// <summary>
        /// Gridline color, default "0xf0f0f1", adjusted by GetNearestColor on read.
        /// </summary>
        [PropertyChangedEvent, Category("UTAH_Display"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), SupportedDynamicTypes, MapProperty("TableGridlineColor"), DefaultValue(typeof(Color), "0xf0f0f1"), TypeConverter(typeof(ColorToRGBConverter))]
        public Color TableGridlineColor
        {
            get => 
                base.GetNearestColor((Color) this.GetIndexedValue("TableGridlineColor", typeof(Color)));
            set
            {
                this.baseHmiObject["TableGridlineColor"] = value;
            }
        }

        /// <summary>
        /// Default "0x9999CC", the same string as the TableHeaderMiddleGradientColor default; the
        /// two are stored separately.
        /// </summary>
        [PropertyChangedEvent, Category("UTAH_Appearance"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), SupportedDynamicTypes, MapProperty("TableHeaderBackColor"), DefaultValue(typeof(Color), "0x9999CC"), TypeConverter(typeof(ColorToRGBConverter))]
        public Color TableHeaderBackColor
        {
            get => 
                base.GetNearestColor((Color) this.GetIndexedValue("TableHeaderBackColor", typeof(Color)));
            set
            {
                this.baseHmiObject["TableHeaderBackColor"] = value;
            }
        }

        /// <summary>
        /// Solid, HorizontalGradient and VerticalGradient are accepted; any other stored FillStyle
        /// is replaced on read by the default unless results is AlwaysUseIgnoreValue.
        /// </summary>
        [Category("TableHeaderFillStyle"), Editor(typeof(UIFillStyleTypeEditor), typeof(UITypeEditor)), Range(new object[] { FillStyle.Solid, FillStyle.HorizontalGradient, FillStyle.VerticalGradient }), Browsable(true), DefaultValue(typeof(FillStyle), "Solid"), RefreshProperties(RefreshProperties.Repaint), TypeConverter(typeof(UIEnumTypeConverter))]
        public FillStyle TableHeaderBackFillStyle
        {
            get
            {
                FillStyle tableHeaderBackFillStyle = (FillStyle) this.GetIndexedValue("TableHeaderBackFillStyle", typeof(FillStyle));
                PropertyResults results = new PropertyResults();
                // Valid styles skip the GetDefaultValue call entirely.
                if (!this.TableHeaderBackFillStyle_IsValid(tableHeaderBackFillStyle))
                {
                    object defaultValue = base.GetDefaultValue("TableHeaderBackFillStyle", out results);
                    if (results != PropertyResults.AlwaysUseIgnoreValue)
                    {
                        tableHeaderBackFillStyle = (FillStyle) defaultValue;
                    }
                }
                return tableHeaderBackFillStyle;
            }
            set
            {
                this.baseHmiObject["TableHeaderBackFillStyle"] = value;
            }
        }

        /// <summary>
        /// Mirrors the three-entry Range attribute; both must change together.
        /// </summary>
        public bool TableHeaderBackFillStyle_IsValid(FillStyle currentValue)
        {
            return (currentValue == FillStyle.Solid) || (currentValue == FillStyle.HorizontalGradient) || (currentValue == FillStyle.VerticalGradient);
        }

        /// <summary>
        /// Header border background color; the read passes through GetNearestColor.
        /// </summary>
        [Category("TableHeaderBorder"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Browsable(true), DefaultValue(typeof(Color), "0x696969"), TypeConverter(typeof(ColorToRGBConverter))]
        public Color TableHeaderBorderBackColor
        {
            get => 
                base.GetNearestColor((Color) this.GetIndexedValue("TableHeaderBorderBackColor", typeof(Color)));
            set
            {
                this.baseHmiObject["TableHeaderBorderBackColor"] = value;
            }
        }

        [Category("TableHeaderBorder"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Browsable(true), DefaultValue(typeof(Color), "0xE3E3E3"), TypeConverter(typeof(ColorToRGBConverter))]
        public Color TableHeaderBorderColor
        {
            get => 
                base.GetNearestColor((Color) this.GetIndexedValue("TableHeaderBorderColor", typeof(Color)));
            set
            {
                this.baseHmiObject["TableHeaderBorderColor"] = value;
            }
        }

        /// <summary>
        /// Clamped to 0..5, a narrower range than the 0..10 used for BorderWidth; the default is 2.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint), Category("TableHeaderBorder"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Browsable(true), DefaultValue(typeof(int), "2"), Range(MinValue=0, MaxValue=5)]
        public int TableHeaderBorderWidth
        {
            get => 
                this.TableHeaderBorderWidth_GetNearestLimit((int) this.GetIndexedValue("TableHeaderBorderWidth", typeof(int)));
            set
            {
                this.baseHmiObject["TableHeaderBorderWidth"] = value;
            }
        }

        public bool TableHeaderBorderWidth_IsValid(int currentValue)
        {
            return (currentValue >= 0) && (currentValue <= 5);
        }

        /// <summary>
        /// A stored 8 returns 5 and a stored -2 returns 0.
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
        /// Clamped to 0..10 on read, half the 0..20 range of CornerRadius.
        /// </summary>
        [Category("TableHeaderBorder"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Browsable(true), DefaultValue(typeof(int), "0"), Range(MinValue=0, MaxValue=10)]
        public int TableHeaderCornerRadius
        {
            get => 
                this.TableHeaderCornerRadius_GetNearestLimit((int) this.GetIndexedValue("TableHeaderCornerRadius", typeof(int)));
            set
            {
                this.baseHmiObject["TableHeaderCornerRadius"] = value;
            }
        }

        public bool TableHeaderCornerRadius_IsValid(int currentValue)
        {
            return (currentValue >= 0) && (currentValue <= 10);
        }

        /// <summary>
        /// For example 15 returns 10; values from 0 to 10 are returned unchanged.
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
        /// Only Solid and Style3D are allowed, so None triggers the default-value fallback here
        /// even though EdgeStyle accepts it. The default is Style3D.
        /// </summary>
        [Category("TableHeaderBorder"), Editor(typeof(UIEnumEditor), typeof(UITypeEditor)), Browsable(true), DefaultValue(typeof(LineStyle), "Style3D"), Range(new object[] { LineStyle.Solid, LineStyle.Style3D }), TypeConverter(typeof(UIEnumTypeConverter)), RefreshProperties(RefreshProperties.Repaint)]
        public LineStyle TableHeaderEdgeStyle
        {
            get
            {
                LineStyle tableHeaderEdgeStyle = (LineStyle) this.GetIndexedValue("TableHeaderEdgeStyle", typeof(LineStyle));
                PropertyResults results = new PropertyResults();
                // A stored None or any value outside the two listed ones takes this branch.
                if (!this.TableHeaderEdgeStyle_IsValid(tableHeaderEdgeStyle))
                {
                    object defaultValue = base.GetDefaultValue("TableHeaderEdgeStyle", out results);
                    if (results != PropertyResults.AlwaysUseIgnoreValue)
                    {
                        tableHeaderEdgeStyle = (LineStyle) defaultValue;
                    }
                }
                return tableHeaderEdgeStyle;
            }
            set
            {
                this.baseHmiObject["TableHeaderEdgeStyle"] = value;
            }
        }

        /// <summary>
        /// Two-way test; LineStyle.None is deliberately absent from both this check and the Range
        /// attribute.
        /// </summary>
        public bool TableHeaderEdgeStyle_IsValid(LineStyle currentValue)
        {
            return (currentValue == LineStyle.Solid) || (currentValue == LineStyle.Style3D);
        }

        /// <summary>
        /// First header gradient color, default LightGray; it is read regardless of
        /// UseTableHeaderFirstGradient, which is stored separately.
        /// </summary>
        [Category("TableHeaderFillStyle"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Browsable(true), DefaultValue(typeof(Color), "LightGray"), TypeConverter(typeof(ColorToRGBConverter))]
        public Color TableHeaderFirstGradientColor
        {
            get => 
                base.GetNearestColor((Color) this.GetIndexedValue("TableHeaderFirstGradientColor", typeof(Color)));
            set
            {
                this.baseHmiObject["TableHeaderFirstGradientColor"] = value;
            }
        }

        /// <summary>
        /// Range 0..15 with default 15, the top of the range; reads clamp, so a stored 20 reads as
        /// 15.
        /// </summary>
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("TableHeaderFillStyle"), Browsable(true), DefaultValue(typeof(int), "15"), Range(MinValue=0, MaxValue=15)]
        public int TableHeaderFirstGradientOffset
        {
            get => 
                this.TableHeaderFirstGradientOffset_GetNearestLimit((int) this.GetIndexedValue("TableHeaderFirstGradientOffset", typeof(int)));
            set
            {
                this.baseHmiObject["TableHeaderFirstGradientOffset"] = value;
            }
        }

        public bool TableHeaderFirstGradientOffset_IsValid(int currentValue)
        {
            return (currentValue >= 0) && (currentValue <= 15);
        }

        /// <summary>
        /// Same clamp as the second offset: -4 returns 0 and 16 returns 15.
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
        /// The proxy name TableHeaderFont differs from the MapProperty name "HeaderFont"; like
        /// TableFont, the read goes through base.GetNearestFont.
        /// </summary>
        [PropertyChangedEvent, Category("UTAH_TextFormat"), Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(UITypeEditor)), FontStyleRange(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline), MapProperty("HeaderFont"), SupportedDynamicTypes, DefaultValue(typeof(Font), "Tahoma,15px"), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"), NoCache(true), TypeConverter(typeof(UIFontTypeConverter))]
        public Font TableHeaderFont
        {
            get => 
                base.GetNearestFont((this.GetIndexedValue("TableHeaderFont", typeof(Font)) as Font));
            set
            {
                this.baseHmiObject["TableHeaderFont"] = value;
            }
        }

        [PropertyChangedEvent, Category("UTAH_Appearance"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), SupportedDynamicTypes, MapProperty("TableHeaderForeColor"), DefaultValue(typeof(Color), "Black"), TypeConverter(typeof(ColorToRGBConverter))]
        public Color TableHeaderForeColor
        {
            get => 
                base.GetNearestColor((Color) this.GetIndexedValue("TableHeaderForeColor", typeof(Color)));
            set
            {
                this.baseHmiObject["TableHeaderForeColor"] = value;
            }
        }

        /// <summary>
        /// Middle gradient color; it has no offset or use flag of its own among these properties.
        /// </summary>
        [Category("TableHeaderFillStyle"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Browsable(true), DefaultValue(typeof(Color), "0x9999CC"), TypeConverter(typeof(ColorToRGBConverter))]
        public Color TableHeaderMiddleGradientColor
        {
            get => 
                base.GetNearestColor((Color) this.GetIndexedValue("TableHeaderMiddleGradientColor", typeof(Color)));
            set
            {
                this.baseHmiObject["TableHeaderMiddleGradientColor"] = value;
            }
        }

        /// <summary>
        /// Read-only and hidden, default 0; the four TableHeaderPadding properties share this form
        /// and have no setters.
        /// </summary>
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("TableHeaderBorder"), Browsable(false), DefaultValue(typeof(int), "0")]
        public int TableHeaderPaddingBottom =>
            ((int) this.GetIndexedValue("TableHeaderPaddingBottom", typeof(int)));

        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("TableHeaderBorder"), Browsable(false), DefaultValue(typeof(int), "0")]
        public int TableHeaderPaddingLeft =>
            ((int) this.GetIndexedValue("TableHeaderPaddingLeft", typeof(int)));

        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("TableHeaderBorder"), Browsable(false), DefaultValue(typeof(int), "0")]
        public int TableHeaderPaddingRight =>
            ((int) this.GetIndexedValue("TableHeaderPaddingRight", typeof(int)));

        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("TableHeaderBorder"), Browsable(false), DefaultValue(typeof(int), "0")]
        public int TableHeaderPaddingTop =>
            ((int) this.GetIndexedValue("TableHeaderPaddingTop", typeof(int)));

        /// <summary>
        /// Second header gradient color, default DarkGray, paired with UseTableHeaderSecondGradient
        /// and TableHeaderSecondGradientOffset.
        /// </summary>
        [Category("TableHeaderFillStyle"), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Browsable(true), DefaultValue(typeof(Color), "DarkGray"), TypeConverter(typeof(ColorToRGBConverter))]
        public Color TableHeaderSecondGradientColor
        {
            get => 
                base.GetNearestColor((Color) this.GetIndexedValue("TableHeaderSecondGradientColor", typeof(Color)));
            set
            {
                this.baseHmiObject["TableHeaderSecondGradientColor"] = value;
            }
        }

        /// <summary>
        /// Clamped to 0..15 on read with default 15; the setter stores out-of-range values
        /// unchanged.
        /// </summary>
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("TableHeaderFillStyle"), Browsable(true), DefaultValue(typeof(int), "15"), Range(MinValue=0, MaxValue=15)]
        public int TableHeaderSecondGradientOffset
        {
            get => 
                this.TableHeaderSecondGradientOffset_GetNearestLimit((int) this.GetIndexedValue("TableHeaderSecondGradientOffset", typeof(int)));
            set
            {
                this.baseHmiObject["TableHeaderSecondGradientOffset"] = value;
            }
        }

        public bool TableHeaderSecondGradientOffset_IsValid(int currentValue)
        {
            return (currentValue >= 0) && (currentValue <= 15);
        }

        /// <summary>
        /// Returns 0 below the range, 15 above it, and the value itself otherwise.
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
        /// Same -32767..32767 range as Left, and likewise unclamped on read; Top_IsValid is not
        /// called by the getter.
        /// </summary>
        [Category("UTAH_Layout"), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Browsable(true), PropertyChangedEvent, DefaultValue(typeof(int), "0"), Range(MinValue=-32767, MaxValue=0x7fff), SupportedDynamicTypes(SupportedDynamicTypes.DETAIL)]
        public int Top
        {
            get => 
                ((int) this.GetIndexedValue("Top", typeof(int)));
            set
            {
                this.baseHmiObject["Top"] = value;
            }
        }

        /// <summary>
        /// Inclusive bounds: 32767 passes and 32768 fails.
        /// </summary>
        public bool Top_IsValid(int currentValue)
        {
            return (currentValue >= -32767) && (currentValue <= 0x7fff);
        }

        /// <summary>
        /// Plain boolean defaulting to false; no other property in this proxy reads it.
        /// </summary>
        [Browsable(true), Category("UTAH_Designs"), DefaultValue(typeof(bool), "false"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool UseDesignColorSchema
        {
            get => 
                ((bool) this.GetIndexedValue("UseDesignColorSchema", typeof(bool)));
            set
            {
                this.baseHmiObject["UseDesignColorSchema"] = value;
            }
        }

        /// <summary>
        /// Default True; this flag and UseTableHeaderSecondGradient below are stored independently
        /// of the gradient colors and offsets.
        /// </summary>
        [Category("TableHeaderFillStyle"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Browsable(true), DefaultValue(typeof(bool), "True"), RefreshProperties(RefreshProperties.Repaint)]
        public bool UseTableHeaderFirstGradient
        {
            get => 
                ((bool) this.GetIndexedValue("UseTableHeaderFirstGradient", typeof(bool)));
            set
            {
                this.baseHmiObject["UseTableHeaderFirstGradient"] = value;
            }
        }

        [RefreshProperties(RefreshProperties.Repaint), Category("TableHeaderFillStyle"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Browsable(true), DefaultValue(typeof(bool), "True")]
        public bool UseTableHeaderSecondGradient
        {
            get => 
                ((bool) this.GetIndexedValue("UseTableHeaderSecondGradient", typeof(bool)));
            set
            {
                this.baseHmiObject["UseTableHeaderSecondGradient"] = value;
            }
        }

        /// <summary>
        /// The proxy name VerticalScrolling differs from the MapProperty name "VerticalScrollBar";
        /// RefreshProperties.All is set.
        /// </summary>
        [PropertyChangedEvent, Category("UTAH_Display"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), SupportedDynamicTypes, MapProperty("VerticalScrollBar"), RefreshProperties(RefreshProperties.All), Browsable(false), DefaultValue(typeof(bool), "true")]
        public bool VerticalScrolling
        {
            get => 
                ((bool) this.GetIndexedValue("VerticalScrolling", typeof(bool)));
            set
            {
                this.baseHmiObject["VerticalScrolling"] = value;
            }
        }

        /// <summary>
        /// fwViewTypeComplex is the only allowed and default value, so any other stored view type
        /// is replaced on read unless GetDefaultValue reports AlwaysUseIgnoreValue.
        /// </summary>
        [Category("UTAH_Layout"), Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), PropertyChangedEvent, Browsable(false), SupportedDynamicTypes, MapProperty("ViewType"), DefaultValue(typeof(PasswordViewType), "fwViewTypeComplex"), Range(new object[] { PasswordViewType.fwViewTypeComplex }), TypeConverter(typeof(UIEnumTypeConverter)), RefreshProperties(RefreshProperties.All)]
        public PasswordViewType ViewType
        {
            get
            {
                PasswordViewType viewType = (PasswordViewType) this.GetIndexedValue("ViewType", typeof(PasswordViewType));
                PropertyResults results = new PropertyResults();
                // Only fwViewTypeComplex skips the fallback.
                if (!this.ViewType_IsValid(viewType))
                {
                    object defaultValue = base.GetDefaultValue("ViewType", out results);
                    if (results != PropertyResults.AlwaysUseIgnoreValue)
                    {
                        viewType = (PasswordViewType) defaultValue;
                    }
                }
                return viewType;
            }
            set
            {
                this.baseHmiObject["ViewType"] = value;
            }
        }

        /// <summary>
        /// Single-value check matching the one-entry Range attribute.
        /// </summary>
        public bool ViewType_IsValid(PasswordViewType currentValue)
        {
            return currentValue == PasswordViewType.fwViewTypeComplex;
        }

        /// <summary>
        /// Stored under its own name and default, separate from ViewType, and read without the
        /// ViewType validation or fallback.
        /// </summary>
        [Browsable(false), DefaultValue(typeof(PasswordViewType), "fwViewTypeComplex"), MapProperty("ViewTypeForSaveStream")]
        public PasswordViewType ViewTypeForSaveStream
        {
            get => 
                ((PasswordViewType) this.GetIndexedValue("ViewTypeForSaveStream", typeof(PasswordViewType)));
            set
            {
                this.baseHmiObject["ViewTypeForSaveStream"] = value;
            }
        }

        /// <summary>
        /// The editor is named by an assembly-qualified string; the value is read and written
        /// directly.
        /// </summary>
        [PropertyChangedEvent, Category("UTAH_Misc"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor)), Browsable(false), SupportedDynamicTypes(SupportedDynamicTypes.DETAIL), DefaultValue(typeof(bool), "true")]
        public bool Visible
        {
            get => 
                ((bool) this.GetIndexedValue("Visible", typeof(bool)));
            set
            {
                this.baseHmiObject["Visible"] = value;
            }
        }

        /// <summary>
        /// Clamped to 0..0x1388 (5000) with default 480, matching the width part of the Size
        /// default.
        /// </summary>
        [PropertyChangedEvent, Category("UTAH_Layout"), Browsable(true), DefaultValue(typeof(int), "480"), Range(MinValue=0, MaxValue=0x1388), Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), SupportedDynamicTypes(SupportedDynamicTypes.NONE)]
        public int Width
        {
            get => 
                this.Width_GetNearestLimit((int) this.GetIndexedValue("Width", typeof(int)));
            set
            {
                this.baseHmiObject["Width"] = value;
            }
        }

        public bool Width_IsValid(int currentValue)
        {
            return (currentValue >= 0) && (currentValue <= 0x1388);
        }

        /// <summary>
        /// A stored 7000 returns 5000, a stored -1 returns 0, and 480 is returned as-is.
        /// </summary>
        private int Width_GetNearestLimit(int currentValue)
        {
            if (currentValue < 0)
            {
                return 0;
            }
            if (currentValue > 0x1388)
            {
                return 0x1388;
            }
            return currentValue;
        }

        /// <summary>
        /// ScriptEvent index 0; the add and remove accessors are empty, so this proxy keeps no
        /// handler list and never invokes subscribers.
        /// </summary>
        [ScriptEvent(0)]
        public event EventHandler Activate
        {
            add
            {
            }
            remove
            {
            }
        }

        /// <summary>
        /// ScriptEvent index 1; like Activate, handlers passed to these accessors are not stored.
        /// </summary>
        [ScriptEvent(1)]
        public event EventHandler Deactivate
        {
            add
            {
            }
            remove
            {
            }
        }
    }
}
