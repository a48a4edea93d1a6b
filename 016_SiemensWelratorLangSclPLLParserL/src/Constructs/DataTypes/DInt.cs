/*
 * Marker subclass of ElementaryTypes with no overrides. Its IsValid returns true unconditionally
 * and sets IsImplicitCheckRequired, leaving the real type compatibility check to the caller.
 */
using Siemens.Welrator.Lang.API.TypeSystem;
using Symbol = Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    internal class DInt : ElementaryTypes
    {
    }
}
