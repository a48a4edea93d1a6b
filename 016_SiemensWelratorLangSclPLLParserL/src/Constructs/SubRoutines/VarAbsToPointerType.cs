/*
 * Declares a pointer rule class with only an empty constructor, holding no state or rules.
 */
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Idents;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    internal class VarAbsToPointerType 
    {
        public VarAbsToPointerType()
        {
        }
    }
}
