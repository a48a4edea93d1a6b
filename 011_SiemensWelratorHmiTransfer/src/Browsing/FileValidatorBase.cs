namespace Siemens.Welrator.Hmi.Transfer.Browsing
{

	using System;
	using Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces;

	/// <summary>
	/// base class for file validation
	/// </summary>
    internal abstract class FileValidatorBase : IFileValidator
    {
		/// <summary>
		/// Expression used to replace file end mask
		/// </summary>
        public const string RegexForFileFindTemplate = @"[-\w\d ]{0}$";

		/// <summary>
		/// check for file content
		/// </summary>
		/// <param name="data">data found</param>
		/// <returns>true, if file content is considered to be valid</returns>
        public abstract bool HasValidContent(byte[] data);

		/// <summary>
		/// Check if fileName contains a valid filename
		/// </summary>
		/// <param name="fileName">file name to check</param>
		/// <returns>true, if the file name is valid</returns>
        public bool HasValidName(string fileName)
        {
            // The extension match ignores case, so ".PSB" also passes.
            return (!String.IsNullOrEmpty(fileName) && fileName.EndsWith(FileEnding,StringComparison.InvariantCultureIgnoreCase));
        }

		/// <summary>
		/// Check for valid file name length
		/// </summary>
		/// <param name="fileName">file name to check</param>
		/// <returns>true, if the file name length is valid</returns>
        public bool HasValidNameLength(string fileName)
        {
            // Throws on a null name; call HasValidName first, which rejects null.
            return fileName.Length <= MaximumFileNameLength;
        }

		/// <summary>
		/// Minimum array size detected
		/// </summary>
        public uint MinimumArraySize { get; protected set; }

		/// <summary>
		/// Read offset where the rule checking begins
		/// </summary>
        public uint StartLocationOfContentArray { get; protected set; }

		/// <summary>
		/// Expected file ending string 
		/// </summary>
        public string FileEnding { get; protected set; }

		/// <summary>
		/// Maximum file name length 
		/// </summary>
        public uint MaximumFileNameLength{ get; protected set; }
    }
}
