
/*
 * Adds nothing to ParameterTypes, so it rejects only unresolved calls.
 */
namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    internal class FBTRef : ParameterTypes
    {
    }
}
