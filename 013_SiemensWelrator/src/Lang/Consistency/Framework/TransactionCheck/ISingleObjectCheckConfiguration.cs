/*
 * Describes a check that runs on one core object per call, with the same members as
 * IMultiObjectCheckConfiguration except for the DoCheck parameter.
 */
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck
{
    // ReSharper disable once InconsistentNaming
    internal interface ISingleObjectCheckConfiguration
    {
        string CheckId { get; }
        string Description { get; }
        IEnumerable<TypeId> SupportedTypes { get; }
        CheckMode Mode { get; }

        bool IsHighLevelCheck { get; }

        /// <summary>
        /// Called with a single object, and the consistency service is passed along with it.
        /// </summary>
        bool DoCheck(ICoreObject coreObject, ICheckConsistencyService consistencyService);
    }
}
