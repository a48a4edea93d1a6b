/*
 * Presents a screen module editor view as a property-grid proxy layered on the HmiScreen proxy.
 * Each named screen property reads through GetIndexedValue, passing the property name and its
 * expected type, and each setter writes through the string indexer of the wrapped IPropertyAccess
 * object. Reads and writes therefore take different routes to the same named value. Attributes
 * supply the grid category, editor, default and range, and the _IsValid methods repeat those
 * ranges as code checks. GetTargetType registers and resolves the target type by name, registering
 * only once per process.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.Modules.ScreenModules;
using Siemens.Welrator.Hmi.Utah.Modules.ScreenModules.Design;
namespace Siemens.Welrator.Hmi.Utah.Device
{
    [Designer(typeof(ScreenModuleEditorRootDesigner), typeof(System.ComponentModel.Design.IRootDesigner)),
    DesignerCategory("None")]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Modules_ScreenModules_Design_ScreenModuleEditorView
    : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen
    {
        /// <summary>
        /// Held as IPropertyAccess because the setters below need only its string indexer.
        /// </summary>
        private IPropertyAccess baseHmiObject;
        public
        DeviceProxy_Siemens_Welrator_Hmi_Utah_Modules_ScreenModules_Design_ScreenModuleEditorView
        (IPropertyAccess BaseHmiObject) :
                base((HmiScreen)BaseHmiObject)
        {
            baseHmiObject = BaseHmiObject;
        }
        public override IHmiObject
        BaseHmiObject
        {
            get
            {
                return base.BaseHmiObject;
            }
            set
            {
                base.BaseHmiObject = value;
                // The 'as' cast leaves the field null for an object without IPropertyAccess, and
                // the property setters would then throw NullReferenceException.
                baseHmiObject = value as IPropertyAccess;
            }
        }
        public override IHmiDeviceProxy
        CreateProxy(IHmiObject hmiObject)
        {
            return new
            DeviceProxy_Siemens_Welrator_Hmi_Utah_Modules_ScreenModules_Design_ScreenModuleEditorView
            ((IPropertyAccess)hmiObject);
        }
        public static Type
        GetTargetType()
        {
            // The static flag limits registration to the first call; every call resolves the name
            // again.
            if (IsNotRegistered)
            {
                TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Modules.ScreenModules.Design.ScreenModuleEditorView",
                "Siemens.Welrator.Hmi.ScreenModules.Snapins.Scan");
                IsNotRegistered = false;
            }
            return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Modules.ScreenModules.Design.ScreenModuleEditorView");
        }
        private static bool IsNotRegistered = true;
        /// <summary>
        /// Static value returned by ComponentType and shared by all instances.
        /// </summary>
        private static string s_ComponentType = "ScreenModuleEditorViewScada";
        public static string
        ComponentType
        {
            get
            {
                return s_ComponentType;
            }
        }
        [Category("UTAH_Misc")]
        public string
        DeviceFamily
        {
            get
            {
                // The 'as' cast turns null, or a value of any other type, into null instead of
                // throwing.
                return GetIndexedValue("DeviceFamily", typeof(System.String)) as System.String;
            }
        }
        /// <summary>
        /// RefreshProperties.All makes the property grid reread every property after this one
        /// changes.
        /// </summary>
        [PropertyChangedEvent]
        [RefreshProperties(System.ComponentModel.RefreshProperties.All),
        Category("UTAH_Layout"),
        Editor(typeof(Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool
        FitToLargest
        {
            get
            {
                // Unboxing cast: a null result throws NullReferenceException, and a value of
                // another type throws InvalidCastException.
                return (bool)GetIndexedValue("FitToLargest", typeof(System.Boolean));
            }
            set
            {
                baseHmiObject["FitToLargest"] = value;
            }
        }
        /// <summary>
        /// The Range bounds here match Height_IsValid. The setter itself writes the value exactly
        /// as given.
        /// </summary>
        [DefaultValue(typeof(int), "1"), Range(MinValue = 1, MaxValue = 1920), Browsable(true),
        RefreshProperties(System.ComponentModel.RefreshProperties.Repaint),
        Category("UTAH_Layout"),
        Editor(typeof(Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        public int
        Height
        {
            get
            {
                return (int)GetIndexedValue("Height", typeof(System.Int32));
            }
            set
            {
                baseHmiObject["Height"] = value;
            }
        }
        public bool
        Height_IsValid(int currentValue)
        {
            return
            (currentValue >= 1 && currentValue <= 1920);
        }
        public bool
        IgnoreLayerVisibility
        {
            get
            {
                return (bool)GetIndexedValue("IgnoreLayerVisibility", typeof(System.Boolean));
            }
            set
            {
                baseHmiObject["IgnoreLayerVisibility"] = value;
            }
        }
        /// <summary>
        /// No setter: InHardRefresh, IsScada, ScrollableClientSize and SnapToGridEnabled are
        /// exposed read-only.
        /// </summary>
        public bool
        InHardRefresh
        {
            get
            {
                return (bool)GetIndexedValue("InHardRefresh", typeof(System.Boolean));
            }
        }
        public bool
        IsScada
        {
            get
            {
                return (bool)GetIndexedValue("IsScada", typeof(System.Boolean));
            }
        }
        /// <summary>
        /// The attribute limits Name to the identifier pattern with 1 to 92 characters.
        /// MergableProperty(false) hides it when several objects are selected in the grid.
        /// </summary>
        [PropertyChangedEvent, SupportedDynamicTypes,
        CharacterRestrictionAttribute(RegularExpressionFormat = PreDefinedRegExpFormat.Identifier,
        MinTextLength = 1, MaxTextLength = 92),
        Category("UTAH_Misc"), Browsable(true),
        MergableProperty(false)]
        public System.String
        Name
        {
            get
            {
                return GetIndexedValue("Name", typeof(System.String)) as System.String;
            }
            set
            {
                baseHmiObject["Name"] = value;
            }
        }
        /// <summary>
        /// The Range attribute lists the same five ResizeRules values that Resizing_IsValid
        /// accepts.
        /// </summary>
        [DefaultValue(typeof(ResizeRules), "None"),
        Range(ResizeRules.None, ResizeRules.NoRangeCheckInfo, ResizeRules.Fixed, ResizeRules.MenuBar,
        ResizeRules.ToolBar),
        Category("UTAH_Layout"),
        Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)),
        TypeConverter(typeof(Utah.Common.Base.UIEnumTypeConverter))]
        public ResizeRules
        Resizing
        {
            get
            {
                return (ResizeRules)GetIndexedValue("Resizing", typeof(ResizeRules));
            }
            set
            {
                baseHmiObject["Resizing"] = value;
            }
        }
        public bool
        Resizing_IsValid(ResizeRules currentValue)
        {
            // Any value outside the five listed returns false, including an integer cast to
            // ResizeRules that names no member.
            if
            (currentValue != ResizeRules.None && currentValue != ResizeRules.NoRangeCheckInfo && currentValue !=
                    ResizeRules.Fixed && currentValue != ResizeRules.MenuBar && currentValue != ResizeRules.ToolBar)
            {
                return false;
            }
            return true;
        }
        [Browsable(false)]
        public HmiObjectHandle
        ScreenModuleTypeForEs2Rt
        {
            get
            {
                // Yields null when the stored value is missing or is not an HmiObjectHandle.
                return GetIndexedValue("ScreenModuleTypeForEs2Rt", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle))
                       as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
            }
        }
        public Point
        ScrollableAutoScrollPosition
        {
            get
            {
                // Point is a struct, so a null result throws NullReferenceException on unboxing
                // instead of giving Point.Empty.
                return (Point)GetIndexedValue("ScrollableAutoScrollPosition", typeof(System.Drawing.Point));
            }
            set
            {
                baseHmiObject["ScrollableAutoScrollPosition"] = value;
            }
        }
        public Size
        ScrollableClientSize
        {
            get
            {
                return (Size)GetIndexedValue("ScrollableClientSize", typeof(System.Drawing.Size));
            }
        }
        /// <summary>
        /// Browsable(false) keeps SmtName out of the grid, though code can still read and write it.
        /// </summary>
        [CharacterRestrictionAttribute,
        Category("UTAH_Misc"), Browsable(false)]
        public System.String
        SmtName
        {
            get
            {
                return GetIndexedValue("SmtName", typeof(System.String)) as System.String;
            }
            set
            {
                baseHmiObject["SmtName"] = value;
            }
        }
        public bool
        SnapToGridEnabled
        {
            get
            {
                return (bool)GetIndexedValue("SnapToGridEnabled", typeof(System.Boolean));
            }
        }
        /// <summary>
        /// Same 1 to 1920 range and editor as Height, and the setter likewise writes without
        /// checking.
        /// </summary>
        [DefaultValue(typeof(int), "1"), Range(MinValue = 1, MaxValue = 1920), Browsable(true),
        RefreshProperties(System.ComponentModel.RefreshProperties.Repaint),
        Category("UTAH_Layout"),
        Editor(typeof(Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        public int
        Width
        {
            get
            {
                return (int)GetIndexedValue("Width", typeof(System.Int32));
            }
            set
            {
                baseHmiObject["Width"] = value;
            }
        }
        public bool
        Width_IsValid(int currentValue)
        {
            // Inclusive bounds: 1920 passes and 1921 fails, the same as Height_IsValid.
            return
            (currentValue >= 1 && currentValue <= 1920);
        }
        public event EventHandler
        AfterHardRefresh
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
