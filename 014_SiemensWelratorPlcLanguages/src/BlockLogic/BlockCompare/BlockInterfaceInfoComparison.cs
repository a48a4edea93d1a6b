/*
 * Compares two block interface identifiers in one of two modes. The symbolic check matches
 * parameter names and sections position by position. The absolute check also requires the same
 * callee type and, for each parameter, the same type id, type class, padded size and relative
 * offset taken from its memory layout. Both modes first require the other comparer to be of this
 * same class and the base check to pass. A failure records a conflict type that callers can read
 * afterward.
 */
using System.Linq;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident;
using Siemens.Welrator.PlcLanguages.BlockLogic.Compiler;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal sealed class BlockInterfaceInfoComparison : IdentComparison
    {
        internal IBlockInterfaceInfo BlockInfo
        {
            // Yields null when the wrapped identifier is of another kind.
            get { return Ident as IBlockInterfaceInfo; }
        }

        public BlockInterfaceInfoComparison(IIdent ident)
            :
                base(ident)
        {
        }

        public override bool VerifySymbol(IIdentComparer compareTo)
        {
            bool retVal = false;
            BlockInterfaceInfoComparison toCompareWith = compareTo as BlockInterfaceInfoComparison;
            if (toCompareWith != null && base.VerifySymbol(compareTo))
            {
                // Parameters are paired by index, so the same parameters in a different order
                // count as different: lists (A, B) and (B, A) already fail at index 0.
                if (BlockInfo.BlockParameterInfos.Count == toCompareWith.BlockInfo.BlockParameterInfos.Count)
                {
                    retVal = true;
                    for (int i = 0; i < BlockInfo.BlockParameterInfos.Count; i++ )
                    {
                        if (BlockInfo.BlockParameterInfos[i].Name != toCompareWith.BlockInfo.BlockParameterInfos[i].Name ||
                            BlockInfo.BlockParameterInfos[i].Section != toCompareWith.BlockInfo.BlockParameterInfos[i].Section)
                        {
                            retVal = false;
                            // The chained assignment gives both comparers the same conflict, so
                            // either side can report it.
                            ConflictType =
                            toCompareWith.ConflictType = IdentReporter.ConflictType.OperandTypeDifferent;
                            break;
                        }
                    }
                }
                else
                {
                    // A count difference, like a failed precondition below, is recorded only on
                    // this instance through the field; the other comparer's conflict type is left
                    // as it was.
                    m_ConflictType = IdentReporter.ConflictType.OperandUnknown;
                }
            }
            else
            {
                m_ConflictType = IdentReporter.ConflictType.OperandUnknown;
            }
            return retVal;
        }

        public override bool VerifyAbsolute(IIdentComparer compareTo)
        {
            bool retVal = false;
            BlockInterfaceInfoComparison toCompareWith = compareTo as BlockInterfaceInfoComparison;
            if (toCompareWith != null && base.VerifyAbsolute(compareTo))
            {
                // The absolute check does not call the symbolic loop above, because the name and
                // section comparison is repeated inside the parameter validation.
                retVal = ValidateBlockInterfaceInfo(toCompareWith);
                if (!retVal)
                {
                    ConflictType = toCompareWith.ConflictType = IdentReporter.ConflictType.OperandDetailTypeDifferent;
                }
            }
            else
            {
                ConflictType = IdentReporter.ConflictType.OperandUnknown;
            }
            return retVal;
        }

        private bool ValidateBlockInterfaceInfo(BlockInterfaceInfoComparison rhs)
        {
            // The short-circuit means that parameters are examined only once the callee types
            // agree.
            bool retVal = IdentInfo.GetCalleeType(BlockInfo) == IdentInfo.GetCalleeType(rhs.BlockInfo);
            return retVal && ValidateParameters(rhs.BlockInfo.BlockParameterInfos);
        }

        private bool ValidateParameters(System.Collections.Generic.IList<IBlockParameterInfo> rhs)
        {
            var blockParameterInfos = BlockInfo.BlockParameterInfos;
            if (blockParameterInfos.Count != rhs.Count)
            {
                return false;
            }

            for (int i = 0; i < blockParameterInfos.Count; ++i)
            {
                // The layout values tie each parameter to its place in memory, so a parameter with
                // the same name and type but a shifted relative offset or a different padded size
                // still fails.
                var rhsMember = rhs[i].GetMember();
                var rhsMemoryLayout = rhsMember.MemoryLayout;
                var lhsMember = blockParameterInfos[i].GetMember();
                var lhsMemoryLayout = lhsMember.MemoryLayout;
                if (blockParameterInfos[i].Name != rhs[i].Name ||
                    blockParameterInfos[i].Section != rhs[i].Section ||
                    blockParameterInfos[i].Type.Rid != rhs[i].Type.Rid ||
                    blockParameterInfos[i].Type.TypeClass != rhs[i].Type.TypeClass ||
                    lhsMemoryLayout.Member.PaddedSize != rhsMemoryLayout.Member.PaddedSize ||
                    lhsMemoryLayout.Member.Relative != rhsMemoryLayout.Member.Relative)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
