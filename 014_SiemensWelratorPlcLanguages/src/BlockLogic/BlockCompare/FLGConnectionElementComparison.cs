/*
 * Decides whether two connection elements of a flow-graphic block match and, when they don't,
 * records the kind of difference and the child that caused it so a reporter can describe it.
 * Equivalent resets the state on both sides, then runs a chain of checks that stops at the first
 * failure; each failing check writes the same SubConflict onto both sides. Children and the
 * comment must be added through AddChild and SetComment before Equivalent runs, since children are
 * compared by position. SubConflictReporter forwards to the failing child's reporter when there is
 * one.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Welrator.PlcLanguages.FLGraphicEditor;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal sealed class FLGConnectionElementComparison : FLGComparison
    {
        /// <summary>
        /// Kind of mismatch stored on both compared elements; None after a reset or when a check
        /// fails without naming a kind. Family is used both for differing type ids within one base
        /// type and for differing call references.
        /// </summary>
        internal enum SubConflictType
        {
            None,
            Family,
            Type,
            Child,
            Pin,
            ComparisonOption,
            Version,
            Equation,
            CommentAvailable
        }

        internal IFLGElement FLGElement => (IFLGElement)FLGObject;

        /// <summary>
        /// Operand comparisons in the order the factory adds them (instance, inputs, outputs);
        /// matched index by index against the other side.
        /// </summary>
        private readonly List<IBaseComparison> m_Children = new List<IBaseComparison>();
        /// <summary>
        /// Floating-comment comparison; stays null when the element has no comment or the factory
        /// skipped comments.
        /// </summary>
        private IBaseComparison m_Comment = null;
        /// <summary>
        /// Child, comment or pin comparison that failed in the last Equivalent call; it drives both
        /// HasSubConflict and SubConflictReporter.
        /// </summary>
        private IBaseComparison m_ConflictingChild = null;

        internal SubConflictType SubConflict { get; private set; }

        internal bool IsCall => FLGElement as IFLGCallReference != null;

        public override IReportable SubConflictReporter
        {
            get
            {
                IReportable conflict;

                if (m_ConflictingChild != null)
                {
                    // The child's reporter is reused with this element's gate name set as parent
                    // id, so the report shows which element owns the failing child.
                    conflict = (IReportable) m_ConflictingChild.SubConflictReporter;
                    conflict.ParentIdString = FLGElement.GateName;
                }
                else
                {
                    conflict = ConflictReporter;
                }

                return conflict;
            }
        }

        /// <summary>
        /// Both tests are needed: when this side has more children than the other, only
        /// m_ConflictingChild is set and SubConflict stays None.
        /// </summary>
        public override bool HasSubConflict => SubConflict != SubConflictType.None || m_ConflictingChild != null;

        public override IReportable ConflictReporter => new ConnectionElementReporter(this);

        public FLGConnectionElementComparison(IFLGObject flgObject, NameObjectCollection options) : base(flgObject, options)
        {
        }

        public override object UniqueIdentifier => FLGElement.UId;

        public override bool Equivalent(IBaseComparison evaluateTo, bool classicOnline)
        {
            FLGConnectionElementComparison rhs = evaluateTo as FLGConnectionElementComparison;

            // Reset before the type check so a result from an earlier comparison never survives a
            // comparison against a non-element.
            m_ConflictingChild = null;
            SubConflict = SubConflictType.None;

            if (rhs == null)
            {
                return false;
            }

            // The other side is reset too, because every check also writes its conflict onto rhs.
            rhs.m_ConflictingChild = null;
            rhs.SubConflict = SubConflictType.None;

            // The && chain stops at the first failing check, so only that check's conflict is
            // recorded; for example, elements differing in both equation and pins report Equation.
            // ValidateType can fail without setting any conflict.
            return base.Equivalent(evaluateTo, classicOnline) &&
                   ValidateCalculationBox(rhs) &&
                   ValidateType(rhs) &&
                   ValidateFLGElement(rhs) &&
                   ValidateIFLGCallReference(rhs) &&
                   ValidatePolymorphicVersion(rhs) &&
                   VerifyPins(rhs) &&
                   VerifyChildren(rhs) &&
                   VerifyCommentExistence(rhs) &&
                   VerifyComparisonOptions(rhs) &&
                   VerifyEnoState(rhs);
        }

        public override bool AddChild(IBaseComparison comparison)
        {
            this.m_Children.Add(comparison);
            // Always accepts; duplicates are kept and compared by position like any other child.
            return true;
        }

        public void SetComment(IBaseComparison comparison)
        {
            this.m_Comment = comparison;
        }

        private bool ValidateCalculationBox(FLGConnectionElementComparison compareTo)
        {
            bool result = false;
            string equationString = this.FLGElement.EquationString;
            string equationString2 = compareTo.FLGElement.EquationString;

            // A missing equation on either side counts as a match; only two non-null, differing
            // strings conflict, compared ordinally and case-sensitively.
            if (equationString == null || equationString2 == null || equationString.Equals(equationString2))
            {
                result = true;
            }
            else
            {
                compareTo.SubConflict = this.SubConflict = SubConflictType.Equation;
            }
            return result;
        }

        private bool ValidatePolymorphicVersion(FLGConnectionElementComparison compareTo)
        {
            // Non-polymorphic elements give Guid.Empty, so versions are compared only when both
            // sides carry a non-empty version.
            Guid lhsVersionGuid = GetVersionGuid(FLGElement);
            Guid rhsVersionGuid = GetVersionGuid(compareTo.FLGElement);

            if (lhsVersionGuid == Guid.Empty || rhsVersionGuid == Guid.Empty || lhsVersionGuid == rhsVersionGuid)
            {
                return true;
            }

            compareTo.SubConflict = this.SubConflict = SubConflictType.Version;
            return false;
        }

        private bool ValidateFLGElement(FLGConnectionElementComparison compareTo)
        {
            int leftTypeCount = FLGElement.Types?.Length ?? 0;
            int rightTypeCount = compareTo.FLGElement.Types?.Length ?? 0;
            // Gate name and type count must match; with types present, the first and second type
            // classes must agree, or the other side's first type class is ANY. Example: left [INT,
            // REAL] against right [INT, INT] fails, against right [ANY, INT] passes. Entries after
            // the second are not compared.
            bool returnValue = FLGElement.GateName == compareTo.FLGElement.GateName &&
                               leftTypeCount == rightTypeCount &&
                               (leftTypeCount == 0 ||
                                ((FLGElement.Types.Length < 1 || FLGElement.Types[0].Type.TypeClass == compareTo.FLGElement.Types[0].Type.TypeClass) &&
                                 (FLGElement.Types.Length < 2 || FLGElement.Types[1].Type.TypeClass == compareTo.FLGElement.Types[1].Type.TypeClass) ||
                                 (FLGElement.Types.Length >= 1 && compareTo.FLGElement.Types[0].Type.TypeClass == TypeClass.ANY)));

            if (!returnValue)
            {
                compareTo.SubConflict = this.SubConflict = SubConflictType.Type;
            }

            return returnValue;
        }
        private bool ValidateType(FLGConnectionElementComparison compareTo)
        {
            // Differing type ids fail; the conflict is Family only within one base type, otherwise
            // SubConflict stays None.
            bool returnValue = this.FLGElement.TypeId == compareTo.FLGElement.TypeId;
            if (!returnValue && this.FLGElement.BaseTypeId == compareTo.FLGElement.BaseTypeId)
            {
                compareTo.SubConflict = this.SubConflict = SubConflictType.Family;
            }
            return returnValue;
        }

        private bool ValidateIFLGCallReference(FLGConnectionElementComparison compareTo)
        {
            bool returnValue = true;
            IFLGCallReference lhsCallRef = this.FLGElement as IFLGCallReference;
            IFLGCallReference rhsCallRef = compareTo.FLGElement as IFLGCallReference;
            if (lhsCallRef != null && rhsCallRef != null)
            {
                // Options act by presence: the absolute address is compared unless
                // IgnoreAbsoluteAddress has an entry, and the symbol only when CheckSymbolicNames
                // has one. A null operator on either side fails either check.
                if (Options["IgnoreAbsoluteAddress"] == null)
                {
                    returnValue = lhsCallRef.Operator != null && rhsCallRef.Operator != null && lhsCallRef.Operator.Absolute == rhsCallRef.Operator.Absolute;
                }

                if (returnValue && Options["CheckSymbolicNames"] != null)
                {
                    returnValue = lhsCallRef.Operator != null && rhsCallRef.Operator != null && lhsCallRef.Operator.Symbol == rhsCallRef.Operator.Symbol;
                }
            }
            else
            {
                // A call against a non-call fails; two non-call elements pass.
                returnValue = lhsCallRef == null && rhsCallRef == null;
            }
            if (!returnValue)
            {
                compareTo.SubConflict = this.SubConflict = SubConflictType.Family;
            }
            return returnValue;
        }

        private bool VerifyChildren(FLGConnectionElementComparison rhs)
        {
            bool returnValue = true;

            // Pairwise by index, stopping at the first mismatch; for example, with three children
            // here and two on rhs, the first two are compared and, if they match, the third
            // becomes the conflicting child.
            for (int count = 0; count < this.m_Children.Count; count++)
            {
                if (count < rhs.m_Children.Count)
                {
                    if (!this.m_Children[count].Equivalent(rhs.m_Children[count], false))
                    {
                        m_ConflictingChild = this.m_Children[count];
                        rhs.m_ConflictingChild = rhs.m_Children[count];
                        rhs.SubConflict = this.SubConflict = SubConflictType.Child;
                        returnValue = false;
                        break;
                    }
                }
                else
                {
                    // Only this side's conflicting child is set here; SubConflict keeps its reset
                    // value None.
                    m_ConflictingChild = this.m_Children[count];
                    returnValue = false;
                    break;
                }
            }

            // The other side has extra children: its first extra one becomes its conflicting
            // child.
            if (returnValue && this.m_Children.Count < rhs.m_Children.Count)
            {
                returnValue = false;
                rhs.m_ConflictingChild = rhs.m_Children[m_Children.Count];
                rhs.SubConflict = this.SubConflict = SubConflictType.Child;
            }

            // Comment contents are compared only when no child conflict was found and both
            // comments exist; a comment present on one side only is left to
            // VerifyCommentExistence.
            if (this.m_ConflictingChild == null && this.m_Comment != null && rhs.m_Comment != null && !this.m_Comment.Equivalent(rhs.m_Comment, false))
            {
                returnValue = false;
                rhs.SubConflict = this.SubConflict = SubConflictType.Child;
                m_ConflictingChild = m_Comment;
                rhs.m_ConflictingChild = rhs.m_Comment;
            }

            return returnValue;
        }

        private bool VerifyPins(FLGConnectionElementComparison rhs)
        {
            // Inputs are checked before outputs, and outputs are skipped once inputs fail.
            return this.CompareLeftToRight(FLGElement.Inputs, rhs.FLGElement.Inputs, rhs) &&
                   this.CompareLeftToRight(FLGElement.Outputs, rhs.FLGElement.Outputs, rhs);
        }

        private bool VerifyComparisonOptions(FLGConnectionElementComparison rhs)
        {
            bool returnValue = true;
            if (FLGElement.Operations != null
                && FLGElement.Operations.Length != 0
                && rhs.FLGElement.Operations != null
                && rhs.FLGElement.Operations.Length != 0)
            {
                // Only the first operation's value is compared; if either side has no operations
                // the check passes.
                returnValue = FLGElement.Operations[0].Value == rhs.FLGElement.Operations[0].Value;
            }
            if (!returnValue)
            {
                rhs.SubConflict = this.SubConflict = SubConflictType.ComparisonOption;
            }
            return returnValue;
        }

        private bool VerifyEnoState(FLGConnectionElementComparison rhs)
        {
            // The enable-out state matters only when both elements list ENO as their first output;
            // otherwise the check passes.
            if (this.FLGElement.Outputs == null || rhs.FLGElement.Outputs == null ||
                this.FLGElement.Outputs.Length.Equals(0) || rhs.FLGElement.Outputs.Length.Equals(0) ||
                !this.FLGElement.Outputs[0].FormalName.Equals("ENO") ||
                !rhs.FLGElement.Outputs[0].FormalName.Equals("ENO"))
            {
                return true;
            }

            ISupplyLineOutInfo leftSupplyLineOutInfo = FLGElement as ISupplyLineOutInfo;
            ISupplyLineOutInfo rightSupplyLineOutInfo = rhs.FLGElement as ISupplyLineOutInfo;

            if (leftSupplyLineOutInfo == null || rightSupplyLineOutInfo == null)
            {
                return true;
            }

            // A differing DisableLineOut flag is reported as a Pin conflict.
            if (leftSupplyLineOutInfo.DisableLineOut == rightSupplyLineOutInfo.DisableLineOut)
            {
                return true;
            }

            rhs.SubConflict = this.SubConflict = SubConflictType.Pin;
            return false;
        }

        private bool VerifyCommentExistence(FLGConnectionElementComparison rhs)
        {
            // Passes when both comments are absent or both present; a comment on one side only
            // gives CommentAvailable.
            if (rhs.m_Comment == null && m_Comment == null)
            {
                return true;
            }

            bool returnValue = rhs.m_Comment != null && m_Comment != null;

            if (!returnValue)
            {
                rhs.SubConflict = this.SubConflict = SubConflictType.CommentAvailable;
            }

            return returnValue;
        }

        private bool CompareLeftToRight(IFLGPin[] leftPins, IFLGPin[] rightPins, FLGConnectionElementComparison rhs)
        {
            // Each call creates two pin comparisons whose FLGObject is swapped per index; the loop
            // breaks right after storing them as conflicting children, so they keep pointing at
            // the failing pins.
            FLGPinComparison leftPin = new FLGPinComparison(null, null);
            FLGPinComparison rightPin = new FLGPinComparison(null, null);
            bool retVal = false;

            // Differing pin counts give a Pin conflict without comparing any pin.
            if (leftPins.Length == rightPins.Length)
            {
                retVal = true;

                for (int index = 0; index < leftPins.Length; index++)
                {
                    leftPin.FLGObject = leftPins[index];
                    rightPin.FLGObject = rightPins[index];

                    if (!leftPin.Equivalent(rightPin, false))
                    {
                        m_ConflictingChild = leftPin;
                        rhs.m_ConflictingChild = rightPin;
                        rhs.SubConflict = this.SubConflict = SubConflictType.Child;
                        retVal = false;
                        break;
                    }
                }
            }
            else
            {
                rhs.SubConflict = this.SubConflict = SubConflictType.Pin;
            }

            return retVal;
        }

        /// <summary>
        /// Retrieves the Guid only if the IFLGElement is an IFLGPolymorphicElement.
        /// </summary>
        /// <param name="element">any non-null IFLGElement.</param>
        /// <returns>Guid.Empty if the IFLGElement is no IFLGPolymorphicElement VersionGuid else returns the Guid.</returns>
        private static Guid GetVersionGuid(IFLGElement element)
        {
            return (element as IFLGPolymorphicElement)?.VersionGuid ?? Guid.Empty;
        }

    }
}
