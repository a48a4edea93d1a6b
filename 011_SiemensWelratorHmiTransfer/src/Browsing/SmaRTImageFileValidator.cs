namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
	/// <summary>
	/// Class which defines the parser for SmaRTImageFiles (*.img).
    /// </summary>
    internal class SmaRTImageFileValidator : FileValidatorBase
    {
        /// <summary>
        /// SmaRT image file has an .img-extension
        /// </summary>
        public const string SmaRTImageFileExtension = ".img";

        // SIR 699961 - QUICK-WIN
        // maximum filename size of smartServer exported *.img files is 53
        // max. name is: 16 chars device + _ + 3 chars* memory card + _ + dddd_tttt.img 
        // * the number of chars of memory card is not fixed currently, 
        // so, keep on 53 to be sure to allow maximal length
        private const uint SmaRTImageFileMaxFileNameLength = 53;

        private const int MinimalSmaRTImageArraySize = 5;
        private const int SmaRTValidateArrayLocation = 244;

		/// <summary>
		/// Ctor
		/// </summary>
        public SmaRTImageFileValidator()
        {
            MinimumArraySize = MinimalSmaRTImageArraySize;
            StartLocationOfContentArray = SmaRTValidateArrayLocation;
            FileEnding = SmaRTImageFileExtension;
            MaximumFileNameLength = SmaRTImageFileMaxFileNameLength;
        }

		/// <summary>
		/// check for file content
		/// </summary>
		/// <param name="data">data found</param>
		/// <returns>true, if file content is considered to be valid for a SmaRT image files</returns>
        public override bool HasValidContent(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            else if (data.Length < MinimumArraySize)
            {
                return false;
            }

            // Bytes 0 to 4 are read directly; StartLocationOfContentArray is not used here. The
            // fifth byte 0x20 separates images from backups, which have 0x01.
            if (data[0] != 0x53 // S
                || data[1] != 0x4d //M
                || data[2] != 0x40 // @
                || data[3] != 0x52 // R
                || data[4] != 0x20) 
            {
                return false;
            }

            return true;
        }

    }
}
