/*
 * Puts System.Diagnostics.Process behind IProcessWrapper, mostly through explicit interface
 * members that forward to Process or to static helpers. Starting through a ProcessStartInfo logs
 * the command line first. For a non-administrator on Windows major version 6 or later, it switches
 * to shell execution. It returns null when the start fails with a Win32Exception or the process
 * has already exited. StopProcess only asks a running process to close its main window, and it
 * logs rather than rethrows errors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using Siemens.Automation.Basics.ExceptionHandling;

namespace Siemens.Welrator.Hmi.Transfer.Wrapper
{
	class ProcessWrapper : IProcessWrapper
	{
		internal static Process[] GetProcessesByName(string processName)
		{
			return Process.GetProcessesByName(processName);
		}
		internal static IEnumerable<Process> GetProcessesStartingWith(String processName)
		{
			// Prefix match is case-sensitive and sees every process on the machine; a process that ends while the list is
			// read has no name any more and is left out.
			return Process.GetProcesses().Where( l => { try { return l.ProcessName.StartsWith(processName); } catch (InvalidOperationException) { return false; } });
		}
		Process[] IProcessWrapper.GetProcessesByName(string processName)
		{
			return ProcessWrapper.GetProcessesByName(processName);
		}

		/// <summary>
		/// Takes the first entry of the name lookup, or returns null when no process has that name.
		/// </summary>
		Process IProcessWrapper.GetProcessByName(string processName)
		{
			Process process = null;
			Process[] processes = ((IProcessWrapper)this).GetProcessesByName(processName);
			if (processes.Length > 0)
			{
				process = processes[0];
			}
			return process;
		}

		Process IProcessWrapper.StartProcess(string fileName)
		{
			return Process.Start(fileName);
		}
		/// <summary>
		/// This overload bypasses the private StartProcess: nothing is logged, the caller's
		/// UseShellExecute is kept, exceptions propagate, and with waitForExit the call blocks
		/// until the process ends.
		/// </summary>
		void IProcessWrapper.StartProcess(string fileName, bool useShellExecution, string arguments, bool errorDialog, bool waitForExit)
		{
			Process process = new Process();
			process.StartInfo.FileName = fileName;
			process.StartInfo.UseShellExecute = useShellExecution;
			process.StartInfo.Arguments = arguments;
			process.StartInfo.ErrorDialog = errorDialog;
			process.Start();
			if (waitForExit)
			{
				process.WaitForExit();
			}
		}
		Process IProcessWrapper.StartProcess(string fileName, bool useShellExecution, string arguments, bool errorDialog)
		{
			ProcessStartInfo startInfo = new ProcessStartInfo();
			startInfo.FileName = fileName;
			startInfo.UseShellExecute = useShellExecution;
			startInfo.Arguments = arguments;
			startInfo.ErrorDialog = errorDialog;
			return StartProcess(startInfo);
		}
		bool IProcessWrapper.IsRunning(Process process)
		{
			if (process == null)
			{
				throw new ArgumentNullException("process");
			}
			return (!process.HasExited);
		}
		/// <summary>
		/// CloseMainWindow only requests a close, so the process may keep running; its return value
		/// is ignored.
		/// </summary>
		void IProcessWrapper.StopProcess(Process process)
		{
			if (process == null)
			{
				throw new ArgumentNullException("process");
			}
			if (((IProcessWrapper)this).IsRunning(process))
			{
				try
				{
					process.CloseMainWindow();
				}
				catch (Win32Exception win32ex)
				{
					DownloadUtils.WriteLog(win32ex.Message);
				}
				catch (InvalidOperationException ioex)
				{
					DownloadUtils.WriteLog(ioex.Message);
				}
			}
		}
		#region private stuff
		private Process StartProcess(ProcessStartInfo processStartInfo)
		{
			Process newProcess = null;
			try
			{
                string commandLine = processStartInfo.FileName + " " + processStartInfo.Arguments;
                DownloadUtils.WriteLog("Starting process: " + commandLine);
                // Version major 6 or later means Windows Vista onward; in that case, a
                // non-administrator always starts through the shell, whatever the caller asked
                // for.
                if ((!IsAdmin()) && (Environment.OSVersion.Version.Major >= 6))
				{
					processStartInfo.UseShellExecute = true;
				}
				newProcess = Process.Start(processStartInfo);
				// A process that exits between Start and this check is reported as null, the same
				// as a failed start; only Win32Exception is caught here.
				if (newProcess != null && !(((IProcessWrapper)this).IsRunning(newProcess)))
				{
					newProcess = null;
				}
			}
			catch (Win32Exception win32ex)
			{
				DownloadUtils.WriteLog(win32ex.Message);
				newProcess = null;
			}
			return newProcess;
		}
		private bool IsAdmin()
		{
			var identity = System.Security.Principal.WindowsIdentity.GetCurrent();
			// Without a current identity the caller is treated as a non-administrator.
			if (identity == null)
			{
				return false;
			}
			var principal = new System.Security.Principal.WindowsPrincipal(identity);
			return principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
		}
		#endregion
	}
}
