/*
 * Thin front end that maps each kind of log call to a numeric level (error 1, warning 2, function
 * call 3, info 4) and forwards it to logInternal.
 */
using System.Runtime.CompilerServices;

namespace TelriVio
{
	internal partial class SlTrace
	{
		public static void logError(int trcModule, string logMsg, params object[] args)
		{
			logInternal(1, trcModule, logMsg, args);
		}

		public static void logWarning(int trcModule, string logMsg, params object[] args)
		{
			logInternal(2, trcModule, logMsg, args);
		}

		public static void logInfo(int trcModule, string logMsg, params object[] args)
		{
			logInternal(4, trcModule, logMsg, args);
		}

		/// <summary>
		/// Levels below 4 are raised to 4, so debug output never gets a level below info's;
		/// traceLevel 2 logs at 4, while 5 stays 5.
		/// </summary>
		public static void logDebug(uint traceLevel, int trcModule, string logMsg, params object[] args)
		{
			uint level = traceLevel;
			if (traceLevel < 4u)
			{
				level = 4u;
			}
			logInternal((int)level, trcModule, logMsg, args);
		}

		public static void logFnCall(int trcModule, string logMsg, params object[] args)
		{
			logInternal(3, trcModule, logMsg, args);
		}

		/// <summary>
		/// The args must match the placeholders in logMsg, or string.Format throws.
		/// </summary>
		private static string formatLogMsg(string logMsg, params object[] args)
		{
			return string.Format(logMsg, args);
		}
	}
}
