namespace Siemens.Welrator.Hmi.Transfer.Wrapper
{
	/// <summary>
	/// Interface of RegistryWrapper.
	/// </summary>
	internal interface IRegistryWrapper
	{
		/// <summary>
		/// Path name of the registry key for local machine.
		/// </summary>
		string LocalMachineKeyName { get; }

		/// <summary>
		/// Path name of the registry key for ClassesRoot.
		/// </summary>
		string ClassesRootKeyName {get;}

		/// <summary>
		/// Retrieves the value associated with the specified name in the specified registry key.
		/// </summary>
		/// <param name="keyName">The full registry path of the key to open <see cref="Microsoft.Win32.RegistryKey"/>.</param>
		/// <param name="valueName">The name of the value to retrieve.</param>
		/// <returns>The value associated with name, or null if name does not exist.</returns>
		object GetValue(string keyName, string valueName);

		/// <summary>
		/// Retrieves the value associated with the specified name in the specified registry key.
		/// </summary>
		/// <param name="keyName">The full registry path of the key to open <see cref="Microsoft.Win32.RegistryKey"/>.</param>
		/// <param name="valueName">The name of the value to retrieve.</param>
		/// <param name="defaultValue">The default value to return if the requested value does not exist.</param>
		/// <returns>The value associated with name, or <paramref name="defaultValue"/> if name does not exist.</returns>
		object GetValue(string keyName, string valueName, object defaultValue);

		/// <summary>
		/// Return the LocalServer32 path of a program id.
		/// </summary>
		/// <param name="progID">Programm Id defined in Registry e.g. WinCCRTSimulator.Application </param>
        /// <returns>The Path specified in the corresponding registry </returns>
        string GetLocalServer32FromProgID(string progID);
	}
}
