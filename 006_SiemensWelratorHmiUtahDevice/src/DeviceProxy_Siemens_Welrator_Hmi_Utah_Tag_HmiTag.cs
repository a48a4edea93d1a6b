using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Reflection;

using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.Device;

using Siemens.Welrator.Hmi.Utah.Tag;

namespace Siemens.Welrator.Hmi.Utah.Device
{
    [DeltaOnlineLoadRelevant(OnDelete = true)]
    [TypeConverter("Siemens.Welrator.Hmi.Utah.Common.Localize.LocalizableTypeConverter, Siemens.Welrator.Hmi.Common")]
    [DefaultMember("Item")]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Tag_HmiTag : DeviceProxy
    {
        private static bool IsNotRegistered = true;
        private static string s_SupportsPrefix = "";

        private HmiTag baseHmiObject;
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_Tag_HmiTag(HmiTag BaseHmiObject) : base(BaseHmiObject)
        {
			baseHmiObject = BaseHmiObject;
        }

        public override IHmiObject BaseHmiObject
        {
            get
            {
                return base.BaseHmiObject;
            }
            set
            {
			    base.BaseHmiObject = value;
				baseHmiObject = value as HmiTag;
            }
        }

        public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
        {
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Tag_HmiTag((HmiTag)hmiObject);
        }

        public static Type GetTargetType()
        {
			if (IsNotRegistered)
            {
                TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Tag.HmiTag", "Siemens.Welrator.Hmi.Tag.Managers.Scan");
                IsNotRegistered = false;
            }
            return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Tag.HmiTag");
        }

        public static Hashtable ES2RT_Event
        {
            get
            {
                Hashtable r = new Hashtable();
                r.Add("Address", "");
                r.Add("AddressAccessMode", "");
                r.Add("ArrayCount", "");
                r.Add("Coding", "");
                r.Add("Connection", "");
                r.Add("ControllerTag", "");
                r.Add("DataType", "");
                r.Add("HmiDataType", "");
                r.Add("Length", "");
                r.Add("LimitHigh", "");
                r.Add("LimitLow", "");
                r.Add("LinearScaling", "");
                r.Add("Persistency", "");
                r.Add("QualityCode", "");
                r.Add("ScalingHmiHigh", "");
                r.Add("ScalingHmiLow", "");
                r.Add("ScalingPlcHigh", "");
                r.Add("ScalingPlcLow", "");
                r.Add("StartValue", "");
                r.Add("StructureTypeMember", "");
                r.Add("SubstituteValue", "");
                r.Add("SubstituteValueUsage", "");
                r.Add("Synchronization", "");
                r.Add("TagValue", "");
                r.Add("UpdateMode", "");
                return r;
            }
        }

        public static Hashtable ES2RT_EventBase
        {
            get
            {
                Hashtable r = new Hashtable();
                r.Add("Name", "Normal");
                r.Add("Parent", "Normal");
                r.Add("R_ID", "Normal");
                r.Add("RDT_Type", "Normal");
                return r;
            }
        }

        [DefaultValue("")]
        [TypeConverter(typeof(StringConverter))]
        public string Address
        {
            set
            {
                this.baseHmiObject.Address = value;
            }
            get
            {
                return this.baseHmiObject.Address;
            }
        }

        [DefaultValue(AddressAccessModes.SymbolicAccessMode)]
        [Category("General")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public AddressAccessModes AddressAccessMode
        {
            set
            {
                this.baseHmiObject.AddressAccessMode = value;
            }
            get
            {
                return this.baseHmiObject.AddressAccessMode;
            }
        }

        [NotClonedAttribute]
        [CharacterRestriction(MaxTextLength = 256)]
        public IDictionary AddressCategoriesAndValues
        {
            get
            {
                return this.baseHmiObject.AddressCategoriesAndValues;
            }
        }

        [Range(MinValue = 0, MaxValue = 2000)]
        [DriverRestrictionsValidation()]
        public int ArrayCount
        {
            get
            {
                return this.baseHmiObject.ArrayCount;
            }
        }

        public bool ArrayCount_IsValid(int currentValue)
        {
            return currentValue >= 0 && currentValue <= 2000;
        }

        public bool CanPaste
        {
            get
            {
                return ((HmiObject)this.baseHmiObject).CanPaste;
            }
        }

        [Category("General")]
        [Description("Gets or sets the coding.")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public DataTypeCodings Coding
        {
            set
            {
                this.baseHmiObject.Coding = value;
            }
            get
            {
                return this.baseHmiObject.Coding;
            }
        }

        [ApplicableType(".Communication.HmiConnection", ObjectPickerInfo = ObjectPickerInfo.EnableCreateButton)]
        [DeepCopyAttribute()]
        [DeltaOnlineLoadRelevant(OnChange = true)]
        [Category("General")]
        [Description("PLC")]
        [Editor(typeof(UIObjectPickerEditor), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter(typeof(HmiObjectHandleTypeConverter))]
        public HmiObjectHandle Connection
        {
            set
            {
                this.baseHmiObject.Connection = value;
            }
            get
            {
                return this.baseHmiObject.Connection;
            }
        }

        [ApplicableType("Siemens.Automation.DomainModel.ControllerTagData", EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", TypeConverter = "Siemens.Welrator.Hmi.Utah.Tag.ControllerTagTypeConverter, Siemens.Welrator.Hmi.Tag.Managers.Scan", ValidationStyle = ValidationStyle.Href, ObjectPickerInfo = ObjectPickerInfo.EnableCreateButton)]
        [DependsOn("AddressAccessMode")]
        [Category("General")]
        [Description("ControllerTag")]
        [Editor(typeof(UIObjectPickerEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(HmiObjectHandleTypeConverter))]
        public HmiObjectHandle ControllerTag
        {
            set
            {
                this.baseHmiObject.ControllerTag = value;
            }
            get
            {
                return this.baseHmiObject.ControllerTag;
            }
        }

        [Browsable(false)]
        public HmiObjectHandle ControllerTagConsistencyES2RT
        {
            get
            {
                return this.baseHmiObject.ControllerTagConsistencyES2RT;
            }
        }

        public string ControllerTagName
        {
            get
            {
                return this.baseHmiObject.ControllerTagName;
            }
        }

        [ApplicableType("Siemens.Automation.DomainServices.IBLDataType")]
        [DependsOn("Connection", "UseMultiplexing", "ControllerTag")]
        [OpenReferenceCopyAttribute()]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Tag.DataTypePropertyAdapter")]
        [DeltaOnlineLoadRelevant(OnChange = true)]
        [Category("General")]
        [Description("Gets or sets the data type.")]
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter(typeof(TagDataTypeConverter))]
        public HmiObjectHandle DataType
        {
            set
            {
                this.baseHmiObject.DataType = value;
            }
            get
            {
                return this.baseHmiObject.DataType;
            }
        }

        [Browsable(false)]
        public HmiObjectHandle DataTypeES2RT
        {
            get
            {
                return this.baseHmiObject.DataTypeES2RT;
            }
        }

        [TypeConverter(typeof(EqualDataTypeConverter))]
        public HmiObjectHandle EqualDataType
        {
            set
            {
                this.baseHmiObject.EqualDataType = value;
            }
            get
            {
                return this.baseHmiObject.EqualDataType;
            }
        }

        public bool HasAlarms
        {
            get
            {
                return this.baseHmiObject.HasAlarms;
            }
        }

        [Category("HasLogging")]
        [Editor(typeof(UIBooleanEditor), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [TypeConverter(typeof(BooleanTypeConverter))]
        public bool HasLogging
        {
            get
            {
                return this.baseHmiObject.HasLogging;
            }
        }

        [ApplicableType("Siemens.Automation.DomainServices.IBLDataType", EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI")]
        [DependsOn("DataType")]
        [IntellisenseEnumDisplay()]
        [OpenReferenceCopyAttribute()]
        [Category("General")]
        [Description("Gets or sets the HMI data type.")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(HmiDataTypeConverter))]
        public HmiObjectHandle HmiDataType
        {
            set
            {
                this.baseHmiObject.HmiDataType = value;
            }
            get
            {
                return this.baseHmiObject.HmiDataType;
            }
        }

        public bool IsArray
        {
            get
            {
                return this.baseHmiObject.IsArray;
            }
        }

        [Browsable(false)]
        public bool IsArrayElement
        {
            get
            {
                return this.baseHmiObject.IsArrayElement;
            }
        }

        public bool IsArrayTemplate
        {
            get
            {
                return this.baseHmiObject.IsArrayTemplate;
            }
        }

        public bool IsBitAddressMultiplexingAllowed
        {
            get
            {
                return this.baseHmiObject.IsBitAddressMultiplexingAllowed;
            }
        }

        [Browsable(false)]
        public bool IsMultiDimensionalArray
        {
            get
            {
                return this.baseHmiObject.IsMultiDimensionalArray;
            }
        }

        [Browsable(false)]
        public bool IsMultiDimensionalArrayElement
        {
            get
            {
                return this.baseHmiObject.IsMultiDimensionalArrayElement;
            }
        }

        public bool IsMultiplexAddressDefined
        {
            get
            {
                return this.baseHmiObject.IsMultiplexAddressDefined;
            }
        }

        public bool IsMultiplexingSupported
        {
            get
            {
                return this.baseHmiObject.IsMultiplexingSupported;
            }
        }

        public bool IsRelative
        {
            get
            {
                return this.baseHmiObject.IsRelative;
            }
        }

        public bool IsString
        {
            get
            {
                return this.baseHmiObject.IsString;
            }
        }

        public bool IsStringArray
        {
            get
            {
                return this.baseHmiObject.IsStringArray;
            }
        }

        [Browsable(false)]
        public bool IsStructure
        {
            get
            {
                return this.baseHmiObject.IsStructure;
            }
        }

        [Browsable(false)]
        public bool IsStructureElement
        {
            get
            {
                return this.baseHmiObject.IsStructureElement;
            }
        }

        public bool IsSymbolicAddressMultiplexingAllowed
        {
            get
            {
                return this.baseHmiObject.IsSymbolicAddressMultiplexingAllowed;
            }
        }

        public bool IsSystemTag
        {
            get
            {
                return this.baseHmiObject.IsSystemTag;
            }
        }

        public bool IsTagLogicallyConnectedToControllerTag
        {
            get
            {
                return this.baseHmiObject.IsTagLogicallyConnectedToControllerTag;
            }
        }

        [Category("General")]
        [Description("Gets or sets the length in bytes.")]
        [Editor(typeof(UISpinEditor), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [TypeConverter(typeof(IntegerTypeConverter))]
        public int Length
        {
            set
            {
                this.baseHmiObject.Length = value;
            }
            get
            {
                return this.baseHmiObject.Length;
            }
        }

        [ApplicableType("#DisabledSpecialApplicableType", TypeConverter = "Siemens.Welrator.Hmi.Utah.Tag.NoLimitTypeConverter, Siemens.Welrator.Hmi.Tag.Managers.Scan", IsDefault = true)]
        [ApplicableType("System.String", EditorName = "Siemens.Welrator.Hmi.Utah.Tag.UIConstValueEditor, Siemens.Welrator.Hmi.Tag.SnapIn.Scan", TypeConverter = "Siemens.Welrator.Hmi.Utah.Tag.LimitConstantTypeConverter, Siemens.Welrator.Hmi.Tag.Managers.Scan", SpecialRepresentation = "ConstantRepresentation", OrderIndex = 1, IsDefault = false)]
        [DependsOn("DataType", "HmiDataType", "LimitHigh.DataType", "ArrayCount", "LimitHighLow", "LimitLowHigh", "LimitLow", "StartValue")]
        [Category("Limits")]
        [Description("Gets or sets the high limit.")]
        [Editor(typeof(UIMultiChooserEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(HmiMultiTypeConverter))]
        public object LimitHigh
        {
            set
            {
                this.baseHmiObject.LimitHigh = value;
            }
            get
            {
                object val = null;
                if (this.GetNearestPropertyValue("LimitHigh", typeof(object), ref val))
                {
                    return val;
                }

                return this.baseHmiObject.LimitHigh;
            }
        }

        [CharacterRestriction(MinTextLength = 0, MaxTextLength = 256, AllowedCharacterSets = CharacterSets.ASCII | CharacterSets.Unicode)]
        [Category("Limits")]
        [Description("Gets the constant value of the high limit.")]
        public string LimitHighConstant
        {
            get
            {
                return this.baseHmiObject.LimitHighConstant;
            }
        }

        public object LimitHighExtern
        {
            set
            {
                this.baseHmiObject.LimitHighExtern = value;
            }
            get
            {
                return this.baseHmiObject.LimitHighExtern;
            }
        }

        public object LimitHighLowExtern
        {
            set
            {
                this.baseHmiObject.LimitHighLowExtern = value;
            }
            get
            {
                return this.baseHmiObject.LimitHighLowExtern;
            }
        }

        [Category("Limits")]
        [Description("Gets the type of the high limit.")]
        public LimitType LimitHighType
        {
            set
            {
                this.baseHmiObject.LimitHighType = value;
            }
            get
            {
                return this.baseHmiObject.LimitHighType;
            }
        }

        [ApplicableType("#DisabledSpecialApplicableType", TypeConverter = "Siemens.Welrator.Hmi.Utah.Tag.NoLimitTypeConverter, Siemens.Welrator.Hmi.Tag.Managers.Scan", IsDefault = true)]
        [ApplicableType("System.String", EditorName = "Siemens.Welrator.Hmi.Utah.Tag.UIConstValueEditor, Siemens.Welrator.Hmi.Tag.SnapIn.Scan", TypeConverter = "Siemens.Welrator.Hmi.Utah.Tag.LimitConstantTypeConverter, Siemens.Welrator.Hmi.Tag.Managers.Scan", SpecialRepresentation = "ConstantRepresentation", OrderIndex = 1, IsDefault = false)]
        [DependsOn("DataType", "HmiDataType", "LimitLow.DataType", "ArrayCount", "LimitHigh", "LimitHighLow", "LimitLowHigh", "StartValue")]
        [Category("Limits")]
        [Description("Gets or sets the low limit.")]
        [Editor(typeof(UIMultiChooserEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(HmiMultiTypeConverter))]
        public object LimitLow
        {
            set
            {
                this.baseHmiObject.LimitLow = value;
            }
            get
            {
                object val = null;
                if (this.GetNearestPropertyValue("LimitLow", typeof(object), ref val))
                {
                    return val;
                }

                return this.baseHmiObject.LimitLow;
            }
        }

        [CharacterRestriction(MinTextLength = 0, MaxTextLength = 256, AllowedCharacterSets = CharacterSets.ASCII | CharacterSets.Unicode)]
        [Category("Limits")]
        [Description("Gets the constant value of the low limit.")]
        public string LimitLowConstant
        {
            get
            {
                return this.baseHmiObject.LimitLowConstant;
            }
        }

        public object LimitLowExtern
        {
            set
            {
                this.baseHmiObject.LimitLowExtern = value;
            }
            get
            {
                return this.baseHmiObject.LimitLowExtern;
            }
        }

        public object LimitLowHighExtern
        {
            set
            {
                this.baseHmiObject.LimitLowHighExtern = value;
            }
            get
            {
                return this.baseHmiObject.LimitLowHighExtern;
            }
        }

        [Category("Limits")]
        [Description("Gets the type of the low limit.")]
        public LimitType LimitLowType
        {
            set
            {
                this.baseHmiObject.LimitLowType = value;
            }
            get
            {
                return this.baseHmiObject.LimitLowType;
            }
        }

        [DependsOn("DataType", "HmiDataType", "Connection")]
        [Category("Scaling")]
        [Description("Gets or sets whether the linear scaling of values is used.")]
        [Editor(typeof(UIBooleanEditor), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter(typeof(BooleanTypeConverter))]
        public bool LinearScaling
        {
            set
            {
                this.baseHmiObject.LinearScaling = value;
            }
            get
            {
                return this.baseHmiObject.LinearScaling;
            }
        }

        public string LogicalAddress
        {
            get
            {
                return this.baseHmiObject.LogicalAddress;
            }
        }

        public HmiObjectHandle LogicallyConnectedControllerTag
        {
            get
            {
                return this.baseHmiObject.LogicallyConnectedControllerTag;
            }
        }

        public string MasterComment
        {
            get
            {
                return this.baseHmiObject.MasterComment;
            }
        }

        public string MasterDataTypeDisplayName
        {
            get
            {
                return this.baseHmiObject.MasterDataTypeDisplayName;
            }
        }


        public HmiObjectHandle MultiplexAddress_Address
        {
            set
            {
                this.baseHmiObject.MultiplexAddress_Address = value;
            }
            get
            {
                return this.baseHmiObject.MultiplexAddress_Address;
            }
        }

        public HmiObjectHandle MultiplexAddress_BitAddress
        {
            set
            {
                this.baseHmiObject.MultiplexAddress_BitAddress = value;
            }
            get
            {
                return this.baseHmiObject.MultiplexAddress_BitAddress;
            }
        }

        public HmiObjectHandle MultiplexAddress_Block
        {
            set
            {
                this.baseHmiObject.MultiplexAddress_Block = value;
            }
            get
            {
                return this.baseHmiObject.MultiplexAddress_Block;
            }
        }

        public HmiObjectHandle MultiplexAddress_Column
        {
            set
            {
                this.baseHmiObject.MultiplexAddress_Column = value;
            }
            get
            {
                return this.baseHmiObject.MultiplexAddress_Column;
            }
        }

        public HmiObjectHandle MultiplexAddress_DbNumber
        {
            set
            {
                this.baseHmiObject.MultiplexAddress_DbNumber = value;
            }
            get
            {
                return this.baseHmiObject.MultiplexAddress_DbNumber;
            }
        }

        public HmiObjectHandle MultiplexAddress_ItemName
        {
            set
            {
                this.baseHmiObject.MultiplexAddress_ItemName = value;
            }
            get
            {
                return this.baseHmiObject.MultiplexAddress_ItemName;
            }
        }

        public HmiObjectHandle MultiplexAddress_Range
        {
            set
            {
                this.baseHmiObject.MultiplexAddress_Range = value;
            }
            get
            {
                return this.baseHmiObject.MultiplexAddress_Range;
            }
        }

        public HmiObjectHandle MultiplexAddress_RangeIndex
        {
            set
            {
                this.baseHmiObject.MultiplexAddress_RangeIndex = value;
            }
            get
            {
                return this.baseHmiObject.MultiplexAddress_RangeIndex;
            }
        }

        public HmiObjectHandle MultiplexAddress_Row
        {
            set
            {
                this.baseHmiObject.MultiplexAddress_Row = value;
            }
            get
            {
                return this.baseHmiObject.MultiplexAddress_Row;
            }
        }

        public HmiObjectHandle MultiplexAddress_SymbolicMux
        {
            set
            {
                this.baseHmiObject.MultiplexAddress_SymbolicMux = value;
            }
            get
            {
                return this.baseHmiObject.MultiplexAddress_SymbolicMux;
            }
        }

        [DependsOn("DataType")]
        [CharacterRestriction(MinTextLength = 1, MaxTextLength = 128, RegularExpression = @"^(?:[\$]{1}.{1}[^\$]{1}.*)$|^(?:[^\$\.]{1}.{1}[\$]{1}.*)$|^(?:[^\$\.]{1}.*)$|^(?:[\$]{1})$|^(?:[\$]{1}.)$", DeadCharacters = new char[] { ':', '?', '\"', '\'', '\\', '*', '%', ' ', '\t' })]
        [Category("General")]
        [Description("Gets or sets the name.")]
        public string Name
        {
            set
            {
                ((HmiObject)this.baseHmiObject).Name = value;
            }
            get
            {
                return ((HmiObject)this.baseHmiObject).Name;
            }
        }

        [NoCache(true)]
        public string NameToRoot
        {
            get
            {
                return this.baseHmiObject.NameToRoot;
            }
        }

        public string NameToRootNoQuoting
        {
            get
            {
                return this.baseHmiObject.NameToRootNoQuoting;
            }
        }

        public Guid OriginGuid
        {
            get
            {
                return this.baseHmiObject.OriginGuid;
            }
        }

        [NoCache(true)]
        public string Path
        {
            set
            {
                this.baseHmiObject.Path = value;
            }
            get
            {
                return this.baseHmiObject.Path;
            }
        }

        [Category("Settings")]
        [Description("Persistency")]
        [Editor(typeof(UIBooleanEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(BooleanTypeConverter))]
        public bool Persistency
        {
            set
            {
                this.baseHmiObject.Persistency = value;
            }
            get
            {
                return this.baseHmiObject.Persistency;
            }
        }

        [Category("General")]
        [Description("PlcName")]

        public string PlcName
        {
            get
            {
                return this.baseHmiObject.PlcName;
            }
        }

        [Category("General")]
        [Description("QualityCode")]
        [Editor(typeof(UIBooleanEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(BooleanTypeConverter))]
        public bool QualityCode
        {
            set
            {
                this.baseHmiObject.QualityCode = value;
            }
            get
            {
                return this.baseHmiObject.QualityCode;
            }
        }

        [DependsOn("LinearScaling", "HmiDataType")]
        [Category("Scaling")]
        [Description("Gets or sets the highest HMI value of the scaled range.")]
        public double ScalingHmiHigh
        {
            set
            {
                this.baseHmiObject.ScalingHmiHigh = value;
            }
            get
            {
                return this.baseHmiObject.ScalingHmiHigh;
            }
        }

        [DependsOn("LinearScaling", "HmiDataType")]
        [Category("Scaling")]
        [Description("Gets or sets the lowest HMI value of the scaled range.")]
        public double ScalingHmiLow
        {
            set
            {
                this.baseHmiObject.ScalingHmiLow = value;
            }
            get
            {
                return this.baseHmiObject.ScalingHmiLow;
            }
        }

        [DependsOn("LinearScaling", "DataType")]
        [Category("Scaling")]
        [Description("Gets or sets the highest PLC value of the scaled range.")]
        public double ScalingPlcHigh
        {
            set
            {
                this.baseHmiObject.ScalingPlcHigh = value;
            }
            get
            {
                return this.baseHmiObject.ScalingPlcHigh;
            }
        }

        [DependsOn("LinearScaling", "DataType")]
        [Category("Scaling")]
        [Description("Gets or sets the lowest PLC value of the scaled range.")]
        public double ScalingPlcLow
        {
            set
            {
                this.baseHmiObject.ScalingPlcLow = value;
            }
            get
            {
                return this.baseHmiObject.ScalingPlcLow;
            }
        }

        [Browsable(false)]
        public int SortIndex
        {
            get
            {
                return this.baseHmiObject.SortIndex;
            }
        }

        [Category("Comment")]
        [Description("Shows the comment of the connected PLC tag")]
        public string SourceComment
        {
            get
            {
                return this.baseHmiObject.SourceComment;
            }
        }

        [DependsOn("SubstituteValueUsage", "DataType", "HmiDataType", "ArrayCount", "LimitHigh", "LimitHighLow", "LimitLowHigh", "LimitLow")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Tag.DateTimePropertyAdapter")]
        [CharacterRestriction(MinTextLength = 0, MaxTextLength = 256)]
        [Category("BaseValues")]
        [Description("Configure a start value for numerical tags.")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [TypeConverter(typeof(ConstantValueTypeConverter))]
        public string StartValue
        {
            set
            {
                this.baseHmiObject.StartValue = value;
            }
            get
            {
                return this.baseHmiObject.StartValue;
            }
        }

        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public AcquisitionModes StructureMemberTag_AcquisitionTriggerMode
        {
            get
            {
                return this.baseHmiObject.StructureMemberTag_AcquisitionTriggerMode;
            }
        }

        [Browsable(false)]
        public HmiObjectHandle StructureTypeMember
        {
            set
            {
                this.baseHmiObject.StructureTypeMember = value;
            }
            get
            {
                return this.baseHmiObject.StructureTypeMember;
            }
        }

        [DependsOn("SubstituteValueUsage", "DataType", "HmiDataType", "ArrayCount", "LimitHigh", "LimitHighLow", "LimitLowHigh", "LimitLow", "Connection")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Tag.DateTimePropertyAdapter")]
        [CharacterRestriction(MinTextLength = 0, MaxTextLength = 256)]
        [Category("BaseValues")]
        [Description("SubstituteValue")]
        [TypeConverter(typeof(ConstantValueTypeConverter))]
        public string SubstituteValue
        {
            set
            {
                this.baseHmiObject.SubstituteValue = value;
            }
            get
            {
                return this.baseHmiObject.SubstituteValue;
            }
        }

        [Range(SubstituteValueUsage.NoSubstituteValue,
               SubstituteValueUsage.UseSubstituteValue,
               SubstituteValueUsage.UseSubstituteValueAsBitMemoryCopy,
               SubstituteValueUsage.ClearOnNegativeFlank)]
        [NoRangeIsValidInDeviceProxyBase(true)]
        [Category("BaseValues")]
        [Description("SubstituteValueUsage")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public SubstituteValueUsage SubstituteValueUsage
        {
            set
            {
                this.baseHmiObject.SubstituteValueUsage = value;
            }
            get
            {
                return this.baseHmiObject.SubstituteValueUsage;
            }
        }

        public bool SubstituteValueUsage_IsValid(SubstituteValueUsage currentValue)
        {
            if (currentValue != SubstituteValueUsage.NoSubstituteValue &&
                currentValue != SubstituteValueUsage.UseSubstituteValue &&
                currentValue != SubstituteValueUsage.UseSubstituteValueAsBitMemoryCopy &&
                currentValue != SubstituteValueUsage.ClearOnNegativeFlank)
            {
                return false;
            }
            return true;
        }

        [DefaultValue(false)]
        [DependsOn("Connection")]
        [Category("Settings")]
        [Description("Gets the synchronization flag of the internal tag")]
        [Editor(typeof(UIBooleanEditor), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [TypeConverter(typeof(BooleanTypeConverter))]
        public bool Synchronization
        {
            set
            {
                this.baseHmiObject.Synchronization = value;
            }
            get
            {
                return this.baseHmiObject.Synchronization;
            }
        }

        [DependsOn("Name", "Address", "AddressAccessMode", "DataType", "MultiplexAddress_SymbolicMux.Name", "MultiplexAddress_SymbolicMux.DataType", "MultiplexAddress_ItemName.DataType", "MultiplexAddress_DbNumber.DataType", "MultiplexAddress_Address.DataType", "MultiplexAddress_BitAddress.DataType", "MultiplexAddress_RangeIndex.DataType", "MultiplexAddress_Column.DataType", "MultiplexAddress_Row.DataType", "MultiplexAddress_Block.DataType", "MultiplexAddress_Range.DataType")]
        [Category("General")]
        [Description("Address")]
        [Editor("Siemens.Welrator.Hmi.Utah.Tag.AddressEditor, Siemens.Welrator.Hmi.Tag.SnapIn.Scan", typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter(typeof(TagAddressPanelInfoTypeConverter))]
        public IPropertyAccessGeo TagAddressPanelInfo
        {
            set
            {
                this.baseHmiObject.TagAddressPanelInfo = value;
            }
            get
            {
                return this.baseHmiObject.TagAddressPanelInfo;
            }
        }

        public IHmiObjectHandleEnumerable TagChildren
        {
            get
            {
                return this.baseHmiObject.TagChildren;
            }
        }

        [ApplicableType(".Tag.HmiTagTable", EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", TypeConverter = "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common")]
        [IntellisenseEnumDisplay()]
        [Category("General")]
        [Description("TagTable")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(HmiObjectHandleTypeConverter))]
        public HmiObjectHandle TagTable
        {
            set
            {
                this.baseHmiObject.TagTable = value;
            }
            get
            {
                return this.baseHmiObject.TagTable;
            }
        }

        [ApplicableType(".Globalization.HmiText", EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI",  
                TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [TextCategory(CategoryName = "HMIRuntimeTC_Tag")]
        [Category("BaseValues")]
        [Description("TagValue")]
        public HmiObjectHandle TagValue
        {
            set
            {
                this.baseHmiObject.TagValue = value;
            }
            get
            {
                return this.baseHmiObject.TagValue;
            }
        }

        [Category("Settings")]
        [Description("UpdateMode")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public UpdateModes UpdateMode
        {
            set
            {
                this.baseHmiObject.UpdateMode = value;
            }
            get
            {
                return this.baseHmiObject.UpdateMode;
            }
        }

        public static DataTypeRestrictions DataTypeRestrictions
        {
            get
            {
                return HmiTag.DataTypeRestrictions;
            }
        }
        public static bool ArrayOfPlcUdtAllowed
        {
            get
            {
                return false;
            }
        }

        public static int MaxLength
        {
            get
            {
                return 65534;
            }
        }

        public static bool UseEnhancedResourceMessages
        {
            get
            {
                return false;
            }
        }

        public static string SupportsPrefix
        {
            get
            {
                return s_SupportsPrefix;
            }
        }

        public static bool RegisterLibraryTypeOnDevice
        {
            get
            {
                return false;
            }
        }

        public static int DefaultCycleTime
        {
            get
            {
                return 500;
            }
        }

        public static long MaxNrOfInstances
        {
            get
            {
                return 64000;
            }
        }

        public static long MaxNrOfControllerTags
        {
            get
            {
                return 16384;
            }
        }

        public static bool IsReadonlyHmiDataType
        {
            get
            {
                return false;
            }
        }
        public static bool UseHmiDataTypeAsMaster
        {
            get
            {
                return true;
            }
        }
        public static bool IsStructureMemberUsageAllowed
        {
            get
            {
                return true;
            }
        }
        public static bool IsArrayElementUsageAllowed
        {
            get
            {
                return false;
            }
        }
        public static bool IsAcquisitionModeChangableAtStructuredHmiTags
        {
            get
            {
                return false;
            }
        }
        public static bool IsAbsoluteAddressMultiplexingAllowed
        {
            get
            {
                return true;
            }
        }

        public static bool IsSymbolicAddressMultiplexingAtPlcUDTsAllowed
        {
            get
            {
                return false;
            }
        }
        public static bool CheckDeltaLoadByDelete
        {
            get
            {
                return true;
            }
        }

        public static bool IsLengthCheckOfInternalStringsRequired
        {
            get
            {
                return false;
            }
        }

        public static bool IsLengthCheckOfStringValuesRequired
        {
            get
            {
                return true;
            }
        }

        public static bool IsDateTimeAllowedForLogging
        {
            get
            {
                return false;
            }
        }
        public static bool ConstantLimitsOnly
        {
            get
            {
                return false;
            }
        }

        public static bool IsDifferentDatatypeForRangeTagAllowed
        {
            get
            {
                return true;
            }
        }

        public static bool IsPlcUdtDataUsedFromHMI
        {
            get
            {
                return false;
            }
        }

        public static bool AreBitSetLimitsAllowed
        {
            get
            {
                return true;
            }
        }

        public static bool UseDoubleForLinearScaling
        {
            get
            {
                return false;
            }
        }

        public static bool LinearScalingUsesLinearEquation
        {
            get
            {
                return false;
            }
        }

        public static bool IsDefinitionOfCodingPossible
        {
            get
            {
                return true;
            }
        }

        public static bool IsDefinitionOfStringValuesPossible
        {
            get
            {
                return true;
            }
        }

        public static bool ArraySingleElementAllowed
        {
            get
            {
                return true;
            }
        }

        public static bool ArrayOfStringAllowed
        {
            get
            {
                return true;
            }
        }

        public static bool ArrayOfStringOnConsumersAllowed
        {
            get
            {
                return false;
            }
        }

        public static bool MultiDimensionalArrayOnConsumersAllowed
        {
            get
            {
                return false;
            }
        }

        public static int MaxLengthInternalWString
        {
            get
            {
                return 16384;
            }
        }

        public static bool AddSubRangeToLidPath
        {
            get
            {
                return true;
            }
        }
    }
}
