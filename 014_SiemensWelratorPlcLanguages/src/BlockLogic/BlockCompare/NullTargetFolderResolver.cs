/*
 * Target folder resolver that ignores every argument and always returns null, so no folder is
 * resolved.
 */
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal class NullTargetFolderResolver : ITargetFolderResolver
    {
        public ICoreObject Resolve(ICoreObject sourceRoot, ICoreObject targetRoot, ICoreObject sourceObject, ICoreObject targetObject) { return null; }
    }
}
