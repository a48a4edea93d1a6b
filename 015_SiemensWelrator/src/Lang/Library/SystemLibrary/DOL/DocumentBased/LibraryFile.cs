using System;
using System.IO;
using System.Linq;
using Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal;
using Siemens.Welrator.Lang.PlcLibrary.DOLInternal;

namespace Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentBased
{
    /// <summary>
    /// Implements a library file on top of a <see cref="SplDocument"/>.
    /// </summary>
    internal class LibraryFile : ILibraryFile
    {
        # region Private fields

        private readonly Func<Stream> m_GetStreamFunc;

        # endregion

        /// <summary>
        /// Create an instance from the given document.
        /// </summary>
        internal LibraryFile(ISplDocumentService documentService, SplDocument document)
        {
            if (document is null)
            {
                throw new ArgumentNullException(nameof(document));
            }
            if (documentService is null)
            {
                throw new ArgumentNullException(nameof(documentService));
            }
            // The first path segment is the library name; a document with a null or empty path
            // gets an empty library name.
            LibraryName = document.Path?.FirstOrDefault() ?? string.Empty;
            Name = document.Name;
            // Path.GetExtension gives the dot form, e.g. "Demo.xml" gives ".xml", and an empty
            // string when there is none.
            Extension = Path.GetExtension(document.Name);
            SplDocument = document;
            // The content is read lazily; every GetStream call reads it anew from the document
            // service.
            m_GetStreamFunc = () => documentService.ReadContent(document.Id);
        }

        /// <summary>
        /// Create an instance from the given file.
        /// </summary>
        /// <param name="fileInfo">File.</param>
        /// <param name="libraryName"> Name of library the file belogns to</param>
        internal LibraryFile(IFileInfoWrapper fileInfo, string libraryName)
        {
            if (fileInfo is null)
            {
                throw new ArgumentNullException(nameof(fileInfo));
            }
            // An empty library name is accepted here; only null is rejected.
            if (libraryName is null)
            {
                throw new ArgumentNullException(nameof(libraryName));
            }

            LibraryName = libraryName;
            Name = fileInfo.Name;
            Extension = fileInfo.Extension;
            // Each GetStream call opens a new read stream on the file.
            m_GetStreamFunc = fileInfo.OpenRead;
            // A file from disk has no stored document yet, so it gets an invalid Id and an empty
            // path.
            SplDocument = new SplDocument(SplDocumentId.Invalid, Name, Array.Empty<string>());
        }

        # region Implementation of ILibraryFile

        /// <summary>
        /// Name of the library the file belongs to.
        /// </summary>
        public string LibraryName { get; }

        /// <summary>
        /// Name of the file within the library, e.g. "Demo.xml".
        /// </summary>
        public string Name { get; }

        // Extension (possibly with leading dot, e.g. ".png", ".xml") of the file or the empty string if the file has no extension.
        public string Extension { get; }

        /// <summary>
        /// Corresponding document shadow.
        /// </summary>
        public SplDocument SplDocument { get; }

        /// <summary>
        /// Returns a read-only <see cref="Stream"/> to the content of the file. The caller must explicitly dispose the
        /// instance if it is no longer needed.
        /// </summary>
        /// <returns>The <see cref="Stream"/>. Must be explicitly disposed by the caller.</returns>
        public Stream GetStream()
        {
            return m_GetStreamFunc();
        }

        # endregion
    }
}
