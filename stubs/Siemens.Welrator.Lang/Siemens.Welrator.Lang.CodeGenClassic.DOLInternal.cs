// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Diagnosis;
using Siemens.Welrator.Lang.BlockInterface.DOLInternal;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow;
using Siemens.Welrator.PlcLanguages.PLInterface;
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.CodeGenClassic.DOLInternal
{
    public partial interface IAwlRegenerator
    {
        dynamic Regenerate(params object[] args);
    }

    public partial interface IAwlStatementInternal
    {
        dynamic UIdProvider { get; set; }
        dynamic CreateSpecialIndirektIdentIfNeeded(params object[] args);
        dynamic Operands { get; set; }
        dynamic CallInfo { get; set; }
    }

    public partial interface ICallInfoRegenerate
    {
        dynamic UId { get; set; }
        dynamic SetDefaultTemplateParameters(params object[] args);
        dynamic SetTemplateParameterWithCheckParameterType(params object[] args);
    }

    public partial interface ICompileUnitInternal
    {
        dynamic CreateAwlCompiler(params object[] args);
    }

    public partial interface IReference
    {
        dynamic Operand { get; set; }
        dynamic UId { get; set; }
    }
}
