/*
 * Turns a conflict between two connection elements of a graphic block into a logged feedback
 * message. Combine links this reporter to a second one with the same base type, and
 * GenerateMessageCell then builds the message from both. GetMessageId picks a message key from the
 * element's base type, its sub-conflict and the edit reason, while GetParameters fills six text
 * parameters from this element and, once linked, from the target. Shown names fall back from
 * symbol to absolute address and then to a placeholder chosen by GetUnknownString.
 */
using System;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.FLGraphicEditor;
using Siemens.Welrator.PlcLanguages.StatementTextEditor;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// ConnectionElementReporter reports any conflict between ConnectionElements for Check and Compare respectively merges the Conflict with a previous one for Merge
    /// </summary>
    internal sealed class ConnectionElementReporter : IReportable
    {
        /// <summary>
        /// Connection Element as representative for the conflict
        /// </summary>
        private FLGConnectionElementComparison m_ConnectionElement;

        /// <summary>
        /// Target Element after merging is done
        /// </summary>
        private ConnectionElementReporter m_Target;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionElementReporter"/> class.
        /// </summary>
        /// <param name="connectionElement">the specific Connection Element for this conflict </param>
        public ConnectionElementReporter(FLGConnectionElementComparison connectionElement)
        {
            m_ConnectionElement = connectionElement;
        }

        #region Implementation of IReportable

        /// <summary>
        /// Gets the unique identifier.
        /// </summary>
        /// <value>The unique identifier.</value>
        object IReportable.UniqueIdentifier
        {
            get
            {
                return m_ConnectionElement.UniqueIdentifier;
            }
        }

        /// <summary>
        /// Gets or sets the parent id string.
        /// </summary>
        /// <value>The parent id string.</value>
        string IReportable.ParentIdString
        {
            // Assigned values are discarded, so the getter returns an empty string however it was
            // set.
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }

        /// <summary>
        /// Generates the message cell.
        /// </summary>
        /// <param name="feedbackContext"> feedback context</param>
        /// <param name="reason">conflict reason</param>
        /// <param name="msgAttributes">Message attributes</param>
        /// <returns>message cell</returns>
        IMessageCell IReportable.GenerateMessageCell(IFeedbackContext feedbackContext, BlockLogic.EditReason reason, string[] msgAttributes)
        {
            IMessageCell ret = null;

            if (feedbackContext != null)
            {
                MessageCellParameters messageCellParameters = new MessageCellParameters(null, string.Empty, false, GetParameters());

                // Log may return null for this key, which the following check handles.
                ret = feedbackContext.Log("BlockCompareFeedback", GetMessageId(reason), DisplayStrategy.ShowMessageIfNotOK, messageCellParameters, msgAttributes);

                // check whether CALL or CALLOPERAND is legal
                if (ret == null)
                {
                    // Second attempt with a CALL key built from the same reason and parameters;
                    // its result is returned even if it is null too.
                    ret = feedbackContext.Log("BlockCompareFeedback", IdHelper.Gen("CALL", reason), DisplayStrategy.ShowMessageIfNotOK, messageCellParameters, msgAttributes);
                }
            }

            return ret;
        }

        /// <summary>
        /// Combines two Connection Elements
        /// </summary>
        /// <param name="target">Target to be combined with this Connection Element</param>
        /// <returns>true, if combine has been done, otherwise false</returns>
        bool IReportable.Combine(IReportable target)
        {
            ConnectionElementReporter targetElement = target as ConnectionElementReporter;
            // Another reporter type or a different base type is rejected, e.g. a FUNAND element
            // against an ORWIRE element returns false, and m_Target keeps whatever it held before.
            if (targetElement == null || this.m_ConnectionElement.FLGElement.BaseTypeId != targetElement.m_ConnectionElement.FLGElement.BaseTypeId)
            {
                return false;
            }

            // Read later by GetParameters, so Combine has to run before GenerateMessageCell for
            // the target's name to show up in the message.
            this.m_Target = targetElement;
            return true;
        }
        #endregion

        /// <summary>
        /// Gets the message id.
        /// </summary>
        /// <param name="reason">conflict reason</param>
        /// <returns>message id</returns>
        private string GetMessageId(EditReason reason)
        {
            string simpleId;
            // The switch only chooses the key prefix; IdHelper.Gen combines it with the reason at
            // the end.
            BaseType baseTypeId = m_ConnectionElement.FLGElement.BaseTypeId;
            switch (baseTypeId)
            {
                case BaseType.FUNANDN:
                    // AND with negated input
                    simpleId = "NEGCONTACT";
                    break;
                case BaseType.FUNAND:
                    // TypeId 8 shares the NEGCONTACT key with FUNANDN; every other FUNAND type id
                    // is reported as CONTACT.
                    if (this.m_ConnectionElement.FLGElement.TypeId == 8)
                    {
                        //// contact with negative transition
                        simpleId = "NEGCONTACT";
                    }
                    else
                    {
                        simpleId = "CONTACT";
                    }

                    break;
                case BaseType.MCR:
                    simpleId = "STATEBIT";
                    break;
                case BaseType.TRIGGER:
                    // Under CheckOnly a trigger is reported with the CALL key, under any other
                    // reason with TRIGGER.
                    simpleId = reason == EditReason.CheckOnly ? "CALL" : "TRIGGER";
                    break;
                case BaseType.FUNOUTPUT:
                    {
                        string internationalName = m_ConnectionElement.FLGElement.InternationalName;

                        // These five names are matched exactly and case-sensitively; they get the
                        // CALL key, and every other output element gets COIL.
                        if (internationalName == "SP" || internationalName == "SE" || internationalName == "SD" || internationalName == "SS" || internationalName == "SF")
                        {
                            simpleId = "CALL";
                        }
                        else
                        {
                            simpleId = "COIL";
                        }
                    }

                    break;
                case BaseType.TBRANCH:
                    // A TBRANCH with zero inputs gets the POWERRAIL key instead.
                    simpleId = m_ConnectionElement.FLGElement.Inputs.Length == 0 ? "POWERRAIL" : "TBRANCH";
                    break;
                case BaseType.ORWIRE:
                    simpleId = "ORWIRE";
                    break;
                case BaseType.CALLFUN:
                    // The checks run in order: a Type sub-conflict gives GATETYPE only under
                    // CheckOnly and otherwise falls through to CALL, while ComparisonOption,
                    // Version and CommentAvailable take effect under any reason.
                    if (reason == EditReason.CheckOnly && m_ConnectionElement.SubConflict == FLGConnectionElementComparison.SubConflictType.Type)
                    {
                        simpleId = "GATETYPE";
                    }
                    else if (m_ConnectionElement.SubConflict == FLGConnectionElementComparison.SubConflictType.ComparisonOption)
                    {
                        simpleId = "COMPARISONOPTION";
                    }
                    else if (m_ConnectionElement.SubConflict == FLGConnectionElementComparison.SubConflictType.Version)
                    {
                        simpleId = "VERSION";
                    }
                    else if (m_ConnectionElement.SubConflict == FLGConnectionElementComparison.SubConflictType.CommentAvailable)
                    {
                        simpleId = "COMMENTAVAILABLE";
                    }
                    else
                    {
                        simpleId = "CALL";
                    }

                    break;
                case BaseType.CALLOP:
                    // EQUATION applies only to CheckOnly with an Equation sub-conflict; every
                    // other case is a CALL.
                    if (reason == EditReason.CheckOnly && this.m_ConnectionElement.SubConflict == FLGConnectionElementComparison.SubConflictType.Equation)
                    {
                        simpleId = "EQUATION";
                    }
                    else
                    {
                        simpleId = "CALL";
                    }

                    break;
                default:
                    // Same GATETYPE rule as CALLFUN; otherwise IsCall decides between CALL and
                    // GATE.
                    if (reason == EditReason.CheckOnly && this.m_ConnectionElement.SubConflict == FLGConnectionElementComparison.SubConflictType.Type)
                    {
                        simpleId = "GATETYPE";
                    }
                    else
                    {
                        simpleId = this.m_ConnectionElement.IsCall ? "CALL" : "GATE";
                    }

                    break;
            }

            return IdHelper.Gen(simpleId, reason);
        }

        /// <summary>
        /// Gets the parameters to be inserted in the parametrizable user text
        /// </summary>
        /// <returns>object [] filled with the displayed names of both connection element(s)</returns>
        private object[] GetParameters()
        {
            // get the displayed element names
            IFLGElement e = this.m_ConnectionElement.FLGElement;

            // Layout: [0] gate name, [1] display name, [2] input count, [3] output count, [4] own
            // call name, [5] target call name. A null Inputs or Outputs array counts as 0.
            object[] userParameters = new object[6];
            userParameters[0] = e.GateName;
            userParameters[1] = GetDisplayName(e);
            userParameters[2] = e.Inputs?.Length ?? 0;
            userParameters[3] = e.Outputs?.Length ?? 0;
            userParameters[4] = GetCallName(e);

            if (this.m_Target != null)
            {
                string targetCallName = GetCallName(this.m_Target.m_ConnectionElement.FLGElement);

                // A target whose call name is only the placeholder gets its display name instead.
                // Example: a FUNAND target with no operator yields "??.?", then its instance
                // symbol if it has one; otherwise GetDisplayName falls back to GetCallName, so
                // "??.?" stays.
                if (targetCallName == GetUnknownString(this.m_Target.m_ConnectionElement.FLGElement))
                {
                    // use display name instead of "??"
                    targetCallName = GetDisplayName(this.m_Target.m_ConnectionElement.FLGElement);
                }

                userParameters[5] = targetCallName;
            }
            else
            {
                // Without a combined target, [5] repeats this element's call name.
                userParameters[5] = GetCallName(e);
            }

            return userParameters;
        }

        /// <summary>
        /// The symbol is used only when the "CheckSymbolicNames" option entry is non-null, and an
        /// empty symbol falls back to the absolute address. With no operator, or both names empty,
        /// the placeholder is returned. The option is read from this reporter's comparison even
        /// when the element belongs to the target.
        /// </summary>
        private string GetCallName(IFLGElement element)
        {
            string callName = string.Empty;
            if (element.Operator != null)
            {
                if (m_ConnectionElement.Options["CheckSymbolicNames"] != null)
                {
                    callName = element.Operator.Symbol;
                }

                if (string.IsNullOrEmpty(callName))
                {
                    callName = element.Operator.Absolute;
                }
            }

            if (string.IsNullOrEmpty(callName))
            {
                callName = GetUnknownString(element);
            }

            return callName;
        }

        /// <summary>
        /// The symbol of the instance operand comes first; without an instance, or with an empty
        /// symbol, the call name is used, which may be the placeholder.
        /// </summary>
        private string GetDisplayName(IFLGElement element)
        {
            string displayName = string.Empty;
            if (element.Instance != null)
            {
                // object name of Instance DB:
                displayName = element.Instance.Operand.Symbol;
            }

            if (string.IsNullOrEmpty(displayName))
            {
                displayName = GetCallName(element);
            }

            return displayName;
        }

        /// <summary>
        /// Returns "??.?" for the FUNOUTPUT, FUNAND and FUNANDN base types and "???" for all
        /// others. GetParameters compares against the same string to spot an unresolved target
        /// name.
        /// </summary>
        private static string GetUnknownString(IFLGElement element)
        {
            string unknown;
            if (element.BaseTypeId == BaseType.FUNOUTPUT ||
                element.BaseTypeId == BaseType.FUNAND ||
                element.BaseTypeId == BaseType.FUNANDN)
            {
                unknown = "??.?";
            }
            else
            {
                unknown = "???";
            }

            return unknown;
        }
    }
}
