using System;
using System.Xml;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Xml;
using Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService;
using Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentBased;
using Siemens.Welrator.Lang.PlcLibrary.DOLInternal;
using Siemens.Welrator.Lang.SharedServices.FeatureToggles;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.Library.SystemLibrary.DOL
{
    /// <summary>
    /// Workflow integration for creation of library
    /// </summary>
    class DocumentLibraryServiceCreateSysLibWorkflowIntegration : 
        DlcBase, IDocumentLibraryServiceCreateSysLibWorkflowIntegration
    {
        /// <summary>
        /// Handle library file
        /// </summary>
        /// <param name="fileInfo">Library file</param>
        /// <param name="libraryName">Name of the library</param>
        /// <returns>Returns workflow integration result</returns>
        public Result HandleLibraryFile(IFileInfoWrapper fileInfo, string libraryName)
        {
            // The toggle is checked before any argument, so with the feature off even a missing
            // file or empty library name yields only an information result.
            if (!FeatureSystemNamedValueTypes.IsFeatureEnabled(SubFeatureSystemNamedValueTypes.LibraryIntegration))
            {
                return Result.CreateInformation("The following file was not handled because the respective feature toggle is not enabled: " + fileInfo.FullName);
            }

            // A missing file is reported as an error result rather than thrown, so one bad file
            // does not abort handling of the others.
            if (!fileInfo.Exists)
            {
                return Result.CreateError("The file does not exist: " + fileInfo.FullName);
            }
            if (string.IsNullOrEmpty(libraryName))
            {
                return Result.CreateError("Library name is not set");
            }

            (var result, var service) = GetDocumentLibraryService();
            // A factory error is returned as is, because the service returned with it is not used
            // then.
            if (result.HasErrors)
            {
                return result;
            }

            // The file is wrapped without reading it; content is opened only when the import asks
            // for its stream.
            var libraryFile = new LibraryFile(fileInfo, libraryName);
            // Adding to the factory result keeps any warnings from creating the service alongside
            // the import messages.
            return result.Add(service.Import(libraryFile));
        }

        /// <summary>
        /// Implements custom logic that is run after all libraries are handled using
        /// <see cref="HandleLibraryFile"/>. Typically, you should collect the files
        /// in <see cref="HandleLibraryFile"/> and then perform the logic here on
        /// the collected files. This is for performance reasons: When performing
        /// the logic in <see cref="HandleLibraryFile"/>, the expensive logic may
        /// be executed multiple times.
        /// </summary>
        /// <returns>The result</returns>
        public Result DoAfterAllLibraryFilesAreHandled()
        {
            // Same toggle as in HandleLibraryFile, so the export runs only when imports could have
            // happened.
            if (!FeatureSystemNamedValueTypes.IsFeatureEnabled(SubFeatureSystemNamedValueTypes.LibraryIntegration))
            {
                return Result.CreateInformation("The consistency was not validated because the respective feature toggle is not enabled.");
            }

            (var result, var hashService) = GetDocumentLibraryService();
            if (result.HasErrors)
            {
                return result;
            }

            // The global document service sees all imported libraries, so the exported hashes
            // cover every file handled before.
            var documentService = WorkingContext.DlcResolver.Get<ISplDocumentServiceTiaFactory>().CreateGlobalService(DocumentServiceFeatures.None);
            var libraryDirectory = new DocumentServiceLibraryDirectory(documentService);

            var hashStore = WorkingContext.DlcResolver.Get<IHashStore>();

            // Export runs once after all files, instead of once per file in HandleLibraryFile.
            return result.Add(hashService.Export(libraryDirectory, hashStore));
        }

        /// <summary>
        /// Gets library name
        /// </summary>
        /// <param name="libProj">Reference to library project xml</param>
        /// <returns>Returns library name</returns>
        /// <exception cref="ArgumentNullException"></exception>
        public string GetLibraryName(SecureXmlDocument libProj)
        {
            if (libProj is null)
            {
                throw new ArgumentNullException(nameof(libProj));
            }
            // Only the first LibraryName element counts; any later ones are ignored.
            XmlNodeList xmlNodes = ((XmlDocument)libProj).GetElementsByTagName("LibraryName");

            // With no LibraryName element the indexer gives null, and null is returned;
            // HandleLibraryFile rejects such a name.
            return xmlNodes[0]?.InnerText;
        }

        /// <summary>
        /// Gets document library service
        /// </summary>
        /// <returns></returns>
        private (Result, IDocumentLibraryService) GetDocumentLibraryService()
        {
            // A new service is created on every call; none is cached in this class.
            var factory = WorkingContext.DlcResolver.Get<IDocumentLibraryServiceFactory>();
            return factory.Create();
        }
    }
}
