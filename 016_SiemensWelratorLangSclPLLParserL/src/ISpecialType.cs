/*
 * Gives a type read-only access to its equivalent signed-or-unsigned ISplType.
 */
using Siemens.Welrator.Lang.API.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    internal interface ISpecialType
    {
        ISplType EquivalentSignedOrUnsignedType { get; }
    }
}
