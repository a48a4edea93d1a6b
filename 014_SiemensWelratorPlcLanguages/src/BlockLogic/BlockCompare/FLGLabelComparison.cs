/*
 * Compares two label elements of a flow-graphic block by type id and gate name and, depending on
 * the options, by the symbol and absolute address of the label's operand. The option flags are
 * read once in the constructor. Equivalent resets the conflict kind on both sides and then checks
 * in order, stopping at the first failure. Only the symbol check records a conflict kind, which
 * LabelReporter receives.
 */
using Siemens.Automation.Basics;
using Siemens.Welrator.PlcLanguages.FLGraphicEditor;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal sealed class FLGLabelComparison : FLGComparison
    {
        public enum ConflictType
        {
            Unknown,
            Symbol,
            AbsoluteAddress
        }

        /// <summary>
        /// Kind of the last failure, shared with the other side; Unknown when it was not a symbol
        /// mismatch.
        /// </summary>
        private ConflictType m_ConflictType;
        private bool m_CheckName;
        private bool m_CheckAbsoluteAddress;

        internal IFLGElement FLGElement => FLGObject as IFLGElement;

        internal IFLGOperand IFLGOperand => FLGElement.Operator;

        public override IReportable ConflictReporter => new LabelReporter(this, this.m_ConflictType);

        public FLGLabelComparison(IFLGObject flgObject, NameObjectCollection options) : base(flgObject, options)
        {
            // Options act by key presence; without any options the symbol is not checked and the
            // absolute address is.
            if (this.Options != null)
            {
                this.m_CheckName = this.Options["CheckSymbolicNames"] != null;
                this.m_CheckAbsoluteAddress = this.Options["IgnoreAbsoluteAddress"] == null;
            }
            else
            {
                this.m_CheckName = false;
                this.m_CheckAbsoluteAddress = true;
            }
        }

        public override object UniqueIdentifier => FLGElement.UId;

        public override bool Equivalent(IBaseComparison evaluateTo, bool classicOnline)
        {
            bool returnValue = false;
            // Reset before the cast, so a non-label comparison leaves this side at Unknown.
            this.m_ConflictType = ConflictType.Unknown;
            FLGLabelComparison rhs = evaluateTo as FLGLabelComparison;
            if (rhs != null)
            {
                rhs.m_ConflictType = ConflictType.Unknown;
                // Stops at the first failed condition, so the name check runs only after type id
                // and gate name match.
                if (base.Equivalent(evaluateTo, classicOnline) &&
                    this.FLGElement.TypeId == rhs.FLGElement.TypeId &&
                    this.FLGElement.GateName == rhs.FLGElement.GateName &&
                    this.CheckName(rhs) &&
                    this.CheckAbsoluteAddress(rhs))
                {
                    returnValue = true;
                }
            }
            return returnValue;
        }

        private bool CheckName(FLGLabelComparison rhs)
        {
            bool bRet = true;

            if (m_CheckName)
            {
                if (this.IFLGOperand.Symbol != rhs.IFLGOperand.Symbol)
                {
                    this.m_ConflictType = ConflictType.Symbol;
                    rhs.m_ConflictType = ConflictType.Symbol;
                    bRet = false;
                }
            }
            return bRet;
        }

        private bool CheckAbsoluteAddress(FLGLabelComparison rhs)
        {
            // Passes when the check is off or when either the absolute address or the symbol
            // matches; for example, same symbol with different addresses passes. A failure here
            // sets no conflict kind, so it stays Unknown.
            bool bRet = this.m_CheckAbsoluteAddress == false
                        || this.IFLGOperand.Absolute == rhs.IFLGOperand.Absolute
                        || this.IFLGOperand.Symbol == rhs.IFLGOperand.Symbol;

            return bRet;
        }
    }
}
