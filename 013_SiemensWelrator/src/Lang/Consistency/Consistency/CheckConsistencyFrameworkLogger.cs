/*
 * Gives check-consistency and repair code named methods for reporting errors and warnings through
 * the base class's Log call. Each method passes Log a fixed numeric code, a MessageContext
 * (CheckConsistency or CheckConsistency_Repairing) and its string parameters packed in order into
 * an object array. The class keeps no state of its own.
 */
using JetBrains.Annotations;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.Consistency
{
	internal class CheckConsistencyFrameworkLogger : ConsistencyLoggerBase
	{
		/// <summary>
		/// Both dependencies go unchanged to ConsistencyLoggerBase; NotNull only annotates
		/// messageProvider, and nothing here checks it at run time.
		/// </summary>
		internal CheckConsistencyFrameworkLogger([NotNull] IConsistencyMessageProvider messageProvider, ICheckConsistencyLogger logService)
            :base(messageProvider, logService)
        {
        }

        internal void LogCheckError_Exception_LowLevel(string exception)
        {
            // The repair variant below uses the same code 16, and codes 17 work the same way; each
            // pair differs only by context.
            Log(16, MessageContext.CheckConsistency,
                new object[] { exception });
        }

	    internal void LogRepairError_Exception_LowLevel(string exception)
        {
            Log(16, MessageContext.CheckConsistency_Repairing,
                new object[] { exception });
        }

        internal void LogCheckError_Exception_HighLevel(string exception)
        {
            Log(17, MessageContext.CheckConsistency,
       new object[] { exception });
        }
        internal void LogRepairError_Exception_HighLevel(string exception)
        {
            Log(17, MessageContext.CheckConsistency_Repairing,
       new object[] { exception });
        }

	    internal void LogWarning_AfterUserTypeVersionRepair(string libraryTypeName, string objectVersion)
        {
            Log(18, MessageContext.CheckConsistency_Repairing, new object[]{libraryTypeName, objectVersion});
        }

	    internal void LogWarning_AfterCreatingNewUserTypeVersion(string libraryTypeName, string objectVersion, string instanceName, string id)
        {
            // The array keeps parameter order, so swapped arguments at a call site reach Log in
            // swapped positions.
            Log(19, MessageContext.CheckConsistency_Repairing, new object[] { libraryTypeName, objectVersion, instanceName, id });
        }

	    internal void LogError_TypeVersionAlreadyInWork(string libraryTypeName, string objectVersion)
        {
            Log(20, MessageContext.CheckConsistency_Repairing, new object[] { libraryTypeName, objectVersion });
        }

	    internal void LogError_TypeVersionHasNoInstances(string libraryTypeName, string objectVersion)
        {
            Log(21, MessageContext.CheckConsistency_Repairing, new object[] { libraryTypeName, objectVersion });
	    }

        internal void LogError_AfterFailedRepairInstanceOfTypeVersion(string libraryTypeName, string objectVersion, string instanceName)
        {
            Log(22, MessageContext.CheckConsistency_Repairing, new object[] { libraryTypeName, objectVersion, instanceName });
	    }

        internal void LogError_SWPackagesAreMissed(string libraryTypeName)
        {
            Log(23, MessageContext.CheckConsistency_Repairing, new object[] { libraryTypeName });
        }

        internal void LogError_CanNotReleaseTypelibraryElement(string libraryTypeName, string instanceName)
        {
            Log(24, MessageContext.CheckConsistency_Repairing, new object[] { libraryTypeName, instanceName });
        }

        /// <summary>
        /// This method and the next are the only public ones here. They take an object name rather
        /// than exception text and log under the check context.
        /// </summary>
        public void LogCheckWarning_Exception_LowLevel_SevereError(string objectName)
        {
            Log(25, MessageContext.CheckConsistency, new object[] { objectName });
        }

        public void LogCheckWarning_Exception_HighLevel_SevereError(string objectName)
        {
            Log(26, MessageContext.CheckConsistency, new object[] { objectName });
        }

	    /// <summary>
	    /// Logs under the check context with code 27, not the repairing context, although it takes
	    /// exception text like the code 16 and 17 methods.
	    /// </summary>
	    internal void LogError_Exception_CanDo(string exception)
        {
            Log(27, MessageContext.CheckConsistency, new object[] { exception });
        }
	}
}
