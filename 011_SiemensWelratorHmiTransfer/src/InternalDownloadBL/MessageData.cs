using Siemens.Automation.DomainServices;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using System.Collections.Generic;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// The MessageData struct contains the needed elements to make every message unique
    /// and therefore to realize the logic of localization.
    /// </summary>
    internal struct MessageData
    {
        /// <summary>
        /// Category that groups the message.
        /// </summary>
        public string CategoryName;
        /// <summary>
        /// Id of the category, used for localization.
        /// </summary>
        public string MessageCategoryId;
        /// <summary>
        /// Id of the message, used for localization.
        /// </summary>
        public string MessageId;
        /// <summary>
        /// Called when the user asks to check again.
        /// </summary>
        public CheckAgain Callback;
        /// <summary>
        /// Texts inserted into the message.
        /// </summary>
        public string[] AdditionalText;
        public bool DoNotShow;   // if set to true, the message will not be shown in the dialog
        /// <summary>
        /// Hint codes attached to the message.
        /// </summary>
        public List<ScsServerTransferMessageCode> Hints;
        public bool CallbackCategoryId; // true if message id is a category id which can be resolve by a callback
    }
}
