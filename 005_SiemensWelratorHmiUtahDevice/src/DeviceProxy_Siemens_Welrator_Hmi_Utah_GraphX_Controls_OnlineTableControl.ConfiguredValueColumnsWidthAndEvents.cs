/*
 * Exposes the table control's value-column, grid, visibility and width settings, plus its script
 * events, as typed properties on the device proxy. Each getter passes a property name and a type
 * to GetIndexedValue and casts the result; the four writable properties store a new value by
 * assigning it to the baseHmiObject indexer under the same name. Width is the only property that
 * adjusts its value: its getter clamps the stored value into 0 to 10000 through
 * Width_GetNearestLimit, and Width_IsValid tests the same bounds. The event accessors have empty
 * bodies, so handlers passed to add or remove are not kept.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;

    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
    using Siemens.Welrator.Hmi.Utah.GraphX;
    using Siemens.Welrator.Hmi.Utah.GraphX.Controls;

    public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_OnlineTableControl : Siemens.Welrator.Hmi.Utah.Device.DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {
        private static bool IsNotRegistered = true;

        /// <summary>
        /// Read-only: there is no setter, so this value can only be changed through the underlying
        /// HMI object, not through the proxy.
        /// </summary>
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Var | SupportedDynamicTypes.DynDirectAccess | SupportedDynamicTypes.Formula)]
        [Category("UTAH_ValueColumn")]
        public String ValueColumnName
        {
            get
            {
                // The as-cast returns null, without throwing, when the stored value is null or is
                // not a String.
                return this.GetIndexedValue("ValueColumnName", typeof (String)) as String;
            }
        }

        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Var | SupportedDynamicTypes.DynDirectAccess | SupportedDynamicTypes.Formula)]
        [Category("UTAH_ValueColumn")]
        public Int16 ValueColumnPrecisions
        {
            get
            {
                // Unboxing to Int16 needs a boxed Int16: a null result throws
                // NullReferenceException, and a boxed Int32 throws InvalidCastException, even for
                // a small value such as 5.
                return (Int16) GetIndexedValue("ValueColumnPrecisions", typeof (Int16));
            }
        }

        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Var | SupportedDynamicTypes.DynDirectAccess | SupportedDynamicTypes.Formula)]
        [Category("UTAH_ValueColumn")]
        public String ValueColumnProvider
        {
            get
            {
                return this.GetIndexedValue("ValueColumnProvider", typeof (String)) as String;
            }
        }

        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Var | SupportedDynamicTypes.DynDirectAccess | SupportedDynamicTypes.Formula)]
        [Category("UTAH_ValueColumn")]
        public String ValueColumnProviderCLSID
        {
            get
            {
                return this.GetIndexedValue("ValueColumnProviderCLSID", typeof (String)) as String;
            }
        }

        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Var | SupportedDynamicTypes.DynDirectAccess | SupportedDynamicTypes.Formula)]
        [Category("UTAH_ValueColumn")]
        public String ValueColumnRemove
        {
            get
            {
                return this.GetIndexedValue("ValueColumnRemove", typeof (String)) as String;
            }
        }

        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Var | SupportedDynamicTypes.DynDirectAccess | SupportedDynamicTypes.Formula)]
        [Category("UTAH_ValueColumn")]
        public String ValueColumnRename
        {
            get
            {
                return this.GetIndexedValue("ValueColumnRename", typeof (String)) as String;
            }
        }

        /// <summary>
        /// Uses the spin editor but has no RangeAttribute, so unlike Width this value is neither
        /// bounded by attribute nor clamped on read.
        /// </summary>
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Var | SupportedDynamicTypes.DynDirectAccess | SupportedDynamicTypes.Formula)]
        [Category("UTAH_ValueColumn")]
        [Editor(typeof (UISpinEditorPrxLimits), typeof (UITypeEditor))]
        public Int32 ValueColumnRepos
        {
            get
            {
                return (Int32) GetIndexedValue("ValueColumnRepos", typeof (Int32));
            }
        }

        /// <summary>
        /// The child value-column collection, and the only value-column property with a setter; the
        /// attributes keep it out of scripting and reference tracking and show it through a grid
        /// editor.
        /// </summary>
        [IgnoreForScripting]
        [IgnoreReference]
        [NumberOfItems]
        [Category("UTAH_ValueColumn")]
        [Editor(typeof (UIValueColumnGridEditor), typeof (UITypeEditor))]
        [TypeConverter(typeof (ChildCollectionTypeConverter))]
        public CoreCollectionWrapper ValueColumns
        {
            get
            {
                // The as-cast yields null instead of throwing when the stored object is not a
                // CoreCollectionWrapper.
                return this.GetIndexedValue("ValueColumns", typeof (Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper)) as Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper;
            }

            set
            {
                // Stores the wrapper reference as given; no null check or conversion happens here.
                this.baseHmiObject["ValueColumns"] = value;
            }
        }

        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Var | SupportedDynamicTypes.DynDirectAccess | SupportedDynamicTypes.Formula)]
        [Category("UTAH_ValueColumn")]
        [Editor(typeof (UIBooleanCheckBoxEditor), typeof (UITypeEditor))]
        public Boolean ValueColumnSelectTagName
        {
            get
            {
                // Unboxing to Boolean throws if the stored value is null or a boxed type other
                // than Boolean.
                return (Boolean) GetIndexedValue("ValueColumnSelectTagName", typeof (Boolean));
            }
        }

        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Var | SupportedDynamicTypes.DynDirectAccess | SupportedDynamicTypes.Formula)]
        [Category("UTAH_ValueColumn")]
        [Editor(typeof (UIBooleanCheckBoxEditor), typeof (UITypeEditor))]
        public Boolean ValueColumnShowIcon
        {
            get
            {
                return (Boolean) GetIndexedValue("ValueColumnShowIcon", typeof (Boolean));
            }
        }

        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Var | SupportedDynamicTypes.DynDirectAccess | SupportedDynamicTypes.Formula)]
        [Category("UTAH_ValueColumn")]
        [Editor(typeof (UIBooleanCheckBoxEditor), typeof (UITypeEditor))]
        public Boolean ValueColumnShowTitleIcon
        {
            get
            {
                return (Boolean) GetIndexedValue("ValueColumnShowTitleIcon", typeof (Boolean));
            }
        }

        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Var | SupportedDynamicTypes.DynDirectAccess | SupportedDynamicTypes.Formula)]
        [Category("UTAH_ValueColumn")]
        public SortMode ValueColumnSort
        {
            get
            {
                // An enum unbox succeeds for a boxed SortMode, and under the CLR unboxing rules
                // also for a boxed value of the enum's underlying integer type; null throws
                // NullReferenceException.
                return (SortMode) GetIndexedValue("ValueColumnSort", typeof (SortMode));
            }
        }

        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Var | SupportedDynamicTypes.DynDirectAccess | SupportedDynamicTypes.Formula)]
        [Category("UTAH_ValueColumn")]
        [Editor(typeof (UISpinEditorPrxLimits), typeof (UITypeEditor))]
        public Int32 ValueColumnSortIndex
        {
            get
            {
                // Has no clamping; whatever Int32 is stored comes back unchanged.
                return (Int32) GetIndexedValue("ValueColumnSortIndex", typeof (Int32));
            }
        }

        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Var | SupportedDynamicTypes.DynDirectAccess | SupportedDynamicTypes.Formula)]
        [Category("UTAH_ValueColumn")]
        public String ValueColumnTagName
        {
            get
            {
                return this.GetIndexedValue("ValueColumnTagName", typeof (String)) as String;
            }
        }

        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Var | SupportedDynamicTypes.DynDirectAccess | SupportedDynamicTypes.Formula)]
        [Category("UTAH_ValueColumn")]
        public String ValueColumnTimeColumn
        {
            get
            {
                return this.GetIndexedValue("ValueColumnTimeColumn", typeof (String)) as String;
            }
        }

        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Var | SupportedDynamicTypes.DynDirectAccess | SupportedDynamicTypes.Formula)]
        [Category("UTAH_ValueColumn")]
        [Editor(typeof (UIBooleanCheckBoxEditor), typeof (UITypeEditor))]
        public Boolean ValueColumnVisible
        {
            get
            {
                return (Boolean) GetIndexedValue("ValueColumnVisible", typeof (Boolean));
            }
        }

        /// <summary>
        /// The default is given as the string "true", which the DefaultValue attribute converts to
        /// a Boolean for the property grid.
        /// </summary>
        [DefaultValue(typeof (Boolean),"true")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Var | SupportedDynamicTypes.DynDirectAccess | SupportedDynamicTypes.Formula)]
        [Category("UTAH_Table/Grid")]
        [MapProperty("VerticalGridLines")]
        [Editor(typeof (UIBooleanCheckBoxEditor), typeof (UITypeEditor))]
        public Boolean VerticalGridLines
        {
            get
            {
                return (Boolean) GetIndexedValue("VerticalGridLines", typeof (Boolean));
            }

            set
            {
                // Writes without validation; a later read still goes through GetIndexedValue and
                // the unboxing cast.
                this.baseHmiObject["VerticalGridLines"] = value;
            }
        }

        /// <summary>
        /// The editor is named by an assembly-qualified type string rather than typeof, so the type
        /// is looked up by name when the editor is needed, and a rename of that editor type would
        /// not be caught at compile time.
        /// </summary>
        [Category("UTAH_Misc")]
        [PropertyChangedEvent]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof (UITypeEditor))]
        [DefaultValue(typeof (Boolean),"true")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Var | SupportedDynamicTypes.DynDirectAccess | SupportedDynamicTypes.Formula)]
        [Browsable(true)]
        public Boolean Visible
        {
            get
            {
                return (Boolean) GetIndexedValue("Visible", typeof (Boolean));
            }

            set
            {
                this.baseHmiObject["Visible"] = value;
            }
        }

        /// <summary>
        /// The 0 to 10000 range here must match the literals in Width_IsValid and
        /// Width_GetNearestLimit; the default of 60 lies inside it.
        /// </summary>
        [Category("UTAH_Layout")]
        [RangeAttribute(MinValue = 0, MaxValue = 10000)]
        [PropertyChangedEvent]
        [Editor(typeof (UISpinEditorPrxLimits), typeof (UITypeEditor))]
        [DefaultValue(typeof (Int32),"60")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Var | SupportedDynamicTypes.DynDirectAccess | SupportedDynamicTypes.Formula)]
        [Browsable(true)]
        public Int32 Width
        {
            get
            {
                // Clamps on read, so an out-of-range stored value is never returned: a stored
                // 12000 reads as 10000, and a stored -5 reads as 0.
                return Width_GetNearestLimit((Int32) GetIndexedValue("Width", typeof (Int32)));
            }

            set
            {
                // No clamping on write, so an out-of-range value can be stored; callers that need
                // to reject it beforehand can test it with Width_IsValid.
                this.baseHmiObject["Width"] = value;
            }
        }

        /// <summary>
        /// Both bounds are inclusive: 0 and 10000 are valid, while -1 and 10001 are not.
        /// </summary>
        public Boolean Width_IsValid(Int32 currentValue)
        {
            return ( currentValue >= 0 && currentValue <= 10000 );
        }

        /// <summary>
        /// Returns the closest value within 0 to 10000: -20 becomes 0, 10500 becomes 10000, and 300
        /// is returned unchanged.
        /// </summary>
        private Int32 Width_GetNearestLimit(Int32 currentValue)
        {
            if ( currentValue < 0 )
            {
                return 0;
            }

            if ( currentValue > 10000 )
            {
                return 10000;
            }

            return currentValue;
        }

        /// <summary>
        /// Each event's ScriptEventAttribute carries a number; across the eight events the numbers
        /// 0 to 7 are each used once. The empty add and remove bodies store nothing, so subscribing
        /// through the proxy has no effect here.
        /// </summary>
        [ScriptEventAttribute(0)]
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
        /// Numbered 1; add and remove are empty like the other events.
        /// </summary>
        [ScriptEventAttribute(1)]
        public event EventHandler Loaded
        {
            add
            {
            }

            remove
            {
            }
        }

        /// <summary>
        /// Numbered 3; it is declared before 2, so declaration order does not follow the numbers.
        /// </summary>
        [ScriptEventAttribute(3)]
        public event EventHandler PropertyChanged
        {
            add
            {
            }

            remove
            {
            }
        }

        /// <summary>
        /// Numbered 5; attaching a handler stores nothing in this class.
        /// </summary>
        [ScriptEventAttribute(5)]
        public event EventHandler StatusbarElementPropertyChanged
        {
            add
            {
            }

            remove
            {
            }
        }

        /// <summary>
        /// Numbered 6.
        /// </summary>
        [ScriptEventAttribute(6)]
        public event EventHandler TimeColumnPropertyChanged
        {
            add
            {
            }

            remove
            {
            }
        }

        /// <summary>
        /// Numbered 2, although it is declared after the events numbered 3, 5 and 6.
        /// </summary>
        [ScriptEventAttribute(2)]
        public event EventHandler ToolbarButtonClicked
        {
            add
            {
            }

            remove
            {
            }
        }

        /// <summary>
        /// Numbered 4.
        /// </summary>
        [ScriptEventAttribute(4)]
        public event EventHandler ToolbarButtonPropertyChanged
        {
            add
            {
            }

            remove
            {
            }
        }

        /// <summary>
        /// Numbered 7, the highest number in use; like the others, its accessors discard the
        /// handler.
        /// </summary>
        [ScriptEventAttribute(7)]
        public event EventHandler ValueColumnPropertyChanged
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
