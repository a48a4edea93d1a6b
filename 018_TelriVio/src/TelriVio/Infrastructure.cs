/*
 * Enumerations for setup archive components, drive types and archive service status kinds.
 */
namespace TelriVio
{
    using System;

    public enum SetupArchiveComponent
    {
        /// <summary>
        /// The zero value, NotSpecified, is the default of an uninitialized field.
        /// </summary>
        NotSpecified,
        Ncu,
        NcuAndCompensationData,
        Plc,
        CompileCycles,
        DrivesBinary,
        DrivesAscii,
        Hmi
    }

    public enum SlDriveType
    {
        /// <summary>
        /// The values are explicit and have gaps at 0, 1 and 6, so default(SlDriveType) is not a
        /// named member.
        /// </summary>
        TYPE_CU = 2,
        TYPE_COM = 3,
        TYPE_DC = 4,
        TYPE_LM = 5,
        IO_COMP = 7
    }

    public enum StatusType
    {
        /// <summary>
        /// Nothing is zero, so it is the default status before any callback arrives.
        /// </summary>
        Nothing,
        Completed,
        ListCompleted,
        InputListCompleted,
        Canceled,
        Progress,
        Info,
        Error,
        Descriptionwarning,
        AskOverwrite,
        AskReadArchive,
        AskEvent,
        AskNckVersionType,
        AskNewAbsFile,
        ModifiedGUDs,
        EntryListCompleted
    }
}
