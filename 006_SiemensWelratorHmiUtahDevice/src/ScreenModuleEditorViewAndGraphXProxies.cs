namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Reflection;
    using System.Resources;
    using System.Runtime;
    using System.Windows.Forms.Design;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
    using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
    using Siemens.Welrator.Hmi.PL.Common.Globalization;
    using Siemens.Welrator.Hmi.PL.DeviceManager.Interface.Common;
    using Siemens.Welrator.Hmi.PL.DeviceManager.Interface.Managers;
    using Siemens.Welrator.Hmi.Utah.Modules;
    using Siemens.Welrator.Hmi.Utah.Modules.ScreenModules;
    using Siemens.Automation.Versit.Core;
    using Siemens.Welrator.Hmi.Utah.Common.Localize;

    /// <summary>Device proxy ScreenModuleEditorView.</summary>
    [Designer(typeof(Siemens.Welrator.Hmi.Utah.Modules.ScreenModules.Design.ScreenModuleEditorRootDesigner), typeof(IRootDesigner))]
    [DesignerCategory("None")]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Modules_ScreenModules_Design_ScreenModuleEditorView : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen
    {
        /// <summary>Actual hmiObject.</summary>
        private Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess baseHmiObject;

        /// <summary>Initializes a new instance of the
        /// DeviceProxy_Siemens_Welrator_Hmi_Utah_Modules_ScreenModules_Design_ScreenModuleEditorView class.</summary>
        /// <param name="BaseHmiObject">Base hmi object.</param>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_Modules_ScreenModules_Design_ScreenModuleEditorView(Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess BaseHmiObject)
            : base((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen)BaseHmiObject)
        {
            // The object is kept twice: the base constructor receives it cast to HmiScreen, and
            // this field keeps it as IPropertyAccess. The constructor's cast throws
            // InvalidCastException if the object is not an HmiScreen.
            baseHmiObject = BaseHmiObject;
        }

        /// <summary>Gets or sets the base hmi object.</summary>
        /// <value>The base hmi object.</value>
        public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
        {
            get
            {
                return base.BaseHmiObject;
            }

            set
            {
                base.BaseHmiObject = value;
                // The as-cast leaves the field null when the new object does not implement
                // IPropertyAccess. In that case the setters of this class, which index that field,
                // would throw a NullReferenceException. The base class still receives the object.
                this.baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess;
            }
        }

        public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
        {
            // The factory casts to IPropertyAccess here, and the constructor then casts to
            // HmiScreen. Both casts must succeed, or InvalidCastException is thrown.
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Modules_ScreenModules_Design_ScreenModuleEditorView((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess)hmiObject);
        }

        /// <summary>Gets the target type.</summary>
        /// <value>The target type.</value>
        public static new Type GetTargetType()
        {
            // Registration runs once per class, guarded by a plain static flag with no lock. Two
            // threads entering at the same time may both call RegisterType before the flag is
            // cleared. Resolve is then called on every request.
            if (IsNotRegistered)
            {
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Modules.ScreenModules.Design.ScreenModuleEditorView", "Siemens.Welrator.Hmi.ScreenModules.Snapins.Scan");
                // The flag is cleared only after RegisterType returns. If registration throws, the
                // next call tries again.
                IsNotRegistered = false;
            }
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Modules.ScreenModules.Design.ScreenModuleEditorView");
        }

        /// <summary>Gets the component type.</summary>
        /// <value>The component type.</value>
        public static string ComponentType
        {
            // This returns the fixed string held in s_ComponentType for every instance.
            get { return s_ComponentType; }
        }

        /// <summary>Gets the device family.</summary>
        /// <value>The device family.</value>
        [Category("UTAH_Misc")]
        public string DeviceFamily
        {
            // The as-cast yields null instead of throwing when the stored value is missing or not
            // a string.
            get { return ((this.GetIndexedValue("DeviceFamily", typeof(String))) as String); }
        }

        /// <summary>Gets or sets a value indicating whether the fit to largest.</summary>
        /// <value>true if fit to largest, false if not.</value>
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Category("UTAH_Layout")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.All)]
        public bool FitToLargest
        {
            get
            {
                // The unboxing cast throws if GetIndexedValue returns null or a value that is not
                // a bool.
                return (bool)this.GetIndexedValue("FitToLargest", typeof(bool));
            }

            set
            {
                // Writes go through the IPropertyAccess indexer by property name, while reads use
                // GetIndexedValue with the same name. The string must match on both sides.
                this.baseHmiObject["FitToLargest"] = value;
            }
        }

        /// <summary>Gets or sets the height.</summary>
        /// <value>The height.</value>
        [DefaultValue(typeof(int), "1")]
        [Browsable(true)]
        [Category("UTAH_Layout")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Range(MinValue = 1, MaxValue = 1920)]
        public int Height
        {
            get
            {
                // The unboxing cast to int throws if the stored value is missing or of another
                // type. No range check is applied on read.
                return (int)this.GetIndexedValue("Height", typeof(int));
            }

            set
            {
                // The value is written unchecked; Height_IsValid is a separate check and is not
                // called here.
                this.baseHmiObject["Height"] = value;
            }
        }

        /// <summary>Checks if property is valid</summary>
        /// <returns>True if property is valid otherwise false</returns>
        public bool Height_IsValid(int currentValue)
        {
            // Both bounds are inclusive and mirror Range(MinValue = 1, MaxValue = 1920) on Height.
            // For example, 1 and 1920 pass, while 0 and 1921 fail. Keep the attribute and this
            // check in step.
            if ((currentValue < 1) || (currentValue > 1920))
            {
                return false;
            }
            
            return true;
        }

        /// <summary>Gets or sets a value indicating whether the ignore layer visibility.</summary>
        /// <value>true if ignore layer visibility, false if not.</value>
        public bool IgnoreLayerVisibility
        {
            get
            {
                return (bool)this.GetIndexedValue("IgnoreLayerVisibility", typeof(bool));
            }

            set
            {
                this.baseHmiObject["IgnoreLayerVisibility"] = value;
            }
        }

        /// <summary>Gets a value indicating whether the in hard refresh.</summary>
        /// <value>true if in hard refresh, false if not.</value>
        public bool InHardRefresh
        {
            get { return (bool)this.GetIndexedValue("InHardRefresh", typeof(bool)); }
        }

        /// <summary>Gets a value indicating whether this object is scada.</summary>
        /// <value>true if this object is scada, false if not.</value>
        public bool IsScada
        {
            get { return (bool)this.GetIndexedValue("IsScada", typeof(bool)); }
        }

        /// <summary>Gets the name.</summary>
        /// <value>The name.</value>
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes]
        [CharacterRestriction(MinTextLength = 1, MaxTextLength = 92, RegularExpressionFormat = PreDefinedRegExpFormat.DocuObjectName)]
        [Browsable(true)]
        [Category("UTAH_Misc")]
        [MergableProperty(false)]
        public string Name
        {
            // This always returns null and does not read the stored name, even though
            // CharacterRestriction requires 1 to 92 characters.
            get { return null; }
        }

        /// <summary>Gets or sets the resizing.</summary>
        /// <value>The resizing.</value>
        [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.Modules.ScreenModules.ResizeRules), "None")]
        [Category("UTAH_Layout")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [Range(ResizeRules.None, ResizeRules.KeepWidth, ResizeRules.KeepHeight, ResizeRules.KeepWidthFitsHeight, ResizeRules.KeepHeightFitsWidth)]
        public Siemens.Welrator.Hmi.Utah.Modules.ScreenModules.ResizeRules Resizing
        {
            get
            {
                return (Siemens.Welrator.Hmi.Utah.Modules.ScreenModules.ResizeRules)this.GetIndexedValue("Resizing", typeof(Siemens.Welrator.Hmi.Utah.Modules.ScreenModules.ResizeRules));
            }

            set
            {
                // The value is stored without calling Resizing_IsValid.
                this.baseHmiObject["Resizing"] = value;
            }
        }

        /// <summary>Checks if property is valid</summary>
        /// <returns>True if property is valid otherwise false</returns>
        public bool Resizing_IsValid(Siemens.Welrator.Hmi.Utah.Modules.ScreenModules.ResizeRules currentValue)
        {
            // The accepted set is the five members listed in the Range attribute on Resizing. Any
            // other ResizeRules value, including one cast from an undefined integer, is invalid. A
            // member added to one list must also be added to the other.
            if ((currentValue != ResizeRules.None) && (currentValue != ResizeRules.KeepWidth) && (currentValue != ResizeRules.KeepHeight) && (currentValue != ResizeRules.KeepWidthFitsHeight) && (currentValue != ResizeRules.KeepHeightFitsWidth))
            {
                return false;
            }

            return true;
        }

        /// <summary>Gets the screen module type for es 2 rt.</summary>
        /// <value>The screen module type for es 2 rt.</value>
        [Browsable(false)]
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle ScreenModuleTypeForEs2Rt
        {
            // The as-cast yields null when no handle is stored.
            get { return (this.GetIndexedValue("ScreenModuleTypeForEs2Rt", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle))) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle; }
        }

        /// <summary>Gets or sets the scrollable auto scroll position.</summary>
        /// <value>The scrollable auto scroll position.</value>
        public System.Drawing.Point ScrollableAutoScrollPosition
        {
            get
            {
                // Point is a value type, so a missing value makes this unboxing cast throw rather
                // than return an empty point.
                return (System.Drawing.Point)this.GetIndexedValue("ScrollableAutoScrollPosition", typeof(System.Drawing.Point));
            }

            set
            {
                this.baseHmiObject["ScrollableAutoScrollPosition"] = value;
            }
        }

        /// <summary>Gets the scrollable client size.</summary>
        /// <value>The scrollable client size.</value>
        public System.Drawing.Size ScrollableClientSize
        {
            // Size is a value type, so this unboxing cast throws when the value is missing.
            get { return (System.Drawing.Size)this.GetIndexedValue("ScrollableClientSize", typeof(System.Drawing.Size)); }
        }

        /// <summary>Gets or sets the name of the smt.</summary>
        /// <value>The name of the smt.</value>
        [CharacterRestriction]
        [Browsable(false)]
        [Category("UTAH_Misc")]
        public string SmtName
        {
            // The as-cast yields null for a missing value. The setter writes through the
            // IPropertyAccess indexer under the same name.
            get { return ((this.GetIndexedValue("SmtName", typeof(String))) as String); }
            set
            {
                this.baseHmiObject["SmtName"] = value;
            }
        }

        /// <summary>Gets a value indicating whether the snap to grid enabled.</summary>
        /// <value>true if snap to grid enabled, false if not.</value>
        public bool SnapToGridEnabled
        {
            get { return (bool)this.GetIndexedValue("SnapToGridEnabled", typeof(bool)); }
        }

        /// <summary>Gets or sets the width.</summary>
        /// <value>The width.</value>
        [DefaultValue(typeof(int), "1")]
        [Browsable(true)]
        [Category("UTAH_Layout")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Range(MinValue = 1, MaxValue = 1920)]
        public int Width
        {
            get
            {
                return (int)this.GetIndexedValue("Width", typeof(int));
            }

            set
            {
                // The value is written unchecked, as with Height. Width_IsValid must be called
                // separately.
                this.baseHmiObject["Width"] = value;
            }
        }

        /// <summary>Checks if property is valid</summary>
        /// <returns>True if property is valid otherwise false</returns>
        public bool Width_IsValid(int currentValue)
        {
            // The bounds mirror Range(MinValue = 1, MaxValue = 1920) on Width and are inclusive at
            // both ends, the same as Height_IsValid.
            if ((currentValue < 1) || (currentValue > 1920))
            {
                return false;
            }
            
            return true;
        }

        /// <summary>AfterHardRefresh event; subscriptions are ignored.</summary>
        public event EventHandler AfterHardRefresh
        {
            // The accessors are empty, so handlers are never stored and never called.
            add { }
            remove { }
        }

        /// <summary>Indicates whether the target type still has to be registered.</summary>
        private static bool IsNotRegistered = true;

        /// <summary>The component type.</summary>
        private static string s_ComponentType = "ScreenModuleEditorViewScada";
}
}

namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Resources;
    using System.Runtime;
    using System.Windows.Forms.Design;
    using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
    using Siemens.Welrator.Hmi.PL.Common.Globalization;
    using Siemens.Welrator.Hmi.PL.DeviceManager.Interface.Common;
    using Siemens.Welrator.Hmi.PL.DeviceManager.Interface.Managers;
    using Siemens.Welrator.Hmi.Utah.Device.TypeConverters;
    using Siemens.Automation.Versit.Core;

    /// <summary>Device proxy HmiDotNetScreenItem.</summary>
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiDotNetScreenItem : DeviceProxyIPropertyTable
    {
        /// <summary>Actual hmiObject.</summary>
        private Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem baseHmiObject;

        /// <summary>Initializes a new instance of the
        /// DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiDotNetScreenItem class.</summary>
        /// <param name="BaseHmiObject">Base hmi object.</param>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiDotNetScreenItem(Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem BaseHmiObject)
            : base((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyTable)BaseHmiObject)
        {
            baseHmiObject = BaseHmiObject;
        }

        /// <summary>Gets or sets the base hmi object.</summary>
        /// <value>The base hmi object.</value>
        public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
        {
            get
            {
                return base.BaseHmiObject;
            }

            set
            {
                base.BaseHmiObject = value;
                // The as-cast leaves the field null for an object that is not an
                // HmiDotNetScreenItem. The ES2RT getters below would then throw when they
                // dereference it.
                this.baseHmiObject = value as Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem;
            }
        }

        public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
        {
            // The explicit cast throws InvalidCastException for any object that is not an
            // HmiDotNetScreenItem.
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiDotNetScreenItem((Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem)hmiObject);
        }

        /// <summary>Gets the target type.</summary>
        /// <value>The target type.</value>
        public static new Type GetTargetType()
        {
            // Same one-time registration pattern as the other proxies. Each proxy class has its
            // own IsNotRegistered flag, so registering one target type never marks another as
            // registered.
            if (IsNotRegistered)
            {
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem", "Siemens.Welrator.Hmi.GraphX.GraphXManagers.Scan");
                IsNotRegistered = false;
            }
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem");
        }

        /// <summary>Gets a value indicating whether the allow unknown properties is
        /// valid.</summary>
        /// <value>true if allow unknown properties, false if not.</value>
        public static bool AllowUnknownProperties
        {
            // This is a constant true, so the item accepts properties that are not declared on
            // this proxy.
            get { return true; }
        }

        /// <summary>Gets a value indicating whether the dont valid allow unknown properties is
        /// valid.</summary>
        /// <value>true if dont valid allow unknown properties, false if not.</value>
        public static bool DontValidAllowUnknownProperties
        {
            // This is also a constant true and is independent of AllowUnknownProperties.
            get { return true; }
        }

        /// <summary>Gets the es 2 rt event.</summary>
        /// <value>The es 2 rt event.</value>
        public static new Hashtable ES2RT_Event
        {
            get
            {
                // This is always null, hiding the base member, so no ES2RT event table is supplied
                // for this item type.
                return null;
            }
        }

        /// <summary>Gets the allowed actions.</summary>
        /// <value>The allowed actions.</value>
        public new Siemens.Welrator.Hmi.Utah.GraphX.TabObjectType AllowedActions
        {
            // The cast to HmiScreenItem selects that type's AllowedActions member. This property
            // hides the base member with new.
            get { return ((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)this.baseHmiObject).AllowedActions; }
        }

        /// <summary>Gets the changed property names.</summary>
        /// <value>The changed property names.</value>
        public string ES2RTChangedPropertyNames
        {
            get { return this.baseHmiObject.ES2RTChangedPropertyNames; }
        }

        /// <summary>Gets the type of the es 2 rt contained.</summary>
        /// <value>The type of the es 2 rt contained.</value>
        public Type ES2RTContainedType
        {
            get { return this.baseHmiObject.ES2RTContainedType; }
        }

        /// <summary>Gets the name of the es 2 rt type assembly full.</summary>
        /// <value>The name of the es 2 rt type assembly full.</value>
        public string ES2RTTypeAssemblyFullName
        {
            get { return this.baseHmiObject.ES2RTTypeAssemblyFullName; }
        }

        /// <summary>Gets the full name of the es 2 rt type.</summary>
        /// <value>The full name of the es 2 rt type.</value>
        public string ES2RTTypeFullName
        {
            get { return this.baseHmiObject.ES2RTTypeFullName; }
        }

        /// <summary>Gets the name of the es 2 rt type module.</summary>
        /// <value>The name of the es 2 rt type module.</value>
        public string ES2RTTypeModuleName
        {
            get { return this.baseHmiObject.ES2RTTypeModuleName; }
        }

        /// <summary>Indicates whether the target type still has to be registered.</summary>
        private static bool IsNotRegistered = true;
    }
}

namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Reflection;
    using System.Resources;
    using System.Runtime;
    using System.Windows.Forms.Design;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
    using Siemens.Welrator.Hmi.PL.Common.Globalization;
    using Siemens.Welrator.Hmi.PL.DeviceManager.Interface.Common;
    using Siemens.Welrator.Hmi.PL.DeviceManager.Interface.Managers;
    using Siemens.Welrator.Hmi.Utah.Device.TypeConverters;
    using Siemens.Automation.Versit.Core;
    using Siemens.Welrator.Hmi.Utah.Common.Localize;

    /// <summary>Device proxy HmiGraphXSettings.</summary>
    [TypeConverter(typeof(LocalizableTypeConverter))]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiGraphXSettings : DeviceProxy
    {
        /// <summary>Actual hmiObject.</summary>
        private Siemens.Welrator.Hmi.Utah.GraphX.HmiGraphXSettings baseHmiObject;

        /// <summary>Initializes a new instance of the
        /// DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiGraphXSettings class.</summary>
        /// <param name="BaseHmiObject">Base hmi object.</param>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiGraphXSettings(Siemens.Welrator.Hmi.Utah.GraphX.HmiGraphXSettings BaseHmiObject)
            : base((Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject)BaseHmiObject)
        {
            baseHmiObject = BaseHmiObject;
        }

        /// <summary>Gets or sets the base hmi object.</summary>
        /// <value>The base hmi object.</value>
        public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
        {
            get
            {
                return base.BaseHmiObject;
            }

            set
            {
                base.BaseHmiObject = value;
                // The as-cast leaves the field null for an object of another type. Every property
                // below dereferences it directly and would then throw.
                this.baseHmiObject = value as Siemens.Welrator.Hmi.Utah.GraphX.HmiGraphXSettings;
            }
        }

        public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
        {
            // The explicit cast throws InvalidCastException for any object that is not an
            // HmiGraphXSettings.
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiGraphXSettings((Siemens.Welrator.Hmi.Utah.GraphX.HmiGraphXSettings)hmiObject);
        }

        /// <summary>Gets the target type.</summary>
        /// <value>The target type.</value>
        public static new Type GetTargetType()
        {
            // One-time registration of the settings type. Later calls go straight to Resolve.
            if (IsNotRegistered)
            {
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.HmiGraphXSettings", "Siemens.Welrator.Hmi.GraphX.GraphXManagers.Scan");
                IsNotRegistered = false;
            }
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.HmiGraphXSettings");
        }

        /// <summary>Gets the es 2 rt event.</summary>
        /// <value>The es 2 rt event.</value>
        public static new Hashtable ES2RT_Event
        {
            get
            {
                // This is always null, hiding the base member, so the settings provide no ES2RT
                // event table.
                return null;
            }
        }

        /// <summary>Gets or sets the cursor behaviour in tables state.</summary>
        /// <value>The cursor behaviour in tables state.</value>
        [DeltaOnlineLoadRelevant(true, false, false)]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIMultipleRadioButtonHorizEditor,Common.UI", typeof(UITypeEditor))]
        public Siemens.Welrator.Hmi.Utah.GraphX.CoreCursorBehaviourInTablesTypes CursorBehaviourInTablesState
        {
            get
            {
                return this.baseHmiObject.CursorBehaviourInTablesState;
            }

            set
            {
                this.baseHmiObject.CursorBehaviourInTablesState = value;
            }
        }

        /// <summary>Gets or sets the high resolution control mode.</summary>
        /// <value>The high resolution control mode.</value>
        [DefaultValue(typeof(bool), "false")]
        [Browsable(false)]
        [Range(true)]
        public bool HighResolutionControlMode
        {
            get
            {
                bool Value = this.baseHmiObject.HighResolutionControlMode;

                // Range(true) on this property and HighResolutionControlMode_IsValid accept only
                // true. When the stored value is false it fails the check and the getter returns
                // its negation, so this getter always yields true whatever the settings object
                // holds. The setter still passes false through unchanged, so the stored value and
                // the shown value can differ.
                if (!this.HighResolutionControlMode_IsValid(Value))
                {
                    return !Value;
                }

                return Value;
            }

            set
            {
                // Storing false is allowed here, but the getter will still report true.
                this.baseHmiObject.HighResolutionControlMode = value;
            }
        }

        /// <summary>Checks if property is valid</summary>
        /// <returns>True if property is valid otherwise false</returns>
        public bool HighResolutionControlMode_IsValid(bool currentValue)
        {
            // Only false is rejected, which matches Range(true): true is the one accepted value.
            if (false == currentValue)
            {
                return false;
            }
            
            return true;
        }

        /// <summary>Gets or sets the menus to toolbars.</summary>
        /// <value>The menus to toolbars.</value>
        [DeltaOnlineLoadRelevant(true, false, false)]
        [Browsable(true)]
        [Category("UTAH_General")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Device.TypeConverters.HmiObjectHandleTypeConverterExt))]
        [CharacterRestriction]
        [Siemens.Welrator.Hmi.Utah.Common.Base.DependsOn("PreferredServer")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableType(".GraphX.MenusAndToolBars.HmiMenuToolBarConfiguration", ValidationStyle = Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.AllowBase)]
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle MenusToolbars
        {
            get
            {
                return this.baseHmiObject.MenusToolbars;
            }

            set
            {
                this.baseHmiObject.MenusToolbars = value;
            }
        }

        /// <summary>Gets the number colors.</summary>
        /// <value>The number colors.</value>
        public long NumberOfColors
        {
            // This is read-only: the colour count comes from the settings object and cannot be
            // edited through this proxy.
            get { return this.baseHmiObject.NumberOfColors; }
        }

        /// <summary>Gets or sets the screen selection buffer size.</summary>
        /// <value>The screen selection buffer size.</value>
        [DeltaOnlineLoadRelevant(true, false, false)]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.IntegerTypeConverter))]
        [Range(MinValue = 0, MaxValue = 256)]
        public int ScreenSelectionBufferSize
        {
            get
            {
                return this.baseHmiObject.ScreenSelectionBufferSize;
            }

            set
            {
                // The value is forwarded without calling ScreenSelectionBufferSize_IsValid.
                this.baseHmiObject.ScreenSelectionBufferSize = value;
            }
        }

        /// <summary>Checks if property is valid</summary>
        /// <returns>True if property is valid otherwise false</returns>
        public bool ScreenSelectionBufferSize_IsValid(int currentValue)
        {
            // The bounds mirror Range(MinValue = 0, MaxValue = 256) and are inclusive. Zero is a
            // valid buffer size, 256 passes and 257 fails.
            if ((currentValue < 0) || (currentValue > 256))
            {
                return false;
            }
            
            return true;
        }

        /// <summary>Gets or sets the start screen.</summary>
        /// <value>The start screen.</value>
        [Siemens.Welrator.Hmi.Utah.Common.Base.DependsOn(new string[]
            {
            "StartSequence",
              "PreferredServer"})]
        [Browsable(true)]
        [Category("HmiSCADAGeneralEditorID")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Device.TypeConverters.HmiObjectHandleTypeConverterExt))]
        [CharacterRestriction]
        [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableType(".GraphX.HmiScreen", Subtype = "ScreenView", ValidationStyle = Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.AllowBase)]
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle StartScreen
        {
            get
            {
                return this.baseHmiObject.StartScreen;
            }

            set
            {
                this.baseHmiObject.StartScreen = value;
            }
        }

        /// <summary>Gets or sets the window attributes.</summary>
        /// <value>The window attributes.</value>
        [DeltaOnlineLoadRelevant(true, false, false)]
        [Editor("Siemens.Welrator.Hmi.Utah.Device.UIDeviceCheckedListEditor,Siemens.Welrator.Hmi.Device.DeviceSnapins.Scan", typeof(UITypeEditor))]
        public Siemens.Welrator.Hmi.Utah.GraphX.WindowAttributesArray WindowAttributes
        {
            get
            {
                return this.baseHmiObject.WindowAttributes;
            }

            set
            {
                this.baseHmiObject.WindowAttributes = value;
            }
        }

        /// <summary>Gets or sets the window functions.</summary>
        /// <value>The window functions.</value>
        [DeltaOnlineLoadRelevant(true, false, false)]
        [Editor("Siemens.Welrator.Hmi.Utah.Device.UIDeviceCheckedListEditor,Siemens.Welrator.Hmi.Device.DeviceSnapins.Scan", typeof(UITypeEditor))]
        public Siemens.Welrator.Hmi.Utah.GraphX.WindowFunctionsArray WindowFunctions
        {
            get
            {
                return this.baseHmiObject.WindowFunctions;
            }

            set
            {
                this.baseHmiObject.WindowFunctions = value;
            }
        }

        /// <summary>Indicates whether the target type still has to be registered.</summary>
        private static bool IsNotRegistered = true;
    }
}

namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Reflection;
    using System.Resources;
    using System.Runtime;
    using System.Windows.Forms.Design;
    using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
    using Siemens.Welrator.Hmi.PL.Common.Globalization;
    using Siemens.Welrator.Hmi.PL.DeviceManager.Interface.Common;
    using Siemens.Welrator.Hmi.PL.DeviceManager.Interface.Managers;
    using Siemens.Welrator.Hmi.Utah.Device.TypeConverters;
    using Siemens.Automation.Versit.Core;
    using Siemens.Welrator.Hmi.PL.GraphX.Renderer;

    /// <summary>Device proxy HmiScreen.</summary>
    [DefaultMemberAttribute("Item")]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen : DeviceProxyIPropertyTable
    {
        /// <summary>Actual hmiObject.</summary>
        private Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen baseHmiObject;

        /// <summary>Initializes a new instance of the
        /// DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen class.</summary>
        /// <param name="BaseHmiObject">Base hmi object.</param>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen(Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen BaseHmiObject)
            : base((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyTable)BaseHmiObject)
        {
            baseHmiObject = BaseHmiObject;
        }

        /// <summary>Gets or sets the base hmi object.</summary>
        /// <value>The base hmi object.</value>
        public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
        {
            get
            {
                return base.BaseHmiObject;
            }

            set
            {
                base.BaseHmiObject = value;
                // The as-cast leaves the field null for an object that is not an HmiScreen. All
                // screen getters below dereference it and would throw.
                this.baseHmiObject = value as Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen;
            }
        }

        public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
        {
            // The explicit cast throws InvalidCastException for a non-screen object. The module
            // editor view proxy overrides this to build its own type.
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen)hmiObject);
        }

        /// <summary>Gets the target type.</summary>
        /// <value>The target type.</value>
        public static new Type GetTargetType()
        {
            // One-time registration of the screen type. The module editor view proxy hides this
            // method with its own and keeps a separate flag.
            if (IsNotRegistered)
            {
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen", "Siemens.Welrator.Hmi.GraphX.GraphXManagers.Scan");
                IsNotRegistered = false;
            }
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen");
        }

        /// <summary>Gets the disable items on device.</summary>
        /// <value>The disable items on device.</value>
        public static string DisableItemsOnDevice
        {
            // This returns a fixed item type name for this panel, not a list read from the screen.
            get { return s_DisableItemsOnDevice; }
        }

        /// <summary>Gets the es 2 rt event.</summary>
        /// <value>The es 2 rt event.</value>
        public static new Hashtable ES2RT_Event
        {
            get
            {
                // This is always null, hiding the base member, so screens of this panel supply no
                // ES2RT event table.
                return null;
            }
        }

        /// <summary>Gets a value indicating whether RT layers are supported.</summary>
        /// <value>true if supports RT layers, false if not.</value>
        public static bool SupportsRTLayers
        {
            // Fixed for this panel: runtime layers are reported as supported.
            get { return true; }
        }

        /// <summary>Gets a value indicating whether the show hide is supported.</summary>
        /// <value>true if supports show hide, false if not.</value>
        public static bool SupportsShowHide
        {
            // Fixed for this panel: show and hide is reported as supported.
            get { return true; }
        }

        /// <summary>Gets the window frame color set.</summary>
        /// <value>Set the window frame color.</value>
        public static IDictionary<WindowFrameColor, System.Drawing.Color> WindowFrameColorSet
        {
            // This returns the shared static dictionary itself, not a copy. A change made through
            // it affects every screen of this panel for the life of the process.
            get { return s_WindowFrameColorSet; }
        }

        /// <summary>Gets the type of the window frame.</summary>
        /// <value>The type of the window frame.</value>
        public static Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameType WindowFrameType
        {
            // This is fixed at Flat for this panel.
            get { return s_WindowFrameType; }
        }

        /// <summary>Gets a value indicating whether the window frame uses closing button metric
        /// height.</summary>
        /// <value>true if window frame uses closing button metric height, false if not.</value>
        public static bool WindowFrameUsesCloseButtonMetricHeight
        {
            // Fixed at false: the frame height does not follow the system close button metric.
            get { return false; }
        }

        /// <summary>Gets a value indicating whether the window frame uses system caption
        /// font.</summary>
        /// <value>true if window frame uses system caption font, false if not.</value>
        public static bool WindowFrameUsesSystemCaptionFont
        {
            // Fixed at true: captions use the system caption font.
            get { return true; }
        }

        /// <summary>Gets or sets the dynamic vb script.</summary>
        /// <value>The dynamic vb script.</value>
        [Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned]
        [Browsable(true)]
        public string DynamicPreCode
        {
            get
            {
                // The precode is NotCloned, so a cloned screen does not carry it over.
                return this.baseHmiObject.DynamicPreCode;
            }

            set
            {
                this.baseHmiObject.DynamicPreCode = value;
            }
        }

        /// <summary>Gets a list of the es 2 rt dynamic vb scripts.</summary>
        /// <value>A list of the es 2 rt dynamic vb scripts.</value>
        [Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned]
        [Browsable(false)]
        public IGetHmiCollection ES2RTDynamicVBScripts
        {
            get
            {
                // This is exposed read-only and is hidden from the property grid.
                return this.baseHmiObject.ES2RTDynamicVBScripts;
            }
        }

        /// <summary>Gets a list of the es 2 rt event vb scripts.</summary>
        /// <value>A list of the es 2 rt event vb scripts.</value>
        [Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned]
        [Browsable(false)]
        public IGetHmiCollection ES2RTEventsVBScripts
        {
            get
            {
                return this.baseHmiObject.ES2RTEventsVBScripts;
            }
        }

        /// <summary>Gets the es 2 rt get first item.</summary>
        /// <value>The es 2 rt get first item.</value>
        [Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned]
        [Browsable(false)]
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle ES2RTGetFirstItem
        {
            get
            {
                return this.baseHmiObject.ES2RTGetFirstItem;
            }
        }

        /// <summary>Gets the es 2 rt get first items.</summary>
        /// <value>The es 2 rt get first items.</value>
        [Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned]
        [Browsable(false)]
        public IList<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle> ES2RTGetFirstItems
        {
            get
            {
                return this.baseHmiObject.ES2RTGetFirstItems;
            }
        }

        /// <summary>Gets the es 2 rt layer blob.</summary>
        /// <value>The es 2 rt layer blob.</value>
        [Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned]
        [Browsable(false)]
        public IList<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle> ES2RTLayerBlob
        {
            get { return this.baseHmiObject.ES2RTLayerBlob; }
        }

        /// <summary>Gets the es 2 rt softkeys.</summary>
        /// <value>The es 2 rt softkeys.</value>
        [Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned]
        [Browsable(false)]
        public IList<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle> ES2RTSoftkeys
        {
            get { return this.baseHmiObject.ES2RTSoftkeys; }
        }

        /// <summary>Gets or sets the event vb script.</summary>
        /// <value>The event vb script.</value>
        [Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned]
        [Browsable(true)]
        public string EventPreCode
        {
            get
            {
                return this.baseHmiObject.EventPreCode;
            }

            set
            {
                this.baseHmiObject.EventPreCode = value;
            }
        }

        /// <summary>Gets a value indicating whether this object has overview.</summary>
        /// <value>true if this object has overview, false if not.</value>
        [Browsable(false)]
        public bool HasOverview
        {
            get { return this.baseHmiObject.HasOverview; }
        }

        /// <summary>Gets or sets the hmi sub type.</summary>
        /// <value>The hmi sub type.</value>
        [Browsable(false)]
        public string HmiSubType
        {
            get
            {
                return this.baseHmiObject.HmiSubType;
            }

            set
            {
                this.baseHmiObject.HmiSubType = value;
            }
        }

        /// <summary>Gets the property names.</summary>
        /// <value>A list of all property names.</value>
        [Browsable(false)]
        public ICollection Names
        {
            // This returns the property names of the wrapped screen as that object supplies them.
            get { return this.baseHmiObject.Names; }
        }

        /// <summary>Gets the rdp container handle.</summary>
        /// <value>The rdp container handle.</value>
        [Browsable(false)]
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle RDPContainer
        {
            get { return this.baseHmiObject.RDPContainer; }
        }

        /// <summary>Gets the softkey hotkey service.</summary>
        /// <value>The softkey hotkey service.</value>
        [Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned]
        [Browsable(false)]
        public Siemens.Welrator.Hmi.Utah.GraphX.ISoftkeyHotkeyService SoftkeyHotkeyService
        {
            get
            {
                // This is NotCloned and read-only; a clone does not take over the service
                // reference.
                return this.baseHmiObject.SoftkeyHotkeyService;
            }
        }

        /// <summary>Indicates whether the target type still has to be registered.</summary>
        private static bool IsNotRegistered = true;

        /// <summary>The items disabled on the device.</summary>
        private static string s_DisableItemsOnDevice = "DateTimeField";

        /// <summary>The window frame colors.</summary>
        private static IDictionary<WindowFrameColor, System.Drawing.Color> s_WindowFrameColorSet = new Dictionary<WindowFrameColor, System.Drawing.Color>()
        {
            { WindowFrameColor.WindowBackground, System.Drawing.Color.FromArgb(244, 244, 245) },
            { WindowFrameColor.ActiveBorderOuter, System.Drawing.Color.Transparent },
            { WindowFrameColor.ActiveBorderInner, System.Drawing.Color.Transparent },
            { WindowFrameColor.InactiveBorderOuter, System.Drawing.Color.Transparent },
            { WindowFrameColor.InactiveBorderInner, System.Drawing.Color.Transparent },
            { WindowFrameColor.ActiveCaptionGradient, System.Drawing.Color.Transparent },
            { WindowFrameColor.InactiveCaptionGradient, System.Drawing.Color.Transparent },
            { WindowFrameColor.ActiveCaptionText, System.Drawing.Color.White },
            { WindowFrameColor.InactiveCaptionText, System.Drawing.Color.Transparent },
            { WindowFrameColor.ButtonFrame, System.Drawing.Color.Transparent },
            { WindowFrameColor.ActiveCaption, System.Drawing.Color.FromArgb(19, 25, 44) },
            { WindowFrameColor.ButtonHighlight, System.Drawing.Color.Transparent },
            { WindowFrameColor.ButtonShadow, System.Drawing.Color.Transparent },
            { WindowFrameColor.InactiveCaption, System.Drawing.Color.FromArgb(28, 31, 48) }
        };

        /// <summary>The window frame type.</summary>
        private static Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameType s_WindowFrameType = Siemens.Welrator.Hmi.PL.GraphX.Renderer.WindowFrameType.Flat;
    }
}
