/*
 * Exposes the settings of a diagnostic table control as typed properties, each backed by an entry
 * in a shared backing object that is keyed by the property's name. Every getter reads its entry
 * through GetIndexedValue with a name and a type and then casts the result. Every setter writes
 * the raw value into baseHmiObject under the same name. Colour and font getters pass the stored
 * value through base helpers before returning it. The two enum getters for the header fill and
 * edge style check the stored value against a small allowed set and fall back to a default. The
 * _IsValid methods repeat the bounds declared in each property's RangeAttribute.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Design;
    using System.ComponentModel;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
    using Siemens.Welrator.Hmi.Utah.GraphX;
    using Siemens.Welrator.Hmi.Utah.GraphX.Controls;

    /// <summary>
    /// This control visualizes information from the diagnostic buffer of PLCs (WELRATOR S7 only) and Sm@rtServer. The entries of one of the two sources are displayed in a table.
    /// </summary>
    public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_SysDiagControl : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {
        /// <summary>
        /// Gets or sets the RTPersistenceAuthorization property which defines the authorization required to manage persistent tags and alarms at runtime
        /// </summary>
        [global::System.ComponentModel.Category("UTAH_Security")]
        [global::System.ComponentModel.Browsable(false)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.ConstantOnly | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.CodeOnly)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableType(@".RTSecurity.HmiRTAuthorization", EditorName = @"Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor", ValidationStyle = ValidationStyle.K1K2l, TypeConverter = @"Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common")]
        public global::Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle RTPersistenceAuthorization
        {
            // Reads the "RTPersistenceAuthorization" entry as an HmiObjectHandle. The as-cast
            // yields null instead of throwing when the stored object is missing or of another
            // type, so callers must be ready for a null handle.
            get
            {
                return this.GetIndexedValue("RTPersistenceAuthorization", typeof(global::Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle )) as global::Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
            }
            set
            {
                // Stores the handle unchecked under the same key the getter reads. The two key
                // strings must stay identical, or a written value would never come back through
                // the getter.
                this.baseHmiObject["RTPersistenceAuthorization"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the RTPersistenceType property which defines the location of the persistence file with maintained persistent tags and alarms
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistenceType ), "No")]
        [global::System.ComponentModel.Editor(typeof( global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor ), typeof( global::System.Drawing.Design.UITypeEditor ))]
        [global::System.ComponentModel.Category("UTAH_Security")]
        [global::System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.TypeConverter(typeof(global::Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        public global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistenceType RTPersistenceType
        {
            get
            {
                // The direct enum cast does not check the value against the declared members. Any
                // number stored under "RTPersistenceType" comes back as-is, unlike the header fill
                // and edge style getters below, which validate and fall back.
                return (global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistenceType)this.GetIndexedValue("RTPersistenceType", typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.RTPersistenceType));
            }
            set
            {
                // No validation happens on write. The DefaultValue "No" attribute is designer
                // metadata and is not consulted by this setter or the getter.
                this.baseHmiObject["RTPersistenceType"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ShowMilliseconds property which sets the visibility of milli seconds for alarm time in simple view (milli seconds are always displayed in advanced view).
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( bool ), "false")]
        [global::System.ComponentModel.Editor(typeof( global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor ), typeof( global::System.Drawing.Design.UITypeEditor ))]
        [global::System.ComponentModel.Category("UTAH_Layout")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.ConstantOnly )]
        public bool ShowMilliseconds
        {
            get
            {
                // The stored object is unboxed straight to bool. A null entry would raise
                // NullReferenceException and a value of another type InvalidCastException, because
                // the cast has no fallback.
                return (bool)this.GetIndexedValue("ShowMilliseconds", typeof(bool));
            }
            set
            {
                // Writes the flag under "ShowMilliseconds", the key the getter reads. Any other
                // key would leave the getter returning the old value.
                this.baseHmiObject["ShowMilliseconds"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ShowNavigationButtons property which sets the visibility of navigation buttons on the top right corner of the table.
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( bool ), "true")]
        [global::System.ComponentModel.Editor(typeof( global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor ), typeof( global::System.Drawing.Design.UITypeEditor ))]
        [global::System.ComponentModel.Category("Toolbar/General")]
        [global::System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.ConstantOnly )]
        public bool ShowNavigationButtons
        {
            get
            {
                // Reads the flag with the same unboxing cast as the other boolean properties. The
                // RefreshProperties.Repaint attribute on this property makes a property grid
                // redraw its other rows after a change.
                return (bool)this.GetIndexedValue("ShowNavigationButtons", typeof(bool));
            }
            set
            {
                // Stores the raw bool under "ShowNavigationButtons". Nothing here enforces a
                // relation to other toolbar flags.
                this.baseHmiObject["ShowNavigationButtons"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ShowPathInformation property which sets the visibility of the path information displayed above the table (e.g. current PLC name, SmartServer, ...)
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( bool ), "true")]
        [global::System.ComponentModel.Editor(typeof( global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor ), typeof( global::System.Drawing.Design.UITypeEditor ))]
        [global::System.ComponentModel.Category("UTAH_Layout")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.ConstantOnly )]
        public bool ShowPathInformation
        {
            get
            {
                // Same bool unboxing as the other flags. This property carries no Repaint
                // attribute, so a property grid does not refresh sibling rows when it changes.
                return (bool)this.GetIndexedValue("ShowPathInformation", typeof(bool));
            }
            set
            {
                // Writes the flag unchecked under the key shared with the getter.
                this.baseHmiObject["ShowPathInformation"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ShowSplittedView property which sets the visibility of a second table below (in case of alarms) containing the selected alarm and system event.
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( bool ), "false")]
        [global::System.ComponentModel.Editor(typeof( global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor ), typeof( global::System.Drawing.Design.UITypeEditor ))]
        [global::System.ComponentModel.Category("UTAH_Layout")]
        [global::System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [global::System.ComponentModel.Browsable(true)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.ConstantOnly )]
        public bool ShowSplittedView
        {
            get
            {
                // Reads whether the second table is shown. SplittedViewRatio is stored separately
                // and is read regardless of this flag.
                return (bool)this.GetIndexedValue("ShowSplittedView", typeof(bool));
            }
            set
            {
                // Stores the flag as given. The ratio property is left unchanged when the split
                // view is turned on or off.
                this.baseHmiObject["ShowSplittedView"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ShowToolbarBackgroundColor property which sets the visibility of toolbar background.
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( bool ), "false")]
        [global::System.ComponentModel.Editor(typeof( global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor ), typeof( global::System.Drawing.Design.UITypeEditor ))]
        [global::System.ComponentModel.Category("Toolbar/General")]
        [global::System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.ConstantOnly )]
        public bool ShowToolbarBackgroundColor
        {
            get
            {
                // Reads the toolbar background flag with the same direct bool cast, which throws
                // on a null or non-bool entry.
                return (bool)this.GetIndexedValue("ShowToolbarBackgroundColor", typeof(bool));
            }
            set
            {
                // Writes under "ShowToolbarBackgroundColor", the key the getter reads.
                this.baseHmiObject["ShowToolbarBackgroundColor"] = value;
            }
        }
        
        /// <summary>
        /// Gets the SimpleViewToolbar property which holds the visibility and position of toolbar buttons in simple view.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned()]
        public global::System.Collections.Generic.IDictionary<global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticToolbarButtons, global::System.Drawing.Rectangle> SimpleViewToolbar
        {
            // Read-only accessor with no setter, so the dictionary instance cannot be swapped
            // through this proxy.
            get
            {
                // Fetches the map from each toolbar button to its rectangle. The as-cast returns
                // null rather than throwing if the stored object does not implement this exact
                // dictionary interface.
                return this.GetIndexedValue("SimpleViewToolbar", typeof(global::System.Collections.Generic.IDictionary<global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticToolbarButtons, global::System.Drawing.Rectangle>)) as global::System.Collections.Generic.IDictionary<global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.SystemDiagnosticToolbarButtons, global::System.Drawing.Rectangle>;
            }
        }
        
        /// <summary>
        /// Gets or sets the Size property which specifies the size of the element relative to its container.
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( global::System.Drawing.Size ), "480,300")]
        [global::System.ComponentModel.Category("UTAH_Layout")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.ConstantOnly )]
        public global::System.Drawing.Size Size
        {
            get
            {
                // Size is a struct, so the cast unboxes and throws on a null entry. The "480,300"
                // in the DefaultValue attribute is designer metadata and is not applied by this
                // getter.
                return (global::System.Drawing.Size)this.GetIndexedValue("Size", typeof(global::System.Drawing.Size ));
            }
            set
            {
                // Stores the Size value as given. Neither dimension is bounds-checked here.
                this.baseHmiObject["Size"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the SplittedViewRatio property which sets the share of the first table in percentage (second table is below if ShowSplittedView is true)
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( double ), "50.0")]
        [global::System.ComponentModel.Editor(typeof( global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits ), typeof( global::System.Drawing.Design.UITypeEditor ))]
        [global::System.ComponentModel.Category("UTAH_Layout")]
        [global::System.ComponentModel.Browsable(true)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.ConstantOnly )]
        public double SplittedViewRatio
        {
            get
            {
                // Returns the stored ratio as a double. There is no clamp and no
                // SplittedViewRatio_IsValid method, so values outside the range the spin editor
                // allows would pass through unchanged.
                return (double)this.GetIndexedValue("SplittedViewRatio", typeof(double));
            }
            set
            {
                // Writes the ratio unchecked. Its meaning as the first table's percentage depends
                // on ShowSplittedView, which this setter does not read.
                this.baseHmiObject["SplittedViewRatio"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the StartMode property which defines the start mode of System diagnostic view (DiagnosticOverview,SequentialView or InformationCenter).
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.StartModeSysDiag ), "DiagnosticOverview")]
        [global::System.ComponentModel.Editor(typeof( global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor ), typeof( global::System.Drawing.Design.UITypeEditor ))]
        [global::System.ComponentModel.Category("UTAH_General")]
        [global::System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.TypeConverter(typeof(global::Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        public global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.StartModeSysDiag StartMode
        {
            get
            {
                // The enum cast accepts any stored numeric value without checking it against
                // StartModeSysDiag's members.
                return (global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.StartModeSysDiag)this.GetIndexedValue("StartMode", typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.Controls.StartModeSysDiag));
            }
            set
            {
                // Stores the start mode as given under the "StartMode" key.
                this.baseHmiObject["StartMode"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the StyleItem property which sets the style of the runtime element.
        /// </summary>
        [global::System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Styles.ObjectPicker.UiStyleItemBrowserEditor, Siemens.Welrator.Hmi.Styles.SnapIn.Scan", typeof( global::System.Drawing.Design.UITypeEditor ))]
        [global::System.ComponentModel.Category("UTAH_Designs")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.NoGroupProperty()]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.TypeConverter(typeof(global::Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableType(".Styles.HmiStyleItem", EditorName = @"Siemens.Welrator.Hmi.Utah.Styles.ObjectPicker.UiStyleItemBrowserEditor, Siemens.Welrator.Hmi.Styles.SnapIn.Scan", Subtype = "SysDiagControl")]
        public global::Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle StyleItem
        {
            get
            {
                // Reads the style handle with an as-cast, so a missing or mistyped entry surfaces
                // as null, not as an exception.
                return this.GetIndexedValue("StyleItem", typeof(global::Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle )) as global::Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
            }
            set
            {
                // Writes the handle under "StyleItem". The type filter in the ApplicableType
                // attribute is not checked on this path.
                this.baseHmiObject["StyleItem"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the SysDiagBuffButtonVisible property which sets the visibility of system diagnostic overview and sequential alarms button on the tool bar.
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( bool ), "true")]
        [global::System.ComponentModel.Editor(typeof( global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor ), typeof( global::System.Drawing.Design.UITypeEditor ))]
        [global::System.ComponentModel.Category("Toolbar/Buttons")]
        [global::System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [global::System.ComponentModel.Browsable(true)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.ConstantOnly )]
        public bool SysDiagBuffButtonVisible
        {
            get
            {
                // Same direct bool unboxing as the other visibility flags.
                return (bool)this.GetIndexedValue("SysDiagBuffButtonVisible", typeof(bool));
            }
            set
            {
                // Writes the button visibility flag under the key shared with the getter.
                this.baseHmiObject["SysDiagBuffButtonVisible"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the TabIndex property which sets the tabstop index of the element relative to its container.
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( int ), "1")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.ConstantOnly )]
        [global::System.ComponentModel.Browsable(false)]
        [RangeAttribute(MinValue = 1, MaxValue = 32768)]
        public int TabIndex
        {
            get
            {
                // Returns the stored index without calling TabIndex_IsValid. Range checking only
                // happens where a caller invokes that method.
                return (int)this.GetIndexedValue("TabIndex", typeof(int));
            }
            set
            {
                // Stores any int, including values outside 1 to 32768. Check with TabIndex_IsValid
                // first where that range matters.
                this.baseHmiObject["TabIndex"] = value;
            }
        }

        /// <summary>
        /// Mirrors the RangeAttribute bounds of 1 to 32768, both ends inclusive.
        /// </summary>
        public bool TabIndex_IsValid(int currentValue)
        {
            // Tracing the bounds: 0 gives false, 1 and 32768 give true, and 32769 gives false.
            if (currentValue < 1 || currentValue > 32768)
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Gets or sets the TabIndexAlpha property which sets the alphabetical tabstop index of the element relative to its container.
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( int ), "-1")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.ConstantOnly )]
        [global::System.ComponentModel.Browsable(false)]
        [RangeAttribute(MinValue = -1, MaxValue = 1)]
        public int TabIndexAlpha
        {
            get
            {
                // Returns the stored alphabetical index unchecked. Its valid set is only -1, 0 and
                // 1.
                return (int)this.GetIndexedValue("TabIndexAlpha", typeof(int));
            }
            set
            {
                // Writes the value as given. Callers that need the -1 to 1 range must call
                // TabIndexAlpha_IsValid themselves.
                this.baseHmiObject["TabIndexAlpha"] = value;
            }
        }

        /// <summary>
        /// Accepts exactly three values, -1, 0 and 1, matching the RangeAttribute on TabIndexAlpha.
        /// </summary>
        public bool TabIndexAlpha_IsValid(int currentValue)
        {
            // For example, -2 gives false, -1 gives true, 1 gives true and 2 gives false.
            if (currentValue < -1 || currentValue > 1)
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Gets or sets the TableEvenRowBackColor property which sets the back color of the even table rows.
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( global::System.Drawing.Color ), "0xe6e6e8")]
        [global::System.ComponentModel.Editor(typeof( global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor ), typeof( global::System.Drawing.Design.UITypeEditor ))]
        [global::System.ComponentModel.Category("UTAH_Appearance")]
        [global::System.ComponentModel.Description("Even row Back Color of control")]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.TypeConverter(typeof( global::Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter ))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.ConstantOnly )]
        public global::System.Drawing.Color TableEvenRowBackColor
        {
            get
            {
                // Casts the stored entry to Color and passes it through base.GetNearestColor. The
                // returned value is that helper's result, not necessarily the exact colour the
                // setter stored.
                return base.GetNearestColor( (global::System.Drawing.Color)this.GetIndexedValue("TableEvenRowBackColor", typeof(global::System.Drawing.Color)) );
            }
            set
            {
                // Stores the raw colour. The nearest-colour mapping happens only on reads, so the
                // backing entry keeps the value as written.
                this.baseHmiObject["TableEvenRowBackColor"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the TableGridlineColor property which sets the grid lines color.
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( global::System.Drawing.Color ), "0xf0f0f1")]
        [global::System.ComponentModel.Editor(typeof( global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor ), typeof( global::System.Drawing.Design.UITypeEditor ))]
        [global::System.ComponentModel.Category("UTAH_Appearance")]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.TypeConverter(typeof( global::Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter ))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.ConstantOnly )]
        public global::System.Drawing.Color TableGridlineColor
        {
            get
            {
                // Same read path as the other colours: unbox to Color, then pass through
                // base.GetNearestColor.
                return base.GetNearestColor( (global::System.Drawing.Color)this.GetIndexedValue("TableGridlineColor", typeof(global::System.Drawing.Color)) );
            }
            set
            {
                // Writes the unmapped colour under "TableGridlineColor".
                this.baseHmiObject["TableGridlineColor"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the TableHeaderBackFillStyle property which sets the background style of the table header.
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( global::Siemens.Welrator.Hmi.Utah.GraphX.FillStyle ), "Solid")]
        [global::System.ComponentModel.Editor(typeof( global::Siemens.Welrator.Hmi.Utah.GraphX.UIFillStyleTypeEditor ), typeof( global::System.Drawing.Design.UITypeEditor ))]
        [global::System.ComponentModel.Category("TableHeaderFillStyle")]
        [global::System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.TypeConverter(typeof(global::Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [RangeAttribute(new Object[] {global::Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Solid, global::Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.HmiColorStyle, global::Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.HmiColorStyleDegree})]
        public global::Siemens.Welrator.Hmi.Utah.GraphX.FillStyle TableHeaderBackFillStyle
        {
            get
            {
            	// Reads the raw fill style first, so it can be checked before it is returned.
            	FillStyle value = (FillStyle)this.GetIndexedValue("TableHeaderBackFillStyle", typeof(FillStyle));
                // Declared outside the if because GetDefaultValue sets it through an out
                // parameter; it is only read inside that branch.
                PropertyResults propertyResult;
                // Only Solid, HmiColorStyle and HmiColorStyleDegree pass. Any other stored member
                // triggers the fallback below.
                if ( !TableHeaderBackFillStyle_IsValid(value) )
                {
                    // Asks for the property's default by name. The out result tells whether that
                    // lookup succeeded.
                    object defaultValue = GetDefaultValue("TableHeaderBackFillStyle", out propertyResult);
                    // Check, if no error has occured. In such a case, the current value is used.
                    if ( propertyResult != PropertyResults.Error )
                    { 
                        // The cast assumes the default is a boxed FillStyle; any other type would
                        // throw InvalidCastException here.
                        return (FillStyle)defaultValue;
                    }
                }
                // Reached when the stored value is valid, or when it is invalid but the default
                // lookup reported Error, in which case the invalid value is returned unchanged.
                return value;
            }
            set
            {
                // The setter does not call TableHeaderBackFillStyle_IsValid. An out-of-set value
                // can be stored and is only corrected on read by the getter's fallback.
                this.baseHmiObject["TableHeaderBackFillStyle"] = value;
            }
        }

        /// <summary>
        /// Mirrors the three-member RangeAttribute list. The getter calls it, and so can code that
        /// wants to reject a value before storing it.
        /// </summary>
        public bool TableHeaderBackFillStyle_IsValid(global::Siemens.Welrator.Hmi.Utah.GraphX.FillStyle currentValue)
        {
            // The three allowed members fall through to one return true. Adding a member to the
            // RangeAttribute list needs a matching case here, or the getter will replace it with
            // the default.
            switch (currentValue)
            {
                case global::Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Solid:
                case global::Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.HmiColorStyle:
                case global::Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.HmiColorStyleDegree:
                    return true;
                default:
                    // Every member not listed above, including undefined numeric values, counts as
                    // invalid.
                    return false;
            }
        }
        
        /// <summary>
        /// Gets or sets the TableHeaderBorderBackColor property which sets the outer border background color of the table header.
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( global::System.Drawing.Color ), "0x696969")]
        [global::System.ComponentModel.Editor(typeof( global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor ), typeof( global::System.Drawing.Design.UITypeEditor ))]
        [global::System.ComponentModel.Category("TableHeaderBorder")]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.TypeConverter(typeof( global::Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter ))]
        public global::System.Drawing.Color TableHeaderBorderBackColor
        {
            get
            {
                // Outer border background colour, read through base.GetNearestColor like the other
                // colour properties.
                return base.GetNearestColor( (global::System.Drawing.Color)this.GetIndexedValue("TableHeaderBorderBackColor", typeof(global::System.Drawing.Color)) );
            }
            set
            {
                // Stores the colour unmapped under "TableHeaderBorderBackColor".
                this.baseHmiObject["TableHeaderBorderBackColor"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the TableHeaderBorderColor property which sets the inner border color of the table header.
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( global::System.Drawing.Color ), "0xE3E3E3")]
        [global::System.ComponentModel.Editor(typeof( global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor ), typeof( global::System.Drawing.Design.UITypeEditor ))]
        [global::System.ComponentModel.Category("TableHeaderBorder")]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.TypeConverter(typeof( global::Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter ))]
        public global::System.Drawing.Color TableHeaderBorderColor
        {
            get
            {
                // Inner border colour, also mapped through base.GetNearestColor on read.
                return base.GetNearestColor( (global::System.Drawing.Color)this.GetIndexedValue("TableHeaderBorderColor", typeof(global::System.Drawing.Color)) );
            }
            set
            {
                // Writes the raw colour. The key must match the getter's string exactly.
                this.baseHmiObject["TableHeaderBorderColor"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the TableHeaderBorderWidth property which sets the inner border width of the table header.
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( int ), "2")]
        [global::System.ComponentModel.Editor(typeof( global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits ), typeof( global::System.Drawing.Design.UITypeEditor ))]
        [global::System.ComponentModel.Category("TableHeaderBorder")]
        [global::System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [global::System.ComponentModel.Browsable(true)]
        [RangeAttribute(MinValue = 0, MaxValue = 5)]
        public int TableHeaderBorderWidth
        {
            get
            {
                // Returns the stored width unchecked. Limits of 0 to 5 are only enforced by
                // callers of TableHeaderBorderWidth_IsValid.
                return (int)this.GetIndexedValue("TableHeaderBorderWidth", typeof(int));
            }
            set
            {
                // Stores any int, including negative widths. Call the validator first when the 0
                // to 5 range matters.
                this.baseHmiObject["TableHeaderBorderWidth"] = value;
            }
        }

        /// <summary>
        /// Inclusive range check matching RangeAttribute 0 to 5.
        /// </summary>
        public bool TableHeaderBorderWidth_IsValid(int currentValue)
        {
            // Worked values: -1 gives false, 0 and 5 give true, 6 gives false.
            if (currentValue < 0 || currentValue > 5)
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Gets or sets the TableHeaderCornerRadius property which defines the rounding strength of the table header corners in pixel (applies to edge style flat and 3D).
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( int ), "0")]
        [global::System.ComponentModel.Editor(typeof( global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits ), typeof( global::System.Drawing.Design.UITypeEditor ))]
        [global::System.ComponentModel.Category("TableHeaderBorder")]
        [global::System.ComponentModel.Browsable(true)]
        [RangeAttribute(MinValue = 0, MaxValue = 10)]
        public int TableHeaderCornerRadius
        {
            get
            {
                // Returns the stored radius without a range check.
                return (int)this.GetIndexedValue("TableHeaderCornerRadius", typeof(int));
            }
            set
            {
                // Writes the radius as given under "TableHeaderCornerRadius".
                this.baseHmiObject["TableHeaderCornerRadius"] = value;
            }
        }

        /// <summary>
        /// Mirrors the RangeAttribute bounds of 0 to 10 pixels, inclusive.
        /// </summary>
        public bool TableHeaderCornerRadius_IsValid(int currentValue)
        {
            // For instance, 10 passes and 11 fails, while 0 passes and -1 fails.
            if (currentValue < 0 || currentValue > 10)
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Gets or sets the TableHeaderEdgeStyle property which sets the edge style of the table header (raised, lowered or flat).
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( global::Siemens.Welrator.Hmi.Utah.GraphX.LineStyle ), "Style3D")]
        [global::System.ComponentModel.Editor(typeof( global::Siemens.Welrator.Hmi.Utah.GraphX.UIEnumEditor ), typeof( global::System.Drawing.Design.UITypeEditor ))]
        [global::System.ComponentModel.Category("TableHeaderBorder")]
        [global::System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.TypeConverter(typeof(global::Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [RangeAttribute(new Object[] {global::Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Style3D, global::Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.NoLine})]
        public global::Siemens.Welrator.Hmi.Utah.GraphX.LineStyle TableHeaderEdgeStyle
        {
            get
            {
            	// Reads the raw edge style so it can be checked against the two allowed members.
            	LineStyle value = (LineStyle)this.GetIndexedValue("TableHeaderEdgeStyle", typeof(LineStyle));
                PropertyResults propertyResult;
                // Only Style3D and NoLine are accepted. Any other LineStyle member sends the
                // getter to the default lookup.
                if ( !TableHeaderEdgeStyle_IsValid(value) )
                {
                    // Fetches the default for "TableHeaderEdgeStyle". On Error the invalid stored
                    // value is kept and returned below.
                    object defaultValue = GetDefaultValue("TableHeaderEdgeStyle", out propertyResult);
                    // Check, if no error has occured. In such a case, the current value is used.
                    if ( propertyResult != PropertyResults.Error )
                    { 
                        // Unboxes the default to LineStyle; a default of any other type would make
                        // this cast throw.
                        return (LineStyle)defaultValue;
                    }
                }
                // Returns either a valid stored style, or an invalid one when no default could be
                // obtained.
                return value;
            }
            set
            {
                // The write path does not validate, so correction of an invalid style happens only
                // on read.
                this.baseHmiObject["TableHeaderEdgeStyle"] = value;
            }
        }

        /// <summary>
        /// Allows exactly the two members named in the RangeAttribute.
        /// </summary>
        public bool TableHeaderEdgeStyle_IsValid(global::Siemens.Welrator.Hmi.Utah.GraphX.LineStyle currentValue)
        {
            switch (currentValue)
            {
                // Style3D and NoLine share one return true. A new allowed style must be added both
                // here and to the RangeAttribute list.
                case global::Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Style3D:
                case global::Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.NoLine:
                    return true;
                default:
                    // Every other member, and any undefined numeric value, is rejected.
                    return false;
            }
        }
        
        /// <summary>
        /// Gets or sets the TableHeaderFirstGradientColor property which sets the first gradient color of the table header.
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( global::System.Drawing.Color ), "LightGray")]
        [global::System.ComponentModel.Editor(typeof( global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor ), typeof( global::System.Drawing.Design.UITypeEditor ))]
        [global::System.ComponentModel.Category("TableHeaderFillStyle")]
        [global::System.ComponentModel.Description("TableHeaderFirstGradientColor")]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.TypeConverter(typeof( global::Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter ))]
        public global::System.Drawing.Color TableHeaderFirstGradientColor
        {
            get
            {
                // First gradient colour, read through base.GetNearestColor after the Color unbox.
                return base.GetNearestColor( (global::System.Drawing.Color)this.GetIndexedValue("TableHeaderFirstGradientColor", typeof(global::System.Drawing.Color)) );
            }
            set
            {
                // Stores the colour unmapped under "TableHeaderFirstGradientColor".
                this.baseHmiObject["TableHeaderFirstGradientColor"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the TableHeaderFirstGradientOffset property which sets the offset of the first gradient color of the table header.
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( int ), "15")]
        [global::System.ComponentModel.Editor(typeof( global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits ), typeof( global::System.Drawing.Design.UITypeEditor ))]
        [global::System.ComponentModel.Category("TableHeaderFillStyle")]
        [global::System.ComponentModel.Description("TableHeaderFirstGradientOffset")]
        [global::System.ComponentModel.Browsable(true)]
        [RangeAttribute(MinValue = 0, MaxValue = 15)]
        public int TableHeaderFirstGradientOffset
        {
            get
            {
                // Returns the stored offset without calling
                // TableHeaderFirstGradientOffset_IsValid.
                return (int)this.GetIndexedValue("TableHeaderFirstGradientOffset", typeof(int));
            }
            set
            {
                // Writes the offset unchecked. Values outside 0 to 15 are stored as given.
                this.baseHmiObject["TableHeaderFirstGradientOffset"] = value;
            }
        }

        /// <summary>
        /// Inclusive range 0 to 15, matching the RangeAttribute. The default of 15 sits exactly on
        /// the upper bound.
        /// </summary>
        public bool TableHeaderFirstGradientOffset_IsValid(int currentValue)
        {
            // Tracing: 15 gives true, 16 gives false, 0 gives true, -1 gives false.
            if (currentValue < 0 || currentValue > 15)
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Gets or sets the TableHeaderFont property which sets the font to be used in the table header.
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( global::System.Drawing.Font ), "Tahoma,17px")]
        [global::System.ComponentModel.Editor(typeof( global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor ), typeof( global::System.Drawing.Design.UITypeEditor ))]
        [global::System.ComponentModel.Category("UTAH_TextFormat")]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.TypeConverter(typeof( global::Siemens.Welrator.Hmi.Utah.Common.Base.UIFontTypeConverter ))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.NoCache( true )]
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.ConstantOnly )]
        public global::System.Drawing.Font TableHeaderFont
        {
            get
            {
                // The as-cast gives null when the entry is not a Font. That null, or the Font, is
                // then handed to base.GetNearestFont, whose result is returned.
                return base.GetNearestFont( this.GetIndexedValue("TableHeaderFont", typeof(global::System.Drawing.Font )) as global::System.Drawing.Font );
            }
            set
            {
                // Stores the Font object itself under "TableHeaderFont". The nearest-font mapping
                // applies only on reads.
                this.baseHmiObject["TableHeaderFont"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the TableHeaderMiddleGradientColor property which sets the second gradient color of the table header.
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( global::System.Drawing.Color ), "0x9999CC")]
        [global::System.ComponentModel.Editor(typeof( global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor ), typeof( global::System.Drawing.Design.UITypeEditor ))]
        [global::System.ComponentModel.Category("TableHeaderFillStyle")]
        [global::System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.TypeConverter(typeof( global::Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter ))]
        public global::System.Drawing.Color TableHeaderMiddleGradientColor
        {
            get
            {
                // Middle gradient colour, mapped through base.GetNearestColor like the first
                // gradient colour.
                return base.GetNearestColor( (global::System.Drawing.Color)this.GetIndexedValue("TableHeaderMiddleGradientColor", typeof(global::System.Drawing.Color)) );
            }
            set
            {
                // Writes the raw colour under "TableHeaderMiddleGradientColor".
                this.baseHmiObject["TableHeaderMiddleGradientColor"] = value;
            }
        }
        
        /// <summary>
        /// Gets the TableHeaderPaddingBottom property which holds the text padding (distance) to the bottom border of the table header.
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( int ), "0")]
        [global::System.ComponentModel.Editor(typeof( global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits ), typeof( global::System.Drawing.Design.UITypeEditor ))]
        [global::System.ComponentModel.Category("UTAH_Appearance")]
        [global::System.ComponentModel.Description("TableHeaderPaddingBottom")]
        [global::System.ComponentModel.Browsable(false)]
        public int TableHeaderPaddingBottom
        {
            // Read-only: no setter is declared, so this proxy cannot change the bottom padding.
            get
            {
                // Unboxes the stored padding to int. A null or non-int entry would throw, since
                // the cast has no fallback.
                return (int)this.GetIndexedValue("TableHeaderPaddingBottom", typeof(int));
            }
        }
        
        /// <summary>
        /// Gets the TableHeaderPaddingLeft property which holds the text padding (distance) to the left border of the table header.
        /// </summary>
        [global::System.ComponentModel.DefaultValue( typeof( int ), "0")]
        [global::System.ComponentModel.Editor(typeof( global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits ), typeof( global::System.Drawing.Design.UITypeEditor ))]
        [global::System.ComponentModel.Category("UTAH_Appearance")]
        [global::System.ComponentModel.Description("TableHeaderPaddingLeft")]
        [global::System.ComponentModel.Browsable(false)]
        public int TableHeaderPaddingLeft
        {
            // Read-only like the bottom padding, with no setter on this proxy.
            get
            {
                // Returns the stored left padding as an int with no range check.
                return (int)this.GetIndexedValue("TableHeaderPaddingLeft", typeof(int));
            }
        }
    }
}
