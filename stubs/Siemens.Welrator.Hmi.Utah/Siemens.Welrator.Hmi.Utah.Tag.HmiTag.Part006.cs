// Stand-in members of the host type HmiTag that the device proxies of part 006 read and write; kept in the object's property bag.
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.Tag;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Drawing;
using System.Reflection;
using System;

namespace Siemens.Welrator.Hmi.Utah.Tag
{
    public partial class HmiTag
    {
        public HmiObjectHandle StructureTypeMember
        {
            get { return Get<HmiObjectHandle>("StructureTypeMember"); }
            set { this["StructureTypeMember"] = value; }
        }

        public string SubstituteValue
        {
            get { return Get<string>("SubstituteValue"); }
            set { this["SubstituteValue"] = value; }
        }

        public SubstituteValueUsage SubstituteValueUsage
        {
            get { return Get<SubstituteValueUsage>("SubstituteValueUsage"); }
            set { this["SubstituteValueUsage"] = value; }
        }

        public bool Synchronization
        {
            get { return Get<bool>("Synchronization"); }
            set { this["Synchronization"] = value; }
        }

        public IPropertyAccessGeo TagAddressPanelInfo
        {
            get { return Get<IPropertyAccessGeo>("TagAddressPanelInfo"); }
            set { this["TagAddressPanelInfo"] = value; }
        }

        public IHmiObjectHandleEnumerable TagChildren
        {
            get { return Get<IHmiObjectHandleEnumerable>("TagChildren"); }
            set { this["TagChildren"] = value; }
        }

        public HmiObjectHandle TagTable
        {
            get { return Get<HmiObjectHandle>("TagTable"); }
            set { this["TagTable"] = value; }
        }

        public HmiObjectHandle TagValue
        {
            get { return Get<HmiObjectHandle>("TagValue"); }
            set { this["TagValue"] = value; }
        }

        public string Address
        {
            get { return Get<string>("Address"); }
            set { this["Address"] = value; }
        }

        public UpdateModes UpdateMode
        {
            get { return Get<UpdateModes>("UpdateMode"); }
            set { this["UpdateMode"] = value; }
        }

        public static DataTypeRestrictions DataTypeRestrictions { get; set; }

        public AddressAccessModes AddressAccessMode
        {
            get { return Get<AddressAccessModes>("AddressAccessMode"); }
            set { this["AddressAccessMode"] = value; }
        }

        public IDictionary AddressCategoriesAndValues
        {
            get { return Get<IDictionary>("AddressCategoriesAndValues"); }
            set { this["AddressCategoriesAndValues"] = value; }
        }

        public int ArrayCount
        {
            get { return Get<int>("ArrayCount"); }
            set { this["ArrayCount"] = value; }
        }

        public DataTypeCodings Coding
        {
            get { return Get<DataTypeCodings>("Coding"); }
            set { this["Coding"] = value; }
        }

        public HmiObjectHandle Connection
        {
            get { return Get<HmiObjectHandle>("Connection"); }
            set { this["Connection"] = value; }
        }

        public HmiObjectHandle ControllerTag
        {
            get { return Get<HmiObjectHandle>("ControllerTag"); }
            set { this["ControllerTag"] = value; }
        }

        public HmiObjectHandle ControllerTagConsistencyES2RT
        {
            get { return Get<HmiObjectHandle>("ControllerTagConsistencyES2RT"); }
            set { this["ControllerTagConsistencyES2RT"] = value; }
        }

        public string ControllerTagName
        {
            get { return Get<string>("ControllerTagName"); }
            set { this["ControllerTagName"] = value; }
        }

        public HmiObjectHandle DataType
        {
            get { return Get<HmiObjectHandle>("DataType"); }
            set { this["DataType"] = value; }
        }

        public HmiObjectHandle DataTypeES2RT
        {
            get { return Get<HmiObjectHandle>("DataTypeES2RT"); }
            set { this["DataTypeES2RT"] = value; }
        }

        public HmiObjectHandle EqualDataType
        {
            get { return Get<HmiObjectHandle>("EqualDataType"); }
            set { this["EqualDataType"] = value; }
        }

        public bool HasAlarms
        {
            get { return Get<bool>("HasAlarms"); }
            set { this["HasAlarms"] = value; }
        }

        public bool HasLogging
        {
            get { return Get<bool>("HasLogging"); }
            set { this["HasLogging"] = value; }
        }

        public HmiObjectHandle HmiDataType
        {
            get { return Get<HmiObjectHandle>("HmiDataType"); }
            set { this["HmiDataType"] = value; }
        }

        public bool IsArray
        {
            get { return Get<bool>("IsArray"); }
            set { this["IsArray"] = value; }
        }

        public bool IsArrayElement
        {
            get { return Get<bool>("IsArrayElement"); }
            set { this["IsArrayElement"] = value; }
        }

        public bool IsArrayTemplate
        {
            get { return Get<bool>("IsArrayTemplate"); }
            set { this["IsArrayTemplate"] = value; }
        }

        public bool IsBitAddressMultiplexingAllowed
        {
            get { return Get<bool>("IsBitAddressMultiplexingAllowed"); }
            set { this["IsBitAddressMultiplexingAllowed"] = value; }
        }

        public bool IsMultiDimensionalArray
        {
            get { return Get<bool>("IsMultiDimensionalArray"); }
            set { this["IsMultiDimensionalArray"] = value; }
        }

        public bool IsMultiDimensionalArrayElement
        {
            get { return Get<bool>("IsMultiDimensionalArrayElement"); }
            set { this["IsMultiDimensionalArrayElement"] = value; }
        }

        public bool IsMultiplexAddressDefined
        {
            get { return Get<bool>("IsMultiplexAddressDefined"); }
            set { this["IsMultiplexAddressDefined"] = value; }
        }

        public bool IsMultiplexingSupported
        {
            get { return Get<bool>("IsMultiplexingSupported"); }
            set { this["IsMultiplexingSupported"] = value; }
        }

        public bool IsRelative
        {
            get { return Get<bool>("IsRelative"); }
            set { this["IsRelative"] = value; }
        }

        public bool IsString
        {
            get { return Get<bool>("IsString"); }
            set { this["IsString"] = value; }
        }

        public bool IsStringArray
        {
            get { return Get<bool>("IsStringArray"); }
            set { this["IsStringArray"] = value; }
        }

        public bool IsStructure
        {
            get { return Get<bool>("IsStructure"); }
            set { this["IsStructure"] = value; }
        }

        public bool IsStructureElement
        {
            get { return Get<bool>("IsStructureElement"); }
            set { this["IsStructureElement"] = value; }
        }

        public bool IsSymbolicAddressMultiplexingAllowed
        {
            get { return Get<bool>("IsSymbolicAddressMultiplexingAllowed"); }
            set { this["IsSymbolicAddressMultiplexingAllowed"] = value; }
        }

        public bool IsSystemTag
        {
            get { return Get<bool>("IsSystemTag"); }
            set { this["IsSystemTag"] = value; }
        }

        public bool IsTagLogicallyConnectedToControllerTag
        {
            get { return Get<bool>("IsTagLogicallyConnectedToControllerTag"); }
            set { this["IsTagLogicallyConnectedToControllerTag"] = value; }
        }

        public int Length
        {
            get { return Get<int>("Length"); }
            set { this["Length"] = value; }
        }

        public object LimitHigh
        {
            get { return Get<object>("LimitHigh"); }
            set { this["LimitHigh"] = value; }
        }

        public string LimitHighConstant
        {
            get { return Get<string>("LimitHighConstant"); }
            set { this["LimitHighConstant"] = value; }
        }

        public object LimitHighExtern
        {
            get { return Get<object>("LimitHighExtern"); }
            set { this["LimitHighExtern"] = value; }
        }

        public object LimitHighLowExtern
        {
            get { return Get<object>("LimitHighLowExtern"); }
            set { this["LimitHighLowExtern"] = value; }
        }

        public LimitType LimitHighType
        {
            get { return Get<LimitType>("LimitHighType"); }
            set { this["LimitHighType"] = value; }
        }

        public object LimitLow
        {
            get { return Get<object>("LimitLow"); }
            set { this["LimitLow"] = value; }
        }

        public string LimitLowConstant
        {
            get { return Get<string>("LimitLowConstant"); }
            set { this["LimitLowConstant"] = value; }
        }

        public object LimitLowExtern
        {
            get { return Get<object>("LimitLowExtern"); }
            set { this["LimitLowExtern"] = value; }
        }

        public object LimitLowHighExtern
        {
            get { return Get<object>("LimitLowHighExtern"); }
            set { this["LimitLowHighExtern"] = value; }
        }

        public LimitType LimitLowType
        {
            get { return Get<LimitType>("LimitLowType"); }
            set { this["LimitLowType"] = value; }
        }

        public bool LinearScaling
        {
            get { return Get<bool>("LinearScaling"); }
            set { this["LinearScaling"] = value; }
        }

        public string LogicalAddress
        {
            get { return Get<string>("LogicalAddress"); }
            set { this["LogicalAddress"] = value; }
        }

        public HmiObjectHandle LogicallyConnectedControllerTag
        {
            get { return Get<HmiObjectHandle>("LogicallyConnectedControllerTag"); }
            set { this["LogicallyConnectedControllerTag"] = value; }
        }

        public string MasterComment
        {
            get { return Get<string>("MasterComment"); }
            set { this["MasterComment"] = value; }
        }

        public string MasterDataTypeDisplayName
        {
            get { return Get<string>("MasterDataTypeDisplayName"); }
            set { this["MasterDataTypeDisplayName"] = value; }
        }

        public HmiObjectHandle MultiplexAddress_Address
        {
            get { return Get<HmiObjectHandle>("MultiplexAddress_Address"); }
            set { this["MultiplexAddress_Address"] = value; }
        }

        public HmiObjectHandle MultiplexAddress_BitAddress
        {
            get { return Get<HmiObjectHandle>("MultiplexAddress_BitAddress"); }
            set { this["MultiplexAddress_BitAddress"] = value; }
        }

        public HmiObjectHandle MultiplexAddress_Block
        {
            get { return Get<HmiObjectHandle>("MultiplexAddress_Block"); }
            set { this["MultiplexAddress_Block"] = value; }
        }

        public HmiObjectHandle MultiplexAddress_Column
        {
            get { return Get<HmiObjectHandle>("MultiplexAddress_Column"); }
            set { this["MultiplexAddress_Column"] = value; }
        }

        public HmiObjectHandle MultiplexAddress_DbNumber
        {
            get { return Get<HmiObjectHandle>("MultiplexAddress_DbNumber"); }
            set { this["MultiplexAddress_DbNumber"] = value; }
        }

        public HmiObjectHandle MultiplexAddress_ItemName
        {
            get { return Get<HmiObjectHandle>("MultiplexAddress_ItemName"); }
            set { this["MultiplexAddress_ItemName"] = value; }
        }

        public HmiObjectHandle MultiplexAddress_Range
        {
            get { return Get<HmiObjectHandle>("MultiplexAddress_Range"); }
            set { this["MultiplexAddress_Range"] = value; }
        }

        public HmiObjectHandle MultiplexAddress_RangeIndex
        {
            get { return Get<HmiObjectHandle>("MultiplexAddress_RangeIndex"); }
            set { this["MultiplexAddress_RangeIndex"] = value; }
        }

        public HmiObjectHandle MultiplexAddress_Row
        {
            get { return Get<HmiObjectHandle>("MultiplexAddress_Row"); }
            set { this["MultiplexAddress_Row"] = value; }
        }

        public HmiObjectHandle MultiplexAddress_SymbolicMux
        {
            get { return Get<HmiObjectHandle>("MultiplexAddress_SymbolicMux"); }
            set { this["MultiplexAddress_SymbolicMux"] = value; }
        }

        public string NameToRoot
        {
            get { return Get<string>("NameToRoot"); }
            set { this["NameToRoot"] = value; }
        }

        public string NameToRootNoQuoting
        {
            get { return Get<string>("NameToRootNoQuoting"); }
            set { this["NameToRootNoQuoting"] = value; }
        }

        public Guid OriginGuid
        {
            get { return Get<Guid>("OriginGuid"); }
            set { this["OriginGuid"] = value; }
        }

        public string Path
        {
            get { return Get<string>("Path"); }
            set { this["Path"] = value; }
        }

        public bool Persistency
        {
            get { return Get<bool>("Persistency"); }
            set { this["Persistency"] = value; }
        }

        public string PlcName
        {
            get { return Get<string>("PlcName"); }
            set { this["PlcName"] = value; }
        }

        public bool QualityCode
        {
            get { return Get<bool>("QualityCode"); }
            set { this["QualityCode"] = value; }
        }

        public double ScalingHmiHigh
        {
            get { return Get<double>("ScalingHmiHigh"); }
            set { this["ScalingHmiHigh"] = value; }
        }

        public double ScalingHmiLow
        {
            get { return Get<double>("ScalingHmiLow"); }
            set { this["ScalingHmiLow"] = value; }
        }

        public double ScalingPlcHigh
        {
            get { return Get<double>("ScalingPlcHigh"); }
            set { this["ScalingPlcHigh"] = value; }
        }

        public double ScalingPlcLow
        {
            get { return Get<double>("ScalingPlcLow"); }
            set { this["ScalingPlcLow"] = value; }
        }

        public int SortIndex
        {
            get { return Get<int>("SortIndex"); }
            set { this["SortIndex"] = value; }
        }

        public string SourceComment
        {
            get { return Get<string>("SourceComment"); }
            set { this["SourceComment"] = value; }
        }

        public string StartValue
        {
            get { return Get<string>("StartValue"); }
            set { this["StartValue"] = value; }
        }

        public AcquisitionModes StructureMemberTag_AcquisitionTriggerMode
        {
            get { return Get<AcquisitionModes>("StructureMemberTag_AcquisitionTriggerMode"); }
            set { this["StructureMemberTag_AcquisitionTriggerMode"] = value; }
        }
    }
}
