/*
 * Supplies a controller's online-only tag tables through the shared online-only provider logic,
 * and returns nothing when the navigation object's target PLC does not support online tag tables.
 * The tables are fetched in GetAllOnlineOnlys from a service loaded as a DLC on the online target,
 * and GetUnitCodeElementTypes reports their kind as tag tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.Basics.Browsing;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    internal class OnlineOnlyTagTablesProvider : OnlineOnlyUnitCodeElementsProvider
    {
        public OnlineOnlyTagTablesProvider(ICoreObject navigationObject, ISplOnlineService splOnlineService,
            ICoreExtensionFacade coreExtensionFacade) : base(navigationObject, splOnlineService, coreExtensionFacade)
        {
        }

        public override ICollection GetCurrentOnlineOnlyObjects(ICoreObject onlineControllerTarget, IBrowsingFilter browsingFilter)
        {
            // The feature check reads the target info of NavigationObject, not
            // onlineControllerTarget, and the cast expects that info to be an IPLCInfo.
            if (((IPLCInfo)IecplUtilities.GetTargetInfo(NavigationObject)).GetFeatureSet<IExternalFeatureSet>().IsOnlineTagTableSupported)
            {
                return base.GetCurrentOnlineOnlyObjects(onlineControllerTarget, browsingFilter);
            }

            // An unsupported target yields an empty collection, not null.
            return Array.Empty<IBrowsable>();
        }

        protected override ICollection GetAllOnlineOnlys(ICoreObject onlineTarget, IBrowsingFilter browsingFilter)
        {
            var onlineOnlyTagTableProvider = onlineTarget.LoadDlc<IOnlineOnlyTagTableProvider>(
                "PlcLanguages.BlockLogic.OnlineTagTableService");
            // ToList materializes the provider's sequence, so the caller gets a fixed snapshot of
            // the requested tables.
            return ((IEnumerable<IBrowsable>)onlineOnlyTagTableProvider.GetRequestedOnlineOnlys(onlineTarget, browsingFilter)).ToList();
        }

        protected override SplUnitCodeElementType GetUnitCodeElementTypes()
        {
            return SplUnitCodeElementType.TagTables;
        }
    }
}
