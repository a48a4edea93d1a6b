using System;
using Siemens.Automation.Basics;
using Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService;
using Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentBased;
using Siemens.Welrator.Lang.PlcLibrary.DOLInternal;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.Lang.SharedServices.FeatureToggles;

namespace Siemens.Welrator.Lang.Library.SystemLibrary.DOL
{
    /// <summary>
    /// Workflow integration for merging library
    /// </summary>
    class DocumentLibraryServiceMergeSysLibWorkflowIntegration : DlcBase, IDocumentLibraryServiceMergeSysLibWorkflowIntegration
    {
        /// <summary>
        /// Handles element based library
        /// </summary>
        /// <param name="workingContext">Plc working context</param>
        /// <returns>Result</returns>
        public Result HandleLibrary(IWorkingContext workingContext)
        {
            // The toggle is checked before the null check, so with the feature off a null context
            // does not throw.
            if (!FeatureSystemNamedValueTypes.IsFeatureEnabled(SubFeatureSystemNamedValueTypes.PlcBasedTechnologyLibrary))
            {
                return Result.CreateInformation("The library was not handled because the respective feature toggle is not enabled.");
            }

            if (workingContext is null)
            {
                throw new ArgumentNullException(nameof(workingContext));
            }

            (var result, var service) = GetDocumentLibraryService();
            if (result.HasErrors)
            {
                return result;
            }

            // The passed context is used here, while DoAfterAllLibrariesAreHandled and
            // GetDocumentLibraryService use the inherited WorkingContext.
            var documentService = workingContext.DlcResolver.Get<ISplDocumentServiceTiaFactory>().CreateGlobalService(DocumentServiceFeatures.None);
            var libraryDirectory = new DocumentServiceLibraryDirectory(documentService);

            var hashValidator = workingContext.DlcResolver.Get<IHashValidator>();

            // Import and the hash check run together, so the library is validated against stored
            // hashes as it is imported.
            return result.Add(service.ImportAndValidateConsistency(libraryDirectory, hashValidator));
        }

        /// <summary>
        /// Implements custom logic that is run after all libraries are handled using
        /// <see cref="HandleLibrary"/>. Typically, you should collect the libraries
        /// in <see cref="HandleLibrary"/> and then perform the logic here on
        /// the collected libraries. This is for performance reasons: When performing
        /// the logic in <see cref="HandleLibrary"/>, the expensive logic may
        /// be executed multiple times.
        /// </summary>
        /// <returns>The result</returns>
        public Result DoAfterAllLibrariesAreHandled()
        {
            // Same toggle as HandleLibrary, so hashes are exported only when libraries could have
            // been handled.
            if (!FeatureSystemNamedValueTypes.IsFeatureEnabled(SubFeatureSystemNamedValueTypes.PlcBasedTechnologyLibrary))
            {
                return Result.CreateInformation("The consistency was not validated because the respective feature toggle is not enabled.");
            }

            (var result, var hashService) = GetDocumentLibraryService();
            if (result.HasErrors)
            {
                return result;
            }

            var documentService = WorkingContext.DlcResolver.Get<ISplDocumentServiceTiaFactory>().CreateGlobalService(DocumentServiceFeatures.None);
            var libraryDirectory = new DocumentServiceLibraryDirectory(documentService);

            var hashStore = WorkingContext.DlcResolver.Get<IHashStore>();

            // Exporting once after all libraries avoids repeating the expensive step for each
            // library.
            return result.Add(hashService.Export(libraryDirectory, hashStore));
        }

        /// <summary>
        /// Gets document library service
        /// </summary>
        /// <returns></returns>
        private (Result, IDocumentLibraryService) GetDocumentLibraryService()
        {
            var factory = WorkingContext.DlcResolver.Get<IDocumentLibraryServiceFactory>();

            return factory.Create();
        }
    }
}
