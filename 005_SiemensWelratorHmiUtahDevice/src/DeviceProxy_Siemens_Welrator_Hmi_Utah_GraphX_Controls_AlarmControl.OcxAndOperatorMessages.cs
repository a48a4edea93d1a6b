/*
 * Exposes the settings of an alarm control to the engineering property grid by mapping each
 * property onto a named entry of an underlying HMI object. Each getter passes its own property
 * name and expected type to GetIndexedValue and casts the result. Each setter writes the value
 * into baseHmiObject under that same name, so the string key is the only link between a property
 * and its stored value. Attributes on each property choose its grid category, editor, converter,
 * visibility and allowed dynamic types. The proxy holds no state of its own, and most
 * operator-message members have only getters.
 */
using System.Runtime.CompilerServices;
using System.Linq.Expressions;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.Theming;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
namespace Siemens.Welrator.Hmi.Utah.Device {
    public partial class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Controls_AlarmControl : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {
        /// <summary>
        /// DefaultValue with a type and a string has the designer convert "Online" into the enum
        /// value, so a stored Online counts as the default when the grid decides whether the value
        /// can be reset or needs saving. The MapProperty name is the same as the property name.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.AlarmListType), "Online")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]
        [MapPropertyAttribute("MessageListType")]
        [System.ComponentModel.Category("UTAH_General")]

        [System.ComponentModel.TypeConverterAttribute(typeof(UIEnumTypeConverter))]
        [System.ComponentModel.Editor(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.AlarmListType MessageListType
        {
            get
            {
                // The result is unboxed with a hard cast. If GetIndexedValue returns null or an
                // object of another type, this getter throws instead of returning a fallback. The
                // reference-typed getters further down use as and return null in that case.
                return (Siemens.Welrator.Hmi.Utah.GraphX.Controls.AlarmListType)this.GetIndexedValue("MessageListType", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.AlarmListType));
            }
            set
            {
                // Writes go straight to the baseHmiObject indexer and not back through
                // GetIndexedValue. The key must be spelled exactly like the one the getter reads,
                // or a value set here would never be read back.
                baseHmiObject["MessageListType"] = value;
            }
        }

        /// <summary>
        /// The default is the string "true" converted to bool, so only false shows as a change from
        /// the default. The UTAH_Window category puts it in a different grid group from the list
        /// type.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]
        [MapPropertyAttribute("Moveable")]
        [System.ComponentModel.Category("UTAH_Window")]

        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool Moveable
        {
            get
            {
                // Unboxing to bool throws on a null result, the same rule that applies to every
                // value-typed getter in this class.
                return (bool)this.GetIndexedValue("Moveable", typeof(bool));
            }
            set
            {
                baseHmiObject["Moveable"] = value;
            }
        }

        /// <summary>
        /// Unlike the ByConstant properties, this one allows dynamization ByVariable. It has no
        /// setter, no editor and no MapProperty attribute, so the proxy can only read it.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(string), "")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByVariable)]
        [System.ComponentModel.Category("UTAH_Filter")]

        public System.String MsgFilterSQL
        {
            get
            {
                // as String yields null instead of throwing when the stored value is missing or is
                // not a string, so callers must allow for null.
                return this.GetIndexedValue("MsgFilterSQL", typeof(System.String)) as System.String;
            }
        }

        /// <summary>
        /// Declared new, so it hides the base class Name. Code that holds this object through a
        /// base-class reference reaches the base member, not this one.
        /// SupportedDynamicTypesAttribute is applied here without an argument, unlike the other
        /// properties.
        /// </summary>
        [PropertyChangedEventAttribute]

        [SupportedDynamicTypesAttribute]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UTAH_Misc")]

        [CharacterRestrictionAttribute]
        public new System.String Name
        {
            get
            {
                return this.GetIndexedValue("Name", typeof(System.String)) as System.String;
            }
            set
            {
                // The value is written under the same Name key the getter reads. The setter itself
                // applies no check on the characters; CharacterRestrictionAttribute is the only
                // character-related marking on this property.
                baseHmiObject["Name"] = value;
            }
        }

        /// <summary>
        /// Hidden from the grid and read-only. The getter returns whatever GetIndexedValue yields
        /// for the Object key with no cast, so callers get an untyped value that may be null.
        /// </summary>
        [System.ComponentModel.Browsable(false)]

        public System.Object Object
        {
            get
            {
                return this.GetIndexedValue("Object", typeof(System.Object));
            }
        }

        /// <summary>
        /// Hidden from the grid. The getter unboxes to Guid, so a missing value throws instead of
        /// giving Guid.Empty.
        /// </summary>
        [System.ComponentModel.Browsable(false)]

        public System.Guid OcxGuid
        {
            get
            {
                return (System.Guid)this.GetIndexedValue("OcxGuid", typeof(System.Guid));
            }
            set
            {
                baseHmiObject["OcxGuid"] = value;
            }
        }

        /// <summary>
        /// Holds the WinForms ActiveX host state. It is hidden from the grid and carries
        /// NotClonedAttribute, as OcxStateForEs2Rt does.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [NotClonedAttribute]

        public System.Windows.Forms.AxHost.State OcxState
        {
            get
            {
                // as AxHost.State returns null when no state of that type is stored, so the getter
                // never throws on a missing entry.
                return this.GetIndexedValue("OcxState", typeof(System.Windows.Forms.AxHost.State)) as System.Windows.Forms.AxHost.State;
            }
            set
            {
                // Assigning null here passes null into baseHmiObject under the OcxState key; the
                // setter does not check the value.
                baseHmiObject["OcxState"] = value;
            }
        }

        /// <summary>
        /// Read-only byte array, hidden from the grid. The getter returns null when the stored
        /// value is missing or is not a byte array.
        /// </summary>
        [System.ComponentModel.Browsable(false)]

        [NotClonedAttribute]
        public System.Byte[] OcxStateForEs2Rt
        {
            get
            {
                return this.GetIndexedValue("OcxStateForEs2Rt", typeof(System.Byte[])) as System.Byte[];
            }
        }

        /// <summary>
        /// Shown through ChildCollectionTypeConverter and edited in an operator-alarm grid editor.
        /// The setter replaces the whole wrapper under the OperatorAlarms key. The getter returns
        /// null when the stored value is not a CoreCollectionWrapper.
        /// </summary>
        [System.ComponentModel.Category("UTAH_OperatorAlarms")]

        [IgnoreForScriptingAttribute]
        [IgnoreReferenceAttribute]
        [System.ComponentModel.TypeConverter(typeof(ChildCollectionTypeConverter))]
        [System.ComponentModel.Editor(typeof(UIOperatorAlarmGridEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper OperatorAlarms
        {
            get
            {
                return this.GetIndexedValue("OperatorAlarms", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper)) as Siemens.Welrator.Hmi.Utah.Common.Base.Collections.CoreCollectionWrapper;
            }
            set
            {
                baseHmiObject["OperatorAlarms"] = value;
            }
        }

        /// <summary>
        /// The operator-message members from here on share the UTAH_OperatorAlarms category and
        /// ByConstant dynamics. All of them except OperatorMessageIndex are read-only through this
        /// proxy.
        /// </summary>
        [System.ComponentModel.Category("UTAH_OperatorAlarms")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]

        public System.Int32 OperatorMessageId
        {
            get
            {
                // Hard unboxing to Int32, so a null or non-integer stored value throws.
                return (System.Int32)this.GetIndexedValue("OperatorMessageId", typeof(System.Int32));
            }
        }

        /// <summary>
        /// The only writable operator-message member, with a default of 0. The setter applies no
        /// range check, so any bounds depend on the spin editor chosen by the Editor attribute.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        [System.ComponentModel.Category("UTAH_OperatorAlarms")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]

        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        public System.Int32 OperatorMessageIndex
        {
            get
            {
                return (System.Int32)this.GetIndexedValue("OperatorMessageIndex", typeof(System.Int32));
            }
            set
            {
                // Any Int32, negative values included, is passed to baseHmiObject unchanged.
                baseHmiObject["OperatorMessageIndex"] = value;
            }
        }

        [System.ComponentModel.Category("UTAH_OperatorAlarms")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]

        public System.String OperatorMessageName
        {
            get
            {
                // Returns null when the stored name is missing or is not a string.
                return this.GetIndexedValue("OperatorMessageName", typeof(System.String)) as System.String;
            }
        }

        [System.ComponentModel.Category("UTAH_OperatorAlarms")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]

        public System.Int32 OperatorMessageNumber
        {
            get
            {
                // Unboxed like OperatorMessageId, so a missing value throws.
                return (System.Int32)this.GetIndexedValue("OperatorMessageNumber", typeof(System.Int32));
            }
        }

        /// <summary>
        /// Has a check-box editor but no setter, so the grid can show the value while nothing in
        /// this proxy can assign it.
        /// </summary>
        [System.ComponentModel.Category("UTAH_OperatorAlarms")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]

        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public System.Boolean OperatorMessageSelected
        {
            get
            {
                return (System.Boolean)this.GetIndexedValue("OperatorMessageSelected", typeof(System.Boolean));
            }
        }

        /// <summary>
        /// The ten source strings appear in ordinal name order, so Source10 comes between Source1
        /// and Source2. Each one returns null when its value is absent or is not a string.
        /// </summary>
        [System.ComponentModel.Category("UTAH_OperatorAlarms")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]

        public System.String OperatorMessageSource1
        {
            get
            {
                return this.GetIndexedValue("OperatorMessageSource1", typeof(System.String)) as System.String;
            }
        }

        [System.ComponentModel.Category("UTAH_OperatorAlarms")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]

        public System.String OperatorMessageSource10
        {
            get
            {
                // The key is "OperatorMessageSource10" in full; it must match this property name
                // exactly.
                return this.GetIndexedValue("OperatorMessageSource10", typeof(System.String)) as System.String;
            }
        }

        [System.ComponentModel.Category("UTAH_OperatorAlarms")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]

        public System.String OperatorMessageSource2
        {
            get
            {
                return this.GetIndexedValue("OperatorMessageSource2", typeof(System.String)) as System.String;
            }
        }

        [System.ComponentModel.Category("UTAH_OperatorAlarms")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]

        public System.String OperatorMessageSource3
        {
            get
            {
                // Same read-only pattern as the other sources. The property name and the key
                // string must change together.
                return this.GetIndexedValue("OperatorMessageSource3", typeof(System.String)) as System.String;
            }
        }

        [System.ComponentModel.Category("UTAH_OperatorAlarms")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]

        public System.String OperatorMessageSource4
        {
            get
            {
                return this.GetIndexedValue("OperatorMessageSource4", typeof(System.String)) as System.String;
            }
        }

        [System.ComponentModel.Category("UTAH_OperatorAlarms")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]

        public System.String OperatorMessageSource5
        {
            get
            {
                return this.GetIndexedValue("OperatorMessageSource5", typeof(System.String)) as System.String;
            }
        }

        [System.ComponentModel.Category("UTAH_OperatorAlarms")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]

        public System.String OperatorMessageSource6
        {
            get
            {
                // A wrong key here would quietly return null instead of failing, because the cast
                // uses as.
                return this.GetIndexedValue("OperatorMessageSource6", typeof(System.String)) as System.String;
            }
        }

        [System.ComponentModel.Category("UTAH_OperatorAlarms")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]

        public System.String OperatorMessageSource7
        {
            get
            {
                return this.GetIndexedValue("OperatorMessageSource7", typeof(System.String)) as System.String;
            }
        }

        [System.ComponentModel.Category("UTAH_OperatorAlarms")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]

        public System.String OperatorMessageSource8
        {
            get
            {
                return this.GetIndexedValue("OperatorMessageSource8", typeof(System.String)) as System.String;
            }
        }

        [System.ComponentModel.Category("UTAH_OperatorAlarms")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]

        public System.String OperatorMessageSource9
        {
            get
            {
                // Source9 is the last string source in this ordering and behaves like the other
                // string sources.
                return this.GetIndexedValue("OperatorMessageSource9", typeof(System.String)) as System.String;
            }
        }

        /// <summary>
        /// TransferAs values are unboxed with a hard cast, so unlike the string sources a missing
        /// or mistyped value throws.
        /// </summary>
        [System.ComponentModel.Category("UTAH_OperatorAlarms")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]

        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs OperatorMessageSourceType1
        {
            get
            {
                return (Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs)this.GetIndexedValue("OperatorMessageSourceType1", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs));
            }
        }

        [System.ComponentModel.Category("UTAH_OperatorAlarms")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]

        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs OperatorMessageSourceType10
        {
            get
            {
                // Same key-matching rule as the sources: "OperatorMessageSourceType10" must match
                // the property name.
                return (Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs)this.GetIndexedValue("OperatorMessageSourceType10", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs));
            }
        }

        [System.ComponentModel.Category("UTAH_OperatorAlarms")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]

        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs OperatorMessageSourceType2
        {
            get
            {
                return (Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs)this.GetIndexedValue("OperatorMessageSourceType2", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs));
            }
        }

        [System.ComponentModel.Category("UTAH_OperatorAlarms")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]

        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs OperatorMessageSourceType3
        {
            get
            {
                // Each source type pairs by number with the source string of the same number only
                // through its name; the code does not link them.
                return (Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs)this.GetIndexedValue("OperatorMessageSourceType3", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs));
            }
        }

        [System.ComponentModel.Category("UTAH_OperatorAlarms")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]

        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs OperatorMessageSourceType4
        {
            get
            {
                return (Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs)this.GetIndexedValue("OperatorMessageSourceType4", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs));
            }
        }

        [System.ComponentModel.Category("UTAH_OperatorAlarms")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]

        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs OperatorMessageSourceType5
        {
            get
            {
                return (Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs)this.GetIndexedValue("OperatorMessageSourceType5", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs));
            }
        }

        [System.ComponentModel.Category("UTAH_OperatorAlarms")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]

        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs OperatorMessageSourceType6
        {
            get
            {
                // Read-only like the rest of the source types; the proxy offers no setter.
                return (Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs)this.GetIndexedValue("OperatorMessageSourceType6", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs));
            }
        }

        [System.ComponentModel.Category("UTAH_OperatorAlarms")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]

        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs OperatorMessageSourceType7
        {
            get
            {
                return (Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs)this.GetIndexedValue("OperatorMessageSourceType7", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs));
            }
        }

        [System.ComponentModel.Category("UTAH_OperatorAlarms")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.ByConstant)]

        public Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs OperatorMessageSourceType8
        {
            get
            {
                // Follows the same pattern as the other source types: hard cast, read-only, and a
                // key that must match the property name exactly.
                return (Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs)this.GetIndexedValue("OperatorMessageSourceType8", typeof(Siemens.Welrator.Hmi.Utah.GraphX.Controls.TransferAs));
            }
        }

    }
}
