using System;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.FLGraphicEditor;
using Siemens.Welrator.PlcLanguages.StatementTextEditor;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Reports a difference in empty lines and pairs it with an empty-line reporter from the other
    /// side.
    /// </summary>
    internal class EmptyLineReporter : IReportable
    {
        /// <summary>
        /// empty line comparer
        /// </summary>
        private readonly STXEmptyLineComparison m_Comparison;

        /// <summary>
        /// another empty line reporter
        /// </summary>
        private EmptyLineReporter m_TargetReporter;

        /// <summary>
        /// Initializes a new instance of the <see cref="EmptyLineReporter"/> class.
        /// </summary>
        /// <param name="comparison">comparison</param>
        public EmptyLineReporter(STXEmptyLineComparison comparison)
        {
            // Null is rejected up front, since every member reads the comparison.
            if (comparison == null)
            {
                throw new ArgumentNullException("comparison");
            }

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
                return m_Comparison.UniqueIdentifier;
            }
        }

        /// <summary>
        /// Gets or sets the parent id string.
        /// </summary>
        /// <value>The parent id string.</value>
        public string ParentIdString
        {
            get
            {
                // Empty lines have no parent id, and values written to this property are
                // discarded.
                return string.Empty;
            }

            set
            {
            }
        }

        /// <summary>
        /// Generates the message cell.
        /// </summary>
        /// <param name="feedbackContext"><see cref="IFeedbackContext"/></param>
        /// <param name="reason">conflict reason</param>
        /// <param name="msgAttributes">Message attributes</param>
        /// <returns>The created <see cref="IMessageCell"/>.</returns>
        public IMessageCell GenerateMessageCell(
            IFeedbackContext feedbackContext,
            EditReason reason,
            string[] msgAttributes)
        {
            IMessageCell ret = null;

            // With no feedback context nothing is logged and null is returned.
            if (feedbackContext != null)
            {
                MessageCellParameters messageCellParameters = new MessageCellParameters(
                  null,
                  string.Empty,
                  false,
                  GetParameters());

                ret = feedbackContext.Log(
                  "BlockCompareFeedback",
                  GetMessageId(reason),
                  DisplayStrategy.ShowMessageIfNotOK,
                  messageCellParameters,
                  msgAttributes);
            }

            return ret;
        }

        /// <summary>
        /// Combines this instance with the specified reporter.
        /// </summary>
        /// <param name="target">target to combine with</param>
        /// <returns>true if combined</returns>
        public bool Combine(IReportable target)
        {
            // A non-matching target clears any earlier pairing and returns false.
            m_TargetReporter = target as EmptyLineReporter;

            return m_TargetReporter != null;
        }

        /// <summary>
        /// Gets the message id.
        /// </summary>
        /// <param name="reason">conflict reason</param>
        /// <returns>message id</returns>
        private static string GetMessageId(EditReason reason)
        {
            return IdHelper.Gen("EMPTYLINE", reason);
        }

        /// <summary>
        /// Gets the parameters.
        /// </summary>
        /// <returns>array of parameters</returns>
        private object[] GetParameters()
        {
            object[] userParameters = new object[2];

            // The line number is zero-based and shown one-based. For example, stored line 4
            // appears as 5.
            userParameters[0] = m_Comparison.LineNumber + 1;

            if (m_TargetReporter != null)
            {
                userParameters[1] = m_TargetReporter.m_Comparison.LineNumber + 1;
            }
            else
            {
                // With no paired reporter the second line number shows "???".
                userParameters[1] = "???";
            }

            return userParameters;
        }
    }
}
