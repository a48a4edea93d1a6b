/*
 * Checks signed integer CASE labels for overlap by parsing them as long ranges and merging them
 * into one list kept across Add calls.
 */
namespace Siemens.Welrator.Lang.SclPLLParser.Logic.RangeManager
{
    using System.Collections.Generic;
    using API.TypeSystem;
    using PlcLanguages.SclPLL;
    using PlcLanguages.SclPLL.SCLTree;

    internal class RangeManagerSigned : RangeManager
    {
        private readonly TypeClass m_CaseType;

        private readonly List<Range<long>> m_SignedRanges;

        internal RangeManagerSigned(TypeClass caseType)
        {
            this.m_CaseType = caseType;
            this.m_SignedRanges = new List<Range<long>>();
        }

        public override bool Add(ISCLNode caseElement)
        {
            switch (this.m_CaseType)
            {
                case TypeClass.SintT:
                case TypeClass.IntT:
                case TypeClass.DintT:
                case TypeClass.LintT:
                    var rangesToBeAdded = this.ExtractRanges<long>(caseElement, (string lower, string upper) => new SignedRange(lower, upper));

                    // Values one apart count as touching; for long.MinValue the step down wraps to
                    // long.MaxValue in unchecked arithmetic, so the check returns the boundary
                    // unchanged instead.
                    return this.AddGeneric(rangesToBeAdded, this.m_SignedRanges, boundary => boundary - 1 != long.MaxValue ? boundary - 1 : boundary);
            }

            return false;
        }
    }
}
