using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.BlockLogic;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    /// <summary>
    /// Every method returns a bool result; the overloads differ only in message id type (MessageId,
    /// string, BlockLogicError) and in optional extra text.
    /// </summary>
    public interface ISemanticError
    {
        /// <summary>
        /// Function to report Semantic error message.
        /// </summary>
        /// <param name="messageId">message error id</param>
        /// <param name="node">Node ,which has semantic error.</param>
        bool ReportSemanticError(MessageId messageId, ISCLNode node);

        /// <summary>
        /// Function to report Semantic error message with additional text.
        /// </summary>
        /// <param name="messageId">message error id</param>
        /// <param name="node">Node ,which has semantic error.</param>
        /// <param name="text">Additional text to be shown.</param>
        bool ReportSemanticError(MessageId messageId, ISCLNode node, params object[] additionalText);

        /// <summary>
        /// Function to report Semantic error message with additional text.
        /// </summary>
        /// <param name="messageId">message error id</param>
        /// <param name="node">Node ,which has semantic error.</param>
        /// <param name="text">Additional text to be shown.</param>
        bool ReportSemanticError(string messageId, ISCLNode node, params object[] additionalText);

        /// <summary>
        /// Function to report Semantic error message.
        /// </summary>
        /// <param name="messageId">message error id</param>
        /// <param name="node">Node ,which has semantic error.</param>
        bool ReportSemanticError(BlockLogicError messageId, ISCLNode node);

        /// <summary>
        /// Function to report Semantic error message.
        /// </summary>
        /// <param name="messageId">message error id</param>
        /// <param name="node">Node ,which has semantic error.</param>
        /// <param name="text">Additional text to be shown.</param>
        bool ReportSemanticError(BlockLogicError messageId, ISCLNode node, params object[] additionalText);

        /// <summary>
        /// Function to report semantic error message, when you have already a IPLLMessage created by yourself.
        /// </summary>
        /// <param name="message">existing IPLLMessage</param>
        /// <param name="node">Node ,which has semantic error.</param>
        bool ReportErrorMessage(IPLLMessage message, ISCLNode node);

        /// <summary>
        /// Function to report Semantic warning message.
        /// </summary>
        /// <param name="messageId">message warning id</param>
        /// <param name="node">Node ,which has warning.</param>
        bool ReportSemanticWarning(MessageId messageId, ISCLNode node);


        /// <summary>
        /// Function to report Semantic warning message with additional text.
        /// </summary>
        /// <param name="messageId">message warning id</param>
        /// <param name="node">Node ,which has warning.</param>
        /// <param name="text">Additional text to be shown.</param>
        bool ReportSemanticWarning(MessageId messageId, ISCLNode node, params object[] additionalText);

        /// <summary>
        /// Function to report semantic error message without creating new message ID.
        /// </summary>
        /// <param name="message">Existing IPLLMessage</param>
        /// <param name="node">Node which has semantic error.</param>
        bool ReportErrorWithoutCreatingNewMessage(IPLLMessage message, ISCLNode node);

        /// <summary>
        /// Function to report Semantic warning message(BlockLogic).
        /// </summary>
        /// <param name="messageId">message warning id</param>
        /// <param name="node">Node ,which has warning.</param>
        bool ReportSemanticWarning(BlockLogicError messageId, ISCLNode node);

        /// <summary>
        /// To check the parser result for the node and its children and delete all existing messages.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="severity">IError/IWarning/IInternalError</param>
        string DeleteExistingMessages(ISCLNode node, MessageSeverity severity);

        /// <summary>
        /// To check the parser result for the node and its children and delete all existing messages.
        /// </summary>
        /// <param name="node"></param>
        string DeleteExistingMessages(ISCLNode node);
    }
}
