using Siemens.Automation.CommonServices;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Reports a label conflict for one side only; it is never paired with another reporter.
    /// </summary>
    internal sealed class LabelReporter : IReportable
    {
        private FLGLabelComparison m_Label;
        private FLGLabelComparison.ConflictType m_ConflictType;

        /// <summary>
        /// Initializes a new instance of the <see cref="LabelReporter"/> class.
        /// </summary>
        /// <param name="label"><see cref="FLGLabelComparison"/></param>
        /// <param name="conflict"><see cref="FLGLabelComparison.ConflictType"/></param>
        public LabelReporter(FLGLabelComparison label, FLGLabelComparison.ConflictType conflict)
        {
            // The conflict type is fixed here and alone decides the message key.
            m_ConflictType = conflict;
            m_Label = label;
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
                return m_Label.UniqueIdentifier;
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
                // Labels have no parent id, and values written to this property are discarded.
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
                // The single parameter is the label operand's symbol, read when the message is
                // created.
                MessageCellParameters messageCellParameters = new MessageCellParameters(null, string.Empty, false, new object[] { m_Label.IFLGOperand.Symbol });

                ret = feedbackContext.Log("BlockCompareFeedback", MessageId(reason), DisplayStrategy.ShowMessageIfNotOK, messageCellParameters, msgAttributes);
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
            // Combining not needed as LabelIdHelper doesn't take the reason.
            return false;
        }
        #endregion

        /// <summary>
        /// Generates the message id.
        /// </summary>
        /// <param name="reason">conflict reason</param>
        /// <returns>message id</returns>
        private string MessageId(EditReason reason)
        {
            string msgKey;
            // Symbol and absolute-address conflicts use modify-only keys; every other type uses
            // the full LABEL key set.
            switch (m_ConflictType)
            {
                case FLGLabelComparison.ConflictType.Symbol:
                    msgKey = IdHelper.GenModifyOnly("LABELSYMBOL", reason);
                    break;
                case FLGLabelComparison.ConflictType.AbsoluteAddress:
                    msgKey = IdHelper.GenModifyOnly("LABELABSOLUTEADDRESS", reason);
                    break;
                default:
                    msgKey = IdHelper.Gen("LABEL", reason);
                    break;
            }

            return msgKey;
        }
    }
}
