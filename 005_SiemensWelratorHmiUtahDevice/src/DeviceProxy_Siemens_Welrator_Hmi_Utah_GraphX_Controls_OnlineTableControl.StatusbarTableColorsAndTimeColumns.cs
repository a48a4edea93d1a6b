/*
 * Exposes one screen item's status bar, text format, tab order, table body colors, time base and
 * time column settings as typed properties on a device proxy. Every getter reads a named entry
 * through GetIndexedValue and casts it to the property's type. Settable properties write back
 * through the baseHmiObject indexer under the same string key. Colors and the font pass through
 * GetNearestColor or GetNearestFont before being returned. TimeBase is the only property that
 * checks its value, replacing one outside its allowed set with the registered default when one
 * exists.
 */
using System;
using System.ComponentModel;

using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.Base.Globalization;
using Siemens.Welrator.Hmi.Utah.Common.Base.CommonBrowser;
using Siemens.Welrator.Hmi.Utah.Common.Base.PropertyBrowser;
using Siemens.Welrator.Hmi.Utah.Common.Base.UIColors;
using Siemens.Welrator.Hmi.Utah.Common.Base.UIFonts;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using System.Drawing.Design;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using System.Drawing;
using Siemens.Welrator.Hmi.Utah.Xml;
using Siemens.Welrator.Hmi.Utah.Common.OnlineDiagnostics;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;

namespace Siemens.Welrator.Hmi.Utah.Device
{
    public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_OnlineTableControl : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem 
   {
       /// <summary>
       /// Read-only width of status bar elements: there is no setter, so this proxy cannot change
       /// it, even though a spin editor is declared for property grids.
       /// </summary>
       [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ValueRuntimeTags)]
       [Category("UTAH_Statusbar/Elements")]
       [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
       public int StatusbarElementWidth
       {
            get
            {
                int rsValue;
                // The cast unboxes the returned object, so it throws unless GetIndexedValue hands
                // back a boxed int; a null result raises NullReferenceException.
                rsValue = (int)GetIndexedValue("StatusbarElementWidth", typeof(int));
                return rsValue;
            }
       }
       
       /// <summary>
       /// Status bar font; the getter adjusts the stored font through GetNearestFont, while the
       /// setter stores the value exactly as given.
       /// </summary>
       [FontStyleRange]
       [NoCache(true)]
       [MapProperty("StatusbarFont")]
       [SupportedDynamicTypesAttribute(SupportedDynamicTypes.None)]
       [HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
       [Category("UTAH_TextFormat")]
       [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(UITypeEditor))]
       [DefaultValue(typeof(System.Drawing.Font), "Tahoma, 16px")]
       [TypeConverter(typeof(UIFontTypeConverter))]
       public System.Drawing.Font StatusbarFont
       {
            get
            {
                System.Drawing.Font rsValue;
                // The as cast turns a null or non-Font result into null instead of throwing, so
                // GetNearestFont must cope with a null argument.
                rsValue = base.GetNearestFont(GetIndexedValue("StatusbarFont", typeof(System.Drawing.Font)) as System.Drawing.Font);
                return rsValue;
            }
            set
            {
                // The indexer key has to match the key read by GetIndexedValue and the MapProperty
                // name, or a written value would not be read back.
                baseHmiObject["StatusbarFont"] = value;
            }
       }
       
       /// <summary>
       /// Text color of the status bar; unlike the time column color further down, the stored color
       /// is passed through GetNearestColor before it is returned.
       /// </summary>
       [MapProperty("StatusbarFontColor")]
       [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ValueRuntimeTags)]
       [Category("UTAH_TextFormat")]
       [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
       [DefaultValue(typeof(System.Drawing.Color), "0x000000")]
       [TypeConverter(typeof(ColorToRGBConverter))]
       public System.Drawing.Color StatusbarFontColor
       {
            get
            {
                System.Drawing.Color rsValue;
                // A null or differently typed result makes this unboxing cast throw before
                // GetNearestColor is reached.
                rsValue = base.GetNearestColor((System.Drawing.Color)GetIndexedValue("StatusbarFontColor", typeof(System.Drawing.Color)));
                return rsValue;
            }
            set
            {
                baseHmiObject["StatusbarFontColor"] = value;
            }
       }
       
       /// <summary>
       /// Turns status bar tooltips on or off; like the other bool flags, the getter unboxes the
       /// stored value directly.
       /// </summary>
       [MapProperty("StatusbarShowTooltips")]
       [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ValueRuntimeTags)]
       [Category("UTAH_Statusbar/General")]
       [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
       [DefaultValue(typeof(bool), "True")]
       public bool StatusbarShowTooltips
       {
            get
            {
                bool rsValue;
                rsValue = (bool)GetIndexedValue("StatusbarShowTooltips", typeof(bool));
                return rsValue;
            }
            set
            {
                baseHmiObject["StatusbarShowTooltips"] = value;
            }
       }
       
       /// <summary>
       /// Read-only status bar text; the as cast yields null both when no value is stored and when
       /// the stored value is not a string.
       /// </summary>
       [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ValueRuntimeTags)]
       [Category("UTAH_Statusbar/General")]
       public string StatusbarText
       {
            get
            {
                string rsValue;
                // Callers of StatusbarText must therefore handle a null string.
                rsValue = GetIndexedValue("StatusbarText", typeof(string)) as string;
                return rsValue;
            }
       }
       
       /// <summary>
       /// Decides whether the status bar uses a background color; stored and read under the key
       /// StatusbarUseBackColor.
       /// </summary>
       [MapProperty("StatusbarUseBackColor")]
       [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ValueRuntimeTags)]
       [Category("UTAH_Statusbar/General")]
       [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
       [DefaultValue(typeof(bool), "False")]
       public bool StatusbarUseBackColor
       {
            get
            {
                bool rsValue;
                rsValue = (bool)GetIndexedValue("StatusbarUseBackColor", typeof(bool));
                return rsValue;
            }
            set
            {
                baseHmiObject["StatusbarUseBackColor"] = value;
            }
       }
       
       /// <summary>
       /// Shows or hides the status bar; the default declared for property grids is True.
       /// </summary>
       [DefaultValue(typeof(bool), "True")]
       [MapProperty("StatusbarVisible")]
       [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ValueRuntimeTags)]
       [Category("UTAH_Statusbar/General")]
       [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
       public bool StatusbarVisible
       {
            get
            {
                bool rsValue;
                rsValue = (bool)GetIndexedValue("StatusbarVisible", typeof(bool));
                return rsValue;
            }
            set
            {
                baseHmiObject["StatusbarVisible"] = value;
            }
       }
       
       /// <summary>
       /// Tab position of the item, hidden from the property browser and raising a property-changed
       /// event; the declared default is 1.
       /// </summary>
       [PropertyChangedEvent()]
       [Browsable(false)]
       [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ValueRuntimeTags)]
       [Category("UTAH_General")]
       [DefaultValue(1)]
       public int TabIndex
       {
            get
            {
                int rsValue;
                rsValue = (int)GetIndexedValue("TabIndex", typeof(int));
                return rsValue;
            }
            set
            {
                baseHmiObject["TabIndex"] = value;
            }
       }
       
       /// <summary>
       /// A second tab index, also hidden and event-raising, with a declared default of -1 and no
       /// dynamic tag support.
       /// </summary>
       [PropertyChangedEvent()]
       [Browsable(false)]
       [SupportedDynamicTypesAttribute(SupportedDynamicTypes.None)]
       [DefaultValue((Int32)( - 1))]
       public int TabIndexAlpha
       {
            get
            {
                int rsValue;
                rsValue = (int)GetIndexedValue("TabIndexAlpha", typeof(int));
                return rsValue;
            }
            set
            {
                baseHmiObject["TabIndexAlpha"] = value;
            }
       }
       
       /// <summary>
       /// First of four table body colors (TableColor, TableColor2, TableForeColor,
       /// TableForeColor2) that share one pattern: unbox the stored Color, adjust it through
       /// GetNearestColor, and write the raw value back through the indexer.
       /// </summary>
       [MapProperty("TableColor")]
       [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ValueRuntimeTags)]
       [Category("UTAH_Table/Body")]
       [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
       [DefaultValue(typeof(System.Drawing.Color), "White")]
       [TypeConverter(typeof(ColorToRGBConverter))]
       public System.Drawing.Color TableColor
       {
            get
            {
                System.Drawing.Color rsValue;
                rsValue = base.GetNearestColor((System.Drawing.Color)GetIndexedValue("TableColor", typeof(System.Drawing.Color)));
                return rsValue;
            }
            set
            {
                baseHmiObject["TableColor"] = value;
            }
       }
       
       /// <summary>
       /// Second table body background color, declared default 0xF0F0F0, next to White for
       /// TableColor.
       /// </summary>
       [MapProperty("TableColor2")]
       [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ValueRuntimeTags)]
       [Category("UTAH_Table/Body")]
       [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
       [DefaultValue(typeof(System.Drawing.Color), "0xF0F0F0")]
       [TypeConverter(typeof(ColorToRGBConverter))]
       public System.Drawing.Color TableColor2
       {
            get
            {
                System.Drawing.Color rsValue;
                rsValue = base.GetNearestColor((System.Drawing.Color)GetIndexedValue("TableColor2", typeof(System.Drawing.Color)));
                return rsValue;
            }
            set
            {
                baseHmiObject["TableColor2"] = value;
            }
       }
       
       [MapProperty("TableForeColor")]
       [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ValueRuntimeTags)]
       [Category("UTAH_Table/Body")]
       [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
       [DefaultValue(typeof(System.Drawing.Color), "Black")]
       [TypeConverter(typeof(ColorToRGBConverter))]
       public System.Drawing.Color TableForeColor
       {
            get
            {
                System.Drawing.Color rsValue;
                rsValue = base.GetNearestColor((System.Drawing.Color)GetIndexedValue("TableForeColor", typeof(System.Drawing.Color)));
                return rsValue;
            }
            set
            {
                baseHmiObject["TableForeColor"] = value;
            }
       }
       
       /// <summary>
       /// Second foreground color, with the same Black default as TableForeColor.
       /// </summary>
       [MapProperty("TableForeColor2")]
       [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ValueRuntimeTags)]
       [Category("UTAH_Table/Body")]
       [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
       [DefaultValue(typeof(System.Drawing.Color), "Black")]
       [TypeConverter(typeof(ColorToRGBConverter))]
       public System.Drawing.Color TableForeColor2
       {
            get
            {
                System.Drawing.Color rsValue;
                rsValue = base.GetNearestColor((System.Drawing.Color)GetIndexedValue("TableForeColor2", typeof(System.Drawing.Color)));
                return rsValue;
            }
            set
            {
                baseHmiObject["TableForeColor2"] = value;
            }
       }
       
       /// <summary>
       /// The values in RangeAttribute are the same three that TimeBase_IsValid accepts; if one
       /// list gains a member, the other must too, or the getter would replace that member with the
       /// default.
       /// </summary>
       [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.TimeBase), "DeviceSetting")]
       [RangeAttribute(new object[] { Siemens.Welrator.Hmi.Utah.GraphX.TimeBase.DeviceSetting, Siemens.Welrator.Hmi.Utah.GraphX.TimeBase.Ms, Siemens.Welrator.Hmi.Utah.GraphX.TimeBase.Ns })]
       [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ValueRuntimeTags | SupportedDynamicTypes.EnumRuntimeTags)]
       [TypeConverter(typeof(UIEnumTypeConverter))]
       [Category("UTAH_General")]
       [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
       public Siemens.Welrator.Hmi.Utah.GraphX.TimeBase TimeBase
       {
            get
            {
                Siemens.Welrator.Hmi.Utah.GraphX.TimeBase rsValue;
                rsValue = (Siemens.Welrator.Hmi.Utah.GraphX.TimeBase)GetIndexedValue("TimeBase", typeof(Siemens.Welrator.Hmi.Utah.GraphX.TimeBase));
                // propResult starts at its default and is only set when validation fails and
                // GetDefaultValue is called.
                PropertyResults propResult = default(PropertyResults);
                // Example: a stored value outside DeviceSetting, Ms and Ns, such as an integer
                // cast to the enum, fails this check and triggers the default lookup.
                if (!TimeBase_IsValid(rsValue))
                {
                    object reqTimeBase = GetDefaultValue("TimeBase", out propResult);
                    // If no default is registered for TimeBase, the stored value is returned
                    // unchanged even though it failed validation.
                    if (propResult != PropertyResults.PropertyNotFound)
                    {
                        // The unboxing cast assumes the registered default is a boxed TimeBase;
                        // any other type throws here.
                        rsValue = (Siemens.Welrator.Hmi.Utah.GraphX.TimeBase)reqTimeBase;
                    }
                }
                return rsValue;
            }
            set
            {
                baseHmiObject["TimeBase"] = value;
            }
       }
       
       /// <summary>
       /// Accepts exactly DeviceSetting, Ms and Ns and rejects every other value of the enum type;
       /// the TimeBase getter uses it to decide whether to fall back.
       /// </summary>
       public bool TimeBase_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.TimeBase currentValue)
       {
            if ((currentValue != Siemens.Welrator.Hmi.Utah.GraphX.TimeBase.DeviceSetting) && (currentValue != Siemens.Welrator.Hmi.Utah.GraphX.TimeBase.Ms) && (currentValue != Siemens.Welrator.Hmi.Utah.GraphX.TimeBase.Ns))
            {
                return false;
            }
            return true;
       }
       
       /// <summary>
       /// The time column properties from here to the end are read-only on this proxy and differ
       /// only in key name and target type.
       /// </summary>
       [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ValueRuntimeTags)]
       [Category("UTAH_TimeColumn")]
       [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
       public bool TimeColumnActualize
       {
            get
            {
                bool rsValue;
                // Unboxes the stored flag directly, so a missing value throws instead of reading
                // as false.
                rsValue = (bool)GetIndexedValue("TimeColumnActualize", typeof(bool));
                return rsValue;
            }
       }
       
       [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ValueRuntimeTags)]
       [Category("UTAH_TimeColumn")]
       public string TimeColumnAdd
       {
            get
            {
                string rsValue;
                // Returns null both when no string is stored and when the stored value has another
                // type.
                rsValue = GetIndexedValue("TimeColumnAdd", typeof(string)) as string;
                return rsValue;
            }
       }
       
       [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ValueRuntimeTags)]
       [Category("UTAH_TimeColumn")]
       public Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment TimeColumnAlignment
       {
            get
            {
                Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment rsValue;
                // Unboxing to the HorizontalAlignment enum works only if the stored object is a
                // boxed value of that enum type.
                rsValue = (Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment)GetIndexedValue("TimeColumnAlignment", typeof(Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment));
                return rsValue;
            }
       }
       
       /// <summary>
       /// The editor is named by an assembly-qualified string, not by typeof, so renaming or moving
       /// that type is not caught at compile time.
       /// </summary>
       [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ValueRuntimeTags)]
       [Category("UTAH_TimeColumn")]
       [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
       [TypeConverter(typeof(ColorToRGBConverter))]
       public System.Drawing.Color TimeColumnBackColor
       {
            get
            {
                System.Drawing.Color rsValue;
                // Unlike the table and status bar colors, this value is returned without
                // GetNearestColor.
                rsValue = (System.Drawing.Color)GetIndexedValue("TimeColumnBackColor", typeof(System.Drawing.Color));
                return rsValue;
            }
       }
       
       [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ValueRuntimeTags)]
       [Category("UTAH_TimeColumn")]
       public System.DateTime TimeColumnBeginTime
       {
            get
            {
                System.DateTime rsValue;
                // Unboxes a DateTime; a null result throws rather than giving DateTime.MinValue.
                rsValue = (DateTime)GetIndexedValue("TimeColumnBeginTime", typeof(System.DateTime));
                return rsValue;
            }
       }
       
       [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ValueRuntimeTags)]
       [Category("UTAH_TimeColumn")]
       public string TimeColumnCaption
       {
            get
            {
                string rsValue;
                rsValue = GetIndexedValue("TimeColumnCaption", typeof(string)) as string;
                return rsValue;
            }
       }
       
       /// <summary>
       /// Read-only count with a spin editor attached; the getter unboxes a stored int.
       /// </summary>
       [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ValueRuntimeTags)]
       [Category("UTAH_TimeColumn")]
       [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
       public int TimeColumnCount
       {
            get
            {
                int rsValue;
                rsValue = (int)GetIndexedValue("TimeColumnCount", typeof(int));
                return rsValue;
            }
       }
       
       [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ValueRuntimeTags)]
       [Category("UTAH_TimeColumn")]
       public string TimeColumnDateFormat
       {
            get
            {
                string rsValue;
                // The date format string comes back as stored, or null, with no check of its
                // pattern here.
                rsValue = GetIndexedValue("TimeColumnDateFormat", typeof(string)) as string;
                return rsValue;
            }
       }
       
       [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ValueRuntimeTags)]
       [Category("UTAH_TimeColumn")]
       public System.DateTime TimeColumnEndTime
       {
            get
            {
                System.DateTime rsValue;
                // No ordering between TimeColumnBeginTime and TimeColumnEndTime is enforced; each
                // is read on its own.
                rsValue = (DateTime)GetIndexedValue("TimeColumnEndTime", typeof(System.DateTime));
                return rsValue;
            }
       }
   }
}
