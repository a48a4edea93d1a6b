/*
 * Writes the service's trace messages to the "TelriVio" TraceSource.
 */
using System.Diagnostics;

namespace TelriVio
{
	internal partial class SlTrace
	{
		private static readonly TraceSource s_Source = new TraceSource("TelriVio", SourceLevels.Warning);

		/// <summary>Level 1 error, 2 warning, 3 function call, 4 and up info/debug.</summary>
		private static void logInternal(int level, int trcModule, string logMsg, params object[] args)
		{
			// Level 3, and levels 5 and up, map to Verbose, so with the source's Warning switch
			// only levels 1 and 2 get through.
			TraceEventType type = level == 1 ? TraceEventType.Error : level == 2 ? TraceEventType.Warning : level == 4 ? TraceEventType.Information : TraceEventType.Verbose;
			s_Source.TraceEvent(type, trcModule, args.Length == 0 ? logMsg : formatLogMsg(logMsg, args));
		}
	}
}
