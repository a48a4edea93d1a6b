/*
 * Lists the documents of the unit behind a navigation object that exist online but have no offline
 * counterpart. The unit is first mapped to its online form. Its documents are then resolved
 * through the controller target's working-context resolver, keeping those whose document handle
 * has no offline object. An optional browsing filter is applied last.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService;
using Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService.Handles;
using Siemens.Welrator.Lang.Documents.UI.Browsables;
using Siemens.Welrator.Lang.Toolbox.Tia;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using System;
using System.Collections;
using System.Linq;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
	internal class OnlineOnlyDocumentsProvider : IOnlineOnlyObjectsProvider
	{
		private readonly ICoreObject m_NavigationObject;
		private readonly ISplOnlineService m_OnlineService;
		private readonly ICoreExtensionFacade m_CoreExtensionFacade;

		public OnlineOnlyDocumentsProvider(ICoreObject navigationObject, ISplOnlineService onlineService, ICoreExtensionFacade coreExtensionFacade)
		{
			m_NavigationObject = navigationObject ?? throw new ArgumentNullException(nameof(navigationObject));
			m_OnlineService = onlineService ?? throw new ArgumentNullException(nameof(onlineService));
			m_CoreExtensionFacade = coreExtensionFacade ?? throw new ArgumentNullException(nameof(coreExtensionFacade));
		}

		public ICollection GetCurrentOnlineOnlyObjects(ICoreObject onlineControllerTarget, IBrowsingFilter browsingFilter)
		{
			// No unit, a controller-target unit, or an offline unit without an online counterpart
			// all end in an empty array.
			ICoreObject onlineUnit = GetOnlineUnitFromNavigationObject();
			if (onlineUnit == null)
			{
				return Array.Empty<IBrowsable>();
			}

			// The resolver services come from the working context of the controller target passed
			// in, not of the navigation object.
			IWorkingContext workingContext = m_CoreExtensionFacade.GetWorkingContext(onlineControllerTarget);
			IResolver dlcResolver = workingContext.DlcResolver;

			IUnitDocumentBrowsableResolver browsableResolver = dlcResolver.Get<IUnitDocumentBrowsableResolver>();
			ISplDocumentHandleService onlineDocumentHandleService = dlcResolver.Get<ISplDocumentHandleService>();

			var resolvedOnlineOnlyBrowsables =
				browsableResolver.Resolve(
					onlineUnit,
					doc => IsOnlineOnlyDocument(doc, onlineDocumentHandleService)
			);

			// A null filter keeps every resolved browsable.
			var onlineOnlyDocuments = browsingFilter == null
				? resolvedOnlineOnlyBrowsables
				: resolvedOnlineOnlyBrowsables.Where(browingFilter => browsingFilter.MatchesFilter(browingFilter));

			// Materialized into a list so that the caller receives a finished collection rather
			// than a deferred query.
			return onlineOnlyDocuments.ToList();
		}

		private ICoreObject GetOnlineUnitFromNavigationObject()
		{
			ICoreObject unit = m_CoreExtensionFacade.GetBaseUnitData(m_NavigationObject);
			if (unit == null || unit.IsControllerTarget())
			{
				return null;
			}

			// An offline unit is replaced by its online counterpart, which may be null.
			if (!unit.IsOnlineObject())
			{
				return m_OnlineService.FindOnlineObject(unit);
			}

			return unit;
		}

		private bool IsOnlineOnlyDocument(SplDocument document, ISplDocumentHandleService onlineDocumentHandleService)
		{
			ICoreObject handle = onlineDocumentHandleService.TryGetDocumentHandle(document.Id);
			// A document counts as online-only when its handle has no offline object in the online
			// service.
			bool isOnlineOnly = m_OnlineService.FindOfflineObject(handle) == null;

			return isOnlineOnly;
		}
	}
}
