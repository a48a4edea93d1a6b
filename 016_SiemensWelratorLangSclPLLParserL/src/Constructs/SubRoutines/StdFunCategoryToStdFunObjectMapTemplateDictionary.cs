using System.Collections.Generic;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    /// <summary>
    /// This class will act as a wrapper for the dictionary of StandardFunctionCategory to ISclTreeNodeOperator
    /// </summary>
    internal class StdFunCategoryToStdFunObjectMapTemplateDictionary : Dictionary<StandardFunctionCategory, ISclTreeNodeOperator>
    {
    }
}
