/*
 * Base class for the model checks run by MxCheckAndRepair. Each check reports through CanDo
 * whether it applies to an object, and performs its check, or its repair, in Do. The static
 * helpers tell whether the object sits in a system library or a project library.
 */
namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks
{
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.PlcLanguages.Consistency;
    using Siemens.Automation.DomainModel;

    public abstract class CheckAndRepairBase
    {
        internal abstract bool Do(ICoreObject coreObject, bool repair, MxCheckAndRepairLogger logger, ICheckConsistencyService service);

        internal abstract bool CanDo(ISplObjectInfo splObject);

        public static bool IsSystemLibraryEnvironment(ISplObjectInfo splObject)
        {
            bool ret = false;
            var libRoot = GetCoreLibraryRootType(splObject);
            if (libRoot != null && libRoot.Value == CoreLibraryRootType.SystemLibrary)
            {
                ret = true;
            }
            return ret;
        }
        public static bool IsProjectLibraryEnvironment(ISplObjectInfo splObject)
        {
            bool ret = false;
            var libRoot = GetCoreLibraryRootType(splObject);
            if (libRoot != null && libRoot.Value == CoreLibraryRootType.ProjectLibrary)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Every step is null-conditional, so a missing object, context, "Library" root object or
        /// attribute set yields null. Both helpers then return false.
        /// </summary>
        private static CoreLibraryRootType? GetCoreLibraryRootType(ISplObjectInfo splObject)
        {
            var coreLib = splObject?.CoreObj?.Context?.RootObjects?.GetObject("Library", false);
            var libAttr = coreLib?.GetAttributeSet(typeof(ICoreLibAttributes), false) as ICoreLibAttributes;
            return libAttr?.LibraryType;
        }
    
    
        /// <summary>
        /// Checks that do not override this report success for the low-level pass without doing
        /// anything.
        /// </summary>
        internal virtual bool DoLowLevel(ICoreObject coreObject, MxCheckAndRepairLogger logger)
        {
            return true;
        }
    }
}
