/*
 * Combinable block-group flags: AllFailsafe is CBlocks|FBlocks (2+4=6), and All sets all three
 * bits.
 */
using System;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
  [Flags]
  internal enum BlockFilterSetting : int
  {
    Standard = 1,
    CBlocks = 2,
    FBlocks = 4,
    None = 0,
    AllFailsafe = 6,
    All = 7,
  }
}
