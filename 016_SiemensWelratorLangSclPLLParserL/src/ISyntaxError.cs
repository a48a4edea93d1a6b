using Siemens.Welrator.PlcLanguages.SclPLL;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    public interface ISyntaxError
    {
        /// <summary>
        /// Function to report Syntax error message.
        /// </summary>
        /// <param name="messageId">message error id</param>
        /// <param name="node">Node ,which has syntax error.</param>
        bool ReportError(MessageId messageId, ISCLNode node);

        /// <summary>
        /// Function to report Syntax error message with additional text.
        /// </summary>
        /// <param name="messageId">message error id</param>
        /// <param name="node">Node ,which has syntax error.</param>
        /// <param name="text">Additional text to be shown.</param>
        bool ReportError(MessageId messageId, ISCLNode node, params object[] additionalText);

        /// <summary>
        /// Report syntax error without creating new message ID.
        /// </summary>
        /// <param name="message">Existing IPLLMessage</param>
        /// <param name="node">Node which has syntax error.</param>
        bool ReportErrorWithoutCreatingNewMessage(IPLLMessage message, ISCLNode node);

        /// <summary>
        /// Check if this node exists in the error list
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        bool DoesMessageExistsForNode(long uid);
    }
}
