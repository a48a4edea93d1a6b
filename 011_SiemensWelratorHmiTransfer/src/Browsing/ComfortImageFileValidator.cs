namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
	/// <summary>
	/// Class which defines the parser for ComfortFiles (*.fwf).
	/// </summary>
	internal class ComfortImageFileValidator : FileValidatorBase
	{
        /// <summary>
        /// Comfort image files have a .fwf-extension
        /// </summary>
		public const string CEImageFileExtension = ".fwf";

        // changes due to VA
        // The comfort image file *.fwf are not reliable in their content.
        // fwf are from 184 - 384 kB
        private const int MinimalComfortImageArraySize = 2;
        private const int ComfortImageValidateArrayLocation = 0;
        
        // SIR 711043 - QUICK-WIN
        // maximum filename size of CE exported *.fwf files is 255
        // shall be enough even for Comfort systems
        private const uint CEImageFileMaxFileNameLength = 255;

		/// <summary>
		/// Ctor
		/// </summary>
        public ComfortImageFileValidator()
        {
            MinimumArraySize = MinimalComfortImageArraySize;
            StartLocationOfContentArray = ComfortImageValidateArrayLocation;
            FileEnding = CEImageFileExtension;
            MaximumFileNameLength = CEImageFileMaxFileNameLength;
        }

		/// <summary>
		/// check for file content
		/// </summary>
		/// <param name="data">data found</param>
		/// <returns>true, if file content is considered to be valid for a comfort image file</returns>
        public override bool HasValidContent(byte[] data)
        {
            // Shares the check with the backup validator: bytes 0 and 1 must be 0x03 and 0xa1; the
            // name extension tells the two apart.
            if (data == null)
            {
                return false;
            }
            else if (data.Length < MinimumArraySize)
            {
                return false;
            }
            else if (data[StartLocationOfContentArray] != 0x03
                || data[StartLocationOfContentArray + 1] != 0xa1 )
            {
                return false;
            }
            return true;
        }
	}
}
