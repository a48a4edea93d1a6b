using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Utilities;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
using Version = Siemens.Welrator.Lang.SclPLLParser.Utilities.Version;
using Siemens.Welrator.PlcLanguages.SclPLL;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    /// <summary>
    /// String Type
    /// </summary>
    internal class String : ElementaryTypes
    {
        /// <summary>
        /// Indicates whether this instance is valid or not for a variable or expression
        /// </summary>
        /// <returns>Boolean value indicating whether this instance is valid</returns>
        public override bool IsValid()
        {
            bool returnValue = true;
            // String-category semantics decide first. The branch below runs only on failure.
            returnValue = AnyStringCategoryToAnyStringCategorySemantics();
            if (!returnValue)
            {
                if (RightTypeNode.SplType.TypeClass == TypeClass.String ||
                    RightTypeNode.SplType.TypeClass == TypeClass.Char)
                {
                    // For a String or Char source, an error already reported by the
                    // string-to-string check is not reported a second time.
                    if (IsStringToStringErrorReported)
                    {
                        return returnValue = false;
                    }
                }
                ReportError();
                return returnValue;
            }
            return returnValue;
        }
    }
}
