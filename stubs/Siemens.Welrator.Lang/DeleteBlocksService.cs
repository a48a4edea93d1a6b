// Stand-in (part 014 sync): the delete blocks service of the language packages; it runs the delete command it is handed through the host's command processor.
using Siemens.Automation.Basics;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DLCs;

namespace Siemens.Welrator.Lang.Compare.DOLExternal.HighLevelCompare
{
    public sealed partial class StandInDeleteBlocksService : AbstractDlc, IDeleteBlocksCommandAccess
    {
        public dynamic ExecuteDeleteBlocks(params object[] args)
        {
            return WorkingContext.DlcResolver.Get<ICommandProcessor>().Execute((ICommand)args[0]).CommandResult;
        }
    }
}
