/*
 * Exposes the toolbar, layout, table-color and value-column settings of an online table screen
 * item as typed properties, each backed by a named entry on an underlying HMI object. Every
 * writable property stores the assigned value through the baseHmiObject indexer, and every getter
 * reads back through GetIndexedValue, using the same key string as the property name and passing
 * the type it expects. Properties without a setter are read-only through this proxy and only
 * return what GetIndexedValue yields. System.ComponentModel attributes place each property under a
 * property-grid category and choose its editor. The two _IsValid methods test a candidate integer
 * against the same bounds that the matching RangeAttribute declares.
 */
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;

namespace Siemens.Welrator.Hmi.Utah.Device
{
    public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_OnlineTableControl : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem 
    {
        /// <summary>
        /// Category strings with a slash, such as "Toolbar/Buttons", group the property in the
        /// property grid. The Editor and TypeConverter attributes name the grid-cell editor and the
        /// converter used to show this collection there.
        /// </summary>
        [System.ComponentModel.Category("Toolbar/Buttons")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.UIControlToolbarButtonGridEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.ChildCollectionTypeConverter))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.IgnoreReferenceAttribute()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.IgnoreForScriptingAttribute()]
        public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper ToolbarButtons
        {
            set
            {
                // The wrapper object itself is stored under the key. The getter below reads the
                // same "ToolbarButtons" key, so the two literals must stay identical or reads and
                // writes will refer to different entries.
                baseHmiObject["ToolbarButtons"] = value;
            }
            get
            {
                // The `as` cast turns any returned object that is not a CoreCollectionWrapper into
                // null instead of throwing. Callers must therefore handle a null collection as
                // well as an empty one.
                return (this.GetIndexedValue("ToolbarButtons", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper)) as Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper);
            }
        }
        
        /// <summary>
        /// This property is read-only through the proxy and has no setter. It can be observed but
        /// not assigned here, unlike the toolbar flags further down.
        /// </summary>
        [System.ComponentModel.Category("Toolbar/Buttons")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [SupportedDynamicTypes(((SupportedDynamicTypes)(11)))]
        public System.Boolean ToolbarButtonUserDefined
        {
            get
            {
                // An unboxing cast to bool throws NullReferenceException when GetIndexedValue
                // returns null, and InvalidCastException when it returns a boxed non-bool. Unlike
                // the `as` casts used for strings, this getter cannot fall back to null.
                return ((bool)(this.GetIndexedValue("ToolbarButtonUserDefined", typeof(bool))));
            }
        }
        
        [System.ComponentModel.Category("Toolbar/Buttons")]
        [SupportedDynamicTypes(((SupportedDynamicTypes)(11)))]
        public System.String ToolbarButtonTooltipText
        {
            get
            {
                // With `as string`, a null or non-string result yields null, so a missing tooltip
                // text reaches callers as null rather than as an exception.
                return (this.GetIndexedValue("ToolbarButtonTooltipText", typeof(string)) as string);
            }
        }
        
        [System.ComponentModel.Category("Toolbar/Buttons")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [SupportedDynamicTypes(((SupportedDynamicTypes)(11)))]
        public System.Boolean ToolbarButtonVisible
        {
            get
            {
                return ((bool)(this.GetIndexedValue("ToolbarButtonVisible", typeof(bool))));
            }
        }
        
        /// <summary>
        /// DefaultValue only tells designers which value counts as unchanged, for bold display and
        /// reset. It does not initialise the entry, so the getter still returns whatever the
        /// underlying object holds.
        /// </summary>
        [System.ComponentModel.Category("Toolbar/General")]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [SupportedDynamicTypes(((SupportedDynamicTypes)(11)))]
        [MapPropertyAttribute("ToolbarShowTooltips")]
        public System.Boolean ToolbarShowTooltips
        {
            set
            {
                // The setter writes the value without any check. Any bool is accepted, and the
                // getter reads it back under the same key.
                baseHmiObject["ToolbarShowTooltips"] = value;
            }
            get
            {
                return ((bool)(this.GetIndexedValue("ToolbarShowTooltips", typeof(bool))));
            }
        }
        
        [System.ComponentModel.Category("Toolbar/General")]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [SupportedDynamicTypes(((SupportedDynamicTypes)(11)))]
        [MapPropertyAttribute("ToolbarUseBackColor")]
        public System.Boolean ToolbarUseBackColor
        {
            set
            {
                baseHmiObject["ToolbarUseBackColor"] = value;
            }
            get
            {
                return ((bool)(this.GetIndexedValue("ToolbarUseBackColor", typeof(bool))));
            }
        }
        
        /// <summary>
        /// Browsable(true) marks this property as shown in the grid. That is also the framework
        /// default for properties that carry no Browsable attribute, such as the neighbouring ones.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Toolbar/General")]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [SupportedDynamicTypes(((SupportedDynamicTypes)(11)))]
        [MapPropertyAttribute("ToolbarUseHotKeys")]
        public System.Boolean ToolbarUseHotKeys
        {
            set
            {
                baseHmiObject["ToolbarUseHotKeys"] = value;
            }
            get
            {
                return ((bool)(this.GetIndexedValue("ToolbarUseHotKeys", typeof(bool))));
            }
        }
        
        [System.ComponentModel.Category("Toolbar/General")]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [SupportedDynamicTypes(((SupportedDynamicTypes)(11)))]
        [MapPropertyAttribute("ToolbarVisible")]
        public System.Boolean ToolbarVisible
        {
            set
            {
                baseHmiObject["ToolbarVisible"] = value;
            }
            get
            {
                return ((bool)(this.GetIndexedValue("ToolbarVisible", typeof(bool))));
            }
        }
        
        /// <summary>
        /// The RangeAttribute bounds here are the same ones that Top_IsValid hard-codes. If either
        /// is changed, the other must be changed to match so the attribute and the check agree.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Layout")]
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEvent()]
        [RangeAttribute(MinValue=-32767, MaxValue=32767)]
        [SupportedDynamicTypes(((SupportedDynamicTypes)(11)))]
        public System.Int32 Top
        {
            set
            {
                // The setter stores the int directly and does not call Top_IsValid. A value
                // outside -32767..32767 is written as given unless the caller checks it first.
                baseHmiObject["Top"] = value;
            }
            get
            {
                // The unboxing cast to int throws if the stored value is null or boxed as another
                // numeric type, such as short or long. It does not convert between numeric types.
                return ((int)(this.GetIndexedValue("Top", typeof(int))));
            }
        }
        /// <summary>
        /// Tests only the argument and does not read the current Top. For example, -32767 and 32767
        /// return true, while -32768 and 32768 return false. The lower bound is one above
        /// Int16.MinValue, so the accepted range is symmetric.
        /// </summary>
        public bool Top_IsValid(System.Int32 currentValue)
        {
            return  currentValue >= -32767 && currentValue <= 32767;
        }
        
        /// <summary>
        /// The table body and header flags below follow the same pattern: the setter writes the
        /// key, the getter reads and unboxes it, and DefaultValue gives the designer's reset value.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Table/Body")]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [SupportedDynamicTypes(((SupportedDynamicTypes)(11)))]
        [MapPropertyAttribute("UseColumnBackColor")]
        public System.Boolean UseColumnBackColor
        {
            set
            {
                baseHmiObject["UseColumnBackColor"] = value;
            }
            get
            {
                return ((bool)(this.GetIndexedValue("UseColumnBackColor", typeof(bool))));
            }
        }
        
        [System.ComponentModel.Category("UTAH_Table/Body")]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [SupportedDynamicTypes(((SupportedDynamicTypes)(11)))]
        [MapPropertyAttribute("UseColumnForeColor")]
        public System.Boolean UseColumnForeColor
        {
            set
            {
                baseHmiObject["UseColumnForeColor"] = value;
            }
            get
            {
                return ((bool)(this.GetIndexedValue("UseColumnForeColor", typeof(bool))));
            }
        }
        
        [System.ComponentModel.Category("UTAH_Table/Header")]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [SupportedDynamicTypes(((SupportedDynamicTypes)(11)))]
        [MapPropertyAttribute("UseSelectedTitleColor")]
        public System.Boolean UseSelectedTitleColor
        {
            set
            {
                baseHmiObject["UseSelectedTitleColor"] = value;
            }
            get
            {
                return ((bool)(this.GetIndexedValue("UseSelectedTitleColor", typeof(bool))));
            }
        }
        
        /// <summary>
        /// The key "UseTableColor2" is used verbatim in the MapPropertyAttribute, the setter and
        /// the getter.
        /// </summary>
        [System.ComponentModel.Category("UTAH_Table/Body")]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [SupportedDynamicTypes(((SupportedDynamicTypes)(11)))]
        [MapPropertyAttribute("UseTableColor2")]
        public System.Boolean UseTableColor2
        {
            set
            {
                baseHmiObject["UseTableColor2"] = value;
            }
            get
            {
                return ((bool)(this.GetIndexedValue("UseTableColor2", typeof(bool))));
            }
        }
        
        /// <summary>
        /// The value-column properties from here on are read-only apart from ValueColumnIndex.
        /// Their getters only fetch the entry under their own key and cast it to the declared type.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueColumn")]
        [SupportedDynamicTypes(((SupportedDynamicTypes)(11)))]
        public System.String ValueColumnAdd
        {
            get
            {
                return (this.GetIndexedValue("ValueColumnAdd", typeof(string)) as string);
            }
        }
        
        [System.ComponentModel.Category("UTAH_ValueColumn")]
        [SupportedDynamicTypes(((SupportedDynamicTypes)(11)))]
        public Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment ValueColumnAlignment
        {
            get
            {
                // Unboxing to the HorizontalAlignment enum succeeds for a boxed
                // HorizontalAlignment or a boxed value of its underlying integral type. It throws
                // on null or on any other type.
                return ((Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment)(this.GetIndexedValue("ValueColumnAlignment", typeof(Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment))));
            }
        }
        
        [System.ComponentModel.Category("UTAH_ValueColumn")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [SupportedDynamicTypes(((SupportedDynamicTypes)(11)))]
        public System.Boolean ValueColumnAutoPrecisions
        {
            get
            {
                return ((bool)(this.GetIndexedValue("ValueColumnAutoPrecisions", typeof(bool))));
            }
        }
        
        /// <summary>
        /// This editor is named by an assembly-qualified type string rather than typeof, so the
        /// type is resolved by name when the editor is requested. A rename of that type or assembly
        /// would go unnoticed until runtime.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueColumn")]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi" +
            ".Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [SupportedDynamicTypes(((SupportedDynamicTypes)(11)))]
        public System.Drawing.Color ValueColumnBackColor
        {
            get
            {
                // System.Drawing.Color is a struct, so a null result makes this cast throw rather
                // than produce Color.Empty. The ColorToRGBConverter attribute above only affects
                // how the grid converts and shows the value.
                return ((System.Drawing.Color)(this.GetIndexedValue("ValueColumnBackColor", typeof(System.Drawing.Color))));
            }
        }
        
        [System.ComponentModel.Category("UTAH_ValueColumn")]
        [SupportedDynamicTypes(((SupportedDynamicTypes)(11)))]
        public System.String ValueColumnCaption
        {
            get
            {
                // Like the other string getters, this returns null whenever the stored value is
                // absent or is not a string.
                return (this.GetIndexedValue("ValueColumnCaption", typeof(string)) as string);
            }
        }
        
        [System.ComponentModel.Category("UTAH_ValueColumn")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [SupportedDynamicTypes(((SupportedDynamicTypes)(11)))]
        public System.Int32 ValueColumnCount
        {
            get
            {
                // The spin editor is attached even though no setter exists. This property carries
                // no RangeAttribute or _IsValid method, so no bounds are declared for it.
                return ((int)(this.GetIndexedValue("ValueColumnCount", typeof(int))));
            }
        }
        
        [System.ComponentModel.Category("UTAH_ValueColumn")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [SupportedDynamicTypes(((SupportedDynamicTypes)(11)))]
        public System.Boolean ValueColumnExponentialFormat
        {
            get
            {
                return ((bool)(this.GetIndexedValue("ValueColumnExponentialFormat", typeof(bool))));
            }
        }
        
        [System.ComponentModel.Category("UTAH_ValueColumn")]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi" +
            ".Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [SupportedDynamicTypes(((SupportedDynamicTypes)(11)))]
        public System.Drawing.Color ValueColumnForeColor
        {
            get
            {
                return ((System.Drawing.Color)(this.GetIndexedValue("ValueColumnForeColor", typeof(System.Drawing.Color))));
            }
        }
        
        [System.ComponentModel.Category("UTAH_ValueColumn")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [SupportedDynamicTypes(((SupportedDynamicTypes)(11)))]
        public System.Boolean ValueColumnHideText
        {
            get
            {
                return ((bool)(this.GetIndexedValue("ValueColumnHideText", typeof(bool))));
            }
        }
        
        [System.ComponentModel.Category("UTAH_ValueColumn")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [SupportedDynamicTypes(((SupportedDynamicTypes)(11)))]
        public System.Boolean ValueColumnHideTitleText
        {
            get
            {
                return ((bool)(this.GetIndexedValue("ValueColumnHideTitleText", typeof(bool))));
            }
        }
        
        /// <summary>
        /// This is the only writable value-column property. Its declared range starts at 0 and ends
        /// at Int32.MaxValue.
        /// </summary>
        [System.ComponentModel.Category("UTAH_ValueColumn")]
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(MinValue=0, MaxValue=2147483647)]
        [SupportedDynamicTypes(((SupportedDynamicTypes)(11)))]
        public System.Int32 ValueColumnIndex
        {
            set
            {
                // The setter writes the index unchecked, so a negative index reaches the
                // underlying object unless ValueColumnIndex_IsValid is called first.
                baseHmiObject["ValueColumnIndex"] = value;
            }
            get
            {
                return ((int)(this.GetIndexedValue("ValueColumnIndex", typeof(int))));
            }
        }
        public bool ValueColumnIndex_IsValid(System.Int32 currentValue)
        {
            // Because 2147483647 is Int32.MaxValue, the second comparison holds for every Int32.
            // Only negative inputs fail: -1 gives false, while 0 and 2147483647 give true.
            return  currentValue >= 0 && currentValue <= 2147483647;
        }
        
        [System.ComponentModel.Category("UTAH_ValueColumn")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [SupportedDynamicTypes(((SupportedDynamicTypes)(11)))]
        public System.Int32 ValueColumnLength
        {
            get
            {
                // As with ValueColumnCount, the raw stored int is returned after an unboxing cast
                // that throws on null or on any non-int boxed value.
                return ((int)(this.GetIndexedValue("ValueColumnLength", typeof(int))));
            }
        }
    }
}
