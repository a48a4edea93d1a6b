/*
 * Defines bit flags for block and scenario traits, one bit each from 0 to 25, plus composite masks
 * that split the bits into individually chosen filters and common filters. Values are combined
 * with bitwise OR and tested with AND.
 */
using System;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
    [Flags]
    internal enum Filters
    {
        None = 0,

        Online = 1,

        Offline = 1 << 1,

        /// <summary>
        /// Uses PlusScenario before its declaration, which C# allows inside an enum; the value is 1
        /// | 8 = 9.
        /// </summary>
        OnlinePlus = Online | PlusScenario,

        //Bit 2
        ClassicScenario = 1 << 2,

        //Bit 3
        PlusScenario = 1 << 3,

        //Bit 4
        Safety = 1 << 4,

        //Bit 5
        SystemLibrary = 1 << 5,

        //Bit 6
        LibraryScenario = 1 << 6,

        //Bit 7
        LibraryType = 1 << 7,

        //Bit 8
        MasterCopy = 1 << 8,

        //Bit 9
        ApplicationCreated = 1 << 9,

        //Bit 10
        InitialChanged = 1 << 10,

        //Bit 11
        PlcLinkedEvent = 1 << 11,

        //Bit 12
        Scl = 1 << 12,

        //Bit 13
        Stl = 1 << 13,

        //Bit 14
        Graph = 1 << 14,

        //Bit 15
        ArrayDb = 1 << 15,

        //Bit 16
        InstanceDb = 1 << 16,

        //Bit 17
        SharedDb = 1 << 17,

        //Bit 18
        HasEvent = 1 << 18,

        //Bit 19
        ClassicBlock = 1 << 19,

        //Bit 20
        PlusBlock = 1 << 20,

        //Bit 21
        ProDiag = 1 << 21,

        //Bit 22
        Fbd = 1 << 22,

        //Bit 23
        Lad = 1 << 23,

        //Bit 24
        DbOfType = 1 << 24,

        //Bit 25
        TypeInstance = 1 << 25,

        /// <summary>
        /// -1 sets every bit of the underlying int, including bits above 25 that no named member
        /// uses.
        /// </summary>
        All = -1,

        IndividualFilters = Safety
                            | PlcLinkedEvent
                            | Scl
                            | Stl
                            | Graph
                            | ArrayDb
                            | InstanceDb
                            | SharedDb
                            | HasEvent
                            | ClassicBlock
                            | PlusBlock
                            | DbOfType,

        /// <summary>
        /// XOR with the all-ones mask flips the IndividualFilters bits (4, 11 to 20 and 24), so
        /// every other bit counts as common, including Online, Offline, ProDiag, Fbd, Lad and
        /// TypeInstance.
        /// </summary>
        CommonFilters = (All ^ IndividualFilters)
    }
}
