/*
 * Lists blocks that exist only on the online target, specializing the base provider: the
 * online-only items come from an online block service loaded from the target, and the element type
 * reported is block.
 */
using System.Collections;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    internal class OnlineOnlyBlocksProvider : OnlineOnlyUnitCodeElementsProvider
    {
        public OnlineOnlyBlocksProvider(ICoreObject navigationObject, ISplOnlineService splOnlineService,
            ICoreExtensionFacade coreExtensionFacade) :
            base(navigationObject, splOnlineService, coreExtensionFacade)
        {
        }

        protected override ICollection GetAllOnlineOnlys(ICoreObject onlineTarget, IBrowsingFilter browsingFilter)
        {
            // The service comes from the target passed in, not a field, so each query uses that
            // target's service.
            var onlineBlockService = onlineTarget.LoadDlc<IOnlineBlockService>(
                "PlcLanguages.BlockLogic.OnlineBlockService");

            return onlineBlockService.GetOnlineOnlys(onlineTarget, browsingFilter);
        }

        /// <summary>
        /// Fixes the element kind this provider reports to blocks.
        /// </summary>
        protected override SplUnitCodeElementType GetUnitCodeElementTypes()
        {
            return SplUnitCodeElementType.SplBlock;
        }
    }
}
