/*
 * Exposes the alarm control's table body, header, sorting, time-base and toolbar settings as
 * designer properties that read from and write to a keyed property store. Each getter fetches its
 * value with GetIndexedValue under a string key. Color getters also pass that value through
 * base.GetNearestColor. Each setter writes the raw value into baseHmiObject under the same key, so
 * the literal in a getter and its setter must stay identical or writes will not be read back.
 * TimeBase is the only getter that validates the stored value, and the two ToolbarButton
 * properties are read-only.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.GraphX.UIEvents;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;



namespace Siemens.Welrator.Hmi.Utah.Device
{
public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_AlarmControl : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem {


#region DeviceRelevantMembers 

    /// <summary>
    /// Text color of the table body. The getter returns the result of base.GetNearestColor for the
    /// stored color. The setter stores the value as given, without that mapping.
    /// </summary>
    [DefaultValue(typeof(Color), "Black")]
    [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Colors)]
    [Category("UTAH_Table/Body")]
    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ColorToRGBConverter))]
    [MapProperty("TableForeColor")]
    public Color TableForeColor {
      // The (Color) cast unboxes the stored object, so a stored value of another type throws
      // InvalidCastException rather than being converted.
      get { return base.GetNearestColor((Color)GetIndexedValue("TableForeColor", typeof(System.Drawing.Color))); }

      set { baseHmiObject["TableForeColor"] = value; }
    }

    /// <summary>
    /// Second body text color, kept under its own key "TableForeColor2" and independent of
    /// TableForeColor.
    /// </summary>
    [DefaultValue(typeof(Color), "Black")]
    [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Colors)]
    [Category("UTAH_Table/Body")]
    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ColorToRGBConverter))]
    [MapProperty("TableForeColor2")]
    public Color TableForeColor2 {
      get { return base.GetNearestColor((Color)GetIndexedValue("TableForeColor2", typeof(System.Drawing.Color))); }

      set { baseHmiObject["TableForeColor2"] = value; }
    }

    /// <summary>
    /// Unlike its neighbours this property carries no MapProperty attribute. Its Range attribute
    /// lists the same three members that TimeBase_IsValid accepts.
    /// </summary>
    [DefaultValue(typeof(TimeBase), "DeviceSetting")]
    [Range(TimeBase.DeviceSetting,  TimeBase.Local,  TimeBase.RTClient)]
    [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Number)]
    [Category("UTAH_General")]
    [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(UIEnumTypeConverter))]
    public TimeBase TimeBase {
      get { 
        // Casting to an enum does not check membership, so an integer stored under "TimeBase" that
        // matches no named member still arrives here as a TimeBase value.
        TimeBase currentValue = (TimeBase)GetIndexedValue("TimeBase", typeof(TimeBase));
        PropertyResults res = PropertyResults.Ok;
// A stored value outside DeviceSetting, Local and RTClient is replaced by the registered default
// rather than handed to callers.
if(!TimeBase_IsValid((TimeBase)currentValue))
         {  
            object value_13 = this.GetDefaultValue("TimeBase", out res);
              // If the default lookup reports anything other than PropertyResults.Ok, execution
              // falls through and the invalid stored value is returned unchanged.
              if (res == PropertyResults.Ok)
                     { return (TimeBase) value_13; }
         }
        return currentValue;

    }

      set { baseHmiObject["TimeBase"] = value; }
    }

    /// <summary>
    /// Validity test used by the TimeBase getter. It returns true for exactly the three listed
    /// members and false for any other value of the enum type.
    /// </summary>
    public bool TimeBase_IsValid(TimeBase currentValue)
    { 
        // Each listed case breaks out of the switch to reach return true. Only the default branch
        // returns false.
        switch (currentValue)
          { 
              case TimeBase.DeviceSetting:break;
              
              case TimeBase.Local:break;
              
              case TimeBase.RTClient:break;
              
              default: return false;
          };

     return true;
    }

    /// <summary>
    /// Header background color. It follows the same read-map-return and raw-write pattern as the
    /// other color properties.
    /// </summary>
    [DefaultValue(typeof(Color), "0xEFEBDE")]
    [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Colors)]
    [Category("UTAH_Table/Header")]
    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ColorToRGBConverter))]
    [MapProperty("TitleColor")]
    public Color TitleColor {
      get { return base.GetNearestColor((Color)GetIndexedValue("TitleColor", typeof(System.Drawing.Color))); }

      set { baseHmiObject["TitleColor"] = value; }
    }

    /// <summary>
    /// The getter unboxes the stored object to bool, so a null or non-boolean entry under
    /// "TitleCut" throws instead of yielding false.
    /// </summary>
    [DefaultValue(typeof(Boolean), "false")]
    [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Colors)]
    [Category("UTAH_Table/Header")]
    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
    [MapProperty("TitleCut")]
    public bool TitleCut  {
      get { return (Boolean)(Boolean)GetIndexedValue("TitleCut", typeof(System.Boolean)); }

      set { baseHmiObject["TitleCut"] = value; }
    }

    [DefaultValue(typeof(Color), "0xACA899")]
    [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Colors)]
    [Category("UTAH_Table/Header")]
    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ColorToRGBConverter))]
    [MapProperty("TitleDarkShadowColor")]
    public Color TitleDarkShadowColor {
      get { return base.GetNearestColor((Color)GetIndexedValue("TitleDarkShadowColor", typeof(System.Drawing.Color))); }

      set { baseHmiObject["TitleDarkShadowColor"] = value; }
    }

    [DefaultValue(typeof(Color), "Black")]
    [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Colors)]
    [Category("UTAH_Table/Header")]
    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ColorToRGBConverter))]
    [MapProperty("TitleForeColor")]
    public Color TitleForeColor {
      get { return base.GetNearestColor((Color)GetIndexedValue("TitleForeColor", typeof(System.Drawing.Color))); }

      set { baseHmiObject["TitleForeColor"] = value; }
    }

    /// <summary>
    /// Grid line color for the header, listed under the Grid category rather than Header.
    /// </summary>
    [DefaultValue(typeof(Color), "0x7E7D68")]
    [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Colors)]
    [Category("UTAH_Table/Grid")]
    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ColorToRGBConverter))]
    [MapProperty("TitleGridLineColor")]
    public Color TitleGridLineColor {
      get { return base.GetNearestColor((Color)GetIndexedValue("TitleGridLineColor", typeof(System.Drawing.Color))); }

      set { baseHmiObject["TitleGridLineColor"] = value; }
    }

    [DefaultValue(typeof(Color), "White")]
    [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Colors)]
    [Category("UTAH_Table/Header")]
    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ColorToRGBConverter))]
    [MapProperty("TitleLightShadowColor")]
    public Color TitleLightShadowColor {
      get { return base.GetNearestColor((Color)GetIndexedValue("TitleLightShadowColor", typeof(System.Drawing.Color))); }

      set { baseHmiObject["TitleLightShadowColor"] = value; }
    }

    /// <summary>
    /// Selects which trigger sorts the table from the header. Unlike TimeBase, the getter does not
    /// validate the stored enum value.
    /// </summary>
    [DefaultValue(typeof(GridSortTrigger), "MouseDoubleClick")]
    [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Colors)]
    [Category("UTAH_Table/Sorting")]
    [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(UIEnumTypeConverter))]
    [MapProperty("TitleSort")]
    public GridSortTrigger TitleSort  {
      get { return (GridSortTrigger)GetIndexedValue("TitleSort", typeof(GridSortTrigger)); }

      set { baseHmiObject["TitleSort"] = value; }
    }

    /// <summary>
    /// Header drawing style. The stored value is cast to GridHeaderStyle without any membership
    /// check.
    /// </summary>
    [DefaultValue(typeof(GridHeaderStyle), "Flat")]
    [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Colors)]
    [Category("UTAH_Table/Header")]
    [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(UIEnumTypeConverter))]
    [MapProperty("TitleStyle")]
    public GridHeaderStyle TitleStyle  {
      get { return (GridHeaderStyle)GetIndexedValue("TitleStyle", typeof(GridHeaderStyle)); }

      set { baseHmiObject["TitleStyle"] = value; }
    }

    /// <summary>
    /// Where the toolbar is placed. The value is returned exactly as cast from the store, with the
    /// same unchecked enum pattern as TitleSort.
    /// </summary>
    [DefaultValue(typeof(ToolbarPosition), "Top")]
    [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Colors)]
    [Category("Toolbar/General")]
    [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(UIEnumTypeConverter))]
    [MapProperty("ToolbarAlignment")]
    public ToolbarPosition ToolbarAlignment {
      get { return (ToolbarPosition)GetIndexedValue("ToolbarAlignment", typeof(ToolbarPosition)); }

      set { baseHmiObject["ToolbarAlignment"] = value; }
    }

    /// <summary>
    /// Toolbar background color, mapped through GetNearestColor on read like the table colors.
    /// </summary>
    [DefaultValue(typeof(Color), "0xECE9D8")]
    [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Colors)]
    [Category("Toolbar/General")]
    [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ColorToRGBConverter))]
    [MapProperty("ToolbarBackColor")]
    public Color ToolbarBackColor {
      get { return base.GetNearestColor((Color)GetIndexedValue("ToolbarBackColor", typeof(System.Drawing.Color))); }

      set { baseHmiObject["ToolbarBackColor"] = value; }
    }
    /// <summary>
    /// Has no setter, so its value cannot be assigned through this property and only reflects what
    /// is already in the store.
    /// </summary>
    [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Colors)]
    [Category("Toolbar/Buttons")]
    [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
    public Boolean ToolbarButtonActive {
      get { return (Boolean)(Boolean)GetIndexedValue("ToolbarButtonActive", typeof(System.Boolean)); }
    }

    [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Colors)]
    [Category("Toolbar/Buttons")]
    public System.String ToolbarButtonAdd {
      // Uses "as String", so a stored value that is not a string yields null instead of throwing,
      // unlike the casts in the other getters.
      get { return GetIndexedValue("ToolbarButtonAdd", typeof(System.String)) as String; }
    }
#endregion 
}
}
