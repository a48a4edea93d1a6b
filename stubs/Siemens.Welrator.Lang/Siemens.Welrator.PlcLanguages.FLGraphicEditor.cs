// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.StatementTextEditor;
using Siemens.Welrator.PlcLanguages.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Siemens.Welrator.PlcLanguages.FLGraphicEditor
{
    public enum BaseType
    {
        FUNANDN,
        FUNAND,
        MCR,
        TRIGGER,
        FUNOUTPUT,
        TBRANCH,
        ORWIRE,
        CALLFUN,
        CALLOP,
        Label,
    }

    public partial class FLGObject
    {
    }

    public partial interface IFLGCallReference
    {
        dynamic Operator { get; set; }
    }

    public partial interface IFLGComment : global::Siemens.Welrator.PlcLanguages.FLGraphicEditor.IFLGObject
    {
        dynamic DisplayString { get; set; }
        dynamic UId { get; set; }
        dynamic Text { get; set; }
    }

    public partial interface IFLGElement : global::Siemens.Welrator.PlcLanguages.FLGraphicEditor.IFLGObject
    {
        dynamic BaseTypeId { get; set; }
        dynamic TypeId { get; set; }
        dynamic InternationalName { get; set; }
        dynamic Inputs { get; set; }
        dynamic GateName { get; set; }
        dynamic Outputs { get; set; }
        dynamic Operator { get; set; }
        dynamic Instance { get; set; }
        dynamic FLGComment { get; set; }
        dynamic EquationString { get; set; }
        dynamic Types { get; set; }
        dynamic Operations { get; set; }
        dynamic UId { get; set; }
    }

    public partial interface IFLGObject
    {
    }

    public partial interface IFLGOperand
    {
        dynamic Symbol { get; set; }
        dynamic Absolute { get; set; }
        dynamic RefId { get; set; }
        dynamic UId { get; set; }
    }

    public partial interface IFLGPin : IFLGObject
    {
        dynamic Operand { get; set; }
        dynamic Specifier { get; set; }
        dynamic DataType { get; set; }
        dynamic Owner { get; set; }
        dynamic UId { get; set; }
        bool IsNegated { get; set; }
        bool IsConnected { get; set; }
        bool IsEdgeDriven { get; set; }
        dynamic Section { get; set; }
    }

    public partial interface IFLGPolymorphicElement
    {
        dynamic VersionGuid { get; set; }
    }

    public partial interface ISupplyLineOutInfo
    {
        dynamic DisableLineOut { get; set; }
    }

    public partial class Options
    {
        public static dynamic None { get; set; }
    }
}
