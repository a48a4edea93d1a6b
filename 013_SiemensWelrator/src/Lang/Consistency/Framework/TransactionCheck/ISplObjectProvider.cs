/*
 * Supplies the SPL core objects as one enumeration.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck
{
    internal interface ISplObjectProvider
    {
        /// <summary>
        /// Annotated NotNull, so callers need not null-check the result.
        /// </summary>
        [NotNull]
        IEnumerable<ICoreObject> GetAllSplObjects();
    }
}
