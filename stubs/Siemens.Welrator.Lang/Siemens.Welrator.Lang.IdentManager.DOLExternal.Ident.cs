// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Diagnosis;
using Siemens.Welrator.Lang.BlockInterface.DOLInternal;
using Siemens.Welrator.Lang.CodeGenClassic.DOLInternal;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow;
using Siemens.Welrator.Lang.Platform.DOLExternal.ComplexData.ModelLayout;
using Siemens.Welrator.Lang.Platform.DOLExternal.ConstantValueHandling;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.PLInterface;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident
{
    public partial class ConflictType
    {
        public static dynamic OperandTypeDifferent { get; set; }
        public static dynamic OperandDetailTypeDifferent { get; set; }
    }

    public partial interface IBlockInterfaceInfo
    {
        dynamic BlockParameterInfos { get; set; }
    }

    public partial interface IBlockParameterInfo
    {
        dynamic GetMember(params object[] args);
        dynamic Name { get; set; }
        dynamic Section { get; set; }
        dynamic Type { get; set; }
    }

    public partial interface IConstant
    {
        dynamic ConstantValue { get; set; }
        dynamic BitSize { get; set; }
        dynamic ConstantFormat { get; set; }
        dynamic Width { get; set; }
    }

    public partial interface IIdent
    {
        dynamic Display(params object[] args);
        dynamic DisplayAbsolute(params object[] args);
    }

    public partial interface IInitInfo
    {
        dynamic BoolValue { get; set; }
        dynamic ByteValue { get; set; }
        dynamic WordVal { get; set; }
        dynamic Value64 { get; set; }
        dynamic DwordValUntyped { get; set; }
        dynamic DataType { get; set; }
        dynamic DateAndLTimeVal { get; set; }
        dynamic DateAndTimeVal { get; set; }
        dynamic AnyVal { get; set; }
        dynamic StringVal { get; set; }
        dynamic ValueString { get; set; }
    }

    public partial interface IInstruction
    {
        dynamic GetInstructionUsageForLocation(params object[] args);
    }

    public partial interface IInstructionUsage
    {
        dynamic TemplateValueHandler { get; set; }
        dynamic PrivateCompilerSelector { get; set; }
    }

    public partial class Ident
    {
    }

    public partial class IdentInfo
    {
        public static dynamic GetCalleeType(params object[] args) => null;
        public static bool IsTempAccess(params object[] args) => false;
    }
}
