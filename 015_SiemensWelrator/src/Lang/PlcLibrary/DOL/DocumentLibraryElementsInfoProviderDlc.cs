/*
 * Supplies the elements-info provider for the document library and builds it at most once per
 * instance. It first requires a feature toggle, then decides whether library generation is running
 * with its sub-feature enabled. That decision selects which library working context to use and
 * which version provider to use. A document library service factory is resolved from that library
 * context and passed, with a predicate factory and the version provider, to the infrastructure
 * factory. The provider it returns is cached, so the mode chosen on the first build applies to
 * every later call.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ProjectManager;
using Siemens.Welrator.Lang.Infrastructure.DI.Library.SystemLibrary;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentBased;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryInfo;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryModel;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal;
using Siemens.Welrator.Lang.SharedServices.FeatureToggles;
using Siemens.Welrator.Lang.Toolbox.ApplicationContext;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL;

internal class DocumentLibraryElementsInfoProviderDlc : DlcBase, IDocumentLibraryElementsInfoProviderFactory
{
	/// <summary>
	/// Null until the first successful build and never cleared afterwards, so every later call
	/// returns this same provider.
	/// </summary>
	private IDocumentLibraryElementsInfoProvider m_ElementsInfoProvider;

	public IDocumentLibraryElementsInfoProvider CreateDocumentLibraryElementsInfoProvider()
	{
		// The toggle is checked before the cache, so a cached provider is still refused with
		// NotSupportedException while the toggle is off.
		if (!FeatureSystemNamedValueTypes.IsFeatureEnabled(SubFeatureSystemNamedValueTypes.UsageBlockInterface))
		{
			throw new global::System.NotSupportedException("Please enable feature toggle 'Welrator-Lang-NamedValueTypes-PlcLibrary' and 'Welrator-Lang-NamedValueTypes-PlcLibrary-UsageBlockInterface' to use this service.");
		}
		if (m_ElementsInfoProvider != null)
		{
			return m_ElementsInfoProvider;
		}
		// The predicate factory is built on this component's own working context, not on the
		// library context resolved below.
		Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentBased.LibraryPredicateFactory predicateFactory = new Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentBased.LibraryPredicateFactory(base.WorkingContext);
		// Both conditions must hold: with the sub-feature on but no generation running, this is
		// false and the resource manager's library is used.
		bool duringCreateSysLib = FeatureSystemNamedValueTypes.IsFeatureEnabled(SubFeatureSystemNamedValueTypes.UsageBlockInterfaceDuringLibraryGeneration) && Siemens.Welrator.Lang.Toolbox.ApplicationContext.ApplicationContext<PlcLibraryGeneration>.IsRunning;
		IWorkingContext libraryWorkingContext = GetLibraryWorkingContext(duringCreateSysLib);
		// The service factory comes from the library's working context, so the service it creates
		// belongs to that context rather than to this component's.
		Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.IDocumentLibraryServiceFactory documentLibraryServiceFactory = libraryWorkingContext.DlcResolver.Get<Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.IDocumentLibraryServiceFactory>();
		ILibraryVersionProvider libraryVersionProvider = GetLibraryVersionProvider(duringCreateSysLib, libraryWorkingContext);
		Siemens.Welrator.Lang.Infrastructure.DI.Library.SystemLibrary.DocumentLibraryElementsInfoProviderFactory documentLibraryElementsInfoProviderFactory = new Siemens.Welrator.Lang.Infrastructure.DI.Library.SystemLibrary.DocumentLibraryElementsInfoProviderFactory(documentLibraryServiceFactory, predicateFactory, libraryVersionProvider);
		m_ElementsInfoProvider = documentLibraryElementsInfoProviderFactory.CreateDocumentLibraryElementsInfoProvider();
		return m_ElementsInfoProvider;
	}

	/// <summary>
	/// Reaches the library's core context by one of two routes and returns the working context of
	/// its environment root object. During generation, the route goes through the core persistence
	/// component loaded into the project's working context. Otherwise it goes through the system
	/// library resource manager, which is loaded by name.
	/// </summary>
	private IWorkingContext GetLibraryWorkingContext(bool duringCreateSysLib)
	{
		if (duringCreateSysLib)
		{
			ITiaProject tiaProject = base.WorkingContext.DlcResolver.Get<ITiaProject>();
			ICorePersistence corePersistence = ((IWorkingContextDlcFacade)WorkingContextExtensionFacade.Instance).TryLoadDlc<ICorePersistence>(tiaProject.WorkingContext, "Siemens.Automation.ObjectFrame.CorePersistence");
			ICoreContext libraryContext = corePersistence?.LibraryContext;
			return libraryContext.EnvironmentRootObject.GetWorkingContext();
		}
		Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService.ISysLibResourceManagerPrivate sysLibResourceManagerPrivate = (Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService.ISysLibResourceManagerPrivate)base.WorkingContext.DlcManager.Load("Siemens.Welrator.PlcLanguages.BlockLogic.SysLibResourceManager");
		ICoreContext libraryContext2 = sysLibResourceManagerPrivate.LibPersistence?.LibraryContext;
		return libraryContext2.EnvironmentRootObject.GetWorkingContext();
	}

	/// <summary>
	/// During generation, the element selection service from the library context is returned as the
	/// version provider; otherwise the ILibraryVersionProvider of this component's own context is
	/// used.
	/// </summary>
	private ILibraryVersionProvider GetLibraryVersionProvider(bool duringCreateSysLib, IWorkingContext libraryWorkingContext)
	{
		if (duringCreateSysLib)
		{
			return libraryWorkingContext.DlcResolver.Get<ISystemLibraryElementSelectionService>();
		}
		return base.WorkingContext.DlcResolver.Get<ILibraryVersionProvider>();
	}
}
