using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    /// <summary>
    /// The online tag table service ("PlcLanguages.BlockLogic.OnlineTagTableService"): the tag tables a PLC device holds that the
    /// online service pairs with no tag table of the project.
    /// </summary>
    internal sealed class OnlineTagTableService : DlcBase, IOnlineOnlyTagTableProvider
    {
        public IReadOnlyCollection<IBrowsable> GetRequestedOnlineOnlys(ICoreObject onlineTarget, IBrowsingFilter filter)
        {
            var helper = new Helper();
            var onlineService = onlineTarget.GetCommonService<ISplOnlineService>();
            using (var query = new QueryHandler(onlineTarget, IecplUtilitiesFacade.Instance))
            {
                return query.Query(onlineTarget).Where(table => helper.IsTagTable(table) && (object)onlineService.FindOfflineObject(table) == null)
                    .OfType<IBrowsable>().Where(table => filter == null || filter.MatchesFilter(table)).ToList();
            }
        }
    }
}
