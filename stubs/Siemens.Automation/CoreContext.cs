// Stand-in (part 014): the project languages of a core context (the default language and the cultures the project uses) and its
// model change notifications.
using System.Collections.Generic;
using System.Globalization;

namespace Siemens.Automation.ObjectFrame
{
    public partial interface ICoreContext
    {
        CultureInfo DefaultLanguage { get; }
        dynamic GetCultureManager();
    }
}

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreContext
    {
        private readonly StandInCultureManager m_Cultures = new StandInCultureManager();

        /// <summary>The project language (the first used culture).</summary>
        public CultureInfo DefaultLanguage { get { return m_Cultures.Used.Count > 0 ? m_Cultures.Used[0] : CultureInfo.InvariantCulture; } }

        public StandInCultureManager GetCultureManager() { return m_Cultures; }

        /// <summary>The types a model type is declared to derive from (none for a type not declared).</summary>
        internal static string[] BaseTypeNamesOf(string typeName)
        {
            string[] bases;
            lock (s_BaseTypeNames)
                return s_BaseTypeNames.TryGetValue(typeName, out bases) ? bases : new string[0];
        }

        /// <summary>The model change notifications of the project store the context belongs to.</summary>
        public object GetNotificationService()
        {
            var store = WorkingContext == null ? null : WorkingContext.GetCorePersistence() as System.IServiceProvider;
            return store == null ? null : store.GetService(typeof(Siemens.Automation.ObjectFrame.Notification.INotificationService));
        }
    }

    /// <summary>The cultures a project uses.</summary>
    public sealed class StandInCultureManager
    {
        internal readonly List<CultureInfo> Used = new List<CultureInfo>();

        public void AddUsedCulture(CultureInfo culture) { if (!Used.Contains(culture)) Used.Add(culture); }

        public List<CultureInfo> GetUsedCultures() { return new List<CultureInfo>(Used); }
    }
}
