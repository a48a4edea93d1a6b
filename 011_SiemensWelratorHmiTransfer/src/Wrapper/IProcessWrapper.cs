using System.Diagnostics;

namespace Siemens.Welrator.Hmi.Transfer.Wrapper
{
	/// <summary>
	/// Wraps process lookup, start and stop behind an interface so that calls to
	/// System.Diagnostics.Process can be replaced.
	/// </summary>
	internal interface IProcessWrapper
	{
		/// <summary>
		/// Gets processes by name
		/// </summary>
		Process[] GetProcessesByName(string processName);

		/// <summary>
		/// Gets the first or default process by name
		/// </summary>
		Process GetProcessByName(string processName);
		
		/// <summary>
		/// Starts the process with the specified name.
		/// </summary>
		/// <param name="fileName">FileName to be started.</param>
		/// <returns>Default process</returns>
		Process StartProcess(string fileName);

		/// <summary>
		/// Executes a program.
		/// </summary>
		/// <param name="fileName">FileName to be executed.</param>
		/// <param name="useShellExecution">true to use shell execution; otherwise, false.</param>
		/// <param name="arguments">Arguments to run with.</param>
		/// <param name="errorDialog">true to show error dialog; otherwise, false.</param>
		/// <param name="waitForExit">true to wait for process exit; otherwise, don't wait.</param>
		void StartProcess(string fileName, bool useShellExecution, string arguments, bool errorDialog, bool waitForExit);

		/// <summary>
		/// Starts a process without waiting for the process to exit.
		/// </summary>
		/// <param name="fileName">FileName to be executed.</param>
		/// <param name="useShellExecution">true to use shell execution; otherwise, false.</param>
		/// <param name="arguments">Arguments to run with.</param>
		/// <param name="errorDialog">true to show error dialog; otherwise, false.</param>
		/// <returns>process</returns>
		Process StartProcess(string fileName, bool useShellExecution, string arguments, bool errorDialog);

		/// <summary>
		/// Compares a process with a runnning process in the system, to see if is currently running.
		/// </summary>
		/// <param name="process">process to be compared with</param>
		/// <returns>true if is running, false otherwise</returns>
		bool IsRunning(Process process);

		/// <summary>
		/// Stops the process
		/// </summary>
		/// <param name="process">Process to be stopped</param>
		void StopProcess(Process process);
	}
}
