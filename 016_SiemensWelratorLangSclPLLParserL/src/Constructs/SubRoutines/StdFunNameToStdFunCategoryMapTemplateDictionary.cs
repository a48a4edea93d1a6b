using System.Collections.Generic;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    /// <summary>
    /// This class will act as a wrapper for the dictionary of string to StandardFunctionCategory
    /// </summary>
    internal class StdFunNameToStdFunCategoryMapTemplateDictionary : Dictionary<string, StandardFunctionCategory>
    {
    }
}
