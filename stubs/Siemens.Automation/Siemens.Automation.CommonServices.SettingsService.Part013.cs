// Stand-in for the engineering host framework (Siemens.Automation.CommonServices.SettingsService): the settings service, kept in memory.
using System.Collections.Generic;

namespace Siemens.Automation.CommonServices.SettingsService
{
    public partial interface ISettingsService
    {
        T GetValue<T>(string settingsPath);
        bool SettingExists(string settingsPath);
        void SetValue<T>(string settingsPath, T value);
    }

    /// <summary>Settings by path, held in memory (the host keeps them in its settings store).</summary>
    public partial class MemorySettingsService : ISettingsService
    {
        private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();

        public T GetValue<T>(string settingsPath)
        {
            object value;
            return m_Values.TryGetValue(settingsPath, out value) ? (T)value : default(T);
        }

        public bool SettingExists(string settingsPath) { return m_Values.ContainsKey(settingsPath); }

        public void SetValue<T>(string settingsPath, T value) { m_Values[settingsPath] = value; }

    }
}
