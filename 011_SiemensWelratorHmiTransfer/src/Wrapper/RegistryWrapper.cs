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

		string IRegistryWrapper.GetLocalServer32FromProgID(string progID)
		{
			return GetLocalServer32FromProgID(progID);
		}

		/// <summary>The server executable registered for a COM ProgID; null when the ProgID is not registered.</summary>
		internal static string GetLocalServer32FromProgID(string progID)
		{
			string classesRoot = Registry.ClassesRoot.Name;
			string clsid = Registry.GetValue(classesRoot + "\\" + progID + "\\CLSID", string.Empty, null) as string;
			if (string.IsNullOrEmpty(clsid))
			{
				return null;
			}
			return Registry.GetValue(classesRoot + "\\CLSID\\" + clsid + "\\LocalServer32", string.Empty, null) as string;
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
