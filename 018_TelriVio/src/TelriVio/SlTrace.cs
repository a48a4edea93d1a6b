/*
 * Static tracing helpers tag a message with a severity from SL_TRACE_SEVERITY and pass it, with
 * the trace module and format arguments, to logInternal. Error, warning, info and function-call
 * levels are fixed, while the debug helper works out its own.
 */
using System;
using System.Diagnostics;
using System.Security;

namespace TelriVio
{
    partial class SlTrace
    {
        static public void logError(int trcModule, string logMsg, params object[] args)
        {
            SlTrace.logInternal(Convert.ToInt32(SL_TRACE_SEVERITY.SLTSVR_ERROR),trcModule,logMsg,args);
        }

        static public void logWarning(int trcModule, string logMsg, params object[] args)
        {
            SlTrace.logInternal(Convert.ToInt32(SL_TRACE_SEVERITY.SLTSVR_WARNING),trcModule,logMsg,args);
        }

        static public void logInfo(int trcModule, string logMsg, params object[] args)
        {
            SlTrace.logInternal(Convert.ToInt32(SL_TRACE_SEVERITY.SLTSVR_INFO),trcModule,logMsg,args);
        }

        static public void logDebug(uint traceLevel, int trcModule, string logMsg, params object[] args)
        {
            // Severity becomes traceLevel when that is at least INFO and stays INFO otherwise, so
            // debug output never logs below INFO.
            uint severity = Convert.ToUInt32(SL_TRACE_SEVERITY.SLTSVR_INFO);

            // Setting Trace Severity according to traceLevel
            if (traceLevel >= severity)
            {
                severity = traceLevel;
            }
            // Convert.ToInt32 throws OverflowException when the severity is above int.MaxValue.
            logInternal(Convert.ToInt32(severity),trcModule,logMsg,args);
        }

        static public void logFnCall(int trcModule, string logMsg, params object[] args)
        {
            SlTrace.logInternal(Convert.ToInt32(SL_TRACE_SEVERITY.SLTSVR_FNCALL),trcModule,logMsg,args);
        }

        /// <summary>
        /// string.Format throws FormatException when a placeholder has no matching argument, so
        /// literal braces in logMsg must be doubled.
        /// </summary>
        static private string formatLogMsg(string logMsg, params object[] args)
        {
            // Replace all occurrences of {0} , {1} ,...{n} with args[0] , args[1] .... args[n]
            return string.Format(logMsg,args);
        }
    }
}
