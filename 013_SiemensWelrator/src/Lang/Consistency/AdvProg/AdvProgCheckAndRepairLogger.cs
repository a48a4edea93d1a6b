/*
 * Turns consistency findings about advanced-program units into log entries. Each public method
 * picks a ConsistencyMessageNumberB value, casts it to Int32, pairs it with a MessageContext of
 * Check or RepairSuccess, and passes it with string arguments to the inherited Log. The message
 * provider and log service given to the constructor go straight to the base class, and no state is
 * kept here.
 */
using System.Diagnostics.CodeAnalysis;
using System;

using JetBrains.Annotations;

using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.Lang.ProgUnit.DOLExternal;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Automation.ObjectFrame.BusinessLogic;

namespace Siemens.Welrator.Lang.Consistency.AdvProg
{
    internal class AdvProgCheckAndRepairLogger : ConsistencyLoggerBase, IAdvProgCheckAndRepairLogger
    {
        /// <summary>
        /// Both dependencies are marked NotNull and handed unchanged to ConsistencyLoggerBase.
        /// </summary>
        internal AdvProgCheckAndRepairLogger([NotNull] IConsistencyMessageProvider messageProvider, [NotNull] ICheckConsistencyLogger logService)
            : base(messageProvider, logService)
        {
        }

        #region LogCheck

        /// <summary>
        /// param1 is passed through unchanged as the only message argument.
        /// </summary>
        public void LogCheckError_UnitID(string param1)
        {
            base.Log((Int32)ConsistencyMessageNumberB.AdvProg_Unit_General_UnitIDIsNotValid,
                MessageContext.Check,
                param1);
        }

        /// <summary>
        /// Logs only the message number and the Check context, with no message arguments.
        /// </summary>
        public void LogCheckError_Unit_IsNotKnownFromUnitManger()
        {
            base.Log((Int32)ConsistencyMessageNumberB.AdvProg_Unit_General_IsNotKnownFromUnitManger,
                MessageContext.Check);
        }

        public void LogCheckError_ConsistencyBetweenCodeElementAndUnit(ISplSwUnitCodeElement codeElement)
        {
            // Arguments go element name, element id, unit name, unit id. A null Unit gives empty
            // unit arguments; a null codeElement or CoreObject throws before anything is logged.
            base.Log((Int32)ConsistencyMessageNumberB.AdvProg_Unit_General_ConsistencyBetweenCodeElementAndUnit,
                MessageContext.Check,
                codeElement.Name,
                codeElement.CoreObject.Id.ToString(),
                codeElement.Unit?.Name ?? string.Empty,
                codeElement.Unit?.CoreObject.Id.ToString() ?? string.Empty);
        }

        #endregion

        #region LogRepairSuccess

        /// <summary>
        /// Reuses the check's message number under the RepairSuccess context. Unlike the check
        /// variant, Unit is dereferenced directly, so it must be non-null here.
        /// </summary>
        public void LogRepairSuccess_ConsistencyBetweenCodeElementAndUnit(ISplSwUnitCodeElement codeElement)
        {
            base.Log((Int32)ConsistencyMessageNumberB.AdvProg_Unit_General_ConsistencyBetweenCodeElementAndUnit,
                MessageContext.RepairSuccess,
                codeElement.Name,
                codeElement.CoreObject.Id.ToString(),
                codeElement.Unit.Name,
                codeElement.Unit.CoreObject.Id.ToString());
        }

        #endregion
    }
}
