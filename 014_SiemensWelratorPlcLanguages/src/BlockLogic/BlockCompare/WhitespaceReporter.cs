using Siemens.Automation.CommonServices;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Reports whitespace differences. The message takes no parameters, so any two whitespace
    /// reporters can be paired.
    /// </summary>
    internal sealed class WhitespaceReporter : IReportable
    {
        private STXWhitespaceComparison m_Whitespace;

        /// <summary>
        /// Initializes a new instance of the <see cref="WhitespaceReporter"/> class.
        /// </summary>
        /// <param name="whitespace"><see cref="STXWhitespaceComparison"/></param>
        public WhitespaceReporter(STXWhitespaceComparison whitespace)
        {
            m_Whitespace = whitespace;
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
                // Uses the comparison's identifier unchanged.
                return m_Whitespace.UniqueIdentifier;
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
                // Whitespace has no parent id, and values written to this property are discarded.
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
                // Null user parameters, because the whitespace text inserts no names.
                MessageCellParameters messageCellParameters = new MessageCellParameters(null, string.Empty, false, null);

                ret = feedbackContext.Log("BlockCompareFeedback", IdHelper.Gen("WHITESPACE", reason), DisplayStrategy.ShowMessageIfNotOK, messageCellParameters, msgAttributes);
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
            // Any whitespace reporter is accepted, whatever its position.
            return target is WhitespaceReporter;
        }
        #endregion
    }
}
