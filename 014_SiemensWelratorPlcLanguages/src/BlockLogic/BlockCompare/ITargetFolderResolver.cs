/*
 * Declares resolving a folder from a source root, a target root, a source object and a target
 * object, returning a core object.
 */
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal interface ITargetFolderResolver
    {
        ICoreObject Resolve(
            ICoreObject sourceRoot,
            ICoreObject targetRoot,
            ICoreObject sourceObject,
            ICoreObject targetObject);
    }
}
