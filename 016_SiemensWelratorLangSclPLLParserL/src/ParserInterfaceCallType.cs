/*
 * IParserOption.ParserInterfaceCallType holds one of these four kinds of parser interface call.
 */
using Siemens.Welrator.PlcLanguages.SclPLL;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    public enum ParserInterfaceCallType
    {
        ParseStatements,
        ParseExpression,
        CheckSemantic,
        CheckStatements
    }
}
