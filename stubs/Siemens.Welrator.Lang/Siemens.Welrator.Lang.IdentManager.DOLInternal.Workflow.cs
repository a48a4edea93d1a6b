// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Diagnosis;
using Siemens.Welrator.Lang;
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
using Siemens.Welrator.Lang.BlockInterface.DOLInternal;
using Siemens.Welrator.Lang.CodeGenClassic.DOLInternal;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident;
using Siemens.Welrator.PlcLanguages.BlockCompare;
using Siemens.Welrator.PlcLanguages.Blocks;
using Siemens.Welrator.PlcLanguages.FLGraphicEditor;
using Siemens.Welrator.PlcLanguages.PLInterface;
using Siemens.Welrator.PlcLanguages.SCL;
using Siemens.Welrator.PlcLanguages.StatementTextEditor;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow
{
    public partial interface IIdentManager
    {
        dynamic WorkingContext { get; set; }
        dynamic Register(params object[] args);
        Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident.IIdent Get(object refId);
    }
}
