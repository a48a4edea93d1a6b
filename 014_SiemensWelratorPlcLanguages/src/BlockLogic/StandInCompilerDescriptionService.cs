// Stand-in (part 014): the PLC languages' compiler description service of a project: the compare hook (a DLC service id) and
// the online extension hook each programming language registers (none registered: none).
using System.Collections.Generic;
using Siemens.Welrator.Lang.BlockLogic.DOL.Online.Plus;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    public sealed class StandInCompilerDescriptionService : ICompilerDescriptionService
    {
        public Dictionary<ProgrammingLanguage, string> CompareHooks { get; } = new Dictionary<ProgrammingLanguage, string>();
        public Dictionary<ProgrammingLanguage, IIECPLOnlineExtensionHook> OnlineExtensionHooks { get; } = new Dictionary<ProgrammingLanguage, IIECPLOnlineExtensionHook>();

        /// <summary>The service id of the compare hook of the block's language.</summary>
        public dynamic GetCompareHook(params object[] args) { return Of(CompareHooks, args[0]); }

        /// <summary>The online extension hook of the block's language.</summary>
        public dynamic GetOnlineExtensionHook(params object[] args) { return Of(OnlineExtensionHooks, args[0]); }

        private static T Of<T>(Dictionary<ProgrammingLanguage, T> hooks, object block) where T : class
        {
            T hook;
            return block is IBlock b && b.Language is ProgrammingLanguage language && hooks.TryGetValue(language, out hook) ? hook : null;
        }
    }
}
