using System;
using Siemens.Welrator.Lang.API.Diagnostics;
using Siemens.Welrator.Lang.API.Model;
using Siemens.Welrator.Lang.API.Model.SclPll;
using Siemens.Welrator.Lang.API.SymbolInfo.SymbolService;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionFactor;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Symbol;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Target;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Services.Symbol;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Services.Overload;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Services;
using Version = Siemens.Welrator.Lang.SclPLLParser.Utilities.Version;
using SCLTypeSystem = Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    // Type Address
    internal class TypeAddress : ParameterTypes
    {

    }
}
