// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.Platform.DOLExternal.ComplexData.ModelLayout
{
    public partial interface IAddress
    {
        dynamic GetScopeOfPointerDestination(params object[] args);
        dynamic GetWelratorStorage(params object[] args);
    }

    public partial interface IGlobalAccess
    {
        dynamic BitSize { get; set; }
        dynamic DBNumber { get; set; }
        dynamic AccessedArea { get; set; }
        dynamic AbsOffset { get; set; }
    }

    public partial interface IInterfaceAccess
    {
        bool IsFCParaAccess(params object[] args);
        dynamic ParaNum { get; set; }
        dynamic RelOffset { get; set; }
        dynamic AbsOffset { get; set; }
        bool IsFBParaStatAccess(params object[] args);
    }

    public partial interface ISplSwType
    {
        dynamic Rid { get; set; }
        dynamic TypeClass { get; set; }
    }

    public partial class OperandScope
    {
        public static dynamic IN_STACKFRAME { get; set; }
    }
}
