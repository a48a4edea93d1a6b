namespace Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces
{
    /// <summary>
    /// This interface defines a file validator which is used by the IFileHelper in
    /// order to check wether the data in the file is valid, and the filename is valid
    /// </summary>
    internal interface IFileValidator
    {
        /// <summary>
        /// Reads the first bytes of the xml file adn unzips it. Check whether the content start with the 
        /// correct format identifier string
        /// </summary>
        /// <param name="data">The first few bytes of the xml file/the zipped file</param>
        /// <returns>True if the content is valid</returns>
        bool HasValidContent(byte[] data);

        /// <summary>
        /// Checks the name of the file for forbidden characters
        /// </summary>
        /// <param name="fileName">The name of the file which should be checked</param>
        /// <returns>True if the name contains only valid characters</returns>
        bool HasValidName(string fileName);

        /// <summary>
        /// Checks the lengh of the filename
        /// </summary>
        /// <param name="fileName">The name of the file whose length should be checked</param>
        /// <returns>True if the length is valid</returns>
        bool HasValidNameLength(string fileName);

        /// <summary>
        /// HasValidContent needs at least this many bytes before it can check them.
        /// </summary>
        uint MinimumArraySize { get; }
        /// <summary>
        /// Offset in the data at which the format identifier starts.
        /// </summary>
        uint StartLocationOfContentArray { get; }
        /// <summary>
        /// Extension that valid files must have.
        /// </summary>
        string FileEnding { get; }
        /// <summary>
        /// Upper limit used by HasValidNameLength.
        /// </summary>
        uint MaximumFileNameLength { get; }
    }
}
