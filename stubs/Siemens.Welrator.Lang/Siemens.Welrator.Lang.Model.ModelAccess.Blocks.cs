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

    public partial class PlusBinaryArtifacts
    {
        public static dynamic blocksignature { get; set; }
        public static dynamic metabinary { get; set; }
        public static dynamic optimizeinfo { get; set; }
        public static dynamic immediateValues { get; set; }
    }

    public enum PlusBinaryType
    {
        Block,
        Simulation,
        Virtual,
    }
}
