using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.Consistency.CharConsistency
{
    /// <summary>
    /// Base interface for consistency checks and repairs. It performs a check and a repair at the same time.
    /// The repair is only done if parameter repair is true.
    /// This interface handles the check and repair inside a CoreObject (FC, FB, OB, etc).
    /// </summary>
    internal interface ICheckAndRepairImpl : IConsistencyProvider
    {
        /// <summary>
        /// Must be asked before Do, because Do assumes an object this check applies to. Repair runs
        /// only when the repair flag is true, so a plain check leaves the object unchanged.
        /// </summary>
        bool CanDo(ICoreObject splObject);

        /// <summary>
        /// Checks and repairs the spl object, handles exceptions in engineering spl objects.
        /// </summary>
        /// <param name="splObject">The core representation of a SPL object given by DLC service.</param>
        /// <returns>Returns true, if no issues are (left) in the spl object.</returns>
        bool Do(ICoreObject splObject);
    }
}
