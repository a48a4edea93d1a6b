// Stands for the NC device's variable description service: the metadata of its machine data and setting data.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NcServices
{
    public static partial class NcDevice
    {
        public static readonly VariableDirectory Directory = new VariableDirectory();
    }

    /// <summary>Description of one variable of a data area.</summary>
    public class VarMeta
    {
        public int Id, Area, AcxType, BtssUnit, ArrayLength, StringLength, DataType, DisplayType, Unit, WriteAccess, FloatDigits, RefreshCondition;
        public uint LimitType;
        public double Lower, Upper;
        public bool IsEnum, ReadOnly;
        public string Name, LinkItem, Description, UnitText;
        public string[] ValueTexts = new string[0];
    }

    /// <summary>The variables each data area and type holds, with descriptions.</summary>
    public class VariableDirectory
    {
        public readonly List<VarMeta> Entries = new List<VarMeta>
        {
            new VarMeta { Id = 10000, Area = 0, AcxType = 1, Name = "AXIS_NAMES", ArrayLength = 3, StringLength = 32, DataType = 12, DisplayType = 5, WriteAccess = 2, LinkItem = "/NC/_N_NC_TEA_ACX/AXIS_NAMES", Description = "Names of the machine axes", UnitText = "" },
            new VarMeta { Id = 10050, Area = 0, AcxType = 1, Name = "CLOCK_CYCLE", DataType = 10, DisplayType = 3, LimitType = 3, Lower = 0.0005, Upper = 0.032, FloatDigits = 4, WriteAccess = 1, RefreshCondition = 1, LinkItem = "/NC/_N_NC_TEA_ACX/CLOCK_CYCLE", Description = "Basic system clock cycle", UnitText = "s" },
            new VarMeta { Id = 10100, Area = 0, AcxType = 1, Name = "SPINDLE_MODE", DataType = 3, DisplayType = 1, LimitType = 2, Upper = 2, IsEnum = true, WriteAccess = 2, LinkItem = "/NC/_N_NC_TEA_ACX/SPINDLE_MODE", Description = "Mode of the main spindle", UnitText = "", ValueTexts = new[] { "0 = off", "1 = speed control", "2 = position control" } },
            new VarMeta { Id = 20000, Area = 2, AcxType = 2, Name = "FEED_OVERRIDE_LIMIT", DataType = 10, DisplayType = 3, LimitType = 1, Lower = 0, FloatDigits = 1, WriteAccess = 3, LinkItem = "/Channel/_N_CH_SEA_ACX/FEED_OVERRIDE_LIMIT", Description = "Upper limit of the feed override", UnitText = "%" },
        };

        /// <summary>The variables of an area and type; the area index selects channel or axis and all have the same set here.</summary>
        public VarMeta[] List(int area, int acxType, int areaIndex)
        {
            return Entries.Where(e => e.Area == area && e.AcxType == acxType).ToArray();
        }

        public VarMeta Find(int id, int area, int acxType)
        {
            return Entries.FirstOrDefault(e => e.Id == id && e.Area == area && e.AcxType == acxType);
        }
    }
}
