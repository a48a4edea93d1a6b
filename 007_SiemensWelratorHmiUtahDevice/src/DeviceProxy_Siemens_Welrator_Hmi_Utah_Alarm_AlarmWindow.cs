namespace Siemens.Welrator.Hmi.Utah.Device {
  using System;
  using System.ComponentModel;
  using System.Collections;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Drawing.Design;
  using Siemens.Welrator.Hmi.Utah.Common.Base;
  using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
  using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
  using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
  using Siemens.Welrator.Hmi.Utah.Common.UI;
  using Siemens.Welrator.Hmi.Utah.GraphX;
  using Siemens.Welrator.Hmi.Utah.GraphX.Controls;

  [AnimationAppearanceBackColor(new String[]{"TableBackColor"})]
  [AnimationAppearanceFlashing(new String[]{"Flashing"})]
  [AnimationAppearanceForeColor(new String[]{"TableForeColor"})]
  [ColorPropertyNames( Pipette_BackColor = "BackColor")]
  [ScriptEventGroup("OCX")]
  [ToolboxBitmap(typeof(Siemens.Welrator.Hmi.Utah.Alarm.AlarmWindow), "AlarmWindow.SmallImage")]
  public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_AlarmWindow : Siemens.Welrator.Hmi.Utah.Device.DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem {
    IPropertyAccess baseHmiObject;

    // The cast to HmiScreenItem throws InvalidCastException when the object is not one, so the
    // proxy cannot be built around any other object.
    public DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_AlarmWindow(IPropertyAccess BaseHmiObject) : base((HmiScreenItem) BaseHmiObject) {
      // The interface reference is kept alongside the base's copy because every property setter
      // writes through its indexer.
      baseHmiObject = BaseHmiObject;
    }

    public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject {
      get {
        return base.BaseHmiObject;
      }
      set {
        // The base is updated first, then the field is re-derived so both always refer to the same
        // object.
        base.BaseHmiObject = value;
        // A value that does not implement IPropertyAccess leaves the field null while the base
        // still holds it.
        baseHmiObject = value as IPropertyAccess;
      }
    }

    public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject) {
      // This is a hard cast, so an object without IPropertyAccess throws here rather than
      // producing a proxy with a null field.
      IPropertyAccess obj = (IPropertyAccess) hmiObject;
      return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_AlarmWindow(obj);
    }

    static bool IsNotRegistered = true;

    // Returns the runtime type that this proxy stands for in the editor.
    public static Type GetTargetType() {
      // The type must be registered before Resolve is called, or the lookup by name would have
      // nothing to find.
      if (IsNotRegistered) {
        TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Alarm.AlarmWindow", "Siemens.Welrator.Hmi.GraphX.Controls.PropertyView");
        // The flag limits registration to the first call, so later calls only resolve.
        IsNotRegistered = false;
      }
      // Resolve is looked up by the same full name that was registered above, so the two strings
      // must stay identical.
      return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Alarm.AlarmWindow");
    }

    public static bool AllTagTypesAllowed {
      get {
        return ScreenItemView.AllTagTypesAllowed;
      }
    }

    public static int MaxNrOfInstances {
      get {
        // At most 20 instances of this item are allowed.
        return 20;
      }
    }

    public static bool SupportsS7DiagnosticsInSimpleView {
      get {
        return false;
      }
    }

    /// <summary>
    /// Gets or sets the height of the control's message area in pixels.
    /// </summary>
    [DefaultValue(typeof(System.Int32), "0")]
    [MapProperty("AlarmAreaHeight")]
    [Browsable(false)]
    public System.Int32 AlarmAreaHeight {
      get {
        return (System.Int32) GetIndexedValue("AlarmAreaHeight", typeof(System.Int32));
      }
      set {
        baseHmiObject["AlarmAreaHeight"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the width of the control's alarm area in pixels.
    /// </summary>
    [DefaultValue(typeof(System.Int32), "0")]
    [MapProperty("AlarmAreaWidth")]
    [Browsable(false)]
    public System.Int32 AlarmAreaWidth {
      get {
        return (System.Int32) GetIndexedValue("AlarmAreaWidth", typeof(System.Int32));
      }
      set {
        baseHmiObject["AlarmAreaWidth"] = value;
      }
    }

    /// <summary>
    /// Specifies which alarm class notifications are displayed.
    /// </summary>
    [DefaultValue(new Int32[] { 1 })]
    [NoGroupProperty]
    [Category("UTAH_General")]
    [Description("AlarmClasses")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor("Siemens.Welrator.Hmi.Utah.Alarm.UIAlarmClassesGridDropDownEditor, Siemens.Welrator.Hmi.GraphX.Controls.PropertyView", typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    #endregion
    [MergableProperty(false)]
    #region Attributes
    // **** Start of Converter presentation logic

    [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Alarm.AlarmClassArrayTypeConverter))]

    // **** End of Converter presentation logic
    #endregion

    public System.Collections.IList AlarmClasses {
      get {
        // A stored value that is not an IList comes back as null instead of throwing.
        return GetIndexedValue("AlarmClasses", typeof(IList)) as IList;
      }
      set {
        baseHmiObject["AlarmClasses"] = value;
      }
    }

    /// <summary>
    /// Determines the alarm view source.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicSource), "Alarms")]
    [Range(Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicSource.Alarms, Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicSource.AlarmsAndWarnings)]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("MessageQueue")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    [Category("UTAH_General")]
    [Description("AlarmSource")]
    [RefreshProperties(RefreshProperties.All)]
    [TypeConverter(typeof(TypeConverter))]
    #endregion

    public Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicSource AlarmSource {
      get {
        // The stored value is cast before it is checked, so out-of-range numbers pass through the
        // cast and are caught by the check below.
        Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicSource currentValue = (Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicSource) GetIndexedValue("AlarmSource", typeof(Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicSource));
        PropertyResults result = default(PropertyResults);
        // Only Alarms and AlarmsAndWarnings count as valid; anything else is replaced by the
        // registered default.
        if (!AlarmSource_IsValid(currentValue)) {
            object defaultValue = GetDefaultValue("AlarmSource", out result);
            // With NoData there is no default to use, so the invalid stored value is returned
            // unchanged.
            if (result != PropertyResults.NoData)
                currentValue = (Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicSource) defaultValue;
        }
        return currentValue;
      }
      set {
        baseHmiObject["AlarmSource"] = value;
      }
    }

    // This must list the same members as the Range attribute on AlarmSource; a value added to one
    // but not the other would be shown in the editor and then rejected on read.
    public bool AlarmSource_IsValid(Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicSource currentValue) {
      switch (currentValue) {
      case Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicSource.Alarms:
        return true;
      case Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicSource.AlarmsAndWarnings:
        return true;
      default:
        return false;
      }
    }

    /// <summary>
    /// Message windows are automatically displayed in the focus when a new message is
    ///  received.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "True")]


    // **** End of ValueType presentation
    #endregion
    [Category("UTAH_Window")]
    [Description("AutoPopUp")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Boolean AutoPopUp {
      get {
        return (System.Boolean) GetIndexedValue("AutoPopUp", typeof(System.Boolean));
      }
      set {
        baseHmiObject["AutoPopUp"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the background color of the control.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(Color), "0xCCCCCC")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("BackColor")]


    // **** Start of ValueType presentation
    [Browsable(true)]


    // **** End of ValueType presentation
    [Category("UTAH_Appearance")]
    [Description("Back Color of control")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion
    #endregion

    public System.Drawing.Color BackColor {
      get {
        // Every colour read goes through GetNearestColor, so the value returned can differ from
        // the one written by the setter.
        return GetNearestColor((Color) GetIndexedValue("BackColor", typeof(Color)));
      }
      set {
        baseHmiObject["BackColor"] = value;
      }
    }

    #region Attributes
    // **** Start of ValueType presentation


    // **** End of ValueType presentation
    [Browsable(false)]
    #endregion

    public System.Drawing.Rectangle Bounds {
      get {
        return (Rectangle) GetIndexedValue("Bounds", typeof(Rectangle));
      }
      set {
        baseHmiObject["Bounds"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the color of the buttons.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Drawing.Color), "0xCCCCCC")]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("ButtonFillStyle")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    [TypeConverter(typeof(ColorToRGBConverter))]
    #endregion

    public System.Drawing.Color ButtonBackColor {
      get {
        return GetNearestColor((Color) GetIndexedValue("ButtonBackColor", typeof(Color)));
      }
      set {
        baseHmiObject["ButtonBackColor"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the fill style of the buttons.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(FillStyle), "Solid")]
    [Range(FillStyle.Solid, FillStyle.MediumGradient, FillStyle.LargeGradient)]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("ButtonFillStyle")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIFillStyleTypeEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    [RefreshProperties(RefreshProperties.Repaint)]


    // **** Start of Converter presentation logic

    [TypeConverter(typeof(UIEnumTypeConverter))]

    // **** End of Converter presentation logic
    #endregion

    public Siemens.Welrator.Hmi.Utah.GraphX.FillStyle ButtonBackFillStyle {
      get {
        // Same validate-then-default pattern as AlarmSource: Solid, MediumGradient and
        // LargeGradient are kept, anything else falls back unless no default exists.
        FillStyle currentValue = (FillStyle) GetIndexedValue("ButtonBackFillStyle", typeof(FillStyle));
        PropertyResults result = default(PropertyResults);
        if (!ButtonBackFillStyle_IsValid(currentValue)) {
            object defaultValue = GetDefaultValue("ButtonBackFillStyle", out result);
            if (result != PropertyResults.NoData)
                currentValue = (FillStyle) defaultValue;
        }
        return currentValue;
      }
      set {
        baseHmiObject["ButtonBackFillStyle"] = value;
      }
    }

    // Mirrors the three values in the Range attribute above; keep both in step.
    public bool ButtonBackFillStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle currentValue) {
      switch (currentValue) {
      case FillStyle.Solid:
        return true;
      case FillStyle.MediumGradient:
        return true;
      case FillStyle.LargeGradient:
        return true;
      default:
        return false;
      }
    }

    /// <summary>
    /// Select Us Or UST bar.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.Alarm.BarElements), "None")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("ButtonBarElements")]


    // **** Start of ValueType presentation
    [Browsable(false)]


    // **** End of ValueType presentation

    #endregion
    #region Attributes
    // **** Start of Converter presentation logic

    [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Alarm.BarElementsTypeConverter))]

    // **** End of Converter presentation logic
    #endregion

    public Siemens.Welrator.Hmi.Utah.Alarm.BarElements ButtonBarElements {
      get {
        // No validation here; whatever BarElements value is stored is returned as is.
        return (Siemens.Welrator.Hmi.Utah.Alarm.BarElements) GetIndexedValue("ButtonBarElements", typeof(Siemens.Welrator.Hmi.Utah.Alarm.BarElements));
      }
      set {
        baseHmiObject["ButtonBarElements"] = value;
      }
    }

    /// <summary>
    /// Sets the required style of buttonbar, either standard viewer buttonbar or application
    ///  specified buttons.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.Alarm.ButtonBarStyle), "ButtonBar")]
    [Range(Siemens.Welrator.Hmi.Utah.Alarm.ButtonBarStyle.ButtonBar, Siemens.Welrator.Hmi.Utah.Alarm.ButtonBarStyle.CustomizableButtons)]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("ButtonBarStyle")]


    // **** Start of ValueType presentation
    [Browsable(true)]


    // **** End of ValueType presentation
    [Category("UTAH_Toolbar")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Alarm.ButtonBarStylesTypeConverter))]
    #endregion
    #endregion

    public Siemens.Welrator.Hmi.Utah.Alarm.ButtonBarStyle ButtonBarStyle {
      get {
        // Invalid styles fall back to the default, which the attribute gives as ButtonBar, unless
        // the lookup reports NoData.
        Siemens.Welrator.Hmi.Utah.Alarm.ButtonBarStyle currentValue = (Siemens.Welrator.Hmi.Utah.Alarm.ButtonBarStyle) GetIndexedValue("ButtonBarStyle", typeof(Siemens.Welrator.Hmi.Utah.Alarm.ButtonBarStyle));
        PropertyResults result = default(PropertyResults);
        if (!ButtonBarStyle_IsValid(currentValue)) {
            object defaultValue = GetDefaultValue("ButtonBarStyle", out result);
            if (result != PropertyResults.NoData)
                currentValue = (Siemens.Welrator.Hmi.Utah.Alarm.ButtonBarStyle) defaultValue;
        }
        return currentValue;
      }
      set {
        baseHmiObject["ButtonBarStyle"] = value;
      }
    }

    // Only the two styles in the Range attribute are accepted.
    public bool ButtonBarStyle_IsValid(Siemens.Welrator.Hmi.Utah.Alarm.ButtonBarStyle currentValue) {
      switch (currentValue) {
      case Siemens.Welrator.Hmi.Utah.Alarm.ButtonBarStyle.ButtonBar:
        return true;
      case Siemens.Welrator.Hmi.Utah.Alarm.ButtonBarStyle.CustomizableButtons:
        return true;
      default:
        return false;
      }
    }

    /// <summary>
    /// Gets or sets the color of button borders.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Drawing.Color), "0x696969")]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("ButtonBorder")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    [TypeConverter(typeof(ColorToRGBConverter))]
    #endregion

    public System.Drawing.Color ButtonBorderBackColor {
      get {
        return GetNearestColor((Color) GetIndexedValue("ButtonBorderBackColor", typeof(Color)));
      }
      set {
        baseHmiObject["ButtonBorderBackColor"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the color of the focused buttons' borders.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Drawing.Color), "0xE3E3E3")]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("ButtonBorder")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    [TypeConverter(typeof(ColorToRGBConverter))]
    #endregion

    public System.Drawing.Color ButtonBorderColor {
      get {
        return GetNearestColor((Color) GetIndexedValue("ButtonBorderColor", typeof(Color)));
      }
      set {
        baseHmiObject["ButtonBorderColor"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the width of button borders.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "2")]
    [RangeAttribute(MinValue = 0, MaxValue = 5)]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("ButtonBorder")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    [RefreshProperties(RefreshProperties.Repaint)]
    #endregion

    public System.Int32 ButtonBorderWidth {
      get {
        // The setter stores any integer, but reads are clamped to 0..5, for example 7 reads as 5
        // and -3 reads as 0.
        return ButtonBorderWidth_GetNearestLimit((Int32) GetIndexedValue("ButtonBorderWidth", typeof(System.Int32)));
      }
      set {
        baseHmiObject["ButtonBorderWidth"] = value;
      }
    }

    // Used for validation only; the getter clamps instead of calling this.
    public bool ButtonBorderWidth_IsValid(System.Int32 currentValue) {
      return currentValue >= 0 && currentValue <= 5;
    }

    // Clamps to the same 0..5 bounds as the RangeAttribute; changing one without the other makes
    // the editor and the read value disagree.
    System.Int32 ButtonBorderWidth_GetNearestLimit(System.Int32 currentValue){
      if (currentValue < 0)
          return 0;
      if (currentValue > 5)
          return 5;
      return currentValue;
    }

    /// <summary>
    /// Gets or sets the corner radius of button borders.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "0")]
    [RangeAttribute(MinValue = 0, MaxValue = 10)]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("ButtonBorder")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    #endregion

    public System.Int32 ButtonCornerRadius {
      get {
        // Reads are clamped to 0..10, so a stored 12 reads as 10 while the stored value stays 12.
        return ButtonCornerRadius_GetNearestLimit((Int32) GetIndexedValue("ButtonCornerRadius", typeof(System.Int32)));
      }
      set {
        baseHmiObject["ButtonCornerRadius"] = value;
      }
    }

    public bool ButtonCornerRadius_IsValid(System.Int32 currentValue) {
      return currentValue >= 0 && currentValue <= 10;
    }

    // Clamps to the 0..10 range declared on ButtonCornerRadius.
    System.Int32 ButtonCornerRadius_GetNearestLimit(System.Int32 currentValue){
      if (currentValue < 0)
          return 0;
      if (currentValue > 10)
          return 10;
      return currentValue;
    }

    /// <summary>
    /// Gets or sets the border style.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(LineStyle), "Style3D")]
    [Range(LineStyle.None, LineStyle.Style3D, LineStyle.Curved3D)]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("ButtonBorder")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIEnumEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    [RefreshProperties(RefreshProperties.Repaint)]


    // **** Start of Converter presentation logic

    [TypeConverter(typeof(UIEnumTypeConverter))]

    // **** End of Converter presentation logic
    #endregion

    public Siemens.Welrator.Hmi.Utah.GraphX.LineStyle ButtonEdgeStyle {
      get {
        // Invalid edge styles fall back to the default, given as Style3D, unless no default is
        // available.
        LineStyle currentValue = (LineStyle) GetIndexedValue("ButtonEdgeStyle", typeof(LineStyle));
        PropertyResults result = default(PropertyResults);
        if (!ButtonEdgeStyle_IsValid(currentValue)) {
            object defaultValue = GetDefaultValue("ButtonEdgeStyle", out result);
            if (result != PropertyResults.NoData)
                currentValue = (LineStyle) defaultValue;
        }
        return currentValue;
      }
      set {
        baseHmiObject["ButtonEdgeStyle"] = value;
      }
    }

    // Button edges accept Curved3D, unlike table header edges, which accept only None and Style3D.
    public bool ButtonEdgeStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle currentValue) {
      switch (currentValue) {
      case LineStyle.None:
        return true;
      case LineStyle.Style3D:
        return true;
      case LineStyle.Curved3D:
        return true;
      default:
        return false;
      }
    }

    /// <summary>
    /// Gets or sets the second color of the button gradient.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Drawing.Color), "LightGray")]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("ButtonFillStyle")]
    #region Attributes
    [Description("ButtonFirstGradientColor")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Drawing.Color ButtonFirstGradientColor {
      get {
        return GetNearestColor((Color) GetIndexedValue("ButtonFirstGradientColor", typeof(Color)));
      }
      set {
        baseHmiObject["ButtonFirstGradientColor"] = value;
      }
    }

    /// <summary>
    /// Moves the second color closer.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "14")]
    [RangeAttribute(MinValue = 0, MaxValue = 15)]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("ButtonFillStyle")]
    #region Attributes
    [Description("ButtonFirstGradientOffset")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Int32 ButtonFirstGradientOffset {
      get {
        // The stored offset is clamped to 0..15 on read, for example 20 reads as 15.
        return ButtonFirstGradientOffset_GetNearestLimit((Int32) GetIndexedValue("ButtonFirstGradientOffset", typeof(System.Int32)));
      }
      set {
        baseHmiObject["ButtonFirstGradientOffset"] = value;
      }
    }

    public bool ButtonFirstGradientOffset_IsValid(System.Int32 currentValue) {
      return currentValue >= 0 && currentValue <= 15;
    }

    // Bounds match the RangeAttribute of 0..15 on ButtonFirstGradientOffset.
    System.Int32 ButtonFirstGradientOffset_GetNearestLimit(System.Int32 currentValue){
      if (currentValue < 0)
          return 0;
      if (currentValue > 15)
          return 15;
      return currentValue;
    }

    /// <summary>
    /// Gets or sets the first color of the button gradient.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Drawing.Color), "0xCCCCCC")]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("ButtonFillStyle")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    [RefreshProperties(RefreshProperties.Repaint)]
    #endregion

    public System.Drawing.Color ButtonMiddleGradientColor {
      get {
        return GetNearestColor((Color) GetIndexedValue("ButtonMiddleGradientColor", typeof(Color)));
      }
      set {
        baseHmiObject["ButtonMiddleGradientColor"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the position of the buttons.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("ButtonPositions")]


    // **** Start of ValueType presentation
    [Browsable(false)]


    // **** End of ValueType presentation

    #endregion

    public System.Byte[] ButtonPositions {
      get {
        // A value that is not a byte array comes back as null.
        return GetIndexedValue("ButtonPositions", typeof(Byte[])) as Byte[];
      }
      set {
        baseHmiObject["ButtonPositions"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the second-last color of the button gradient.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Drawing.Color), "DarkGray")]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("ButtonFillStyle")]
    #region Attributes
    [Description("ButtonSecondGradientColor")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Drawing.Color ButtonSecondGradientColor {
      get {
        return GetNearestColor((Color) GetIndexedValue("ButtonSecondGradientColor", typeof(Color)));
      }
      set {
        baseHmiObject["ButtonSecondGradientColor"] = value;
      }
    }

    /// <summary>
    /// Moves the second-last color closer.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "14")]
    [RangeAttribute(MinValue = 0, MaxValue = 15)]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("ButtonFillStyle")]
    #region Attributes
    [Description("ButtonSecondGradientOffset")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Int32 ButtonSecondGradientOffset {
      get {
        // The stored offset is clamped to 0..15 on read, the same as the first gradient offset.
        return ButtonSecondGradientOffset_GetNearestLimit((Int32) GetIndexedValue("ButtonSecondGradientOffset", typeof(System.Int32)));
      }
      set {
        baseHmiObject["ButtonSecondGradientOffset"] = value;
      }
    }

    public bool ButtonSecondGradientOffset_IsValid(System.Int32 currentValue) {
      return currentValue >= 0 && currentValue <= 15;
    }

    // Bounds match the RangeAttribute of 0..15 on ButtonSecondGradientOffset.
    System.Int32 ButtonSecondGradientOffset_GetNearestLimit(System.Int32 currentValue){
      if (currentValue < 0)
          return 0;
      if (currentValue > 15)
          return 15;
      return currentValue;
    }

    /// <summary>
    /// Indicates if the object and its properties can be handled as groupmaster in creation
    ///  time.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "false")]
    [RangeAttribute(true)]


    // **** End of ValueType presentation
    #endregion
    [SupportedDynamicTypes()]
    #region Attributes
    [Browsable(false)]


    // **** End of ValueType presentation
    #endregion

    public bool CanBeGrouped {
      // Read-only; there is no setter, so this can only be changed on the underlying object.
      get {
        return (System.Boolean) GetIndexedValue("CanBeGrouped", typeof(System.Boolean));
      }
    }

    // Only true is valid, matching RangeAttribute(true).
    public bool CanBeGrouped_IsValid(System.Boolean currentValue) {
      if (currentValue != true)
        return false;
      return true;
    }

    /// <summary>
    /// Gets or sets the text to be displayed in the window's caption.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(null)]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
    [TextCategory( CategoryName="HMIScreenTC_RuntimeText08")]
    [NoCache(true)]


    // **** Start of ValueType presentation

    [Category("UTAH_Window")]
    [Description("Caption")]
    #endregion

    public System.String Caption {
      get {
        // A stored value that is not a string reads as null.
        return GetIndexedValue("Caption", typeof(System.String)) as String;
      }
      set {
        baseHmiObject["Caption"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the value that determines whether the window is active or not active.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "True")]


    // **** End of ValueType presentation
    #endregion
    [Category("UTAH_Window")]
    [Description("CaptionActive")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    [RefreshProperties(RefreshProperties.All)]
    #endregion

    public System.Boolean CaptionActive {
      get {
        return (System.Boolean) GetIndexedValue("CaptionActive", typeof(System.Boolean));
      }
      set {
        baseHmiObject["CaptionActive"] = value;
      }
    }

    /// <summary>
    /// Indicates which buttons are displayed in the caption.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "True")]


    // **** End of ValueType presentation
    #endregion
    [Category("UTAH_Window")]
    [Description("Closable")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Boolean Closable {
      get {
        return (System.Boolean) GetIndexedValue("Closable", typeof(System.Boolean));
      }
      set {
        baseHmiObject["Closable"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the order of column numbers.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("ColumnOrder")]


    // **** Start of ValueType presentation
    [Browsable(false)]


    // **** End of ValueType presentation

    #endregion

    public System.Int32[] ColumnOrder {
      get {
        // A value that is not an int array reads as null; callers must handle that.
        return GetIndexedValue("ColumnOrder", typeof(Int32[])) as Int32[];
      }
      set {
        baseHmiObject["ColumnOrder"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the columns to be displayed.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(new Int16[] { 1, 2, 4, 5, 6 })]
    [UnderlyingTypeInfo(typeof(Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicColumnId))]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("VisibleColumns")]


    // **** Start of ValueType presentation

    [Category("UTAH_Columns")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIMultipleCheckedListDropDownEditorForIList), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Alarm.ColumnElementsTypeConverter))]
    #endregion

    public System.Collections.IList Columns {
      get {
        // The editor presents this list as AlarmViewBasicColumnId values, with the default 1, 2,
        // 4, 5, 6.
        return GetIndexedValue("Columns", typeof(IList)) as IList;
      }
      set {
        baseHmiObject["Columns"] = value;
      }
    }

    /// <summary>
    /// Determines whether the columns can be moved.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "True")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("ColumnsMoveable")]


    // **** Start of ValueType presentation
    [Browsable(false)]
    [Category("UTAH_Columns")]
    [Description("CheckColumnOrderVariable")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Boolean ColumnsMoveable {
      get {
        return (System.Boolean) GetIndexedValue("ColumnsMoveable", typeof(System.Boolean));
      }
      set {
        baseHmiObject["ColumnsMoveable"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the column text for acknowledgement group.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(null)]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
    [TextCategory( CategoryName="AlarmTC_AViewCHeader")]
    [NoCache(true)]


    // **** Start of ValueType presentation
    [Browsable(true)]
    [Category("ColumnTexts")]
    [Description("ColumnTextAckGroup")]


    // **** Start of Editor presentation logic

    [RefreshProperties(RefreshProperties.All)]


    // **** End of Editor presentation logic
    #endregion

    public System.String ColumnTextAckGroup {
      get {
        return GetIndexedValue("ColumnTextAckGroup", typeof(System.String)) as String;
      }
      set {
        baseHmiObject["ColumnTextAckGroup"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the column text for alarm state.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(null)]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
    [TextCategory( CategoryName="AlarmTC_AViewCHeader")]
    [NoCache(true)]


    // **** Start of ValueType presentation
    [Browsable(true)]
    [Category("ColumnTexts")]
    [Description("ColumnTextAlarmState")]


    // **** Start of Editor presentation logic

    [RefreshProperties(RefreshProperties.All)]


    // **** End of Editor presentation logic
    #endregion

    public System.String ColumnTextAlarmState {
      get {
        return GetIndexedValue("ColumnTextAlarmState", typeof(System.String)) as String;
      }
      set {
        baseHmiObject["ColumnTextAlarmState"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the column text for alarm texts.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(null)]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
    [TextCategory( CategoryName="AlarmTC_AViewCHeader")]
    [NoCache(true)]


    // **** Start of ValueType presentation
    [Browsable(true)]
    [Category("ColumnTexts")]
    [Description("ColumnTextAlarmText")]


    // **** Start of Editor presentation logic

    [RefreshProperties(RefreshProperties.All)]


    // **** End of Editor presentation logic
    #endregion

    public System.String ColumnTextAlarmText {
      get {
        return GetIndexedValue("ColumnTextAlarmText", typeof(System.String)) as String;
      }
      set {
        baseHmiObject["ColumnTextAlarmText"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the column text for alarm class.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(null)]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
    [TextCategory( CategoryName="AlarmTC_AViewCHeader")]
    [NoCache(true)]


    // **** Start of ValueType presentation
    [Browsable(true)]
    [Category("ColumnTexts")]
    [Description("ColumnTextClassName")]


    // **** Start of Editor presentation logic

    [RefreshProperties(RefreshProperties.All)]


    // **** End of Editor presentation logic
    #endregion

    public System.String ColumnTextClassName {
      get {
        return GetIndexedValue("ColumnTextClassName", typeof(System.String)) as String;
      }
      set {
        baseHmiObject["ColumnTextClassName"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the column text for date.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(null)]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
    [TextCategory( CategoryName="AlarmTC_AViewCHeader")]
    [NoCache(true)]


    // **** Start of ValueType presentation
    [Browsable(true)]
    [Category("ColumnTexts")]
    [Description("ColumnTextDate")]


    // **** Start of Editor presentation logic

    [RefreshProperties(RefreshProperties.All)]


    // **** End of Editor presentation logic
    #endregion

    public System.String ColumnTextDate {
      get {
        return GetIndexedValue("ColumnTextDate", typeof(System.String)) as String;
      }
      set {
        baseHmiObject["ColumnTextDate"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the column text for device.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(null)]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
    [TextCategory( CategoryName="AlarmTC_AViewCHeader")]
    [NoCache(true)]


    // **** Start of ValueType presentation
    [Browsable(true)]
    [Category("ColumnTexts")]
    [Description("ColumnTextDevice")]


    // **** Start of Editor presentation logic

    [RefreshProperties(RefreshProperties.All)]


    // **** End of Editor presentation logic
    #endregion

    public System.String ColumnTextDevice {
      get {
        return GetIndexedValue("ColumnTextDevice", typeof(System.String)) as String;
      }
      set {
        baseHmiObject["ColumnTextDevice"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the column text for diagnosable.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(null)]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
    [TextCategory( CategoryName="AlarmTC_AViewCHeader")]
    [NoCache(true)]


    // **** Start of ValueType presentation
    [Browsable(true)]
    [Category("ColumnTexts")]
    [Description("ColumnTextDiagnosable")]


    // **** Start of Editor presentation logic

    [RefreshProperties(RefreshProperties.All)]


    // **** End of Editor presentation logic
    #endregion

    public System.String ColumnTextDiagnosable {
      get {
        return GetIndexedValue("ColumnTextDiagnosable", typeof(System.String)) as String;
      }
      set {
        baseHmiObject["ColumnTextDiagnosable"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the column text for alarm ID.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(null)]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
    [TextCategory( CategoryName="AlarmTC_AViewCHeader")]
    [NoCache(true)]


    // **** Start of ValueType presentation
    [Browsable(true)]
    [Category("ColumnTexts")]
    [Description("ColumnTextNumber")]


    // **** Start of Editor presentation logic

    [RefreshProperties(RefreshProperties.All)]


    // **** End of Editor presentation logic
    #endregion

    public System.String ColumnTextNumber {
      get {
        return GetIndexedValue("ColumnTextNumber", typeof(System.String)) as String;
      }
      set {
        baseHmiObject["ColumnTextNumber"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the column text for time.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(null)]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
    [TextCategory( CategoryName="AlarmTC_AViewCHeader")]
    [NoCache(true)]


    // **** Start of ValueType presentation
    [Browsable(true)]
    [Category("ColumnTexts")]
    [Description("ColumnTextTime")]


    // **** Start of Editor presentation logic

    [RefreshProperties(RefreshProperties.All)]


    // **** End of Editor presentation logic
    #endregion

    public System.String ColumnTextTime {
      get {
        return GetIndexedValue("ColumnTextTime", typeof(System.String)) as String;
      }
      set {
        baseHmiObject["ColumnTextTime"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the width of columns.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("ColumnWidth")]


    // **** Start of ValueType presentation
    [Browsable(false)]


    // **** End of ValueType presentation

    #endregion

    public System.Int32[] ColumnWidth {
      get {
        // A value that is not an int array reads as null.
        return GetIndexedValue("ColumnWidth", typeof(Int32[])) as Int32[];
      }
      set {
        baseHmiObject["ColumnWidth"] = value;
      }
    }

    /// <summary>
    /// AlarmClasses configured in this ComputingUnit
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    #endregion
    #region Attributes
    [Browsable(false)]


    // **** End of ValueType presentation
    #endregion

    public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.IHmiObjectHandleEnumerable ConfiguredAlarmClasses {
      get {
        // Read-only; a value of any other type comes back as null.
        return GetIndexedValue("ConfiguredAlarmClasses", typeof(IHmiObjectHandleEnumerable)) as IHmiObjectHandleEnumerable;
      }
    }

    /// <summary>
    /// Gets or sets the number of lines to be displayed per message.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "1")]
    [RangeAttribute(MinValue = 1, MaxValue = 10)]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("LinesPerItem")]


    // **** Start of ValueType presentation

    [Category("UTAH_Layout")]
    [Description("LinesPerAlarm")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Alarm.ShortTypeConverter))]
    #endregion

    public System.Int32 CountOfLinesPerAlarms {
      get {
        // Unlike the border widths, this value is not clamped on read, so values outside 1..10 are
        // returned as stored.
        return (Int32) GetIndexedValue("CountOfLinesPerAlarms", typeof(System.Int32));
      }
      set {
        baseHmiObject["CountOfLinesPerAlarms"] = value;
      }
    }

    // The range is 1..10, matching the RangeAttribute; zero lines is not valid.
    public bool CountOfLinesPerAlarms_IsValid(System.Int32 currentValue) {
      return currentValue >= 1 && currentValue <= 10;
    }

    /// <summary>
    /// Gets or sets the number of visible alarms.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "1")]
    [RangeAttribute(MinValue = 1, MaxValue = 31)]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("VisibleItems")]


    // **** Start of ValueType presentation

    [Category("UTAH_Layout")]
    [Description("VisibleAlarms")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Alarm.ShortTypeConverter))]
    #endregion

    public System.Int32 CountOfVisibleAlarms {
      get {
        // Not clamped on read; values outside 1..31 come back unchanged.
        return (Int32) GetIndexedValue("CountOfVisibleAlarms", typeof(System.Int32));
      }
      set {
        baseHmiObject["CountOfVisibleAlarms"] = value;
      }
    }

    // The range is 1..31, matching the RangeAttribute.
    public bool CountOfVisibleAlarms_IsValid(System.Int32 currentValue) {
      return currentValue >= 1 && currentValue <= 31;
    }

    /// <summary>
    /// Gets or sets a value that indicates whether the object can react to user input.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "True")]
    [Range(true)]
    [SupportedDynamicTypes(SupportedDynamicTypes.None)]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [Browsable(false)]


    // **** Start of ValueType presentation


    [Category("UTAH_Security")]
    [Description("Enabled")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Boolean Enabled {
      get {
        // Enabled_IsValid accepts only true, so a stored false is negated to true below.
        Boolean currentValue = (Boolean) GetIndexedValue("Enabled", typeof(Boolean));
        // Together these lines make the getter always return true, whatever is stored.
        if (!Enabled_IsValid(currentValue))
            return !(Boolean)currentValue;
        return currentValue;
      }
      set {
        baseHmiObject["Enabled"] = value;
      }
    }

    // Only true is valid, matching Range(true).
    public bool Enabled_IsValid(System.Boolean currentValue) {
      if (currentValue != true)
        return false;
      return true;
    }

    /// <summary>
    /// Gets or sets the position of the buttons.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    #endregion
    #region Attributes
    [Browsable(false)]


    // **** End of ValueType presentation

    #endregion

    public System.Byte[] ES2RT_ButtonPositions {
      get {
        // Read-only; this value is not written through this proxy.
        return GetIndexedValue("ES2RT_ButtonPositions", typeof(Byte[])) as Byte[];
      }
    }

    /// <summary>
    /// Gets or sets the column order of the control.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    #endregion
    #region Attributes
    [Browsable(false)]


    // **** End of ValueType presentation

    #endregion

    public System.Int32[] ES2RT_ColumnOrder {
      get {
        // Read-only; a value that is not an int array reads as null.
        return GetIndexedValue("ES2RT_ColumnOrder", typeof(Int32[])) as Int32[];
      }
    }

    /// <summary>
    /// Gets or sets the width of the columns of the control.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    #endregion
    #region Attributes
    [Browsable(false)]


    // **** End of ValueType presentation

    #endregion

    public System.Int32[] ES2RT_ColumnWidth {
      get {
        // Read-only; a value that is not an int array reads as null.
        return GetIndexedValue("ES2RT_ColumnWidth", typeof(Int32[])) as Int32[];
      }
    }

    /// <summary>
    /// Gets or sets the height of the message area of the control in pixels.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "0")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [Browsable(false)]


    // **** End of ValueType presentation
    #endregion

    public System.Int32 ES2RT_MessageAreaHeight {
      get {
        // Read-only; there is no setter on this proxy.
        return (Int32) GetIndexedValue("ES2RT_MessageAreaHeight", typeof(System.Int32));
      }
    }

    /// <summary>
    /// Gets or sets the width of the control's message area in pixels.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "0")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [Browsable(false)]


    // **** End of ValueType presentation
    #endregion

    public System.Int32 ES2RT_MessageAreaWidth {
      get {
        // Read-only; there is no setter on this proxy.
        return (Int32) GetIndexedValue("ES2RT_MessageAreaWidth", typeof(System.Int32));
      }
    }

    /// <summary>
    /// Specifies that this item supports an applicable type of Siemens.Welrator.Hmi.Device.Tag.HmiTag.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    #endregion
    [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableType(".Tag.HmiTag", TypeConverter = "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", ValidationStyle = Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.AllowNullValue, ObjectPickerInfo = Siemens.Welrator.Hmi.Utah.Common.Base.ObjectPickerInfo.Tags)]
    #region Attributes
    [Browsable(false)]


    // **** Start of ValueType presentation

    [Category("UTAH_Filter")]
    [Description("Tagfilter for alarm texts")]


    // **** End of ValueType presentation
    #endregion

    public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle FilterTag {
      get {
        // A value that is not an HmiObjectHandle reads as null, and null is also allowed by
        // ValidationStyle.AllowNullValue.
        return GetIndexedValue("FilterTag", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
      }
      set {
        baseHmiObject["FilterTag"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the text filter settings of alarms.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.String), "")]
    [CharacterRestrictionAttribute(MaxTextLength = 254)]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("FilterText")]


    // **** Start of ValueType presentation
    [Browsable(false)]


    // **** End of ValueType presentation

    [Category("UTAH_Filter")]
    [Description("Textfilter for alarm text")]
    #endregion

    public System.String FilterText {
      get {
        // The 254-character limit is only declared as an attribute and is not enforced by this
        // getter or setter.
        return GetIndexedValue("FilterText", typeof(System.String)) as String;
      }
      set {
        baseHmiObject["FilterText"] = value;
      }
    }

    /// <summary>
    /// Indicates whether the control is sized to fit all parts without clipping.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "False")]


    // **** End of ValueType presentation
    #endregion
    [Category("UTAH_Layout")]
    [Description("CheckSizeToFit")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    [RefreshProperties(RefreshProperties.Repaint)]
    #endregion

    public System.Boolean FitToSize {
      get {
        return (System.Boolean) GetIndexedValue("FitToSize", typeof(System.Boolean));
      }
      set {
        baseHmiObject["FitToSize"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the flashing attribute (disabled, flash, inverted flashing).
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(FlashingType), "None")]
    [Range(FlashingType.None, FlashingType.Flashing)]
    [SupportedDynamicTypes(SupportedDynamicTypes.StaticValue | SupportedDynamicTypes.DynamicValue)]
    [UnsortedEnumDisplay()]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [Browsable(false)]


    // **** Start of ValueType presentation

    [Category("UTAH_Flashing")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    [TypeConverter(typeof(UIEnumTypeConverter))]
    #endregion

    public Siemens.Welrator.Hmi.Utah.GraphX.FlashingType Flashing {
      get {
        // Only None and Flashing are valid; other values fall back to the default, given as None,
        // unless no default exists.
        FlashingType currentValue = (FlashingType) GetIndexedValue("Flashing", typeof(FlashingType));
        PropertyResults result = default(PropertyResults);
        if (!Flashing_IsValid(currentValue)) {
            object defaultValue = GetDefaultValue("Flashing", out result);
            if (result != PropertyResults.NoData)
                currentValue = (FlashingType) defaultValue;
        }
        return currentValue;
      }
      set {
        baseHmiObject["Flashing"] = value;
      }
    }

    // Keep this in step with the two values in the Range attribute.
    public bool Flashing_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType currentValue) {
      switch (currentValue) {
      case FlashingType.None:
        return true;
      case FlashingType.Flashing:
        return true;
      default:
        return false;
      }
    }

    /// <summary>
    /// Gets or sets the focus color of the control.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Drawing.Color), "0x007acc")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("FocusColor")]


    // **** Start of ValueType presentation
    [Browsable(true)]


    // **** End of ValueType presentation
    [Category("UTAH_Appearance")]
    [Description("Color of focus")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    [TypeConverter(typeof(ColorToRGBConverter))]
    #endregion
    #endregion

    public System.Drawing.Color FocusColor {
      get {
        return GetNearestColor((Color) GetIndexedValue("FocusColor", typeof(Color)));
      }
      set {
        baseHmiObject["FocusColor"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the Width of the focus in pixels.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "2")]
    [RangeAttribute(MinValue = 1, MaxValue = 10)]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("FocusWidth")]


    // **** Start of ValueType presentation
    [Browsable(true)]


    // **** End of ValueType presentation
    [Category("UTAH_Display")]
    [Description("FocusWidth")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Alarm.ShortTypeConverter))]
    #endregion

    public System.Int32 FocusWidth {
      get {
        // Not clamped on read; values outside 1..10 are returned as stored.
        return (Int32) GetIndexedValue("FocusWidth", typeof(System.Int32));
      }
      set {
        baseHmiObject["FocusWidth"] = value;
      }
    }

    // The range is 1..10, so a focus width of zero is not valid.
    public bool FocusWidth_IsValid(System.Int32 currentValue) {
      return currentValue >= 1 && currentValue <= 10;
    }

    /// <summary>
    /// Gets or sets the fore color of the control.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Drawing.Color), "0x000000")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("ForeColor")]


    // **** Start of ValueType presentation
    [Browsable(false)]
    [Category("UTAH_Appearance")]
    [Description("Fore Color of control")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    [TypeConverter(typeof(ColorToRGBConverter))]
    #endregion
    #endregion

    public System.Drawing.Color ForeColor {
      get {
        return GetNearestColor((Color) GetIndexedValue("ForeColor", typeof(Color)));
      }
      set {
        baseHmiObject["ForeColor"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the color of the grid lines.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Drawing.Color), "0x000000")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("GridColor")]


    // **** Start of ValueType presentation
    [Browsable(true)]


    // **** End of ValueType presentation
    [Category("UTAH_Appearance")]
    [Description("Color of gridlines")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    [TypeConverter(typeof(ColorToRGBConverter))]
    #endregion
    #endregion

    public System.Drawing.Color GridlineColor {
      get {
        return GetNearestColor((Color) GetIndexedValue("GridlineColor", typeof(Color)));
      }
      set {
        baseHmiObject["GridlineColor"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the height of the object in pixels.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "280")]
    [RangeAttribute(MinValue = 0, MaxValue = 5000)]


    // **** End of ValueType presentation
    #endregion
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]


    // **** Start of ValueType presentation
    [SupportedDynamicTypes(SupportedDynamicTypes.None)]


    // **** End of ValueType presentation
    [Browsable(true)]
    [Category("UTAH_Layout")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Int32 Height {
      get {
        return (Int32) GetIndexedValue("Height", typeof(System.Int32));
      }
      set {
        baseHmiObject["Height"] = value;
      }
    }

    // The range is 0..5000, matching the RangeAttribute; the getter does not enforce it.
    public bool Height_IsValid(System.Int32 currentValue) {
      return currentValue >= 0 && currentValue <= 5000;
    }

    /// <summary>
    /// Gets or sets a value that indicates whether the horizontal scrollbar is enabled.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "False")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("HorizontalScrolling")]


    // **** Start of ValueType presentation
    [Browsable(true)]
    [Category("UTAH_Display")]
    [Description("CheckHorizontalScrollBar")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    [RefreshProperties(RefreshProperties.All)]
    #endregion

    public System.Boolean HorizontalScrollingEnabled {
      get {
        return (System.Boolean) GetIndexedValue("HorizontalScrollingEnabled", typeof(System.Boolean));
      }
      set {
        baseHmiObject["HorizontalScrollingEnabled"] = value;
      }
    }

    /// <summary>
    /// Gets or sets whether the control is running under Windows CE.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "false")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("IsRunningUnderCE")]


    // **** Start of ValueType presentation
    [Browsable(false)]
    [Category("UTAH_General")]
    #endregion

    public System.Boolean IsRunningUnderCE {
      get {
        return (System.Boolean) GetIndexedValue("IsRunningUnderCE", typeof(System.Boolean));
      }
      set {
        baseHmiObject["IsRunningUnderCE"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the Layer.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "0")]
    [RangeAttribute(MinValue = 0, MaxValue = 31)]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [Browsable(false)]


    // **** End of ValueType presentation

    #endregion

    public System.Int32 Layer {
      get {
        return (Int32) GetIndexedValue("Layer", typeof(System.Int32));
      }
      set {
        baseHmiObject["Layer"] = value;
      }
    }

    // The range is 0..31.
    public bool Layer_IsValid(System.Int32 currentValue) {
      return currentValue >= 0 && currentValue <= 31;
    }

    /// <summary>
    /// Gets or sets the coordinate of the left margin of the object's rectangle (in pixels).
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "0")]
    [RangeAttribute(MinValue = -32767, MaxValue = 32767)]


    // **** End of ValueType presentation
    #endregion
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]


    // **** Start of ValueType presentation
    [SupportedDynamicTypes(SupportedDynamicTypes.None)]


    // **** End of ValueType presentation
    [Category("UTAH_Layout")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Int32 Left {
      get {
        return (Int32) GetIndexedValue("Left", typeof(System.Int32));
      }
      set {
        baseHmiObject["Left"] = value;
      }
    }

    // Symmetric bounds of ±32767, so Int16.MinValue is not valid.
    public bool Left_IsValid(System.Int32 currentValue) {
      return currentValue >= -32767 && currentValue <= 32767;
    }

    /// <summary>
    /// Gets or sets a value that indicates whether the alarm view is activated in line mode.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "False")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [Browsable(false)]


    // **** Start of ValueType presentation

    [Description("LineAlarmView")]
    #endregion

    public System.Boolean LineAlarmView {
      get {
        return (System.Boolean) GetIndexedValue("LineAlarmView", typeof(System.Boolean));
      }
      set {
        baseHmiObject["LineAlarmView"] = value;
      }
    }

    #region Attributes
    // **** Start of ValueType presentation
    #endregion
    [Category("UTAH_Layout")]

    public System.Drawing.Point Location {
      get {
        return (Point) GetIndexedValue("Location", typeof(Point));
      }
      set {
        baseHmiObject["Location"] = value;
      }
    }

    /// <summary>
    /// Returns the height of the message area.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "0")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("MessageAreaHeight")]


    // **** Start of ValueType presentation
    [Browsable(false)]

    #endregion

    public System.Int32 MessageAreaHeight {
      get {
        return (Int32) GetIndexedValue("MessageAreaHeight", typeof(System.Int32));
      }
      set {
        baseHmiObject["MessageAreaHeight"] = value;
      }
    }

    /// <summary>
    /// Returns the location (left) of the table data area.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "0")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [Browsable(false)]

    #endregion

    public System.Int32 MessageAreaLeft {
      get {
        return (Int32) GetIndexedValue("MessageAreaLeft", typeof(System.Int32));
      }
      set {
        baseHmiObject["MessageAreaLeft"] = value;
      }
    }

    /// <summary>
    /// Returns the location (top) of the table data area.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "0")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [Browsable(false)]

    #endregion

    public System.Int32 MessageAreaTop {
      get {
        return (Int32) GetIndexedValue("MessageAreaTop", typeof(System.Int32));
      }
      set {
        baseHmiObject["MessageAreaTop"] = value;
      }
    }

    /// <summary>
    /// Returns the width of the message area.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "0")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("MessageAreaWidth")]


    // **** Start of ValueType presentation
    [Browsable(false)]

    #endregion

    public System.Int32 MessageAreaWidth {
      get {
        return (Int32) GetIndexedValue("MessageAreaWidth", typeof(System.Int32));
      }
      set {
        baseHmiObject["MessageAreaWidth"] = value;
      }
    }

    /// <summary>
    /// Message window is modal
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "False")]


    // **** End of ValueType presentation
    #endregion
    [Category("UTAH_Window")]
    [Description("Modal window")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Boolean Modal {
      get {
        return (System.Boolean) GetIndexedValue("Modal", typeof(System.Boolean));
      }
      set {
        baseHmiObject["Modal"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the mode.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewModes), "14")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [Browsable(false)]

    #endregion

    public Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewModes Mode {
      get {
        return (Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewModes) GetIndexedValue("Mode", typeof(Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewModes));
      }
      set {
        baseHmiObject["Mode"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the name (identification string) of the item.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation


    // **** End of ValueType presentation
    #endregion
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]


    // **** Start of ValueType presentation
    [SupportedDynamicTypes()]
    [CharacterRestriction()]
    #region Attributes
    [Browsable(true)]
    [Category("UTAH_Misc")]

    #endregion

    public System.String Name {
      get {
        return GetIndexedValue("Name", typeof(System.String)) as String;
      }
      set {
        baseHmiObject["Name"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the distance in pixels between the bottom border of the control and system
    ///  text.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "0")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [Browsable(false)]

    [Category("ControlFrame")]
    [Description("PaddingBottom")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Int32 PaddingBottom {
      get {
        // Read-only; there is no setter on this proxy.
        return (Int32) GetIndexedValue("PaddingBottom", typeof(System.Int32));
      }
    }

    /// <summary>
    /// Gets or sets the distance in pixels between the left border of the control and system
    ///  text.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "0")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [Browsable(false)]

    [Category("ControlFrame")]
    [Description("PaddingLeft")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Int32 PaddingLeft {
      get {
        // Read-only; there is no setter on this proxy.
        return (Int32) GetIndexedValue("PaddingLeft", typeof(System.Int32));
      }
    }

    /// <summary>
    /// Gets or sets the distance in pixels between the right border of the control and system
    ///  text.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "0")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [Browsable(false)]

    [Category("ControlFrame")]
    [Description("PaddingRight")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Int32 PaddingRight {
      get {
        // Read-only; there is no setter on this proxy.
        return (Int32) GetIndexedValue("PaddingRight", typeof(System.Int32));
      }
    }

    /// <summary>
    /// Gets or sets the distance in pixels between the top border of the control and system
    ///  text.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "0")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [Browsable(false)]

    [Category("ControlFrame")]
    [Description("PaddingTop")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Int32 PaddingTop {
      get {
        // Read-only; there is no setter on this proxy.
        return (Int32) GetIndexedValue("PaddingTop", typeof(System.Int32));
      }
    }

    /// <summary>
    /// Indicates whether the preferred acknowledgement of device mode is used or not.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "False")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("PreferredUseOnAck")]


    // **** Start of ValueType presentation
    [Browsable(false)]

    #endregion

    public System.Boolean PreferredUseOnAck {
      get {
        return (System.Boolean) GetIndexedValue("PreferredUseOnAck", typeof(System.Boolean));
      }
      set {
        baseHmiObject["PreferredUseOnAck"] = value;
      }
    }

    /// <summary>
    /// Indicates whether security for simple view is enabled.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "True")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [Browsable(false)]

    #endregion

    public System.Boolean SecurityForSimpleViewEnabled {
      get {
        // Read-only; there is no setter on this proxy.
        return (System.Boolean) GetIndexedValue("SecurityForSimpleViewEnabled", typeof(System.Boolean));
      }
    }

    /// <summary>
    /// Gets or sets the background color for selected text in the control.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Drawing.Color), "0x0000FF")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("SelectionBackColor")]


    // **** Start of ValueType presentation
    [Browsable(true)]


    // **** End of ValueType presentation
    [Category("UTAH_Appearance")]
    [Description("Background color of the selected item")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    [TypeConverter(typeof(ColorToRGBConverter))]
    #endregion
    #endregion

    public System.Drawing.Color SelectionBackColor {
      get {
        return GetNearestColor((Color) GetIndexedValue("SelectionBackColor", typeof(Color)));
      }
      set {
        baseHmiObject["SelectionBackColor"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the text color for selected text in the control.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Drawing.Color), "0xFFFFFF")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("SelectionForeColor")]


    // **** Start of ValueType presentation
    [Browsable(true)]


    // **** End of ValueType presentation
    [Category("UTAH_Appearance")]
    [Description("Text color of the selected item")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    [TypeConverter(typeof(ColorToRGBConverter))]
    #endregion
    #endregion

    public System.Drawing.Color SelectionForeColor {
      get {
        return GetNearestColor((Color) GetIndexedValue("SelectionForeColor", typeof(Color)));
      }
      set {
        baseHmiObject["SelectionForeColor"] = value;
      }
    }

    /// <summary>
    /// Indicates whether the alarm text is displayed using a separate line for each alarm,
    ///  instead of on one line.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "False")]
    [RangeAttribute(false)]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("SeparateText")]


    // **** Start of ValueType presentation
    [Browsable(false)]
    [Category("UTAH_Columns")]
    [Description("CheckTextAcrossColumns")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Boolean SeparateLineForAlarmText {
      get {
        // SeparateLineForAlarmText_IsValid accepts only false, so a stored true is negated to
        // false.
        Boolean currentValue = (Boolean) GetIndexedValue("SeparateLineForAlarmText", typeof(Boolean));
        // As a result the getter always returns false.
        if (!SeparateLineForAlarmText_IsValid(currentValue))
            return !(Boolean)currentValue;
        return currentValue;
      }
      set {
        baseHmiObject["SeparateLineForAlarmText"] = value;
      }
    }

    // Only false is valid, matching RangeAttribute(false).
    public bool SeparateLineForAlarmText_IsValid(System.Boolean currentValue) {
      if (currentValue != false)
        return false;
      return true;
    }

    /// <summary>
    /// Indicates whether an acknowledge button is displayed in the control or not.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "False")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("AcknowledgeButtonVisible")]


    // **** Start of ValueType presentation

    [Category("UTAH_Toolbar")]
    [Description("CheckACKButton")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    [RefreshProperties(RefreshProperties.All)]
    #endregion

    public System.Boolean ShowAcknowledgeButton {
      get {
        return (System.Boolean) GetIndexedValue("ShowAcknowledgeButton", typeof(System.Boolean));
      }
      set {
        baseHmiObject["ShowAcknowledgeButton"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the tag that holds the date value indicating from which date one wants
    ///  to see the past alarms.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    #endregion
    [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableType(".Tag.HmiTag", TypeConverter = "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", ValidationStyle = Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.AllowNullValue)]
    #region Attributes
    [Browsable(false)]


    // **** Start of ValueType presentation

    [Category("UTAH_Display")]
    [Description("ControlTagForDisplayArea")]


    // **** End of ValueType presentation
    #endregion

    public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle ShowAlarmsFromDate {
      get {
        return GetIndexedValue("ShowAlarmsFromDate", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
      }
      set {
        baseHmiObject["ShowAlarmsFromDate"] = value;
      }
    }

    /// <summary>
    /// Indicates whether alarms that are to be acknowledged and have not been acknowledged
    ///  are displayed in a different color.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "True")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("QuittableMessages")]

    [Category("UTAH_General")]
    [Description("CheckAlarmsToBeACK")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Boolean ShowAlarmsToAcknowledge {
      get {
        return (System.Boolean) GetIndexedValue("ShowAlarmsToAcknowledge", typeof(System.Boolean));
      }
      set {
        baseHmiObject["ShowAlarmsToAcknowledge"] = value;
      }
    }

    /// <summary>
    /// Indicates whether headers are displayed in the control or not.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "True")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("HeaderVisible")]


    // **** Start of ValueType presentation
    [Browsable(true)]
    [Category("UTAH_Columns")]
    [Description("CheckHeadings")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    [RefreshProperties(RefreshProperties.Repaint)]
    #endregion

    public System.Boolean ShowColumnHeaders {
      get {
        return (System.Boolean) GetIndexedValue("ShowColumnHeaders", typeof(System.Boolean));
      }
      set {
        baseHmiObject["ShowColumnHeaders"] = value;
      }
    }

    /// <summary>
    /// Indicates whether a help button is displayed in the control.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "False")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("HelpButtonVisible")]


    // **** Start of ValueType presentation

    [Category("UTAH_Toolbar")]
    [Description("CheckHelpButton")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    [RefreshProperties(RefreshProperties.All)]
    #endregion

    public System.Boolean ShowHelpButton {
      get {
        return (System.Boolean) GetIndexedValue("ShowHelpButton", typeof(System.Boolean));
      }
      set {
        baseHmiObject["ShowHelpButton"] = value;
      }
    }

    /// <summary>
    /// Indicates whether horizontal or vertical lines are displayed between the individual
    ///  alarms.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "False")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("GridVisible")]


    // **** Start of ValueType presentation
    [Browsable(true)]
    [Category("UTAH_Display")]
    [Description("CheckGridLines")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Boolean ShowHorizontalGridlines {
      get {
        return (System.Boolean) GetIndexedValue("ShowHorizontalGridlines", typeof(System.Boolean));
      }
      set {
        baseHmiObject["ShowHorizontalGridlines"] = value;
      }
    }

    /// <summary>
    /// Indicates whether an edit button is displayed in the control.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "False")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("LoopInAlarmButtonVisible")]


    // **** Start of ValueType presentation

    [Category("UTAH_Toolbar")]
    [Description("CheckEditButton")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    [RefreshProperties(RefreshProperties.All)]
    #endregion

    public System.Boolean ShowLoopInAlarmButton {
      get {
        return (System.Boolean) GetIndexedValue("ShowLoopInAlarmButton", typeof(System.Boolean));
      }
      set {
        baseHmiObject["ShowLoopInAlarmButton"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the value indicating whether to display milliseconds in the message
    ///  time displayed.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "False")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("MilliSeconds")]


    // **** Start of ValueType presentation

    [Category("UTAH_Columns")]
    [Description("CheckTimeAccurateToMilliseconds")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Boolean ShowMilliseconds {
      get {
        return (System.Boolean) GetIndexedValue("ShowMilliseconds", typeof(System.Boolean));
      }
      set {
        baseHmiObject["ShowMilliseconds"] = value;
      }
    }

    /// <summary>
    /// Indicates whether queued alarms should be displayed or not.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "False")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("LinedUpMessages")]


    // **** Start of ValueType presentation

    [Category("UTAH_General")]
    [Description("CheckQueuedAlarm")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Boolean ShowPendingAlarms {
      get {
        return (System.Boolean) GetIndexedValue("ShowPendingAlarms", typeof(System.Boolean));
      }
      set {
        baseHmiObject["ShowPendingAlarms"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the dimensions of the object (in pixels).
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Drawing.Size), "640,280")]
    [IgnoreForScripting]


    // **** End of ValueType presentation
    #endregion
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]


    // **** Start of ValueType presentation
    [SupportedDynamicTypes(SupportedDynamicTypes.None)]
    [Browsable(false)]
    [Category("UTAH_Layout")]

    public System.Drawing.Size Size {
      get {
        // This is unboxed straight to Size, so a stored value of another type throws
        // InvalidCastException.
        return (Size) GetIndexedValue("Size", typeof(Size));
      }
      set {
        baseHmiObject["Size"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the sort mode for sorting date and time.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.Alarm.SortByTimeDirection), "Descending")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("Sorting")]


    // **** Start of ValueType presentation

    [Category("UTAH_Columns")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    [TypeConverter(typeof(UIEnumTypeConverter))]
    #endregion

    public Siemens.Welrator.Hmi.Utah.Alarm.SortByTimeDirection SortByTimeDirection {
      get {
        return (Siemens.Welrator.Hmi.Utah.Alarm.SortByTimeDirection) GetIndexedValue("SortByTimeDirection", typeof(Siemens.Welrator.Hmi.Utah.Alarm.SortByTimeDirection));
      }
      set {
        baseHmiObject["SortByTimeDirection"] = value;
      }
    }

    /// <summary>
    /// Sort indicator availability.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "True")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("ItemsSortable")]


    // **** Start of ValueType presentation
    [Browsable(false)]
    [Category("UTAH_Columns")]
    [Description("CheckSortingOfEachColumnPossible")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Boolean SortByTimeEnabled {
      get {
        return (System.Boolean) GetIndexedValue("SortByTimeEnabled", typeof(System.Boolean));
      }
      set {
        baseHmiObject["SortByTimeEnabled"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the TabIndex of the control.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "-1")]
    [RangeAttribute(MinValue = -1, MaxValue = 32767)]


    // **** End of ValueType presentation
    #endregion
    [Browsable(false)]
    [Category("UTAH_General")]
    #region Attributes
    // **** Start of ValueType presentation


    // **** End of ValueType presentation

    #endregion

    public System.Int32 TabIndex {
      get {
        return (Int32) GetIndexedValue("TabIndex", typeof(System.Int32));
      }
      set {
        baseHmiObject["TabIndex"] = value;
      }
    }

    // -1 is allowed, and is also the default.
    public bool TabIndex_IsValid(System.Int32 currentValue) {
      return currentValue >= -1 && currentValue <= 32767;
    }

    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "-1")]
    [RangeAttribute(MinValue = -1, MaxValue = -1)]


    // **** End of ValueType presentation
    #endregion
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]


    // **** Start of ValueType presentation
    [SupportedDynamicTypes(SupportedDynamicTypes.None)]
    [Browsable(false)]

    public System.Int32 TabIndexAlpha {
      get {
        return (Int32) GetIndexedValue("TabIndexAlpha", typeof(System.Int32));
      }
      set {
        baseHmiObject["TabIndexAlpha"] = value;
      }
    }

    public bool TabIndexAlpha_IsValid(System.Int32 currentValue) {
      // The only valid value is -1, since both bounds are -1.
      return currentValue >= -1 && currentValue <= -1;
    }

    /// <summary>
    /// Gets or sets the background color of the control.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Drawing.Color), "0xCCCCCC")]


    // **** End of ValueType presentation
    #endregion
    [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]


    // **** Start of ValueType presentation
    #region Attributes
    [MapProperty("TableBackColor")]


    // **** Start of ValueType presentation
    [Browsable(true)]


    // **** End of ValueType presentation
    [Category("UTAH_Appearance")]
    [Description("Table Back Color of control")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    [TypeConverter(typeof(ColorToRGBConverter))]
    #endregion
    #endregion

    public System.Drawing.Color TableBackColor {
      get {
        return GetNearestColor((Color) GetIndexedValue("TableBackColor", typeof(Color)));
      }
      set {
        baseHmiObject["TableBackColor"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the even row background color of table area of the control.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Drawing.Color), "0xe6e6e8")]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("UTAH_Appearance")]
    [Description("Even row Back Color of control")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Drawing.Color TableEvenRowBackColor {
      get {
        return GetNearestColor((Color) GetIndexedValue("TableEvenRowBackColor", typeof(Color)));
      }
      set {
        baseHmiObject["TableEvenRowBackColor"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the Font name of the text displayed on the control.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(Font), "Tahoma,15px")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
    [FontStyleRange(FontStyle.Regular | FontStyle.Bold | FontStyle.Italic | FontStyle.Underline)]
    [NoCache(true)]
    [MapProperty("Font")]


    // **** Start of ValueType presentation

    [Category("UTAH_TextFormat")]
    [Description("TableFont")]


    // **** Start of Editor presentation logic

    [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    [TypeConverter(typeof(UIFontTypeConverter))]
    #endregion

    public System.Drawing.Font TableFont {
      get {
        // A value that is not a Font becomes null before GetNearestFont is called.
        return GetNearestFont(GetIndexedValue("TableFont", typeof(Font)) as Font);
      }
      set {
        baseHmiObject["TableFont"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the text color of the table area of the control.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Drawing.Color), "0x000000")]


    // **** End of ValueType presentation
    #endregion
    [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]


    // **** Start of ValueType presentation
    #region Attributes
    [MapProperty("TableForeColor")]

    [Category("UTAH_Appearance")]
    [Description("Table ForeColor of control")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    [TypeConverter(typeof(ColorToRGBConverter))]
    #endregion

    public System.Drawing.Color TableForeColor {
      get {
        return GetNearestColor((Color) GetIndexedValue("TableForeColor", typeof(Color)));
      }
      set {
        baseHmiObject["TableForeColor"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the table header back color of the control.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Drawing.Color), "0x9999CC")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("TableHeaderBackColor")]


    // **** Start of ValueType presentation
    [Browsable(true)]


    // **** End of ValueType presentation
    [Category("UTAH_Appearance")]
    [Description("Header back color of table")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    [TypeConverter(typeof(ColorToRGBConverter))]
    #endregion
    #endregion

    public System.Drawing.Color TableHeaderBackColor {
      get {
        return GetNearestColor((Color) GetIndexedValue("TableHeaderBackColor", typeof(Color)));
      }
      set {
        baseHmiObject["TableHeaderBackColor"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the fill style of table header.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(FillStyle), "Solid")]
    [Range(FillStyle.Solid, FillStyle.MediumGradient, FillStyle.LargeGradient)]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("TableHeaderFillStyle")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIFillStyleTypeEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    [RefreshProperties(RefreshProperties.Repaint)]


    // **** Start of Converter presentation logic

    [TypeConverter(typeof(UIEnumTypeConverter))]

    // **** End of Converter presentation logic
    #endregion

    public Siemens.Welrator.Hmi.Utah.GraphX.FillStyle TableHeaderBackFillStyle {
      get {
        // Same three fill styles as ButtonBackFillStyle, with the same fallback to the default.
        FillStyle currentValue = (FillStyle) GetIndexedValue("TableHeaderBackFillStyle", typeof(FillStyle));
        PropertyResults result = default(PropertyResults);
        if (!TableHeaderBackFillStyle_IsValid(currentValue)) {
            object defaultValue = GetDefaultValue("TableHeaderBackFillStyle", out result);
            if (result != PropertyResults.NoData)
                currentValue = (FillStyle) defaultValue;
        }
        return currentValue;
      }
      set {
        baseHmiObject["TableHeaderBackFillStyle"] = value;
      }
    }

    // Keep this in step with the Range attribute on TableHeaderBackFillStyle.
    public bool TableHeaderBackFillStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle currentValue) {
      switch (currentValue) {
      case FillStyle.Solid:
        return true;
      case FillStyle.MediumGradient:
        return true;
      case FillStyle.LargeGradient:
        return true;
      default:
        return false;
      }
    }

    /// <summary>
    /// Gets or sets the color of the table header border.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Drawing.Color), "0x696969")]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("TableHeaderBorder")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    [TypeConverter(typeof(ColorToRGBConverter))]
    #endregion

    public System.Drawing.Color TableHeaderBorderBackColor {
      get {
        return GetNearestColor((Color) GetIndexedValue("TableHeaderBorderBackColor", typeof(Color)));
      }
      set {
        baseHmiObject["TableHeaderBorderBackColor"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the color of the focused table header borders.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Drawing.Color), "0xE3E3E3")]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("TableHeaderBorder")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    [TypeConverter(typeof(ColorToRGBConverter))]
    #endregion

    public System.Drawing.Color TableHeaderBorderColor {
      get {
        return GetNearestColor((Color) GetIndexedValue("TableHeaderBorderColor", typeof(Color)));
      }
      set {
        baseHmiObject["TableHeaderBorderColor"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the width of the table header border.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "2")]
    [RangeAttribute(MinValue = 0, MaxValue = 5)]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("TableHeaderBorder")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    [RefreshProperties(RefreshProperties.Repaint)]
    #endregion

    public System.Int32 TableHeaderBorderWidth {
      get {
        // Reads are clamped to 0..5, for example 9 reads as 5.
        return TableHeaderBorderWidth_GetNearestLimit((Int32) GetIndexedValue("TableHeaderBorderWidth", typeof(System.Int32)));
      }
      set {
        baseHmiObject["TableHeaderBorderWidth"] = value;
      }
    }

    public bool TableHeaderBorderWidth_IsValid(System.Int32 currentValue) {
      return currentValue >= 0 && currentValue <= 5;
    }

    // Bounds match the RangeAttribute of 0..5.
    System.Int32 TableHeaderBorderWidth_GetNearestLimit(System.Int32 currentValue){
      if (currentValue < 0)
          return 0;
      if (currentValue > 5)
          return 5;
      return currentValue;
    }

    /// <summary>
    /// Gets or sets the table header corner radius of table header border.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "0")]
    [RangeAttribute(MinValue = 0, MaxValue = 10)]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("TableHeaderBorder")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    #endregion

    public System.Int32 TableHeaderCornerRadius {
      get {
        // Reads are clamped to 0..10.
        return TableHeaderCornerRadius_GetNearestLimit((Int32) GetIndexedValue("TableHeaderCornerRadius", typeof(System.Int32)));
      }
      set {
        baseHmiObject["TableHeaderCornerRadius"] = value;
      }
    }

    public bool TableHeaderCornerRadius_IsValid(System.Int32 currentValue) {
      return currentValue >= 0 && currentValue <= 10;
    }

    // Bounds match the RangeAttribute of 0..10.
    System.Int32 TableHeaderCornerRadius_GetNearestLimit(System.Int32 currentValue){
      if (currentValue < 0)
          return 0;
      if (currentValue > 10)
          return 10;
      return currentValue;
    }

    /// <summary>
    /// Gets or sets the edge style of table header border.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(LineStyle), "Style3D")]
    [Range(LineStyle.None, LineStyle.Style3D)]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("TableHeaderBorder")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIEnumEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    [RefreshProperties(RefreshProperties.Repaint)]


    // **** Start of Converter presentation logic

    [TypeConverter(typeof(UIEnumTypeConverter))]

    // **** End of Converter presentation logic
    #endregion

    public Siemens.Welrator.Hmi.Utah.GraphX.LineStyle TableHeaderEdgeStyle {
      get {
        // Only None and Style3D are valid here; a stored Curved3D falls back to the default.
        LineStyle currentValue = (LineStyle) GetIndexedValue("TableHeaderEdgeStyle", typeof(LineStyle));
        PropertyResults result = default(PropertyResults);
        if (!TableHeaderEdgeStyle_IsValid(currentValue)) {
            object defaultValue = GetDefaultValue("TableHeaderEdgeStyle", out result);
            if (result != PropertyResults.NoData)
                currentValue = (LineStyle) defaultValue;
        }
        return currentValue;
      }
      set {
        baseHmiObject["TableHeaderEdgeStyle"] = value;
      }
    }

    // This check is narrower than ButtonEdgeStyle_IsValid, since Curved3D is excluded.
    public bool TableHeaderEdgeStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle currentValue) {
      switch (currentValue) {
      case LineStyle.None:
        return true;
      case LineStyle.Style3D:
        return true;
      default:
        return false;
      }
    }

    /// <summary>
    /// Gets or sets the second color of the headline gradient.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Drawing.Color), "LightGray")]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("TableHeaderFillStyle")]
    #region Attributes
    [Description("TableHeaderFirstGradientColor")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Drawing.Color TableHeaderFirstGradientColor {
      get {
        return GetNearestColor((Color) GetIndexedValue("TableHeaderFirstGradientColor", typeof(Color)));
      }
      set {
        baseHmiObject["TableHeaderFirstGradientColor"] = value;
      }
    }

    /// <summary>
    /// Gives the second color less weighting.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "15")]
    [RangeAttribute(MinValue = 0, MaxValue = 15)]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("TableHeaderFillStyle")]
    #region Attributes
    [Description("TableHeaderFirstGradientOffset")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Int32 TableHeaderFirstGradientOffset {
      get {
        // Reads are clamped to 0..15, for example -1 reads as 0.
        return TableHeaderFirstGradientOffset_GetNearestLimit((Int32) GetIndexedValue("TableHeaderFirstGradientOffset", typeof(System.Int32)));
      }
      set {
        baseHmiObject["TableHeaderFirstGradientOffset"] = value;
      }
    }

    public bool TableHeaderFirstGradientOffset_IsValid(System.Int32 currentValue) {
      return currentValue >= 0 && currentValue <= 15;
    }

    // Bounds match the RangeAttribute of 0..15.
    System.Int32 TableHeaderFirstGradientOffset_GetNearestLimit(System.Int32 currentValue){
      if (currentValue < 0)
          return 0;
      if (currentValue > 15)
          return 15;
      return currentValue;
    }

    /// <summary>
    /// Gets or sets the font name of the headline of the control.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(Font), "Tahoma,15px")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
    [FontStyleRange(FontStyle.Regular | FontStyle.Bold | FontStyle.Italic | FontStyle.Underline)]
    [NoCache(true)]
    [MapProperty("HeaderFont")]


    // **** Start of ValueType presentation
    [Browsable(true)]
    [Category("UTAH_TextFormat")]


    // **** Start of Editor presentation logic

    [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    [TypeConverter(typeof(UIFontTypeConverter))]
    [Description("TableHeaderFont")]
    #endregion

    public System.Drawing.Font TableHeaderFont {
      get {
        // A value that is not a Font becomes null before GetNearestFont is called.
        return GetNearestFont(GetIndexedValue("TableHeaderFont", typeof(Font)) as Font);
      }
      set {
        baseHmiObject["TableHeaderFont"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the header fore color of the control.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Drawing.Color), "0x000000")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("TableHeaderForeColor")]


    // **** Start of ValueType presentation
    [Browsable(true)]


    // **** End of ValueType presentation
    [Category("UTAH_Appearance")]
    [Description("Header foreColor of table")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic

    [TypeConverter(typeof(ColorToRGBConverter))]
    #endregion
    #endregion

    public System.Drawing.Color TableHeaderForeColor {
      get {
        return GetNearestColor((Color) GetIndexedValue("TableHeaderForeColor", typeof(Color)));
      }
      set {
        baseHmiObject["TableHeaderForeColor"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the second-last color of the headline gradient.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Drawing.Color), "0x9999CC")]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("TableHeaderFillStyle")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Drawing.Color TableHeaderMiddleGradientColor {
      get {
        return GetNearestColor((Color) GetIndexedValue("TableHeaderMiddleGradientColor", typeof(Color)));
      }
      set {
        baseHmiObject["TableHeaderMiddleGradientColor"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the distance in pixels between the bottom border of the control and header
    ///  text.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "0")]


    // **** End of ValueType presentation
    #endregion
    [Browsable(false)]
    [Category("TableHeaderBorder")]
    [Description("TableHeaderPaddingBottom")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Int32 TableHeaderPaddingBottom {
      get {
        // Read-only; there is no setter on this proxy.
        return (Int32) GetIndexedValue("TableHeaderPaddingBottom", typeof(System.Int32));
      }
    }

    /// <summary>
    /// Gets or sets the distance in pixels between the left border of the control and header
    ///  text.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "0")]


    // **** End of ValueType presentation
    #endregion
    [Browsable(false)]
    [Category("TableHeaderBorder")]
    [Description("TableHeaderPaddingLeft")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Int32 TableHeaderPaddingLeft {
      get {
        // Read-only; there is no setter on this proxy.
        return (Int32) GetIndexedValue("TableHeaderPaddingLeft", typeof(System.Int32));
      }
    }

    /// <summary>
    /// Gets or sets the distance in pixels between the right border of the control and header
    ///  text.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "0")]


    // **** End of ValueType presentation
    #endregion
    [Browsable(false)]
    [Category("TableHeaderBorder")]
    [Description("TableHeaderPaddingRight")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Int32 TableHeaderPaddingRight {
      get {
        // Read-only; there is no setter on this proxy.
        return (Int32) GetIndexedValue("TableHeaderPaddingRight", typeof(System.Int32));
      }
    }

    /// <summary>
    /// Gets or sets the distance in pixels between the top border of the control and header
    ///  text.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "0")]


    // **** End of ValueType presentation
    #endregion
    [Browsable(false)]
    [Category("TableHeaderBorder")]
    [Description("TableHeaderPaddingTop")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Int32 TableHeaderPaddingTop {
      get {
        // Read-only; there is no setter on this proxy.
        return (Int32) GetIndexedValue("TableHeaderPaddingTop", typeof(System.Int32));
      }
    }

    /// <summary>
    /// Gets or sets the second-last color of the headline gradient.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Drawing.Color), "DarkGray")]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("TableHeaderFillStyle")]
    #region Attributes
    [Description("TableHeaderSecondGradientColor")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Drawing.Color TableHeaderSecondGradientColor {
      get {
        return GetNearestColor((Color) GetIndexedValue("TableHeaderSecondGradientColor", typeof(Color)));
      }
      set {
        baseHmiObject["TableHeaderSecondGradientColor"] = value;
      }
    }

    /// <summary>
    /// Gives the second-last color less weighting.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "15")]
    [RangeAttribute(MinValue = 0, MaxValue = 15)]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("TableHeaderFillStyle")]
    #region Attributes
    [Description("TableHeaderSecondGradientOffset")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Int32 TableHeaderSecondGradientOffset {
      get {
        // Reads are clamped to 0..15.
        return TableHeaderSecondGradientOffset_GetNearestLimit((Int32) GetIndexedValue("TableHeaderSecondGradientOffset", typeof(System.Int32)));
      }
      set {
        baseHmiObject["TableHeaderSecondGradientOffset"] = value;
      }
    }

    public bool TableHeaderSecondGradientOffset_IsValid(System.Int32 currentValue) {
      return currentValue >= 0 && currentValue <= 15;
    }

    // Bounds match the RangeAttribute of 0..15.
    System.Int32 TableHeaderSecondGradientOffset_GetNearestLimit(System.Int32 currentValue){
      if (currentValue < 0)
          return 0;
      if (currentValue > 15)
          return 15;
      return currentValue;
    }

    /// <summary>
    /// Toolbar height in pixel.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "0")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [Browsable(false)]


    // **** End of ValueType presentation
    #endregion

    public System.Int32 ToolbarHeight {
      get {
        return (Int32) GetIndexedValue("ToolbarHeight", typeof(System.Int32));
      }
      set {
        baseHmiObject["ToolbarHeight"] = value;
      }
    }

    /// <summary>
    /// Toolbar left in pixels.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "0")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [Browsable(false)]


    // **** End of ValueType presentation
    #endregion

    public System.Int32 ToolbarLeft {
      get {
        return (Int32) GetIndexedValue("ToolbarLeft", typeof(System.Int32));
      }
      set {
        baseHmiObject["ToolbarLeft"] = value;
      }
    }

    /// <summary>
    /// Toolbar top in pixels.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "0")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [Browsable(false)]


    // **** End of ValueType presentation
    #endregion

    public System.Int32 ToolbarTop {
      get {
        return (Int32) GetIndexedValue("ToolbarTop", typeof(System.Int32));
      }
      set {
        baseHmiObject["ToolbarTop"] = value;
      }
    }

    /// <summary>
    /// Toolbar width in pixels.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "0")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [Browsable(false)]


    // **** End of ValueType presentation
    #endregion

    public System.Int32 ToolbarWidth {
      get {
        return (Int32) GetIndexedValue("ToolbarWidth", typeof(System.Int32));
      }
      set {
        baseHmiObject["ToolbarWidth"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the coordinate of the top margin of the object's rectangle (in pixels).
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "0")]
    [RangeAttribute(MinValue = -32767, MaxValue = 32767)]


    // **** End of ValueType presentation
    #endregion
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]


    // **** Start of ValueType presentation
    [SupportedDynamicTypes(SupportedDynamicTypes.None)]
    [Category("UTAH_Layout")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Int32 Top {
      get {
        return (Int32) GetIndexedValue("Top", typeof(System.Int32));
      }
      set {
        baseHmiObject["Top"] = value;
      }
    }

    // Symmetric bounds of ±32767, the same as Left.
    public bool Top_IsValid(System.Int32 currentValue) {
      return currentValue >= -32767 && currentValue <= 32767;
    }

    /// <summary>
    /// Automatic generation of a first color of the button gradient.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "True")]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("ButtonFillStyle")]
    #region Attributes
    [Description("UseButtonFirstGradient")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    [RefreshProperties(RefreshProperties.Repaint)]
    #endregion

    public System.Boolean UseButtonFirstGradient {
      get {
        return (System.Boolean) GetIndexedValue("UseButtonFirstGradient", typeof(System.Boolean));
      }
      set {
        baseHmiObject["UseButtonFirstGradient"] = value;
      }
    }

    /// <summary>
    /// Automatic generation of the second-last color of the button gradient.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "True")]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("ButtonFillStyle")]
    #region Attributes
    [Description("UseButtonSecondGradient")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    [RefreshProperties(RefreshProperties.Repaint)]
    #endregion

    public System.Boolean UseButtonSecondGradient {
      get {
        return (System.Boolean) GetIndexedValue("UseButtonSecondGradient", typeof(System.Boolean));
      }
      set {
        baseHmiObject["UseButtonSecondGradient"] = value;
      }
    }

    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "false")]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("UTAH_Designs")]

    #region Attributes
    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Boolean UseDesignColorSchema {
      get {
        return (System.Boolean) GetIndexedValue("UseDesignColorSchema", typeof(System.Boolean));
      }
      set {
        baseHmiObject["UseDesignColorSchema"] = value;
      }
    }

    /// <summary>
    /// Automatic generation of a first color of the headline gradient.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "True")]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("TableHeaderFillStyle")]
    #region Attributes
    [Description("UseTableHeaderFirstGradient")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    [RefreshProperties(RefreshProperties.Repaint)]
    #endregion

    public System.Boolean UseTableHeaderFirstGradient {
      get {
        return (System.Boolean) GetIndexedValue("UseTableHeaderFirstGradient", typeof(System.Boolean));
      }
      set {
        baseHmiObject["UseTableHeaderFirstGradient"] = value;
      }
    }

    /// <summary>
    /// Automatic generation of a second-last headline gradient color.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "True")]


    // **** End of ValueType presentation
    #endregion
    [Browsable(true)]
    [Category("TableHeaderFillStyle")]
    #region Attributes
    [Description("UseTableHeaderSecondGradient")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    [RefreshProperties(RefreshProperties.Repaint)]
    #endregion

    public System.Boolean UseTableHeaderSecondGradient {
      get {
        return (System.Boolean) GetIndexedValue("UseTableHeaderSecondGradient", typeof(System.Boolean));
      }
      set {
        baseHmiObject["UseTableHeaderSecondGradient"] = value;
      }
    }

    /// <summary>
    /// Gets or sets a value that indicates whether the vertical scrollbar is displayed.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "True")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("VerticalScrollBar")]


    // **** Start of ValueType presentation
    [Browsable(false)]
    [Category("UTAH_Display")]
    [Description("CheckVerticalScrollBar")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    [RefreshProperties(RefreshProperties.All)]
    #endregion

    public System.Boolean VerticalScrollBarEnabled {
      get {
        return (System.Boolean) GetIndexedValue("VerticalScrollBarEnabled", typeof(System.Boolean));
      }
      set {
        baseHmiObject["VerticalScrollBarEnabled"] = value;
      }
    }

    /// <summary>
    /// Gets or sets a value that indicates whether vertical scrolling is enabled.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "True")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("VerticalScrolling")]


    // **** Start of ValueType presentation
    [Browsable(true)]
    [Category("UTAH_Display")]
    [Description("CheckVerticalScrolling")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    [RefreshProperties(RefreshProperties.All)]
    #endregion

    public System.Boolean VerticalScrollingEnabled {
      get {
        return (System.Boolean) GetIndexedValue("VerticalScrollingEnabled", typeof(System.Boolean));
      }
      set {
        baseHmiObject["VerticalScrollingEnabled"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the type of the message view (Complex and Line presentation).
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode), "Complex")]
    [Range(Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode.Complex)]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("ViewType")]


    // **** Start of ValueType presentation
    [Browsable(false)]
    [Category("UTAH_Layout")]


    // **** Start of Editor presentation logic

    [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    [RefreshProperties(RefreshProperties.All)]


    // **** Start of Converter presentation logic

    [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicModeTypeConverter))]

    // **** End of Converter presentation logic
    #endregion

    public Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode ViewType {
      get {
        // Only Complex passes validation, so the LineStatic and LineDynamic modes read back as the
        // default unless no default exists.
        Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode currentValue = (Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode) GetIndexedValue("ViewType", typeof(Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode));
        PropertyResults result = default(PropertyResults);
        if (!ViewType_IsValid(currentValue)) {
            object defaultValue = GetDefaultValue("ViewType", out result);
            if (result != PropertyResults.NoData)
                currentValue = (Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode) defaultValue;
        }
        return currentValue;
      }
      set {
        baseHmiObject["ViewType"] = value;
      }
    }

    // Accepts only Complex, matching the single-value Range attribute; ViewTypeForSaveStream
    // accepts all three modes.
    public bool ViewType_IsValid(Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode currentValue) {
      if (currentValue != Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode.Complex)
        return false;
      return true;
    }

    /// <summary>
    /// Gets or sets the type of the message view (Complex and Line presentation) for save
    ///  stream.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode), "Complex")]
    [Range(Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode.Complex, Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode.LineStatic, Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode.LineDynamic)]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [MapProperty("ViewTypeForSaveStream")]


    // **** Start of ValueType presentation
    [Browsable(false)]


    // **** Start of Converter presentation logic

    [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicModeTypeConverter))]

    // **** End of Converter presentation logic
    #endregion

    public Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode ViewTypeForSaveStream {
      get {
        // Accepts all three modes, so this can hold a line mode that ViewType would replace with
        // the default.
        Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode currentValue = (Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode) GetIndexedValue("ViewTypeForSaveStream", typeof(Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode));
        PropertyResults result = default(PropertyResults);
        if (!ViewTypeForSaveStream_IsValid(currentValue)) {
            object defaultValue = GetDefaultValue("ViewTypeForSaveStream", out result);
            if (result != PropertyResults.NoData)
                currentValue = (Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode) defaultValue;
        }
        return currentValue;
      }
      set {
        baseHmiObject["ViewTypeForSaveStream"] = value;
      }
    }

    // Keep this in step with the three values in the Range attribute.
    public bool ViewTypeForSaveStream_IsValid(Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode currentValue) {
      switch (currentValue) {
      case Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode.Complex:
        return true;
      case Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode.LineStatic:
        return true;
      case Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode.LineDynamic:
        return true;
      default:
        return false;
      }
    }

    /// <summary>
    /// Gets or sets the value indicating whether the object is visible.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "true")]


    // **** End of ValueType presentation
    #endregion
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]


    // **** Start of ValueType presentation
    [SupportedDynamicTypes(SupportedDynamicTypes.None)]
    [Browsable(false)]
    [Category("UTAH_Misc")]

    #region Attributes
    [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Boolean Visible {
      get {
        return (System.Boolean) GetIndexedValue("Visible", typeof(System.Boolean));
      }
      set {
        baseHmiObject["Visible"] = value;
      }
    }

    /// <summary>
    /// Gets or sets the width of the object in pixels.
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Int32), "280")]
    [RangeAttribute(MinValue = 0, MaxValue = 5000)]


    // **** End of ValueType presentation
    #endregion
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]


    // **** Start of ValueType presentation
    [SupportedDynamicTypes(SupportedDynamicTypes.None)]
    [Browsable(true)]
    [Category("UTAH_Layout")]
    #region Attributes
    // **** Start of Editor presentation logic

    [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]


    // **** End of Editor presentation logic
    #endregion

    public System.Int32 Width {
      get {
        return (Int32) GetIndexedValue("Width", typeof(System.Int32));
      }
      set {
        baseHmiObject["Width"] = value;
      }
    }

    // The range is 0..5000, the same as Height.
    public bool Width_IsValid(System.Int32 currentValue) {
      return currentValue >= 0 && currentValue <= 5000;
    }

    /// <summary>
    /// Message window is displayed
    /// </summary>
    #region Attributes
    // **** Start of ValueType presentation
    [DefaultValue(typeof(System.Boolean), "True")]


    // **** End of ValueType presentation
    #endregion
    #region Attributes
    [Browsable(false)]


    // **** Start of ValueType presentation
    [Category("UTAH_Window")]
    [Description("WindowMode")]
    #endregion

    public System.Boolean WindowMode {
      get {
        return (System.Boolean) GetIndexedValue("WindowMode", typeof(System.Boolean));
      }
      set {
        baseHmiObject["WindowMode"] = value;
      }
    }

  }
}
