using Siemens.Automation.CommonServices;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Reports a pin conflict. The message takes no parameters, so pairing only decides whether the
    /// conflicts are merged.
    /// </summary>
    internal sealed class PinReporter : IReportable
    {
        private FLGPinComparison m_Pin;
        private FLGPinComparison.ConflictType m_ConflictType;

        /// <summary>
        /// Initializes a new instance of the <see cref="PinReporter"/> class.
        /// </summary>
        /// <param name="pin"><see cref="FLGPinComparison"/></param>
        /// <param name="conflictType"><see cref="FLGPinComparison.ConflictType"/></param>
        public PinReporter(FLGPinComparison pin, FLGPinComparison.ConflictType conflictType)
        {
            // Both values are fixed here, and the conflict type alone picks the message key.
            m_Pin = pin;
            m_ConflictType = conflictType;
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
                return m_Pin.UniqueIdentifier;
            }
        }

        /// <summary>
        /// Gets or sets the parent id string.
        /// </summary>
        /// <value>The parent id string.</value>
        string IReportable.ParentIdString
        {
            get
            {
                // Pins have no parent id, and values written to this property are discarded.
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
        IMessageCell IReportable.GenerateMessageCell(IFeedbackContext feedbackContext, EditReason reason, string[] msgAttributes)
        {
            IMessageCell ret = null;
            if (feedbackContext != null)
            {
                // MessageCell with one Error-Reason
                ret = feedbackContext.Log("BlockCompareFeedback", GetMessageId(reason), DisplayStrategy.ShowMessageIfNotOK, null, msgAttributes);
            }

            return ret;
        }

        /// <summary>
        /// Combines the specified target.
        /// </summary>
        /// <param name="target">target</param>
        /// <returns>true if combined</returns>
        bool IReportable.Combine(IReportable target)
        {
            // currently not needed as PinIdHelper doesn't take into account the reason
            return target is PinReporter;
        }
        #endregion

        /// <summary>
        /// Gets the id of the message.
        /// </summary>
        /// <param name="reason">conflict reason</param>
        /// <returns>message id</returns>
        private string GetMessageId(EditReason reason)
        {
            string id;
            // Each Not case shares its positive counterpart's key but forces MergeOnly, so only a
            // merge produces an entry for it.
            switch (m_ConflictType)
            {
                case FLGPinComparison.ConflictType.Negated:
                    id = "PINNEGATED";
                    break;
                case FLGPinComparison.ConflictType.NotNegated:
                    // trick: set state to modify only (i.e. check or compare should generate nothing, but merge should try to merge)
                    id = "PINNEGATED";
                    // The reason argument is overwritten here, so the caller's reason is ignored
                    // for this case.
                    reason = EditReason.MergeOnly;
                    break;
                case FLGPinComparison.ConflictType.Connected:
                    id = "PINCONNECTED";
                    break;
                case FLGPinComparison.ConflictType.NotConnected:
                    // trick: set state to modify only (i.e. check or compare should generate nothing, but merge should try to merge)
                    id = "PINCONNECTED";
                    reason = EditReason.MergeOnly;
                    break;
                case FLGPinComparison.ConflictType.EdgeDriven:
                    id = "PINEDGEDRIVEN";
                    break;
                case FLGPinComparison.ConflictType.NotEdgeDriven:
                    // trick: set state to modify only (i.e. check or compare should generate nothing, but merge should try to merge)
                    id = "PINEDGEDRIVEN";
                    reason = EditReason.MergeOnly;
                    break;
                default:
                    id = "PIN";
                    break;
            }

            // pin conflicts are merged instead of modified,
            // so "UnableToMergePIN" and "UnableToMergePINOperand" are never generated.
            return IdHelper.GenWithoutModify(id, reason);
        }
    }
}
