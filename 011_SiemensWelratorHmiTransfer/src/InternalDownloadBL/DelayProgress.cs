namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// Class to handle transfer delay progress
    /// </summary>
    class DelayProgress : ScsFacade.IDelayProgress
    {
        #region private constant variable

        /// <summary>
        /// const Caption_Text_Id
        /// </summary>
        private const string CaptionTextResourceId = "Caption_Text_Id";

        /// <summary>
        /// const InfoTextResourceId
        /// </summary>
        private const string InfoTextResourceId = "Info_Text_Id";

        /// <summary>
        /// const DetailTextResourceId
        /// </summary>
        private const string DetailTextResourceId = "Detail_Text_Id";

        #endregion

        #region private variables

        /// <summary>
        /// captionText of MultiLanguageString type 
        /// </summary>
        Automation.Basics.MultiLanguageString captionText;


        /// <summary>
        /// infoText of MultiLanguageString type 
        /// </summary>
        Automation.Basics.MultiLanguageString infoText;


        /// <summary>
        /// detailText of MultiLanguageString type 
        /// </summary>
        Automation.Basics.MultiLanguageString detailText;

        #endregion

        #region public Properties  

        /// <summary>
        /// Gets or Sets the FeedbackService.
        /// </summary>
        public Automation.CommonServices.IFeedbackService FeedbackService { get; set; }

        /// <summary>
        /// Gets or Sets the CaptionText.
        /// </summary>
        public Automation.Basics.MultiLanguageString CaptionText
        {
            get
            {
                // Each read builds a new resource-backed string, so a value passed to the setter
                // is never returned.
                captionText = new Automation.Basics.MultiLanguageString(CaptionTextResourceId, typeof(EsProgressMessageHandler));
                return captionText;
            }

            set
            {
                captionText = value;
            }
        }

        /// <summary>
        /// Gets or Sets the InfoText.
        /// </summary>
        public Automation.Basics.MultiLanguageString InfoText
        {
            get
            {
                // As with the caption, this getter ignores any value that was set.
                infoText = new Automation.Basics.MultiLanguageString(InfoTextResourceId, typeof(EsProgressMessageHandler));
                return infoText;
            }

            set
            {
                infoText = value;
            }
        }

        /// <summary>
        /// Gets or Sets the DetailText.
        /// </summary>
        public Automation.Basics.MultiLanguageString DetailInfoText
        {

            get
            {
                // The detail text is likewise rebuilt from its resource ID on every read.
                detailText = new Automation.Basics.MultiLanguageString(DetailTextResourceId, typeof(EsProgressMessageHandler));
                return detailText;
            }

            set
            {
                detailText = value;
            }
        }

        #endregion
    }
}
