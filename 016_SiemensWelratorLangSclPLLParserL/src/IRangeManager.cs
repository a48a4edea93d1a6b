/*
 * Declares a collector that takes case elements one at a time through Add and reports each outcome
 * as bool.
 */
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.Lang.API.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    internal interface IRangeManager
    {
        bool Add(ISCLNode caseElement);
    }
}
