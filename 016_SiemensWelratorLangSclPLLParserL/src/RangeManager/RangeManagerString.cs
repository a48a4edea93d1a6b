/*
 * Checks CASE labels of safety parameter or safety object type for repeats by keeping the raw
 * names of the labels' symbols in a set.
 */
namespace Siemens.Welrator.Lang.SclPLLParser.Logic.RangeManager
{
    using System.Collections.Generic;
    using API.TypeSystem;
    using PlcLanguages.SclPLL;
    using PlcLanguages.SclPLL.SCLTree;

    internal class RangeManagerString : IRangeManager
    {
        private readonly TypeClass m_CaseType;

        private readonly HashSet<string> m_TypeRanges;

        public RangeManagerString(TypeClass caseType)
        {
            this.m_CaseType = caseType;
            this.m_TypeRanges = new HashSet<string>();
        }

        bool IRangeManager.Add(ISCLNode caseElement)
        {
            switch (this.m_CaseType)
            {
                case TypeClass.SafetyParameterT:
                case TypeClass.SafetyObjectT:
                    // HashSet.Add returns false for a name already stored, using case-sensitive
                    // ordinal comparison, and a label without a symbol also yields false.
                    return caseElement.FirstChild.FirstChild.FirstChild.Symbol != null && this.m_TypeRanges.Add(caseElement.FirstChild.FirstChild.FirstChild.Symbol.BasicInfo.RawName);
            }

            return false;
        }
    }
}
