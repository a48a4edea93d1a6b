// Stand-in: the function model's typed properties (ranges and defaults from the settings RangeMin, RangeMax, RangeDefault;
// unit and state texts) and the factory by data type.
using System;
using Siemens.Pvss.Types;

namespace Siemens.Gms.Mgr.Func
{
    public partial class PropertyGmsBool { public bool Default { get { return range("RangeDefault", false); } } public TextRef False; public TextRef True; }
    public partial class PropertyGmsInt { public int Min { get { return range("RangeMin", int.MinValue); } } public int Max { get { return range("RangeMax", int.MaxValue); } } public int Default { get { return range("RangeDefault", 0); } } public TextRef Unit; }
    public partial class PropertyGmsUint { public uint Min { get { return range("RangeMin", 0u); } } public uint Max { get { return range("RangeMax", uint.MaxValue); } } public uint Default { get { return range("RangeDefault", 0u); } } public TextRef Unit; }
    public partial class PropertyGmsReal { public double Min { get { return range("RangeMin", double.MinValue); } } public double Max { get { return range("RangeMax", double.MaxValue); } } public double Default { get { return range("RangeDefault", 0.0); } } public TextRef Unit; }
    public partial class PropertyGmsEnum { public uint Min { get { return range("RangeMin", 0u); } } public uint Max { get { return range("RangeMax", uint.MaxValue); } } public uint Default { get { return range("RangeDefault", 0u); } } public MultiStateRef MultiStateRef; }
    public partial class PropertyGmsBitString { public BitStringRef BitStringRef; }

    public partial class PropertyBase
    {
        /// <summary>A property of the class that belongs to the data type.</summary>
        public static PropertyBase Create(string name, eGmsDataType type)
        {
            PropertyBase p;
            switch (type)
            {
                case eGmsDataType.Bool: case eGmsDataType.EGD_BOOL: p = new PropertyGmsBool(); break;
                case eGmsDataType.Int32: case eGmsDataType.Int64: case eGmsDataType.EGD_INT: p = new PropertyGmsInt(); break;
                case eGmsDataType.Uint32: case eGmsDataType.Uint64: case eGmsDataType.EGD_UINT: p = new PropertyGmsUint(); break;
                case eGmsDataType.Float: case eGmsDataType.Real: case eGmsDataType.EGD_REAL32: p = new PropertyGmsReal(); break;
                case eGmsDataType.Map: case eGmsDataType.EGD_ENUMERATED: p = new PropertyGmsEnum(); break;
                case eGmsDataType.Bit32: case eGmsDataType.Bit64: case eGmsDataType.EGD_BIT_STRING: p = new PropertyGmsBitString(); break;
                case eGmsDataType.EGD_DURATION: p = new PropertyGmsDuration(); break;
                case eGmsDataType.EGD_DATE_TIME: p = new PropertyGmsDateTime(); break;
                default: p = new PropertyBase(); break;
            }
            p.m_Name = name;
            p.m_GmsDataType = type;
            return p;
        }
    }
}
