using System;
using System.Reflection;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.ReleaseManagement;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.Commands
{
    /// <summary>
    /// This class is used to add feedback to a textfile, for debugging purposes.
    /// </summary>
    internal class ConsistencyFeedback: IConsistencyFeedback
    {
        /// <summary>
        /// Stays non-null after construction, even when the feedback file could not be created,
        /// because the stream writer then drops text silently.
        /// </summary>
        private IConsistencyStreamWriter m_StreamWriter;
        private bool IsDisposed { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="projectPath">Project path with file name.</param>
        /// <param name="repair">Fix or only check.</param>
        public ConsistencyFeedback(string projectPath, bool repair)
        {
            m_StreamWriter = new ConsistencyStreamWriter(projectPath, repair);
        }

        /// <summary>
        /// Adds a Header to the feedback
        /// </summary>
        /// <param name="persistence">Object in portal venv.</param>
        /// <param name="operationTitle">Title for project operation.</param>
        public void WriteHeader(ICorePersistence persistence, string operationTitle)
        {
            // Loads the product version service by its full type name through the DLC manager of
            // the working context. This assumes the persistence object is also an IDlc, otherwise
            // the cast throws.
            string projectCreationVersion = ((IProductVersionService)((IDlc)persistence).WorkingContext.DlcManager.Load(
                "Siemens.Automation.CommonServices.ReleaseManagement.ProductVersionService", true)).DefaultProjectCompatibilityVersion.ToString();
            string splCheckRepairVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            // Each '@' becomes a line break when the stream writer writes it, so this header spans
            // three lines.
            string spl_Header = String.Format("Project Creation Version: {0} @SPL Check & Repair Version: {1} @Project Path: {2}",
                projectCreationVersion, splCheckRepairVersion, persistence.ProjectPath);

            // The operation title ends up on its own line, with an empty line after it.
            string operationHeader = String.Format(System.Globalization.CultureInfo.InvariantCulture, "@performing {0}...@", operationTitle);

            // The header and operation title are joined with no separator, because the '@' markers
            // already give the line breaks.
            AddTextInFile(spl_Header + operationHeader);
        }

        /// <summary>
        /// Adds message to the feedback list
        /// </summary>
        /// <param name="summaryMessage">Summary message to be "written" to feedback.</param>
        public void WriteSummary(string summaryMessage)
        {
            AddTextInFile(summaryMessage);
        }

        /// <summary>
        /// Adds message(s) to the feedback list. This method supports addition of child messages as well.
        /// Occurrences of the character '@' are written as Environment.NewLine.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="objectName"></param>
        public void WriteMessages(ICheckConsistencyInfo message, string objectName)
        {
            // don't write a message if it does not have child messages
            if (message.ChildMessages.Count == 0)
            {
                // A message with no children is never written, not even when its own class would
                // qualify.
                return;
            }
            // to log errors, warning, information and system nodes with a valid message code
            if ((message.Class == MessageKind.Error) ||  // e
                (message.Class == MessageKind.Repaired) ||  // e
                (message.Class == MessageKind.Warning) ||  // w
                (message.Class == MessageKind.Information) ||  // c
                ((message.Class == MessageKind.SystemNode) && (!message.IsSystemNode)))
            {
                // Write the node as well as all children.
                LogNodeHierarchy(message, objectName);
            }
            // Ignore writing, if not error or warning or system node with valid message code.
        }

        /// <summary>
        /// Logs the message node as well as any children in the node.
        /// If children of a node exist, only the children are logged.
        /// Nodes are logged only for messages of the kind
        /// MessageKind.Error, MessageKind.Repaired, MessageKind.Information, MessageKind.Warning, MessageKind.SystemNode
        /// </summary>
        /// <param name="infoNode">Message note</param>
        /// <param name="objectName">Object name for which the issues are found.</param>
        private void LogNodeHierarchy(ICheckConsistencyInfo infoNode, string objectName)
        {
            // A child entry may be null, and it is skipped rather than ending the walk.
            if (infoNode == null)
            {
                return;
            }
            // LogAsCollection and every other kind are dropped here, together with all of their
            // children.
            if ((infoNode.Class != MessageKind.Error) &&
                (infoNode.Class != MessageKind.Repaired) &&
                (infoNode.Class != MessageKind.Warning) &&
                (infoNode.Class != MessageKind.Information) &&
                (infoNode.Class != MessageKind.SystemNode))
            {
                return;
            }
            // Only leaves produce output. A parent contributes nothing of its own, only the output
            // of its children.
            if ((infoNode.ChildMessages != null) && (infoNode.ChildMessages.Count > 0))
            {
                foreach (var node in infoNode.ChildMessages)
                {
                    LogNodeHierarchy(node, objectName);
                }
            }
            else
            {
                // A leaf without a message code is skipped with no error.
                if (infoNode.MessageCode != null)
                {
                    // Example: "123 e  text - Block_1". There are two spaces after the class
                    // letter, and Repaired shows as "e" the same as Error.
                    string text = infoNode.MessageCode.ToString() + " " + GetMessageClass(infoNode.Class) + "  " + infoNode.Message + " - " + objectName;
                    AddTextInFile(text);
                }
            }
        }

        /// <summary>
        /// Returns the message class for a message kind
        /// </summary>
        /// <param name="messageKind">Messag kind</param>
        /// <returns>Message class</returns>
        private string GetMessageClass(MessageKind messageKind)
        {
            switch (messageKind)
            {
                case MessageKind.Error:
                case MessageKind.Repaired:
                    return "e";
                case MessageKind.Information:
                    return "c";
                case MessageKind.Warning:
                    return "w";
                case MessageKind.SystemNode:
                case MessageKind.LogAsCollection:
                    return "i";
            }

            // Kinds with no mapping give an empty class letter. The text is still written.
            return string.Empty;
        }

        public void AddTextInFile(string message)
        {
            m_StreamWriter.WriteText(message);
        }

        /// <summary>
        /// Calling this more than once does nothing after the first call. With disposing set to
        /// false, the writer is not disposed, yet the object is still marked as closed.
        /// </summary>
        public void Close(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    m_StreamWriter.Dispose();
                }

                IsDisposed = true;
            }
        }

        /// <summary>
        /// Close the stream writer.
        /// </summary>
        public void Dispose()
        {
            Close(true);
        }
    }
}
