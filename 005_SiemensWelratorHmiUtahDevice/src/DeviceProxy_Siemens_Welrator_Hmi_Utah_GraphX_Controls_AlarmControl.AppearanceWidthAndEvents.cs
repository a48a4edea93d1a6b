/*
 * Exposes part of an alarm control's settings as typed properties that read through
 * GetIndexedValue and write by string key into baseHmiObject, with attributes supplying the
 * designer category, editor, default and dynamic support. Width is the only property with a range:
 * reads are clamped into 0 to 10000, and Width_IsValid checks the same bounds. Ten script events
 * are declared with numeric indexes, but their accessors keep no handlers.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
    using Siemens.Welrator.Hmi.Utah.Common.UI;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
    using Siemens.Welrator.Hmi.Utah.Device;
    using Siemens.Welrator.Hmi.Utah.GraphX;
    using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
    using Siemens.Welrator.Hmi.Utah.Theming;
    
    
    public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_AlarmControl : Siemens.Welrator.Hmi.Utah.Device.DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem {
        
        [System.ComponentModel.DefaultValueAttribute(typeof(bool), "true")]
        [SupportedDynamicTypesAttribute(((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)(11)))]
        [MapPropertyAttribute("VerticalGridLines")]
        [System.ComponentModel.Category("UTAH_Table/Grid")]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool VerticalGridLines {
            get {
                // The getter and setter use the same string key; renaming one without the other
                // would make reads return a different entry than writes change.
                return ((bool)(this.GetIndexedValue("VerticalGridLines", typeof(bool))));
            }
            set {
                baseHmiObject["VerticalGridLines"] = value;
            }
        }
        
        /// <summary>
        /// The editor is given as an assembly-qualified type name rather than typeof, so the type
        /// is resolved from that string later instead of at compile time.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(typeof(bool), "true")]
        [PropertyChangedEvent()]
        [SupportedDynamicTypesAttribute(((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)(11)))]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.Category("UTAH_Misc")]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Sie" +
            "mens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        public bool Visible {
            get {
                return ((bool)(this.GetIndexedValue("Visible", typeof(bool))));
            }
            set {
                baseHmiObject["Visible"] = value;
            }
        }
        
        /// <summary>
        /// The bounds 0 and 10000 appear in RangeAttribute, Width_IsValid and
        /// Width_GetNearestLimit, so all three must change together.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(typeof(int), "60")]
        [RangeAttribute(MinValue=0, MaxValue=10000)]
        [PropertyChangedEvent()]
        [SupportedDynamicTypesAttribute(((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)(11)))]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.Category("UTAH_Layout")]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        public int Width {
            get {
                // A stored value outside the range is clamped on read: stored -5 reads as 0, 12000
                // reads as 10000, and 500 reads unchanged.
                return Width_GetNearestLimit(((int)(this.GetIndexedValue("Width", typeof(int)))));
            }
            set {
                // The setter stores the value as given, with no check or clamp, so an out-of-range
                // width is kept and only corrected when read back.
                baseHmiObject["Width"] = value;
            }
        }
        
        /// <summary>
        /// Returns true for 0 through 10000 inclusive, so 10000 is valid and 10001 is not; callers
        /// can check a value before assigning Width.
        /// </summary>
        public bool Width_IsValid(int currentValue) {
            if ((currentValue < 0)) {
                return false;
            }
            if ((currentValue > 10000)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Clamps a width into the same inclusive range, returning the nearer bound when the value
        /// falls outside it.
        /// </summary>
        private int Width_GetNearestLimit(int currentValue) {
            if ((currentValue < 0)) {
                return 0;
            }
            if ((currentValue > 10000)) {
                return 10000;
            }
            return currentValue;
        }
        
        /// <summary>
        /// The ScriptEvent indexes 0 to 9 are each used once across the ten events, but they follow
        /// the event's index rather than its alphabetical declaration order. The add and remove
        /// bodies are empty, so handlers passed in are not stored.
        /// </summary>
        [ScriptEvent(0)]
        public event System.EventHandler Activate {
            add {
            }
            remove {
            }
        }

        [ScriptEvent(6)]
        public event System.EventHandler AlarmBlockPropertyChanged {
            add {
            }
            remove {
            }
        }

        [ScriptEvent(7)]
        public event System.EventHandler AlarmColumnPropertyChanged {
            add {
            }
            remove {
            }
        }

        [ScriptEvent(8)]
        public event System.EventHandler HitlistColumnPropertyChanged {
            add {
            }
            remove {
            }
        }

        [ScriptEvent(1)]
        public event System.EventHandler Loaded {
            add {
            }
            remove {
            }
        }

        [ScriptEvent(9)]
        public event System.EventHandler OperatorAlarmPropertyChanged {
            add {
            }
            remove {
            }
        }

        [ScriptEvent(3)]
        public event System.EventHandler PropertyChanged {
            add {
            }
            remove {
            }
        }

        [ScriptEvent(5)]
        public event System.EventHandler StatusbarElementPropertyChanged {
            add {
            }
            remove {
            }
        }

        [ScriptEvent(2)]
        public event System.EventHandler ToolbarButtonClicked {
            add {
            }
            remove {
            }
        }

        /// <summary>
        /// Index 4 belongs here even though this event is declared last; keep each index paired
        /// with its event when reordering.
        /// </summary>
        [ScriptEvent(4)]
        public event System.EventHandler ToolbarButtonPropertyChanged {
            add {
            }
            remove {
            }
        }

        private static bool IsNotRegistered = true;
    }
}
