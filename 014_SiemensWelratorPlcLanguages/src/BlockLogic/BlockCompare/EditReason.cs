namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>
    /// Why an entry of an edit script exists. The diff engine writes sourceAppended/sourceRemoved, the report
    /// reads SourceOnly/TargetOnly; the synonyms share one value.
    /// </summary>
    public enum EditReason
    {
        None = 0,
        SourceOnly = 1,
        sourceAppended = SourceOnly,
        TargetOnly = 2,
        sourceRemoved = TargetOnly,
        SourceAndTarget = 3,
        CheckOnly = 4,
        MergeOnly = 5,
        Addition = 6,
        Insertion = Addition,
        Deletion = 7,
        Modification = 8,
        Modify = Modification,
        Comment = 9,
        Title = 10,
        KeyConflict = 11,
        unequalSizes = 12
    }
}
