/*
 * Declares three rule classes, used for REAL, variant-like and REMOTE types, that hold no state
 * and no per-section rules, only empty parameterless constructors.
 */
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Idents;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    internal class VarAbsToParameterType
    {
        public VarAbsToParameterType()
        {
        }
    }

    internal class VarAbsToVariantType
    {
        public VarAbsToVariantType()
        {
        }
    }

    internal class VarAbsToRemoteType
    {
        public VarAbsToRemoteType()
        {
        }
    }
}
