/*
 * Checks CASE labels of unsigned integer and bit-string types for overlap by parsing them as ulong
 * ranges and merging them into a list kept across Add calls.
 */
namespace Siemens.Welrator.Lang.SclPLLParser.Logic.RangeManager
{
    using System.Collections.Generic;
    using API.TypeSystem;
    using PlcLanguages.SclPLL;
    using PlcLanguages.SclPLL.SCLTree;

    internal class RangeManagerUnsigned : RangeManager
    {
        private readonly TypeClass m_CaseType;

        private readonly List<Range<ulong>> m_UnsignedRanges;

        internal RangeManagerUnsigned(TypeClass caseType)
        {
            this.m_CaseType = caseType;
            this.m_UnsignedRanges = new List<Range<ulong>>();
        }

        public override bool Add(ISCLNode caseElement)
        {
            switch (this.m_CaseType)
            {
                case TypeClass.ByteT:
                case TypeClass.WordT:
                case TypeClass.DWordT:
                case TypeClass.UsintT:
                case TypeClass.UintT:
                case TypeClass.UDIntT:
                case TypeClass.LWordT:
                case TypeClass.UlintT:
                    var rangesToBeAdded = this.ExtractRanges<ulong>(caseElement, (string lower, string upper) => new UnsignedRange(lower, upper));

                    // For boundary 0 the step down wraps to ulong.MaxValue, so 0 is kept as it is;
                    // otherwise 5 becomes 4, which makes a stored 0..4 and a new 5..5 merge into
                    // 0..5.
                    return this.AddGeneric(rangesToBeAdded, this.m_UnsignedRanges, boundary => boundary - 1 != ulong.MaxValue ? boundary - 1 : boundary);
            }

            return false;
        }
    }
}
