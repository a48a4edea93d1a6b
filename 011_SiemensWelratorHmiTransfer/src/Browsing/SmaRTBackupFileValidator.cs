namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
	/// <summary>
	/// Class which defines the parser for SmaRTBackupFiles (*.psb).
	/// </summary>
	internal class SmaRTBackupFileValidator : FileValidatorBase
	{
		/// <summary>
		/// Smart rt backup file extension
		/// </summary>
		public const string SmaRTBackupFileExtension = ".psb";
		
        // SIR 699961 - QUICK-WIN
        // maximum filename size of smartServer exported *.psb files is 53
        // max. name is: 16 chars device + _ + 3 chars* memory card + _ + dddd_tttt.psb 
        // * the number of chars of memory card is not fixed currently, 
        // so, keep on 53 to be sure to allow maximal length
        private const uint SmaRTBackupFileMaxFileNameLength = 53;
        
        private const uint MinimalSmaRTBackupArraySize = 5;
        /// <summary>
        /// Stored as the start location, but HasValidContent reads bytes 0 to 4 directly and never
        /// uses this offset.
        /// </summary>
        private const uint SmaRTBackupValidateArrayLocation = 244;
		
		/// <summary>
		/// Ctor
		/// </summary>
        public SmaRTBackupFileValidator()
        {
            MinimumArraySize = MinimalSmaRTBackupArraySize;
            StartLocationOfContentArray = SmaRTBackupValidateArrayLocation;
            FileEnding = SmaRTBackupFileExtension;
            MaximumFileNameLength = SmaRTBackupFileMaxFileNameLength;
        }
		
		/// <summary>
		/// check for file content
		/// </summary>
		/// <param name="data">data found</param>
		/// <returns>true, if file content is considered to be valid for a SmaRT backup files</returns>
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
            else if (data[0] != 0x53
                || data[1] != 0x4d
                || data[2] != 0x40
                || data[3] != 0x52
                || data[4] != 0x01) // Also checked for that value has to be 01
            
            {
                return false;
            }
            return true;
        }

	}
}
