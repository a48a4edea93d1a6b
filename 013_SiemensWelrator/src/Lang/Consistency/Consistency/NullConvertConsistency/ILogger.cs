using System.Collections.Generic;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Lang.Consistency.Consistency.NullConvertConsistency
{
    /// <summary>
    /// For the Null Convert check three iterations over the cross references of programs with convert instructions are necessary.
    /// The results (IL instructions, that only access bit-memory with the 32bit-variant and which parameters used by such instructions) 
    /// must be stored object encapsulated.
    /// The logger collects all checked objects and only writes the result into an information node,
    /// if the Flush() method is called after the last object is checked.
    /// </summary>
    internal interface ILogger
    {
        /// <summary>
        /// Collects the checked blocks for logging.
        /// </summary>
        /// <param name="coreObjectsToLog">List of blocks to log.</param>
        void Add(IList<ICoreObject> coreObjectsToLog);

        /// <summary>
        /// If this method is called, the resulting blocks are logged.
        /// </summary>
        void Flush();
    }
}
