// Part 014: stand-ins for types of the block-logic assembly that this part uses and does not hold.
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
    [System.Flags]
    public enum Features
    {
        None = 0,
        BumplessDownload = 1 << 0,
        LowLatency = 1 << 1,
        Simulation = 1 << 2,
        ProDiagAssignedFb = 1 << 3,
        DbAccessibleFromOpcua = 1 << 4,
        DbAccessibleFromWebserver = 1 << 5,
        TagTableRuntime = 1 << 6,
        UnitSupport = 1 << 7,
        Namespace = 1 << 8,
        MultiCore = 1 << 9,
    }
}
