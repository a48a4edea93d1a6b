using System;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Flags: each criterion has its own bit, for example Code | Comments is 6.
    /// </summary>
    [Flags]
    public enum EqualityCriteria : int
    {
        /// <summary>None</summary>
        None = 0,
        /// <summary>Alarms</summary>
        Alarm = 1 << 0,
        /// <summary>Code</summary>
        Code = 1 << 1,
        /// <summary>Comments</summary>
        Comments = 1 << 2,
        /// <summary>Events</summary>
        Event = 1 << 3,
        /// <summary>General</summary>
        General = 1 << 4,
        /// <summary>Interface</summary>
        Interface = 1 << 5,
        /// <summary>Runtime</summary>
        Runtime = 1 << 6,
        /// <summary>Safety</summary>
        Safety = 1 << 7,
        /// <summary>Supervisions</summary>
        Supervision = 1 << 8,
        /// <summary>Timestamps</summary>
        Timestamp = 1 << 9,
        /// <summary>Technological objects</summary>
        TO = 1 << 10,
        /// <summary>Cultures</summary>
        Cultures = 1 << 11,
        /// <summary>Unfiltered</summary>
        Unfiltered = 1 << 12,
        /// <summary>Tags</summary>
        Tags = 1 << 13,
        /// <summary>Constants</summary>
        Constants = 1 << 14,
        /// <summary>
        /// Further External Texts
        /// </summary>
        Texts = 1 << 15,
        /// <summary>
        /// Each value is a distinct power of two, so adding a member needs the next free bit, 1
        /// &lt;&lt; 20.
        /// </summary>
        UnitCodeElementProperties = 1 << 16,
        UnitInterface = 1 << 17,
        /// <summary>
        /// Textual Interface Editor
        /// </summary>
        TextualInterfaceEditor = 1 << 18,

        /// <summary>MasterCopyReference</summary>
        MasterCopyReference = 1 << 20,
        /// <summary>
        /// Compares program code without comments: Network title, comments, floating comments
        /// </summary>
        ProgramCodeWithOutComments = 1 << 19,
        /// <summary>All</summary>
        All = ~0,
    }
}
