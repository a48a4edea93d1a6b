/*
 * Finds consistency checks registered with the DLC manager under an interface's full name, loads
 * each one by its service id, and returns only those whose loaded object implements the requested
 * check interface. LoadChecks loads every registered check, while LoadChecksWithoutExcludes first
 * reads the excluded service ids for a consistency mode from settings and skips them before
 * loading. FindChecks only reads meta information and never loads a check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Automation.Basics;
using Siemens.Welrator.Lang.Consistency.Settings;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.Consistency
{
    internal class CheckLocator : ICheckLocator
    {
        private readonly ISettingsService m_SettingsService;
        private readonly IDlcManager m_DlcManager;

        /// <summary>
        /// Both dependencies are required and rejected up front, so the loading methods can use
        /// them without null checks.
        /// </summary>
        public CheckLocator([NotNull] ISettingsService settingsService, [NotNull] IDlcManager dlcManager)
        {
            if (settingsService == null) throw new ArgumentNullException(nameof(settingsService));
            if (dlcManager == null) throw new ArgumentNullException(nameof(dlcManager));
            m_SettingsService = settingsService;
            m_DlcManager = dlcManager;
        }

        public IReadOnlyCollection<TCheckInterface> LoadChecks<TCheckInterface>()
            where TCheckInterface : IConsistencyProvider
        {
            var foundChecks = FindChecks(typeof(TCheckInterface));
            return GetEnabledDLCsForCheck<TCheckInterface>(m_DlcManager, foundChecks, Enumerable.Empty<string>());
        }

        public IReadOnlyCollection<TCheckInterface> LoadChecksWithoutExcludes<TCheckInterface>(
            CheckConsistencyModes checkConsistencyMode) where TCheckInterface : IConsistencyProvider
        {
            var excludeChecks = GetExcludedChecks(checkConsistencyMode);
            var foundChecks = FindChecks(typeof(TCheckInterface));
            return GetEnabledDLCsForCheck<TCheckInterface>(m_DlcManager, foundChecks, excludeChecks);
        }

        public IReadOnlyCollection<string> FindChecks(Type checkInterface)
        {
            var foundChecks = new List<string>();
            // Each meta info whose interface ids include the given full name contributes its
            // ServiceId; the resulting list keeps the manager's order.
            foreach (var item in GetMetaInfo(m_DlcManager, checkInterface.FullName))
            {
                foundChecks.Add(item.ServiceId);
            }

            return foundChecks;
        }

        private IReadOnlyCollection<string> GetExcludedChecks(CheckConsistencyModes checkConsistencyMode)
        {
            return ConsistencySettings.GetExcludedDLCs(m_SettingsService, checkConsistencyMode);
        }

        private static IEnumerable<IDlcMetaInfo> GetMetaInfo(IDlcManager dlcManager, string interfaceName)
        {
            var filter = new DlcLoadFilter
            {
                InterfaceIds = new[] {interfaceName}
            };

            return dlcManager.FindDlcMetaInfos(filter);
        }

        private static IReadOnlyCollection<TCheckInterface> GetEnabledDLCsForCheck<TCheckInterface>(
            IDlcManager dlcManager, IEnumerable<string> foundChecks, IEnumerable<string> excludedChecks)
        {
            // A set gives constant-time lookups, and duplicate excluded ids collapse harmlessly.
            var excludedCheckSet = new HashSet<string>(excludedChecks);
            var checks = new List<TCheckInterface>();
            foreach (var foundCheckName in foundChecks)
            {
                // Excluded ids are skipped before Load is called, so excluded checks are never
                // instantiated.
                if (!excludedCheckSet.Contains(foundCheckName))
                {
                    var dlcCheck = dlcManager.Load(foundCheckName);
                    // A loaded object that does not implement TCheckInterface is dropped, so the
                    // result can be shorter than the found list. For example, found {A, B, C} with
                    // B excluded loads A and C, and if C is not a TCheckInterface only [A] is
                    // returned.
                    if (dlcCheck is TCheckInterface)
                    {
                        var check = (TCheckInterface) dlcCheck;
                        checks.Add(check);
                    }
                }
            }

            return checks;
        }
    }
}
