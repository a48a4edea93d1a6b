using Siemens.Welrator.PlcLanguages.Consistency;


namespace Siemens.Welrator.Lang.Consistency.AdvProg.Checks
{
    /// <summary>
    /// Interface to define the tasks to check and repair Adv. Prog artifacts. There will be
    /// specific checks to do for specific artifacts, Segments, Blocks, POITem, etc.
    /// </summary>
    internal interface IAdvProgCheckAndRepairTask
    {
        /// <summary>
        /// Unified method to do the check and repair
        /// </summary>
        /// <param name="splObject">AdvProg object to check or repair.</param>
        /// <param name="repair">Repair flag to distinguish between check and repair task.</param>
        /// <param name="logger">Logger for logging the issues.</param>
        /// <returns>True if check or secondly repair successfull. False for no further repair possible.</returns>
        bool Do(ISplObjectInfo splObject, bool repair, IAdvProgCheckAndRepairLogger logger);

        /// <summary>
        /// Method to check if the check or repair can be done for the input advprog object.
        /// </summary>
        /// <param name="splObject">AdvProg object to check or repair.</param>
        bool CanDo(ISplObjectInfo splObject);
    }
}
