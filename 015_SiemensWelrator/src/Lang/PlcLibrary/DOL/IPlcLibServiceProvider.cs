using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.PLInternal;
using Siemens.Welrator.Lang.Blocks.DOLExternal;
using Siemens.Welrator.Lang.PlcLibrary.DAC;
using Siemens.Welrator.Lang.SwTarget.DOLInternal;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
    /// <summary>
    /// Central access point that ties together PLC info, lookup, metadata, data access and library
    /// services.
    /// </summary>
    internal interface IPlcLibServiceProvider
    {
        // Plc info and lookup
        IPLCInfo PLC { get; }
        /// <summary>
        /// Lookup of blocks on the target controller.
        /// </summary>
        IBlockLookup TargetLookup { get; }
        IPlcLibMetaInternal Meta { get; }

        // Access of library content
        IPlcLibPlcSpecificAccess PlcSpecific { get; }
        IPlcLibDataAccess DataAccess { get; }

        // services of the library
        IPLCLibraryServiceInternal LibService { get; }
        ILibraryContentService ContentService { get; }
        ILibraryVersionServiceInternal VersionService { get; }

        /// <summary>
        /// Provides access to Management Data Dictionary (MDD).
        /// </summary>
        IMDDService MDD { get; }
        /// <summary>
        /// Controller family whose library content applies.
        /// </summary>
        string LibraryPLCFamily { get; }
    }
}
