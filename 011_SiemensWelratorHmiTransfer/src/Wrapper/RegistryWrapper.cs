using Microsoft.Win32;

namespace Siemens.Welrator.Hmi.Transfer.Wrapper
{
	/// <summary>
	/// Reads the registry, as ProcessWrapper starts processes: so that the callers can be given another one.
	/// </summary>
	internal class RegistryWrapper : IRegistryWrapper
	{
		public string LocalMachineKeyName
		{
			get { return Registry.LocalMachine.Name; }
		}

		public string ClassesRootKeyName
		{
			get { return Registry.ClassesRoot.Name; }
		}

		public object GetValue(string keyName, string valueName)
		{
			return Registry.GetValue(keyName, valueName, null);
		}

		public object GetValue(string keyName, string valueName, object defaultValue)
		{
			object value = Registry.GetValue(keyName, valueName, defaultValue);
			return value ?? defaultValue;
		}

		/// <summary>The server executable registered for a COM ProgID; null when the ProgID is not registered.</summary>
		public string GetLocalServer32FromProgID(string progID)
		{
			string clsid = GetValue(ClassesRootKeyName + "\\" + progID + "\\CLSID", string.Empty) as string;
			if (string.IsNullOrEmpty(clsid))
			{
				return null;
			}
			return GetValue(ClassesRootKeyName + "\\CLSID\\" + clsid + "\\LocalServer32", string.Empty) as string;
		}

		/// <summary>The registry key of a ProgID below HKEY_CLASSES_ROOT; null when it does not exist.</summary>
		internal static string GetSubKey(string progID)
		{
			using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(progID))
			{
				return key != null ? key.Name : null;
			}
		}
	}
}
