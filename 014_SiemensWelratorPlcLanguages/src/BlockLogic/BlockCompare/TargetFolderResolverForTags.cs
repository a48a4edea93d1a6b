/*
 * Places tags directly in the target root: Resolve ignores the other arguments and always returns
 * targetRoot unchanged.
 */
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal sealed class TargetFolderResolverForTags : ITargetFolderResolver
    {
        public ICoreObject Resolve(ICoreObject sourceRoot, ICoreObject targetRoot, ICoreObject sourceObject, ICoreObject targetObject)
        {
            return targetRoot;
        }
    }
}
