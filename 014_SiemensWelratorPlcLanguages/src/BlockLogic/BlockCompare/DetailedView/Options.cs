/*
 * Declares bit flags for detailed-view display, one bit each from 0 to 9. All is -1 and sets every
 * bit. ShowNaValues and HideAnyNaValue are separate bits, so both can be set at once.
 */
using System;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
    [Flags]
    internal enum Options
    {
        None = 0,

        ShowNaValues = 1 << 0,

        // 0x01

        HideAnyNaValue = 1 << 1,

        // 0x02

        Lna = 1 << 2,

        // 0x04

        Rna = 1 << 3,

        // 0x08

        Kpw = 1 << 4,

        // 0x10

        Cpw = 1 << 5,

        // 0x20

        Cnra = 1 << 6,

        // 0x40

        Dot = 1 << 7,

        // 0x80

        Wpw = 1 << 8,

        // 0x100

        InsideUnit = 1 << 9,

        // 0x200

        All = -1
    }
}
