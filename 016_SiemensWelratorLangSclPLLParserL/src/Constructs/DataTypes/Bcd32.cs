/*
 * Adds nothing to ElementaryTypes; IsValid therefore always succeeds and leaves
 * IsImplicitCheckRequired set to true for the caller.
 */
using Siemens.Welrator.Lang.API.TypeSystem;
using Symbol = Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    internal class Bcd32 : ElementaryTypes
    {
    }
}
