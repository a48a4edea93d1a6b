// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Lang.Compare;
using Siemens.Welrator.Lang.Model.ModelAccess.Blocks;
using Siemens.Welrator.PlcLanguages.BlockCompare;
using Siemens.Welrator.PlcLanguages.Blocks;
using Siemens.Welrator.PlcLanguages.Diagnostics;
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang
{
    public partial interface IElementFactory
    {
        dynamic Block { get; set; }
        dynamic GetElements(params object[] args);
    }

    public partial class ModelAccess
    {
        public partial class IModelAccess<T> { public bool InstanceExists => false; public dynamic ModelAccess => null; }
    }
}
