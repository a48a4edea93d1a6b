namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>
    /// One step of the edit path found by the diff engine: the source and target positions (-1 where a side has
    /// none), the reason, and the reporter that describes the difference.
    /// </summary>
    public sealed class ResultEntry
    {
        public ResultEntry()
        {
        }

        public ResultEntry(int sourceIndex, int targetIndex, EditReason reason)
        {
            SourceIndex = sourceIndex;
            TargetIndex = targetIndex;
            Reason = reason;
        }

        public int SourceIndex { get; set; }

        public int TargetIndex { get; set; }

        public EditReason Reason { get; set; }

        public IReportable Reporter { get; set; }
    }
}
