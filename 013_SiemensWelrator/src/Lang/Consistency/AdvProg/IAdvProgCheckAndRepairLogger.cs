using Siemens.Welrator.Lang.ProgUnit.DOLInternal;

namespace Siemens.Welrator.Lang.Consistency.AdvProg
{
    /// <summary>
    /// Interface for logging functionality of consistency checks for AdvProg.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    internal interface IAdvProgCheckAndRepairLogger
    {
        /// <summary>
        /// Entries are named by the check that failed. LogRepairSuccess marks an issue that was
        /// fixed in repair mode.
        /// </summary>
        void LogCheckError_UnitID(string unitId);
        void LogCheckError_Unit_IsNotKnownFromUnitManger();
        void LogCheckError_ConsistencyBetweenCodeElementAndUnit(ISplSwUnitCodeElement codeElement);
        void LogRepairSuccess_ConsistencyBetweenCodeElementAndUnit(ISplSwUnitCodeElement codeElement);
    }
}
