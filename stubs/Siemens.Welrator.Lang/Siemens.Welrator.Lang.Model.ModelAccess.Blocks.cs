// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.Model.ModelAccess.Blocks
{
    public partial interface ILoadableDependentDataAccess
    {
    }

    public partial interface IMultiBinaryTransformHandling
    {
    }

    public enum PlusBinaryArtifacts
    {
        blocksignature,
        metabinary,
        optimizeinfo,
        immediateValues,
    }

    public enum PlusBinaryType
    {
        Block,
        Simulation,
        Virtual,
    }
}
