using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame.ConsistencyService;
using Siemens.Welrator.PlcLanguages.Utilities;

namespace Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck
{
   /// <summary>
   /// Provides a list of ids of checks which shall have already been completed before a check on a CoreObject is performed.
   /// </summary>
   /// <remarks>
   /// In particular the TransactionConsistencyCheckProxy checks whether those checks have already finished successfully
   /// before the TransactionConsistencyCheck is started. This class is not thread-safe.
   /// See C# LanguageConsistency implementations of ICheckDependencyProvider for more information.
   /// </remarks>
    internal class DependencyProvider : ICheckDependencyProvider
    {
       private static ICheckDependencyProvider s_NoDependencyProvider;

       private readonly List<string> m_CheckIds = new List<string>();

        public static ICheckDependencyProvider Empty
        {
            get
            {
                // Created lazily and shared, so all callers get the same empty instance.
                return LazyValue.Get(ref s_NoDependencyProvider, () => new NoDependencyProvider());
            }
        }

        public IEnumerable<string> DependentCheckIds { get { return m_CheckIds; } }

        public void AddDependee(string checkId)
        {
            m_CheckIds.Add(checkId);
        }

        private class NoDependencyProvider : ICheckDependencyProvider
        {
            public IEnumerable<string> DependentCheckIds { get { return Enumerable.Empty<string>(); } }
        }
    }
}
