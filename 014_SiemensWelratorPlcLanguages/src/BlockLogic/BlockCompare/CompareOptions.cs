using System;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Flags that can be combined with bitwise OR. None runs all three checks; each set bit skips
    /// one check.
    /// </summary>
    [Flags]
    internal enum CompareOptions
    {
        /// <summary>
        /// Default: 
        /// 1. = False -> do linked data block check
        /// 2. = False -> do flush flag check
        /// 3. = False -> do Retain check
        /// </summary>
        None = 0,

        /// <summary>
        /// 1. = True  -> skip linked data block check
        /// </summary>
        SkipLinkedDataBlockCheck = (1 << 0),

        /// <summary>
        /// 2. = True  -> skip flush flag check
        /// </summary>
        SkipFlushFlagCheck = (1 << 1),

        /// <summary>
        /// 3. = True  -> skip retain check
        /// </summary>
        SkipRetainCheck = (1 << 2),
    }
}
