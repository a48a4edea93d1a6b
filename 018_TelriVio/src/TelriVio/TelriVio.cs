/*
 * Declares two callback delegates, one for a single item with its status and one for arrays of
 * both, and two enums numbered from zero.
 */
using System;

namespace TelriVio
{
    #region Delegate
    /// <summary>
    /// Guid is typed ValueType, so a struct passed in is boxed.
    /// </summary>
    public delegate void DataSvcWrapperCallback(ValueType guid,DataSvcItem item,DataSvcStatusWrapper status);
    public delegate void DataSvcWrapperMultiCallback(ValueType guid, DataSvcItem[] items, DataSvcStatusWrapper[] Status);
    #endregion
    #region Enums
    public enum ArchiveAction
    {
        /// <summary>
        /// SLSP_FI_NONE is 0 and each later member adds one, ending at 17.
        /// </summary>
        SLSP_FI_NONE,
        SLSP_FI_CREATEARCHIVEINPUT,
        SLSP_FI_CREATEARCHIVE,
        SLSP_FI_CREATEARCHIVEFROMSELECTION,
        SLSP_FI_CREATEPLCUPGARCHIVE,
        SLSP_FI_READARCHIVE,
        SLSP_FI_CONVERTTREETOARCHIVE,
        SLSP_FI_CONVERTARCHIVETOTREE,
        SLSP_FI_READARCHIVETREE,
        SLSP_FI_CREATEARCHIVETREE,
        SLSP_FI_CREATEARD,
        SLSP_FI_MERGEARD,
        SLSP_FI_GETARCHIVEENTRIES,
        SLSP_FI_DELETETREEENTRIES,
        SLSP_FI_ANALYSEJOBLIST,
        SLSP_FI_EXECUTEJOBLIST,
        SLSP_FI_LOADPTETOPLC,
        SLSP_FI_CREATEPTARCHIVE
    }; 

    public enum ArchiveTypeWrapper
    {
        /// <summary>
        /// Undefined is 0, the default value; the rest run 1 to 5.
        /// </summary>
        Undefined = 0, 
        Setup, 
        PlcUpgrade, 
        Papertype,
        Standard,
        Other
    };
    #endregion
}
