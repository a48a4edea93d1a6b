/*
 * Routes messages from the services and from user code through one TraceSource named "NetApi". It
 * filters them by source and level, stamps each line with thread id, local time and service name,
 * and rotates the text log file once it passes a size limit. The public Log* methods tag messages
 * as SvcEnum.User, while internal callers pass their own SvcEnum to Log, StepIn and StepOut. Every
 * writing path ends in LoggerFlush, which takes thisLock, checks the file size, then traces and
 * flushes. The static constructor loads the size limit and the user-only flag from app settings
 * before writing a start banner and the list of loaded assemblies.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;

namespace Siemens.Elsavel.Operate.Services
{
  public static class Logging
  {
    /// <summary>
    /// Serializes size checks, rotation and writes across threads.
    /// </summary>
    private static object thisLock = new object();
    /// <summary>
    /// Cached path of the file behind the "txtListener" listener; empty until resolved.
    /// </summary>
    private static string m_sLogFilename = "";
    /// <summary>
    /// Rotation threshold in bytes: 104857600 (100 × 1024 × 1024) unless app settings override it.
    /// </summary>
    private static int m_nMaxFileSize = 104857600;
    /// <summary>
    /// When true, only SvcEnum.User messages are written.
    /// </summary>
    private static bool m_bUserOnly = false;
    private static TraceSource m_Logger = new TraceSource("NetApi");

    [Switch("SourceSwitch", typeof (SourceSwitch))]
    public static void LogError(int id, string message)
    {
      Logging.Log(TraceLevel.Error, SvcEnum.User, id, message);
    }

    public static void LogWarning(int id, string message)
    {
      Logging.Log(TraceLevel.Warning, SvcEnum.User, id, message);
    }

    public static void LogInfo(int id, string message)
    {
      Logging.Log(TraceLevel.Info, SvcEnum.User, id, message);
    }

    public static void LogVerbose(int id, string message)
    {
      Logging.Log(TraceLevel.Verbose, SvcEnum.User, id, message);
    }

    /// <summary>
    /// Drops the message when tracing is off or user-only mode excludes svc, then indents it by
    /// severity: six spaces for Error, four for Warning and Verbose, none for Info; any other level
    /// is traced as Verbose.
    /// </summary>
    internal static void Log(TraceLevel tracelevel, SvcEnum svc, int id, string message)
    {
      if (Logging.m_Logger.Switch.Level == SourceLevels.Off || Logging.m_bUserOnly && svc != SvcEnum.User)
        return;
      string msg;
      switch (tracelevel)
      {
        case TraceLevel.Error:
          msg = Logging.MakeMessage("      ", message, svc);
          Logging.LoggerFlush(TraceEventType.Error, id, msg);
          break;
        case TraceLevel.Warning:
          msg = Logging.MakeMessage("    ", message, svc);
          Logging.LoggerFlush(TraceEventType.Warning, id, msg);
          break;
        case TraceLevel.Info:
          msg = Logging.MakeMessage("", message, svc);
          Logging.LoggerFlush(TraceEventType.Information, id, msg);
          break;
        case TraceLevel.Verbose:
          msg = Logging.MakeMessage("    ", message, svc);
          Logging.LoggerFlush(TraceEventType.Verbose, id, msg);
          break;
        default:
          msg = Logging.MakeMessage("    ", message, svc);
          Logging.LoggerFlush(TraceEventType.Verbose, id, msg);
          break;
      }
    }

    /// <summary>
    /// Writes an Information entry marking entry into methodName, filtered the same way as Log.
    /// </summary>
    internal static void StepIn(SvcEnum svc, string methodName)
    {
      if (Logging.m_Logger.Switch.Level == SourceLevels.Off || Logging.m_bUserOnly && svc != SvcEnum.User)
        return;
      string msg = Logging.MakeMessage("", " >>> StepIn - " + methodName, svc);
      Logging.LoggerFlush(TraceEventType.Information, 0, msg);
    }

    /// <summary>
    /// Writes the matching Information entry on leaving methodName.
    /// </summary>
    internal static void StepOut(SvcEnum svc, string methodName)
    {
      if (Logging.m_Logger.Switch.Level == SourceLevels.Off || Logging.m_bUserOnly && svc != SvcEnum.User)
        return;
      string msg = Logging.MakeMessage("", " >>> StepOut - " + methodName, svc);
      Logging.LoggerFlush(TraceEventType.Information, 0, msg);
    }

    /// <summary>
    /// Applies its own level filter before locking. Error passes only errors, Warning passes errors
    /// and warnings, and Information passes those plus information; any other switch level except
    /// Off passes every event type. Example: with the switch at Warning, a Verbose event returns
    /// here without touching the file.
    /// </summary>
    private static void LoggerFlush(TraceEventType tet, int id, string msg)
    {
      SourceLevels level = Logging.m_Logger.Switch.Level;
      if (level == SourceLevels.Off || level == SourceLevels.Error && tet != TraceEventType.Error || (level == SourceLevels.Warning && tet != TraceEventType.Error && tet != TraceEventType.Warning || level == SourceLevels.Information && tet != TraceEventType.Error && (tet != TraceEventType.Warning && tet != TraceEventType.Information)))
        return;
      lock (Logging.thisLock)
      {
        // Rotation runs under the same lock as the write, so no other thread writes while the file
        // is being moved.
        Logging.CheckSize();
        Logging.m_Logger.TraceEvent(tet, id, msg);
        Logging.m_Logger.Flush();
      }
    }

    /// <summary>
    /// Resolves the file name lazily. When the file exceeds m_nMaxFileSize it closes the listener
    /// and renames the file, replacing its last three characters with "bak", so "trace.log" becomes
    /// "trace.bak" and overwrites any earlier backup.
    /// </summary>
    private static void CheckSize()
    {
      try
      {
        if (Logging.m_sLogFilename.Length == 0)
          Logging.m_sLogFilename = Logging.GetLogFilename();
        if (Logging.m_sLogFilename.Length > 0 && File.Exists(Logging.m_sLogFilename))
        {
          FileInfo fileInfo1 = new FileInfo(Logging.m_sLogFilename);
          if (fileInfo1.Length > (long) Logging.m_nMaxFileSize)
          {
            // These traces go straight to the TraceSource, not through LoggerFlush, so they do not
            // re-enter the size check.
            Logging.m_Logger.TraceEvent(TraceEventType.Information, 0, Logging.MakeMessage("", " need to backup trace file ...", SvcEnum.Logger));
            Logging.m_Logger.Listeners["txtListener"].Close();
            string str = Logging.m_sLogFilename.Substring(0, Logging.m_sLogFilename.Length - 3) + "bak";
            FileInfo fileInfo2 = new FileInfo(str);
            // FileInfo.Delete does nothing when no backup exists yet, so the first rotation still
            // succeeds.
            fileInfo2.Delete();
            fileInfo1.MoveTo(str);
          }
        }
      }
      catch (Exception ex)
      {
        // Any failure is traced as an error and the caller's write goes ahead.
        Logging.m_Logger.TraceEvent(TraceEventType.Error, 0, Logging.MakeMessage("", " CheckSize() failed. Exception = " + ex.Message, SvcEnum.Logger));
      }
    }

    /// <summary>
    /// Builds prefix + thread id + " : " + local time + ":" + milliseconds + " " + svc + " = " +
    /// message. In user-only mode a User message is labelled "User" instead, and any other svc
    /// yields an empty string. Example: prefix of four spaces, thread 7, svc Logger, message "x"
    /// gives "    7 : &lt;time&gt;:42 Logger = x".
    /// </summary>
    private static string MakeMessage(string prependMessage, string message, SvcEnum svc)
    {
      DateTime now = DateTime.Now;
      string str = "";
      try
      {
        int managedThreadId = Thread.CurrentThread.ManagedThreadId;
        if (Logging.m_bUserOnly)
        {
          if (svc == SvcEnum.User)
            str = prependMessage + managedThreadId.ToString() + " : " + now.ToLocalTime().ToString() + ":" + (object) now.Millisecond + "   User = " + message;
        }
        else
          str = prependMessage + managedThreadId.ToString() + " : " + now.ToLocalTime().ToString() + ":" + (object) now.Millisecond + " " + svc.ToString() + " = " + message;
      }
      catch (Exception ex)
      {
        Logging.m_Logger.TraceEvent(TraceEventType.Error, 0, Logging.MakeMessage("", " MakeMessage() failed. Exception = " + ex.Message, SvcEnum.Logger));
      }
      return str;
    }

    /// <summary>
    /// Takes the file name from the stream of the "txtListener" listener, which the casts require
    /// to be a TextWriterTraceListener writing through a StreamWriter over a FileStream; it returns
    /// an empty string when no such listener is configured.
    /// </summary>
    private static string GetLogFilename()
    {
      string str = "";
      string configurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
      TextWriterTraceListener watcher = (TextWriterTraceListener) Logging.m_Logger.Listeners["txtListener"];
      if (watcher != null)
      {
        StreamWriter writer = (StreamWriter) watcher.Writer;
        str = ((FileStream) writer.BaseStream).Name;
      }
      return str;
    }

    static Logging()
    {
      AppSettingsReader appSettingsReader = new AppSettingsReader();
      // Each setting is read in its own try, so a missing or invalid value keeps its default
      // without affecting the other setting.
      try
      {
        Logging.m_nMaxFileSize = Convert.ToInt32(appSettingsReader.GetValue("NetApiTxtListenerTraceFileSize", typeof (int)));
      }
      catch (Exception)
      {
      }
      try
      {
        Logging.m_bUserOnly = Convert.ToBoolean(appSettingsReader.GetValue("NetApiTraceUserOnly", typeof (bool)));
      }
      catch (Exception)
      {
      }
      // The file name is resolved before the first write so that CheckSize can measure the file.
      Logging.m_sLogFilename = Logging.GetLogFilename();
      string message = "\r\n" + "========================================================================\r\n" + "                        Logging Started \r\n" + "========================================================================\r\n" + "module  level       ID ThreadID   date       time      source    message\r\n" + "------------------------------------------------------------------------\r\n" + ("Logfile maximum size = " + Logging.m_nMaxFileSize.ToString() + "\r\n");
      // The banner goes straight to LoggerFlush, bypassing Log, so it has no thread or time prefix
      // and is written even in user-only mode unless the level filter drops Information.
      Logging.LoggerFlush(TraceEventType.Information, 0, message);
      Logging.Log(TraceLevel.Info, SvcEnum.Logger, 0, "");
      Logging.LogLibInfo();
    }

    /// <summary>
    /// Logs the full name and location of every assembly loaded in the current AppDomain at
    /// Verbose; when reading one throws, its exception message is appended instead and the loop
    /// goes on.
    /// </summary>
    private static void LogLibInfo()
    {
      Logging.Log(TraceLevel.Verbose, SvcEnum.Logger, 0, "Libraries loaded >>>>>>>>>");
      string str = "";
      foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
      {
        try
        {
          str = str + "\r\n   assemblyname = " + assembly.FullName;
          str = str + "\r\n   location = " + assembly.Location;
        }
        catch (Exception ex)
        {
          str += ex.Message;
        }
        str += "\r\n";
      }
      Logging.Log(TraceLevel.Verbose, SvcEnum.Logger, 0, str);
      Logging.Log(TraceLevel.Verbose, SvcEnum.Logger, 0, "Libraries loaded <<<<<<<<<<");
    }
  }
}
