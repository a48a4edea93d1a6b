/*
 * Presents a screen module view as a device proxy that keeps no property values of its own: each
 * getter asks the inherited GetIndexedValue for a value by property name and expected type, and
 * each setter writes through the IPropertyAccess indexer of the wrapped object. The wrapped object
 * comes in through the constructor or the BaseHmiObject setter, and both keep the baseHmiObject
 * field pointing at the same object the base class holds. CreateProxy builds a fresh proxy for
 * another object. GetTargetType registers the target type name on its first call and then resolves
 * it. Attributes carry editor, category, default and range metadata, the _IsValid methods repeat
 * the numeric and enum ranges in code, and the script events accept no handlers.
 */
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Exceptions;
using Siemens.Welrator.Hmi.Utah.Common.UI;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.Modules.ScreenModules;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace Siemens.Welrator.Hmi.Utah.Device
{
    /// <summary>
    /// Class-level metadata naming the designer and type converter for this proxy; all screen-item
    /// behaviour not declared below comes from the HmiScreenItem proxy base class.
    /// </summary>
    [
        ColorsWithTransparency(true), 
        ScriptEventGroup("OCX"), 
        Designer(typeof(ScreenModuleViewDesigner)), 
        TypeConverter(typeof(ScreenModuleViewVisiblePropertiesConverter))
    ]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Modules_ScreenModules_ScreenModuleView : 
        DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {
        /// <summary>
        /// Holds the same object as the base BaseHmiObject, typed as IPropertyAccess so that
        /// setters can use its string indexer. It is null after BaseHmiObject is given an object
        /// that lacks IPropertyAccess, and every setter here then throws NullReferenceException.
        /// </summary>
        private Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess baseHmiObject;

        /// <summary>
        /// Static, so all instances share it: it stays true until the first GetTargetType call has
        /// registered the type name, and later calls skip registration.
        /// </summary>
        private static bool IsNotRegistered = true;

        /// <summary>
        /// The explicit cast to HmiScreenItem throws InvalidCastException for an object of any
        /// other type. A non-null argument must therefore be both IPropertyAccess and
        /// HmiScreenItem, while null passes the cast unchanged.
        /// </summary>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_Modules_ScreenModules_ScreenModuleView(Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess BaseHmiObject) : 
                base(((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)(BaseHmiObject)))
        {
            // Stored with its IPropertyAccess type so that setters can write by name without
            // casting on each call.
            this.baseHmiObject = BaseHmiObject;
        }

        public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
        {
            get
            {
                return base.BaseHmiObject;
            }
            set
            {
                // The base is set first so that reads through GetIndexedValue see the new object,
                // and the field is refreshed next so that writes reach that same object.
                base.BaseHmiObject = value;
                // The as-cast gives null instead of throwing when the value does not implement
                // IPropertyAccess, so the failure shows up only at the next property write.
                this.baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess;
            }
        }

        /// <summary>
        /// Wraps hmiObject in a new proxy rather than rebinding this one. The cast throws
        /// InvalidCastException when hmiObject lacks IPropertyAccess, and the constructor's
        /// HmiScreenItem cast applies as well.
        /// </summary>
        public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
        {
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Modules_ScreenModules_ScreenModuleView(((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess)(hmiObject)));
        }

        public static System.Type GetTargetType()
        {
            // Registration runs only while the static flag is set; after the first call, only
            // Resolve runs.
            if (IsNotRegistered)
            {
                // Registers the full type name together with the second name string. The flag is
                // cleared only after RegisterType returns, so if it throws, the next call tries to
                // register again.
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Modules.ScreenModules.ScreenModuleView", "Siemens.Welrator.Hmi.ScreenModules.Snapins.Scan");
                IsNotRegistered = false;
            }
            // Resolves by the same name string just registered, so the two literals must stay
            // identical.
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Modules.ScreenModules.ScreenModuleView");
        }

        public static bool AllTagTypesAllowed
        {
            get
            {
                // Passes the value straight through from ScreenItemView, so this proxy reports
                // whatever that static property reports.
                return Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemView.AllTagTypesAllowed;
            }
        }

        public static bool RegisterLibraryTypeOnDevice
        {
            get
            {
                // Constant false; no instance state affects it.
                return false;
            }
        }

        [
            Browsable(false), 
            NotCloned()
        ]
        public IDictionary AnimationConnectionsForEs2Rt
        {
            get
            {
                // Read-only view of the value stored under this name; the as-cast turns a value of
                // any other type into null rather than throwing. NotCloned applies to every
                // ...ForEs2Rt dictionary in this class.
                return (this.GetIndexedValue("AnimationConnectionsForEs2Rt", typeof(IDictionary)) as IDictionary);
            }
        }

        /// <summary>
        /// The editor is named by an assembly-qualified string, so it is loaded by name only when
        /// the property grid needs it; ApplicableType restricts the objects it offers.
        /// </summary>
        [
            Browsable(true), 
            Category("Security"), 
            Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor)), 
            TypeConverter(typeof(HmiObjectHandleTypeConverter)), 
            ApplicableType(".RTSecurity.HmiRTAuthorization"), 
            PropertyChangedEvent(), 
            SupportedDynamicTypes((SupportedDynamicTypes.Tag | (SupportedDynamicTypes.Constant | SupportedDynamicTypes.AnimSrc)))
        ]
        public HmiObjectHandle Authorization
        {
            get
            {
                // A value of any type other than HmiObjectHandle reads as null.
                return (this.GetIndexedValue("Authorization", typeof(HmiObjectHandle)) as HmiObjectHandle);
            }
            set
            {
                // Written straight to the wrapped object with no validation here; the value read
                // back comes from GetIndexedValue, not from this field.
                this.baseHmiObject["Authorization"] = value;
            }
        }

        [Browsable(false)]
        public Rectangle Bounds
        {
            get
            {
                // Unboxing cast: a null result throws NullReferenceException, and a boxed value of
                // another type throws InvalidCastException. Every value-type getter below behaves
                // the same way.
                return ((Rectangle)(this.GetIndexedValue("Bounds", typeof(Rectangle))));
            }
            set
            {
                this.baseHmiObject["Bounds"] = value;
            }
        }

        [
            Browsable(false), 
            DefaultValue(typeof(bool), "true"), 
            Range(new object[] {
                        false}), 
            SupportedDynamicTypes()
        ]
        public bool CanBeGrouped
        {
            get
            {
                // No setter exists, so the proxy can only report the stored value.
                return ((bool)(this.GetIndexedValue("CanBeGrouped", typeof(bool))));
            }
        }

        /// <summary>
        /// Accepts only false, matching the Range attribute that lists false as its sole value. For
        /// example, true gives false (invalid) and false gives true (valid), even though
        /// DefaultValue declares true.
        /// </summary>
        public bool CanBeGrouped_IsValid(bool currentValue)
        {
            if (currentValue)
            {
                return false;
            }
            return true;
        }

        [Browsable(false)]
        public bool CanFlip
        {
            get
            {
                return ((bool)(this.GetIndexedValue("CanFlip", typeof(bool))));
            }
        }

        [Browsable(false)]
        public bool CanRotate
        {
            get
            {
                return ((bool)(this.GetIndexedValue("CanRotate", typeof(bool))));
            }
        }

        [
            DefaultValue(typeof(bool), "True"), 
            Category("Security"), 
            Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), 
            PropertyChangedEvent(), 
            SupportedDynamicTypes((SupportedDynamicTypes.Tag | (SupportedDynamicTypes.Constant | SupportedDynamicTypes.AnimSrc)))
        ]
        public bool Enabled
        {
            get
            {
                return ((bool)(this.GetIndexedValue("Enabled", typeof(bool))));
            }
            set
            {
                // Written without a range check, as with every setter in this class.
                this.baseHmiObject["Enabled"] = value;
            }
        }

        [
            Browsable(false), 
            NotCloned()
        ]
        public IDictionary EventConnectionsForEs2Rt
        {
            get
            {
                return (this.GetIndexedValue("EventConnectionsForEs2Rt", typeof(IDictionary)) as IDictionary);
            }
        }

        [
            Browsable(false), 
            SupportedDynamicTypes()
        ]
        public string FaceplateType
        {
            get
            {
                return (this.GetIndexedValue("FaceplateType", typeof(string)) as string);
            }
        }

        [
            Browsable(false), 
            NotCloned()
        ]
        public IDictionary FunctionListConnectionsForEs2Rt
        {
            get
            {
                return (this.GetIndexedValue("FunctionListConnectionsForEs2Rt", typeof(IDictionary)) as IDictionary);
            }
        }

        [
            Browsable(true), 
            Category("UTAH_Layout"), 
            Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), 
            DefaultValue(typeof(int), "30"), 
            Range(MinValue = 0, MaxValue = 5000), 
            PropertyChangedEvent(), 
            SupportedDynamicTypes((SupportedDynamicTypes.Tag | (SupportedDynamicTypes.Constant | SupportedDynamicTypes.AnimSrc)))
        ]
        public int Height
        {
            get
            {
                // Reads the stored Height. Width, Height and Size are stored under separate names,
                // and this proxy does not keep them in step.
                return ((int)(this.GetIndexedValue("Height", typeof(int))));
            }
            set
            {
                // The setter does not call Height_IsValid, so a value outside 0..5000 reaches the
                // wrapped object unless the caller checks it first.
                this.baseHmiObject["Height"] = value;
            }
        }

        /// <summary>
        /// Inclusive bounds copied from the Range attribute: 0 and 5000 are valid, while -1 and
        /// 5001 are not. Keep this method and the attribute in step.
        /// </summary>
        public bool Height_IsValid(int currentValue)
        {
            return ((currentValue >= 0)
                        && (currentValue <= 5000));
        }

        [Browsable(false)]
        public IHmiScreenModuleView HmiInstance
        {
            get
            {
                return (this.GetIndexedValue("HmiInstance", typeof(IHmiScreenModuleView)) as IHmiScreenModuleView);
            }
        }

        [
            Browsable(false), 
            NotCloned()
        ]
        public IDictionary InnerObjectCoordinatesForEs2Rt
        {
            get
            {
                return (this.GetIndexedValue("InnerObjectCoordinatesForEs2Rt", typeof(IDictionary)) as IDictionary);
            }
        }

        [
            Browsable(false), 
            NotCloned()
        ]
        public IDictionary InstanceSpecificPropertiesForEs2Rt
        {
            get
            {
                return (this.GetIndexedValue("InstanceSpecificPropertiesForEs2Rt", typeof(IDictionary)) as IDictionary);
            }
        }

        /// <summary>
        /// Both the editor and the type converter are given by type-name strings, so they are
        /// loaded by name only when the property grid uses them.
        /// </summary>
        [
            Browsable(true), 
            Category("UTAH_Misc"), 
            Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.Grap" +
                    "hXScreen", typeof(UITypeEditor)), 
            DefaultValue(typeof(int), "0"), 
            TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi" +
                    ".GraphX.GraphXScreen"), 
            PropertyChangedEvent(), 
            SupportedDynamicTypes()
        ]
        public int Layer
        {
            get
            {
                return ((int)(this.GetIndexedValue("Layer", typeof(int))));
            }
            set
            {
                // Writes the layer number with no range check; the proxy declares no
                // Layer_IsValid.
                this.baseHmiObject["Layer"] = value;
            }
        }

        [
            Browsable(true), 
            Category("UTAH_Layout"), 
            Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), 
            DefaultValue(typeof(int), "0"), 
            Range(MinValue = -32767, MaxValue = 32767), 
            PropertyChangedEvent(), 
            SupportedDynamicTypes((SupportedDynamicTypes.Tag | (SupportedDynamicTypes.Constant | SupportedDynamicTypes.AnimSrc)))
        ]
        public int Left
        {
            get
            {
                return ((int)(this.GetIndexedValue("Left", typeof(int))));
            }
            set
            {
                this.baseHmiObject["Left"] = value;
            }
        }

        /// <summary>
        /// Inclusive range -32767..32767 from the Range attribute. For example, -32768 is rejected
        /// and 32767 is accepted.
        /// </summary>
        public bool Left_IsValid(int currentValue)
        {
            return ((currentValue >= -32767)
                        && (currentValue <= 32767));
        }

        /// <summary>
        /// IgnoreForScripting hides Location from scripts. Location, Left/Top and Bounds are
        /// written under separate names, and this proxy never derives one from another.
        /// </summary>
        [
            Browsable(false), 
            Category("UTAH_Layout"), 
            IgnoreForScripting()
        ]
        public Point Location
        {
            get
            {
                return ((Point)(this.GetIndexedValue("Location", typeof(Point))));
            }
            set
            {
                this.baseHmiObject["Location"] = value;
            }
        }

        [
            Browsable(false), 
            NotCloned()
        ]
        public IDictionary MultiLingualPropertiesForEs2Rt
        {
            get
            {
                return (this.GetIndexedValue("MultiLingualPropertiesForEs2Rt", typeof(IDictionary)) as IDictionary);
            }
        }

        /// <summary>
        /// CharacterRestriction declares a limit of 180 characters, but the setter passes any
        /// string through unchecked.
        /// </summary>
        [
            Browsable(true), 
            Category("UTAH_Misc"), 
            CharacterRestriction(MaxTextLength=180), 
            PropertyChangedEvent(), 
            SupportedDynamicTypes()
        ]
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

        [
            Browsable(false), 
            NotCloned()
        ]
        public IDictionary PropertyConnectionsForEs2Rt
        {
            get
            {
                return (this.GetIndexedValue("PropertyConnectionsForEs2Rt", typeof(IDictionary)) as IDictionary);
            }
        }

        [
            Category("UTAH_Layout"), 
            Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor)), 
            TypeConverter(typeof(UIEnumTypeConverter)), 
            RefreshProperties(RefreshProperties.Repaint), 
            DefaultValue(typeof(ResizeRules), "None"), 
            Range(new object[] {
                        ResizeRules.None, 
                        ResizeRules.Scale, 
                        ResizeRules.Content, 
                        ResizeRules.Circular, 
                        ResizeRules.Block}), 
            SupportedDynamicTypes()
        ]
        public ResizeRules Resizing
        {
            get
            {
                // Unboxes to ResizeRules, so a stored value of another type throws
                // InvalidCastException.
                return ((ResizeRules)(this.GetIndexedValue("Resizing", typeof(ResizeRules))));
            }
            set
            {
                this.baseHmiObject["Resizing"] = value;
            }
        }

        /// <summary>
        /// Returns true only for the five members named in the Range attribute. Any other value,
        /// including an integer cast to ResizeRules that matches no listed member, gives false.
        /// </summary>
        public bool Resizing_IsValid(ResizeRules currentValue)
        {
            if (((((currentValue != ResizeRules.None)
                        && (currentValue != ResizeRules.Scale))
                        && (currentValue != ResizeRules.Content))
                        && (currentValue != ResizeRules.Circular))
                        && (currentValue != ResizeRules.Block))
            {
                return false;
            }
            return true;
        }

        [Browsable(false)]
        public HmiObjectHandle ScreenModuleType
        {
            get
            {
                // Read-only handle; only the getter is declared, so this proxy cannot change the
                // module type.
                return (this.GetIndexedValue("ScreenModuleType", typeof(HmiObjectHandle)) as HmiObjectHandle);
            }
        }

        [
            Browsable(false), 
            NotCloned()
        ]
        public Guid ScreenModuleTypeGuid
        {
            get
            {
                // Unboxes to Guid; a null result throws NullReferenceException.
                return ((Guid)(this.GetIndexedValue("ScreenModuleTypeGuid", typeof(Guid))));
            }
        }

        [
            Browsable(false), 
            NotCloned()
        ]
        public IDictionary ScriptConnectionsForEs2Rt
        {
            get
            {
                return (this.GetIndexedValue("ScriptConnectionsForEs2Rt", typeof(IDictionary)) as IDictionary);
            }
        }

        [
            Browsable(false), 
            NotCloned()
        ]
        public bool SerializeInnerObjectCoordinatesForEs2Rt
        {
            get
            {
                // Unboxes to bool. This and the other Serialize... flag are read-only and
                // NotCloned.
                return ((bool)(this.GetIndexedValue("SerializeInnerObjectCoordinatesForEs2Rt", typeof(bool))));
            }
        }

        [
            Browsable(false), 
            NotCloned()
        ]
        public bool SerializeMultiLingualPropertiesForEs2Rt
        {
            get
            {
                return ((bool)(this.GetIndexedValue("SerializeMultiLingualPropertiesForEs2Rt", typeof(bool))));
            }
        }

        /// <summary>
        /// The default "60,30" matches the Width default of 60 and the Height default of 30. Size
        /// has no _IsValid method or Range attribute.
        /// </summary>
        [
            Category("UTAH_Layout"), 
            DefaultValue(typeof(Size), "60,30")
        ]
        public Size Size
        {
            get
            {
                return ((Size)(this.GetIndexedValue("Size", typeof(Size))));
            }
            set
            {
                this.baseHmiObject["Size"] = value;
            }
        }

        [
            Browsable(false), 
            DefaultValue(typeof(int), "1"), 
            Range(MinValue = 0, MaxValue = 32767), 
            PropertyChangedEvent(), 
            SupportedDynamicTypes(SupportedDynamicTypes.None)
        ]
        public int TabIndex
        {
            get
            {
                return ((int)(this.GetIndexedValue("TabIndex", typeof(int))));
            }
            set
            {
                this.baseHmiObject["TabIndex"] = value;
            }
        }

        /// <summary>
        /// The valid range is 0..32767 inclusive, while the declared default is 1. For example, 0
        /// passes and -1 fails.
        /// </summary>
        public bool TabIndex_IsValid(int currentValue)
        {
            return ((currentValue >= 0)
                        && (currentValue <= 32767));
        }

        [
            Browsable(false), 
            DefaultValue(typeof(int), "-1"), 
            Range(MinValue = -1, MaxValue = 32767), 
            PropertyChangedEvent(), 
            SupportedDynamicTypes(SupportedDynamicTypes.None)
        ]
        public int TabIndexAlpha
        {
            get
            {
                return ((int)(this.GetIndexedValue("TabIndexAlpha", typeof(int))));
            }
            set
            {
                this.baseHmiObject["TabIndexAlpha"] = value;
            }
        }

        /// <summary>
        /// Unlike TabIndex, this range starts at -1, so the declared default of -1 is itself valid.
        /// For example, -1 passes and -2 fails.
        /// </summary>
        public bool TabIndexAlpha_IsValid(int currentValue)
        {
            return ((currentValue >= -1)
                        && (currentValue <= 32767));
        }

        /// <summary>
        /// HandleAs names a handle type and a globalization text type for this string property, and
        /// NoCache(true) is set on it.
        /// </summary>
        [
            Browsable(true), 
            Category("UTAH_Misc"), 
            TextCategory(CategoryName="HMIScreenTC_InfoHelpScreen02"), 
            HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText"), 
            NoCache(true), 
            DefaultValue(typeof(string), ""), 
            PropertyChangedEvent(), 
            SupportedDynamicTypes((SupportedDynamicTypes.Tag | (SupportedDynamicTypes.Constant | SupportedDynamicTypes.AnimSrc)))
        ]
        public string ToolTipText
        {
            get
            {
                return (this.GetIndexedValue("ToolTipText", typeof(string)) as string);
            }
            set
            {
                // Written with no length or content check.
                this.baseHmiObject["ToolTipText"] = value;
            }
        }

        [
            Browsable(true), 
            Category("UTAH_Layout"), 
            Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), 
            DefaultValue(typeof(int), "0"), 
            Range(MinValue = -32767, MaxValue = 32767), 
            PropertyChangedEvent(), 
            SupportedDynamicTypes((SupportedDynamicTypes.Tag | (SupportedDynamicTypes.Constant | SupportedDynamicTypes.AnimSrc)))
        ]
        public int Top
        {
            get
            {
                return ((int)(this.GetIndexedValue("Top", typeof(int))));
            }
            set
            {
                this.baseHmiObject["Top"] = value;
            }
        }

        /// <summary>
        /// Same inclusive -32767..32767 check as Left_IsValid. For example, 40000 returns false.
        /// </summary>
        public bool Top_IsValid(int currentValue)
        {
            return ((currentValue >= -32767)
                        && (currentValue <= 32767));
        }

        [
            Browsable(false), 
            NotCloned()
        ]
        public IDictionary TypePropertiesDynamicForEs2Rt
        {
            get
            {
                return (this.GetIndexedValue("TypePropertiesDynamicForEs2Rt", typeof(IDictionary)) as IDictionary);
            }
        }

        [
            Browsable(false), 
            NotCloned()
        ]
        public IDictionary TypePropertiesForEs2Rt
        {
            get
            {
                return (this.GetIndexedValue("TypePropertiesForEs2Rt", typeof(IDictionary)) as IDictionary);
            }
        }

        [Browsable(false)]
        public HmiObjectHandle TypeScreen
        {
            get
            {
                return (this.GetIndexedValue("TypeScreen", typeof(HmiObjectHandle)) as HmiObjectHandle);
            }
        }

        [
            Browsable(true), 
            Category("UTAH_Misc"), 
            Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens." +
                    "Welrator.Hmi.Common.UI", typeof(UITypeEditor)), 
            DefaultValue(typeof(bool), "true"), 
            PropertyChangedEvent(), 
            SupportedDynamicTypes((SupportedDynamicTypes.Tag | (SupportedDynamicTypes.Constant | SupportedDynamicTypes.AnimSrc)))
        ]
        public bool Visible
        {
            get
            {
                return ((bool)(this.GetIndexedValue("Visible", typeof(bool))));
            }
            set
            {
                // Written unchecked; DefaultValue declares true.
                this.baseHmiObject["Visible"] = value;
            }
        }

        [
            Browsable(true), 
            Category("UTAH_Layout"), 
            Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), 
            DefaultValue(typeof(int), "60"), 
            Range(MinValue = 0, MaxValue = 5000), 
            PropertyChangedEvent(), 
            SupportedDynamicTypes((SupportedDynamicTypes.Tag | (SupportedDynamicTypes.Constant | SupportedDynamicTypes.AnimSrc)))
        ]
        public int Width
        {
            get
            {
                return ((int)(this.GetIndexedValue("Width", typeof(int))));
            }
            set
            {
                this.baseHmiObject["Width"] = value;
            }
        }

        /// <summary>
        /// Inclusive 0..5000, the same bounds as Height. For example, 5000 is valid and 5001 is
        /// not.
        /// </summary>
        public bool Width_IsValid(int currentValue)
        {
            return ((currentValue >= 0)
                        && (currentValue <= 5000));
        }

        /// <summary>
        /// Each event accessor here is empty: subscribing stores nothing and no handler is ever
        /// raised from this class. The ScriptEvent attribute and the event name are the only
        /// information each of these members carries.
        /// </summary>
        [ScriptEvent(ScriptEventType.StandardEventActivate)]
        public event EventHandler Activate
        {
            add
            {}
            remove
            {}
        }

        [ScriptEvent(ScriptEventType.StandardEventClick)]
        public event EventHandler Click
        {
            add
            {}
            remove
            {}
        }

        [ScriptEvent(ScriptEventType.StandardEventObjectChange)]
        public event EventHandler ObjectChange
        {
            add
            {}
            remove
            {}
        }

        [ScriptEvent(ScriptEventType.StandardEventPressKeyboard)]
        public event EventHandler PressKeyboard
        {
            add
            {}
            remove
            {}
        }

        [ScriptEvent(ScriptEventType.StandardEventPressLeft)]
        public event EventHandler PressLeft
        {
            add
            {}
            remove
            {}
        }

        [ScriptEvent(ScriptEventType.StandardEventPressRight)]
        public event EventHandler PressRight
        {
            add
            {}
            remove
            {}
        }

        [ScriptEvent(ScriptEventType.StandardEventReleaseKeyboard)]
        public event EventHandler ReleaseKeyboard
        {
            add
            {}
            remove
            {}
        }

        [ScriptEvent(ScriptEventType.StandardEventReleaseLeft)]
        public event EventHandler ReleaseLeft
        {
            add
            {}
            remove
            {}
        }

        [ScriptEvent(ScriptEventType.StandardEventReleaseRight)]
        public event EventHandler ReleaseRight
        {
            // The last of the nine script events. Like the others, it discards added and removed
            // handlers.
            add
            {}
            remove
            {}
        }
    }
}
