using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal;

namespace Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentBased
{
    /// <summary>
    /// Implements the library directory on top of <see cref="IDocumentService"/>.
    /// </summary>
    internal class DocumentServiceLibraryDirectory : ILibraryDirectory
    {
        # region Private fields

        private readonly ISplDocumentService m_DocumentService;

        # endregion

        public DocumentServiceLibraryDirectory(ISplDocumentService documentService)
        {
            m_DocumentService = documentService ?? throw new ArgumentNullException(nameof(documentService));
        }

        # region Implementation of ILibraryDirectory

        /// <summary>
        /// Create the file using <see cref="IDocumentService"/>.
        /// </summary>
        /// <param name="name">Name of the file.</param>
        /// <param name="relativePath">
        /// The path of the file within the library. As arbitrary storages might not support hierarchies,
        /// the caller must pass the absolute path of the file, but starting relative to the library, e.g.
        /// iff /LibraryName/my/full/path.xml is the absolute path, then my/full/path must be passed as
        /// relative path.
        /// </param>
        /// <param name="content">Content of the file.</param>
        public Result WriteFile(string name, IReadOnlyList<string> relativePath, string content)
        {
            // All three arguments are checked before the document is created, so a null never
            // leaves an empty document behind.
            if (name == null)
            {
                throw new ArgumentNullException(nameof(name));
            }
            if (relativePath == null)
            {
                throw new ArgumentNullException(nameof(relativePath));
            }
            if (content == null)
            {
                throw new ArgumentNullException(nameof(content));
            }

            // The document is created first, because its Id is needed to write the content.
            var doc = m_DocumentService.CreateDocument(name, relativePath);

            // The stream is disposed right after writing, so the document service must have copied
            // the content by then.
            using (var contentStream = GenerateStreamFromString(content))
            {
                m_DocumentService.WriteContent(doc.Id, contentStream);
            }

            return Result.CreateEmpty();
        }

        /// <summary>
        /// Obtains all files in the library.
        /// </summary>
        /// <returns>Files in the library.</returns>
        public IEnumerable<ILibraryFile> GetAllFiles()
        {
            // ToList reads the document list at once, so later changes to the store do not show in
            // the returned files.
            return m_DocumentService.GetDocuments().Select(document => new LibraryFile(m_DocumentService, document)).ToList();
        }

        /// <summary>
        /// Generate a <see cref="Stream"/> from the given string.
        /// </summary>
        /// <param name="content">Content.</param>
        /// <returns>Stream.</returns>
        private static Stream GenerateStreamFromString(string content)
        {
            var ms = new MemoryStream();
            // The writer leaves the memory stream open (last argument true), so disposing it does
            // not close the stream returned.
            using (var sw = new StreamWriter(ms, Encoding.UTF8, 4096, true))
            {
                sw.Write(content);
                sw.Flush();
            }
            // The position is reset to 0 so the reader starts at the first byte instead of at the
            // end.
            ms.Position = 0;
            return ms;
        }

        # endregion
    }
}
