/*
 * Compares operands of flow-graphic elements through ident comparers built once, at construction,
 * from the operand's RefId, the ident manager and the options. Equivalent needs both sides to be
 * operand comparisons that pass the base check; it then compares symbols only when
 * CheckSymbolicNames has an entry and absolute addresses unless IgnoreAbsoluteAddress has one.
 */
using Siemens.Automation.Basics;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow;
using Siemens.Welrator.PlcLanguages.FLGraphicEditor;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal sealed class FLGOperandComparison : FLGComparison
    {
        internal enum ConflictType
        {
            Unknown,
            SymbolNameConflict,
            AbsoluteAddressConflict
        }

        internal IFLGOperand FLGOperand => FLGObject as IFLGOperand;

        /// <summary>
        /// The reporter's flag is true when CheckSymbolicNames has no entry, the same condition
        /// under which CheckSymbol passes without comparing.
        /// </summary>
        public override IReportable ConflictReporter => new IdentReporter(IdentComparer, UniqueIdentifier, Options["CheckSymbolicNames"] == null);

        public override bool IsChild => true;

        internal IIdentComparer IdentComparer { get; }

        public FLGOperandComparison(IFLGObject flgObject, NameObjectCollection options, IIdentManager identManager) : base(flgObject, options)
        {
            // The comparer is built once, from the RefId the operand has at construction.
            IdentComparer = IdentComparisonFactory.Create(FLGOperand.RefId, identManager, options);
        }

        public override object UniqueIdentifier => FLGOperand.UId;

        public override bool Equivalent(IBaseComparison evaluateTo, bool classicOnline)
        {
            bool returnValue = false;

            if (evaluateTo is FLGOperandComparison rhs && base.Equivalent(evaluateTo, classicOnline))
            {
                // The absolute address is checked only after the symbol check passes.
                returnValue = CheckSymbol(rhs.IdentComparer) && CheckAbsoluteAddress(rhs.IdentComparer);
            }

            return returnValue;
        }

        private bool CheckSymbol(IIdentComparer compareTo)
        {
            return Options["CheckSymbolicNames"] == null || IdentComparer.VerifySymbol(compareTo);
        }

        private bool CheckAbsoluteAddress(IIdentComparer compareTo)
        {
            return Options["IgnoreAbsoluteAddress"] != null || IdentComparer.VerifyAbsolute(compareTo);
        }
    }
}
