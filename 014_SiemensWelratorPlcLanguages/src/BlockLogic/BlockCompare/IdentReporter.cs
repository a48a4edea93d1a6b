using System;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.FLGraphicEditor;
using Siemens.Welrator.PlcLanguages.StatementTextEditor;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Reports ident related conflicts
    /// </summary>
    internal sealed class IdentReporter : IReportable
    {
        /// <summary>
        /// ident element
        /// </summary>
        private IIdentComparer m_Ident;

        /// <summary>
        /// specifies whether absolute address should be used
        /// </summary>
        private bool m_UseAbsoluteAddress;

        /// <summary>
        /// unique id
        /// </summary>
        private object m_UniqueId;

        /// <summary>
        /// unique id of 2nd element
        /// </summary>
        private IdentReporter m_TargetReporter;

        /// <summary>
        /// Reports the conflict of one ident; the absolute address is shown when symbolic names are not checked.
        /// </summary>
        internal IdentReporter(IIdentComparer ident, object uniqueId, bool useAbsoluteAddress)
        {
            m_Ident = ident;
            m_UniqueId = uniqueId;
            m_UseAbsoluteAddress = useAbsoluteAddress;
        }

        #region Implementation of IReportable

        /// <summary>
        /// Gets the unique identifier.
        /// </summary>
        /// <value>The unique identifier.</value>
        object IReportable.UniqueIdentifier
        {
            // Returns whatever identifier was stored for this conflict.
            get
            {
                return m_UniqueId;
            }
        }

        /// <summary>
        /// Gets or sets the parent id string.
        /// </summary>
        /// <value>The parent id string.</value>
        string IReportable.ParentIdString { get; set; }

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

            // With no feedback context nothing is logged and null is returned.
            if (feedbackContext != null)
            {
                MessageCellParameters messageCellParameters = new MessageCellParameters(null, string.Empty, false, GetParameters());

                ret = feedbackContext.Log("BlockCompareFeedback", GetMessageId(reason), DisplayStrategy.ShowMessageIfNotOK, messageCellParameters, msgAttributes);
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
            // A target of another type clears the pairing, and the second name then shows "???".
            m_TargetReporter = target as IdentReporter;

            return m_TargetReporter != null;
        }
        #endregion

        /// <summary>
        /// Gets the id of the message.
        /// </summary>
        /// <param name="reason">conflict reason</param>
        /// <returns>message id</returns>
        private string GetMessageId(EditReason reason)
        {
            string ret;

            // Label symbol and label address conflicts use modify-only keys, while unknown labels
            // and versions use the full key set. Every remaining operand conflict falls through to
            // OPERAND.
            switch (m_Ident.ConflictType)
            {
                case IdentReporter.ConflictType.LabelNameConflict:
                    ret = IdHelper.GenModifyOnly("LABELSYMBOL", reason);
                    break;
                case IdentReporter.ConflictType.LabelAbsoluteAddressConflict:
                    ret = IdHelper.GenModifyOnly("LABELABSOLUTEADDRESS", reason);
                    break;
                case IdentReporter.ConflictType.LabelUnknown:
                    ret = IdHelper.Gen("LABEL", reason);
                    break;
                case IdentReporter.ConflictType.Version:
                    ret = IdHelper.Gen("VERSION", reason);
                    break;
                default:
                    ret = IdHelper.Gen("OPERAND", reason);
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Gets the parameters that are to be inserted in the parameterizable user text.
        /// </summary>
        /// <returns>parameters</returns>
        private object[] GetParameters()
        {
            // Two slots: this side's name, then the paired side's name, or "???".
            object[] userParameters = new object[2];

            userParameters[0] = GetDisplayName(this);

            if (m_TargetReporter != null)
            {
                userParameters[1] = GetDisplayName(m_TargetReporter);
            }
            else
            {
                userParameters[1] = "???";
            }

            return userParameters;
        }

        /// <summary>
        /// indicates whether the given name is valid or not
        /// </summary>
        /// <param name="name">name to check</param>
        /// <returns>true if valid</returns>
        private static bool IsValid(string name)
        {
            // Null and empty names both count as invalid.
            return !string.IsNullOrEmpty(name);
        }

        /// <summary>
        /// Gets the name that should be displayed
        /// </summary>
        /// <param name="identComparer">ident comparer</param>
        /// <returns>name</returns>
        private static string GetDisplayName(IdentReporter identComparer)
        {
            string s;
            // An absolute-address conflict always shows the absolute name, even when the
            // absolute-address flag is off, so the differing addresses are what the user sees.
            bool useAbsoluteAddress = identComparer.m_UseAbsoluteAddress || identComparer.m_Ident.ConflictType == IdentReporter.ConflictType.OperandAbsoluteAddressConflict;
            if (useAbsoluteAddress)
            {
                s = identComparer.m_Ident.AbsoluteName;

                // no valid absolute name, try Display Name
                if (!IdentReporter.IsValid(s))
                {
                    // If the absolute name is invalid, the display name is used instead.
                    s = identComparer.m_Ident.DisplayName;
                }
            }
            else
            {
                s = identComparer.m_Ident.DisplayName;
            }

            // if neither absolute nor display name could be retreived -> ???
            if (!IdentReporter.IsValid(s))
            {
                // The result is never null or empty, so the message parameter always has text.
                s = "???";
            }

            return s;
        }

        /// <summary>
        /// specifies the kind of conflict
        /// </summary>
        internal enum ConflictType
        {
            /// <summary>
            /// None is the zero default; the order of the other values does not matter to the shown
            /// code, which switches by name.
            /// </summary>
            None = 0,
            OperandUnknown,
            OperandTypeDifferent,
            OperandDetailTypeDifferent,
            OperandSymbolConflict,
            OperandAbsoluteAddressConflict,
            LabelUnknown,
            LabelNameConflict,
            LabelAbsoluteAddressConflict,
            Version
        }
    }
}
