/*
 * Describes a check that handles a whole set of core objects in one call and reports through an
 * ICheckConsistencyService.
 */
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck
{
    // ReSharper disable once InconsistentNaming
    internal interface IMultiObjectCheckConfiguration
    {
        string CheckId { get; }
        string Description { get; }
        /// <summary>
        /// Object types this check applies to.
        /// </summary>
        IEnumerable<TypeId> SupportedTypes { get; }
        CheckMode Mode { get; }

        bool IsHighLevelCheck { get; }

        /// <summary>
        /// Returns one bool for the whole set, unlike the single-object variant, which takes one
        /// object per call.
        /// </summary>
        bool DoCheck(IEnumerable<ICoreObject> coreObjects, ICheckConsistencyService consistencyService);
    }
}
