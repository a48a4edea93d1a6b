using Siemens.Automation.CommonServices;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.FLGraphicEditor;
using Siemens.Welrator.PlcLanguages.StatementTextEditor;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Reports comment related conflicts
    /// </summary>
    internal class CommentReporter : IReportable
    {
        /// <summary>
        /// comparison
        /// </summary>
        private FLGCommentComparison m_Comparison;
        /// <summary>
        /// second comment
        /// </summary>
        private CommentReporter m_TargetReporter;

        /// <summary>
        /// Initializes a new instance of the <see cref="CommentReporter"/> class.
        /// </summary>
        /// <param name="comparison">comparison</param>
        /// <param name="conflictType">conflict type</param>
        public CommentReporter(FLGCommentComparison comparison, FLGCommentComparison.ConflictType conflictType)
        {
            // Only the comparison is kept; the conflict type argument plays no part in the message
            // this reporter produces.
            m_Comparison = comparison;
        }

        /// <summary>
        /// Gets the unique identifier.
        /// </summary>
        /// <value>The unique identifier.</value>
        public object UniqueIdentifier
        {
            get
            {
                // The comment's UId identifies this conflict, so two reporters on the same comment
                // share one identifier.
                return m_Comparison.Comment.UId;
            }
        }

        /// <summary>
        /// Gets or sets the parent id string.
        /// </summary>
        /// <value>The parent id string.</value>
        public string ParentIdString { get; set; }

        /// <summary>
        /// Generates the message cell.
        /// </summary>
        /// <param name="feedbackContext"> feedback context</param>
        /// <param name="reason">conflict reason</param>
        /// <param name="msgAttributes">Message attributes</param>
        /// <returns>message cell</returns>
        public IMessageCell GenerateMessageCell(IFeedbackContext feedbackContext, BlockLogic.EditReason reason, string[] msgAttributes)
        {
            IMessageCell ret = null;

            // With no feedback context nothing is logged and null is returned, so callers must
            // accept a null cell.
            if (feedbackContext != null)
            {
                MessageCellParameters messageCellParameters = new MessageCellParameters(null, string.Empty, false, GetParameters());

                // The parameters are built before logging, so GetParameters sees whatever target
                // Combine set most recently.
                ret = feedbackContext.Log("BlockCompareFeedback", GetMessageId(reason), DisplayStrategy.ShowMessageIfNotOK, messageCellParameters, msgAttributes);
            }

            return ret;
        }

        /// <summary>
        /// Combines this instance with the specified reporter.
        /// </summary>
        /// <param name="target">target</param>
        /// <returns>true if combined</returns>
        public bool Combine(IReportable target)
        {
            // Any reporter of another type clears the stored target and returns false, so a failed
            // Combine also drops an earlier pairing.
            m_TargetReporter = target as CommentReporter;

            return m_TargetReporter != null;
        }

        /// <summary>
        /// Gets the message id.
        /// </summary>
        /// <param name="reason">conflict reason</param>
        /// <returns>message id</returns>
        private static string GetMessageId(EditReason reason)
        {
            return IdHelper.Gen("COMMENT", reason);
        }

        /// <summary>
        /// Gets the parameters to be inserted in the parametrizable user text.
        /// </summary>
        /// <returns>object [] filled with the display strings of both comments</returns>
        private object[] GetParameters()
        {
            // Two slots fill the user text: this comment's display string first, then the paired
            // one.
            object[] userParameters = new object[2];

            userParameters[0] = m_Comparison.Comment.DisplayString;

            if (this.m_TargetReporter != null)
            {
                userParameters[1] = this.m_TargetReporter.m_Comparison.Comment.DisplayString;
            }
            else
            {
                // Without a paired reporter the second slot shows "???" rather than null, so the
                // message still formats.
                userParameters[1] = "???";
            }

            return userParameters;
        }
    }
}
