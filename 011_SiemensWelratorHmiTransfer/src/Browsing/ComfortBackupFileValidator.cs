namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
	/// <summary>
	/// Class which defines the parser for ComfortBackupFiles (*.brf).
	/// </summary>
    internal class ComfortBackupFileValidator : FileValidatorBase
    {
        /// <summary>
        /// Comfort backup files have the ".brf-extension
        /// </summary>
        public const string CEBackupFileExtension = ".brf";
        
        // SIR 711043 - QUICK-WIN
        // maximum filename size of CE exported *.brf files is 255
        // shall be enough even for Comfort systems
        private const uint CEBackupFileMaxFileNameLength = 255;

        /// <summary>
        /// Two bytes are needed because the signature check reads two bytes from
        /// StartLocationOfContentArray.
        /// </summary>
        private const int MinimalComfortBackupArraySize = 2;
        private const int ComfortBackupValidateArrayLocation = 0;

		/// <summary>
		/// Ctor
		/// </summary>
        public ComfortBackupFileValidator()
        {
            // Int constants convert implicitly to the uint properties.
            MinimumArraySize = MinimalComfortBackupArraySize;
            StartLocationOfContentArray = ComfortBackupValidateArrayLocation;
            FileEnding = CEBackupFileExtension;
            MaximumFileNameLength = CEBackupFileMaxFileNameLength;
        }

		/// <summary>
		/// check for file content
		/// </summary>
		/// <param name="data">data found</param>
		/// <returns>true, if file content is considered to be valid for a comfort backup file</returns>
        public override bool HasValidContent(byte[] data)
        {
            // The same two signature bytes 0x03, 0xa1 at offset 0 are required as for image files,
            // so content alone cannot tell .brf from .fwf.
            if (data == null)
            {
                return false;
            }
            else if (data.Length < MinimumArraySize)
            {
                return false;
            }
            else if (data[StartLocationOfContentArray] != 0x03
                || data[StartLocationOfContentArray + 1] != 0xa1)
            {
                return false;
            }
            return true;
        }

    }
}
