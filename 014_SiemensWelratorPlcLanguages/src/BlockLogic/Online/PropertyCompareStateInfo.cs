/*
 * Immutable value holding a compare state, its explanation and a validity flag; AreEqual compares
 * all three.
 */
using System.Diagnostics.CodeAnalysis;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.Online;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online

{
    internal struct PropertyCompareStateInfo
    {
        public PropertyCompareStateInfo(OnlineCompareState compareState, bool stateValid)
        {
            CompareState = compareState;
            StateValid = stateValid;
            // Without an explicit reason the explanation defaults to Unexpected, so this info
            // equals only infos that also carry Unexpected.
            StateExplanation = CompareStateExplanation.Unexpected;
        }

        public PropertyCompareStateInfo(OnlineCompareState compareState, bool stateValid, CompareStateExplanation stateReason)
        {
            CompareState = compareState;
            StateExplanation = stateReason;
            StateValid = stateValid;
        }

        /// <summary>
        /// Member-wise comparison on all three fields; Equals and the equality operators are not
        /// overridden.
        /// </summary>
        public bool AreEqual(PropertyCompareStateInfo compareObject)
        {
            return CompareState == compareObject.CompareState
                && StateExplanation == compareObject.StateExplanation
                && StateValid == compareObject.StateValid;
        }

        public OnlineCompareState CompareState { get; }

        public CompareStateExplanation StateExplanation { get; }

        public bool StateValid { get; }
    }
}
