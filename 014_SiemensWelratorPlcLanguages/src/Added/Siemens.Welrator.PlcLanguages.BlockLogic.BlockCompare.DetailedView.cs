// Part 014: types of the block-logic assembly that the first commit uses and does not hold.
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
        None,
        BumplessDownload,
        LowLatency,
        Simulation,
        ProDiagAssignedFb,
        DbAccessibleFromOpcua,
        DbAccessibleFromWebserver,
        TagTableRuntime,
        UnitSupport,
        Namespace,
        MultiCore,
    }
}
