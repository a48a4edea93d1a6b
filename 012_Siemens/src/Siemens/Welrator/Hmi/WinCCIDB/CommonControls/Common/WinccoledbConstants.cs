namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// This class holds all constants used in Winccoledb modules
    /// </summary>
    /// <CodeQuality>
    /// Control,    2,  29-Nov-2016
    /// Reader,     2,  01until29-Nov-2016
    /// Writer,     0,  01until29-Nov-2016
    /// </CodeQuality>
    public sealed class WinccoledbConstants
    {
        #region String constants - currently indexed according to alphabetical order

        /// <summary>
        /// "CrComeFor" string constant
        /// </summary>
        public const string ComeFor = "CrComeFor";

        /// <summary>
        /// "CrComeBack" string constant
        /// </summary>
        public const string ComeBack = "CrComeBack";

        /// <summary>
        /// "CrGoFor" string constant
        /// </summary>
        public const string GoFor = "CrGoFor";

        /// <summary>
        /// "CrGoBack" string constant
        /// </summary>
        public const string GoBack = "CrGoBack";

        /// <summary>
        /// "CrAckFor" string constant
        /// </summary>
        public const string AckFor = "CrAckFor";

        /// <summary>
        /// "CrAckBack" string constant
        /// </summary>
        public const string AckBack = "CrAckBack";

        /// <summary>
        /// "LocaIID" string constant
        /// </summary>
        public const string Locaiid = "LocaIID";

        /// <summary>
        /// "TxtCame" string constant
        /// </summary>
        public const string TxtCame = "TxtCame";

        /// <summary>
        /// "TxtWent" string constant
        /// </summary>
        public const string TxtWent = "TxtWent";

        /// <summary>
        /// "TxtCameNWent" string constant
        /// </summary>
        public const string TxtCameNWent = "TxtCameNWent";

        /// <summary>
        /// "TxtAck" string constant
        /// </summary>
        public const string TxtAck = "TxtAck";

        #endregion
    }
}
