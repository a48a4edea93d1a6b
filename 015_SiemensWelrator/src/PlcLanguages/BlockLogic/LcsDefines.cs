// Own types of the library content service: the defines that the content and version services share.
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.BusinessLogic.Iecpl._Enums;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    public static partial class LCSDefines
    {
        /// <summary>Decides for one palette element whether it goes into the instruction tree.</summary>
        public delegate LCSFilterResults FilterCallBack(IFilterElement filterElement);

        /// <summary>The PLC family under which the library content lists the elements of the controller target's PLC.</summary>
        public static string GetLibraryPLCFamily(ICoreObject controllerTarget)
        {
            // The library family of the PLC's version info, as the per-PLC access reads it (PlcLibServiceProvider.LibraryPLCFamily).
            return EnumConverter.ToString(((IPLCInfo)IecplUtilities.GetTargetInfo(controllerTarget)).VersionInfo.PlcLibraryFamily);
        }
    }

    public static partial class LVSDefines
    {
        /// <summary>Result of a library version check; the spellings the callers use for one outcome share its value.</summary>
        public enum VersionCheckResult
        {
            Ok = 0,
            OK = Ok,
            Success = Ok,
            VERSION_OK = Ok,
            ElementDoesNotExist = 1,
            VERSION_NOTFOUND = ElementDoesNotExist,
            ElementHasConflictingVersion = 2,
            ElementHasConflictingVersionDueToBackwardCompatibility = 3,
            VERSION_NEWER = 4,
            VERSION_OLDER = 5,
        }
    }
}
