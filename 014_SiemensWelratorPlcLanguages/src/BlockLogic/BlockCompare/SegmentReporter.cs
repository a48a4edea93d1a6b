using Siemens.Automation.CommonServices;
using Siemens.Welrator.PlcLanguages.StatementTextEditor;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Reports a difference in a statement segment. The segment type picks the key, and the paired
    /// reporter supplies the second name.
    /// </summary>
    internal sealed class SegmentReporter : IReportable
    {
        /// <summary>
        /// target reporter
        /// </summary>
        private SegmentReporter m_TargetReporter;

        /// <summary>
        /// Gets the segment.
        /// </summary>
        /// <value>segment</value>
        public STXSegmentComparison Segment { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SegmentReporter"/> class.
        /// </summary>
        /// <param name="segment">conflicting segments</param>
        public SegmentReporter(STXSegmentComparison segment)
        {
            // The segment stays the same for the life of the reporter; GetParameters and
            // GetMessageId read it on every call.
            Segment = segment;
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
                return Segment.UniqueIdentifier;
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
                // Segments have no parent id, and values written to this property are discarded.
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
            // A target of another type clears the pairing, and the second name then falls back to
            // this segment's own name.
            m_TargetReporter = target as SegmentReporter;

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
            string id;
            switch (Segment.SegmentType)
            {
                case SegmentType.CONTACT:
                case SegmentType.COMPCONTACT:
                    // When a check-only run finds contacts whose names match on both sides, the
                    // SAMEGATE key is used; this needs a paired target.
                    if (reason == EditReason.CheckOnly && SameDisplayName())
                    {
                        id = IdHelper.GenModifyOnly("SAMEGATE", reason);
                    }
                    else
                    {
                        id = IdHelper.Gen("GATE", reason);
                    }

                    break;
                case SegmentType.COIL:
                    id = IdHelper.Gen("GATE", reason);
                    break;
                case SegmentType.INIFW:
                    id = IdHelper.Gen("INTERFACEPARAM", reason);
                    break;
                case SegmentType.CTD:
                case SegmentType.CTU:
                case SegmentType.CTUD:
                    id = IdHelper.Gen("GATE", reason);
                    break;
                case SegmentType.ADDR:
                    id = IdHelper.Gen("OPERAND", reason);
                    break;
                case SegmentType.JUMP:
                case SegmentType.JMC:
                case SegmentType.JMCN:
                    id = IdHelper.Gen("GATE", reason);
                    break;
                case SegmentType.MOV:
                    id = IdHelper.Gen("GATE", reason);
                    break;
                case SegmentType.INCL:
                    id = IdHelper.Gen("TEMPLATE", reason);
                    break;
                case SegmentType.LINECOMMENT:
                case SegmentType.WARNING:
                    id = IdHelper.Gen("LINECOMMENT", reason);
                    break;
                case SegmentType.SCL:
                    id = IdHelper.Gen("GATE", reason);
                    break;
                case SegmentType.NEWLINE:
                    // Newline segments get an empty key; what the feedback log does with it is up
                    // to the log.
                    id = string.Empty;
                    break;
                default:
                    id = IdHelper.Gen("GATE", reason);
                    break;
            }

            return id;
        }

        /// <summary>
        /// Gets the parameters that are to be inserted in the parameterizable user text.
        /// </summary>
        /// <returns>parameters</returns>
        private object[] GetParameters()
        {
            object[] userParameters;

            // The slot layout must match the key chosen in GetMessageId for the same segment type.
            if (Segment.SegmentType == SegmentType.INIFW)
            {
                // Five slots, with the name in slot 4; slots 0 and 1 are filled after this
                // if-chain.
                userParameters = new object[5];
                userParameters[2] = string.Empty;
                userParameters[3] = string.Empty;
                userParameters[4] = GetDisplayName(this);
            }
            else if (Segment.SegmentType == SegmentType.CONTACT)
            {
                // Displayname is used for both elements, as contacts can have only one input
                userParameters = new object[6];
                userParameters[0] = string.Empty;
                userParameters[1] = GetDisplayName(this);
                userParameters[2] = string.Empty;
                userParameters[3] = string.Empty; // Outputs count not available
                userParameters[4] = string.Empty;
                // Without a target this side's name is repeated.
                userParameters[5] = GetDisplayName(m_TargetReporter ?? this);
                return userParameters;
            }
            else
            {
                userParameters = new object[2];
            }

            userParameters[0] = GetDisplayName(this);
            userParameters[1] = GetDisplayName(m_TargetReporter ?? this);

            return userParameters;
        }

        /// <summary>
        /// Gets the name of the display.
        /// </summary>
        /// <param name="reporter">reporter</param>
        /// <returns>name</returns>
        private static string GetDisplayName(SegmentReporter reporter)
        {
            string name = null;

            // A null reporter, segment or display name leads to "???".
            STXSegmentComparison sgmnt = reporter?.Segment;
            if (sgmnt?.DisplayName != null)
            {
                name = sgmnt.DisplayName;
            }

            if (string.IsNullOrEmpty(name))
            {
                name = "???";
            }

            return name;
        }

        /// <summary>
        /// Indicates whether the name is same.
        /// </summary>
        /// <returns>true if both are same</returns>
        private bool SameDisplayName()
        {
            // False when unpaired, and the ordinal string comparison treats two null names as
            // equal.
            return m_TargetReporter != null && Segment.DisplayName == m_TargetReporter.Segment.DisplayName;
        }
    }
}
