/*
 * Creates the document library service, imports the system library files into it and checks their
 * consistency, caching the service only when every step succeeds. Messages from the infrastructure
 * factory and from the import are collected in one Result. After any error the cache is cleared
 * and a null service is returned, so the next Create starts over. The import working context is
 * this component's own context when its scope is "Library". Otherwise the system library's context
 * is reached through the resource manager.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.DomainServices.Interfaces;
using Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService;
using Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService;
using Siemens.Welrator.Lang.Infrastructure.DI.Library.SystemLibrary;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentBased;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel;
using Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Parser.Service;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL;

internal class DocumentLibraryServiceFactoryDlc : DlcBase, IDocumentLibraryServiceFactory
{
	/// <summary>
	/// Set as soon as the factory returns, but kept only if import and validation also pass; every
	/// failure path resets it to null.
	/// </summary>
	private IDocumentLibraryService m_Instance;

	public (Result result, IDocumentLibraryService service) Create()
	{
		if (m_Instance != null)
		{
			// A cached hit returns an empty Result, so messages from the first import are not
			// reported again.
			return (result: Result.CreateEmpty(), service: m_Instance);
		}
		Result result = default(Result);
		Siemens.Welrator.Lang.Infrastructure.DI.Library.SystemLibrary.DocumentLibraryServiceFactory factory = new Siemens.Welrator.Lang.Infrastructure.DI.Library.SystemLibrary.DocumentLibraryServiceFactory(base.WorkingContext.DlcResolver.Get<Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Parser.Service.INamedValueTypesParserServiceFactory>());
		Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.ILibraryDirectory dependencies;
		Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel.IHashValidator hashValidator;
		(result, m_Instance) = factory.Create();
		if (result.HasErrors)
		{
			m_Instance = null;
			return (result: result, service: null);
		}
		(dependencies, hashValidator) = GetImportDependencies();
		if (dependencies == null || hashValidator == null)
		{
			m_Instance = null;
			result.AddError("Failed to import the library files for the system library.");
			return (result: result, service: null);
		}
		// Import messages are added to the factory's messages, so the returned Result holds both
		// sets.
		result.Add(m_Instance.ImportAndValidateConsistency(dependencies, hashValidator));
		if (result.HasErrors)
		{
			m_Instance = null;
			return (result: result, service: null);
		}
		return (result: result, service: m_Instance);
	}

	/// <summary>
	/// Both the directory and the validator are resolved from the same import context; the pair is
	/// all-null only when no such context is found.
	/// </summary>
	private (ILibraryDirectory libraryDir, IHashValidator hashValidator) GetImportDependencies()
	{
		IWorkingContext workingContextForImport = GetWorkingContextForImport();
		if (workingContextForImport == null)
		{
			return (libraryDir: null, hashValidator: null);
		}
		// The global document service is wrapped so that it can serve as the library directory for
		// the import.
		ISplDocumentService service = workingContextForImport.DlcResolver.Get<Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService.ISplDocumentServiceTiaFactory>().CreateGlobalService();
		DocumentServiceLibraryDirectory libraryDir = new DocumentServiceLibraryDirectory(service);
		IHashValidator item = workingContextForImport.DlcResolver.Get<Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel.IHashValidator>();
		return (libraryDir: libraryDir, hashValidator: item);
	}

	private IWorkingContext GetWorkingContextForImport()
	{
		// Exact, case-sensitive comparison with "Library"; any other scope falls through to the
		// system library context.
		if (base.WorkingContext.Scope == "Library")
		{
			return base.WorkingContext;
		}
		return GetSystemLibraryWorkingContext();
	}

	private IWorkingContext GetSystemLibraryWorkingContext()
	{
		Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService.ISysLibResourceManagerPrivate sysLibResourceManagerPrivate = (Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService.ISysLibResourceManagerPrivate)base.WorkingContext.DlcManager.Load("Siemens.Welrator.PlcLanguages.BlockLogic.SysLibResourceManager");
		Siemens.Automation.ObjectFrame.ICoreContext libraryContext = sysLibResourceManagerPrivate.LibPersistence?.LibraryContext;
		return libraryContext.EnvironmentRootObject.GetWorkingContext();
	}
}
