// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Diagnosis;
using Siemens.Automation.Basics.Naming;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
using Siemens.Welrator.Lang.Blocks;
using Siemens.Welrator.Lang.Blocks.DOLExternal;
using Siemens.Welrator.Lang.Blocks.DOLInternal;
using Siemens.Welrator.Lang.CodeGenClassic.DOLInternal;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow;
using Siemens.Welrator.Lang.ObjectModel;
using Siemens.Welrator.Lang.ObjectModel.Text;
using Siemens.Welrator.Lang.PLInternal;
using Siemens.Welrator.Lang.PLInternal.BlockInterface;
using Siemens.Welrator.Lang.PLInternal.CodeObject;
using Siemens.Welrator.Lang.PLInternal.Logging;
using Siemens.Welrator.Lang.Toolbox.DotNet;
using Siemens.Welrator.Lang.Types.DOLExternal;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.Lang.Types.Interfaces;
using Siemens.Welrator.PlcLanguages.PLInterface;
using Siemens.Welrator.PlcLanguages.PLInterface.BlockLogic.BlockInterface;
using Siemens.Welrator.PlcLanguages.PLInterface.BlockLogic.BlockInterface.Members;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Extensions;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.BlockInterface.DOLInternal
{
    public partial interface IAwlStatementCompiler
    {
    }

    public partial interface IAwlStatementCompilerInternal : global::Siemens.Welrator.Lang.BlockInterface.DOLInternal.IAwlStatementCompiler
    {
        dynamic UpdateXRefLocations(params object[] args);
        dynamic GetXmlToCompileUnit(params object[] args);
        dynamic StatementArray { get; set; }
    }

    public partial interface ICommonUIdProvider
    {
        int GetOneUId(out bool isNew);
    }

    public partial interface ICompileUnit
    {
        dynamic ConvertTo(params object[] args);
        dynamic Parent { get; set; }
        dynamic RefID { get; set; }
        dynamic GetLanguageService(params object[] args);
    }

    public partial interface IOnlineCompileUnit
    {
        dynamic Compilation { get; set; }
    }

    public partial interface IUIdProvider
    {
    }
}
