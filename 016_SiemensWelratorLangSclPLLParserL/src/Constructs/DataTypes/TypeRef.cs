using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Version = Siemens.Welrator.Lang.SclPLLParser.Utilities.Version;
using SCLTypeSystem = Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    // Type Ref
    internal class TypeRef : ParameterTypes
    {

    }
}
