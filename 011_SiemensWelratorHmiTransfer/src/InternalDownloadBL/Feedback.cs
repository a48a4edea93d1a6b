using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Hmi.Transfer.Interfaces;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// Drives the frame application's progress dialog through the feedback service by logging
    /// StartProgress, ContinueProgress and EndProgress messages.
    /// </summary>
    internal class Feedback : IFeedback
    {
        IFeedbackService feedbackService = null;
        bool feedbackStarted = false;
        MessageCellParameters messageCellStartParam = null;
        MultiLanguageString captionText;
        MultiLanguageString infoText;
        MultiLanguageString detailedText;
        MessageCellParameters messageCellProgressParam = null;
        MessageCellParameters messageCellEndParam = null;
        int value;
        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="feedbackService">FeedbackService object</param>
        internal Feedback(IFeedbackService feedbackService)
          
        {
            this.feedbackService = feedbackService;
        }
        #endregion

        /// <summary>
        /// Gets the MessageCellProgressParam Property
        /// </summary>
        public MessageCellParameters MessageCellProgressParam
        {
            get
            {
                // Not cached: each Process call builds fresh parameters from the current texts and
                // value, unless one was assigned through the setter.
                if (messageCellProgressParam == null)
                {
                    return new MessageCellParameters(null, 0, infoText, detailedText, value);
                }
                return messageCellProgressParam;
            }
            set { messageCellProgressParam = value; }
        }
        /// <summary>
        /// Gets the MessageCellStartParam Property
        /// </summary>
        public MessageCellParameters MessageCellStartParam
        {
            get
            {
                if (messageCellStartParam == null)
                {
                    // Not cached: each Start builds fresh parameters from the current texts and
                    // value, unless one was assigned through the setter.
                    return new MessageCellParameters(null, 0, false, false, captionText, infoText, detailedText, 0, value);
                }
                return messageCellStartParam;
            }
            set { messageCellStartParam = value; }
        }
        public MessageCellParameters MessageCellEndParam
        {
            get
            {
                if (messageCellEndParam == null)
                {
                    // Created once and reused by every Complete call.
                    messageCellEndParam = new MessageCellParameters(null, 0);
                }
                return messageCellEndParam;
            }
            set { messageCellEndParam = value; }
        }

        public bool IsFeedbackStarted
        {
            get
            {
                return feedbackStarted;
            }
            set
            {
                feedbackStarted = value;
            }
        }
        /// <summary>
        /// Starts the visible feedback counter
        /// </summary>
        /// <param name="maxValue">Max value of the counter</param>
        /// <param name="caption">Caption displayed by the counter</param>
        /// <param name="info">Information to the feedback counter</param>
        /// <param name="details">Details to the feedback counter</param>
        public void Start(int maxValue, MultiLanguageString caption, MultiLanguageString info, MultiLanguageString details)
        {
            captionText = caption;
            infoText = info;
            detailedText = details;
            // At start the value field holds the maximum, for example 100, which goes into the
            // start parameters.
            value = maxValue;
            feedbackService.DefaultContext.Log("Siemens.Automation.FrameApplication.Progress", "StartProgress",
                     DisplayStrategy.Logbook, MessageCellStartParam);
            // Set only after the start message is logged, so a throwing Log leaves the feedback
            // unstarted.
            feedbackStarted = true;
        }

        /// <summary>
        /// Shows the progress
        /// </summary>
        /// <param name="progress">Count value of the Progress</param>
        /// <param name="caption">Caption displayed by the counter</param>
        /// <param name="info">Information to the feedback counter</param>
        /// <param name="details">Details to the feedback counter</param>
        /// <returns>False if the progress was aborted, otherwise true</returns>
        public bool Process(int progress, MultiLanguageString caption, MultiLanguageString info, MultiLanguageString details)
        {
            IMessageCell messagecell = null;
            captionText = caption;
            infoText = info;
            detailedText = details;
            // The value field now holds the current step instead of the maximum.
            value = progress;
            // Step the progress dialog 
            messagecell = feedbackService.DefaultContext.Log("Siemens.Automation.FrameApplication.Progress",
                                                        "ContinueProgress",
                                                        DisplayStrategy.Logbook,
                                                        MessageCellProgressParam);
            // Only an explicit Abort answer reports cancellation; a null cell or any other answer
            // returns true.
            return (messagecell == null || messagecell.ConfirmationResult != FeedbackService.ConfirmationResult.Abort) ? true : false;
        }

        /// <summary>
        /// Stops the visible feedback counter
        /// </summary>
        public void Complete()
        {
            // Stop the progress dialog
            if (feedbackStarted)
            {
                feedbackService.DefaultContext.Log("Siemens.Automation.FrameApplication.Progress", "EndProgress",
                        DisplayStrategy.Logbook, MessageCellEndParam);
                // Clearing the flag stops CancelPressed from polling the closed dialog.
                feedbackStarted = false;
            }
        }
    }
}
