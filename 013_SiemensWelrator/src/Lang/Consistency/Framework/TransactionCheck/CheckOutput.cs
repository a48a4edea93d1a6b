/*
 * Flattens a tree of consistency messages into entries of an IResult. Only leaf nodes are written,
 * and only when the node and each of its ancestors has class Error, FatalError, CriticalWarning or
 * Warning. Each entry carries the message code, the message text followed by the object name, and
 * the optional core object.
 */
using JetBrains.Annotations;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.ConsistencyService;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck
{
    internal class CheckOutput
    {
        /// <summary>
        /// Receives every entry written by LogNode; it is supplied by the caller and never
        /// replaced.
        /// </summary>
        private readonly IResult m_ResultBuffer;
        private readonly string m_ObjectName;
        /// <summary>
        /// May be null; it is passed unchanged to each Add call, so entries are then not tied to an
        /// object.
        /// </summary>
        private readonly ICoreObject m_CoreObject;

        public CheckOutput([NotNull] IResult resultBuffer, [NotNull] string objectName, ICoreObject coreObject = null)
        {
            if (resultBuffer == null)
            {
                throw new System.ArgumentNullException(nameof(resultBuffer));
            }

            if (objectName == null)
            {
                throw new System.ArgumentNullException(nameof(objectName));
            }

            m_ResultBuffer = resultBuffer;
            m_ObjectName = objectName;
            m_CoreObject = coreObject;
        }

        /// <summary>
        /// A top-level node with no children is dropped even when it is an error, so only messages
        /// that carry child messages ever reach the result.
        /// </summary>
        public void LogMessage(ICheckConsistencyInfo message)
        {
            if (message.ChildMessages.Count == 0)
            {
                return;
            }

            // cannot use SubLevelError. It is never returned by CheckConsistencyLogger.
            if (message.Class == MessageKind.Error || message.Class == MessageKind.FatalError || message.Class == MessageKind.CriticalWarning || message.Class == MessageKind.Warning)
            {
                LogNodeHierarchy(message);
            }
        }

        /// <summary>
        /// Recurses depth first and stops at any node outside the four severe classes, so an
        /// Information child under an Error parent is skipped together with its whole subtree;
        /// nodes with children are never written, only their leaves.
        /// </summary>
        private void LogNodeHierarchy(ICheckConsistencyInfo infoNode)
        {
            if (infoNode == null)
                return;

            // cannot use SubLevelError. It is never returned by CheckConsistencyLogger
            if (infoNode.Class != MessageKind.Error && infoNode.Class != MessageKind.FatalError && infoNode.Class != MessageKind.CriticalWarning && infoNode.Class != MessageKind.Warning)
            {
                return;
            }

            if (infoNode.ChildMessages != null && infoNode.ChildMessages.Count > 0)
            {
                foreach (ICheckConsistencyInfo message in infoNode.ChildMessages)
                    LogNodeHierarchy(message);
            }
            else
            {
                LogNode(infoNode);
            }
        }

        private void LogNode(ICheckConsistencyInfo infoNode)
        {
            // For example, Message "Type mismatch" with object name "FB1" gives "Type mismatch -
            // FB1".
            string message = string.Format("{0} - {1}", infoNode.Message, m_ObjectName);

            switch (infoNode.Class)
            {
                // FatalError and Error share the same result category; the message code is written
                // as its string form.
                case MessageKind.FatalError:
                case MessageKind.Error:
                    {
                        m_ResultBuffer.AddError(m_CoreObject, infoNode.MessageCode.ToString(), message);
                        break;
                    }
                case MessageKind.CriticalWarning:
                    {
                        m_ResultBuffer.AddCriticalWarning(m_CoreObject, infoNode.MessageCode.ToString(), message);
                        break;
                    }
                case MessageKind.Warning:
                    {
                        m_ResultBuffer.AddWarning(m_CoreObject, infoNode.MessageCode.ToString(), message);
                        break;
                    }
                default:
                    return;
            }
        }
    }
}
