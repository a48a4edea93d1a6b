// Own types (Siemens.Welrator.Lang.Consistency.Settings): the consistency settings as the settings controls write them.
using System;
using System.Collections.Generic;
using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.Settings
{
    public partial class ConsistencySettings
    {
        /// <summary>
        /// Every excludes key is this root followed by a name that depends on the mode.
        /// </summary>
        private const string SettingsRoot = @"Welrator/Lang/Consistency/";

        /// <summary>The ids of the check DLCs excluded for a mode, as the detailed settings control stores them (";"-separated, under its "…Exlcudes" keys).</summary>
        public static IReadOnlyCollection<string> GetExcludedDLCs(ISettingsService settingsService, CheckConsistencyModes checkConsistencyMode)
        {
            string key = GetExcludesKey(checkConsistencyMode);
            // If the mode has no excludes key, or its key was never written, the result is an
            // empty collection, never null.
            if (key == null || !settingsService.SettingExists(key))
            {
                return new string[0];
            }
            // A stored null is treated as empty. RemoveEmptyEntries drops blank parts, so "a;;b;"
            // gives the two ids a and b, and an empty value gives none. Repeated ids are kept.
            return (settingsService.GetValue<string>(key) ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static string GetExcludesKey(CheckConsistencyModes mode)
        {
            switch (mode)
            {
                case CheckConsistencyModes.IECPLCheckConsistency: return SettingsRoot + "IECPLCheckConsistencyExlcudes";
                case CheckConsistencyModes.PECheckConsistency: return SettingsRoot + "PECheckConsistencyExlcudes";
                case CheckConsistencyModes.CheckOnCompile:
                case CheckConsistencyModes.CheckOnFlush:
                case CheckConsistencyModes.CheckOnMake:
                case CheckConsistencyModes.CheckOnMigrate:
                // These five modes share one key pattern with the mode's enum name in the middle.
                // For CheckOnMake the key is the root plus
                // "IECPLDeveloperChecksCheckOnMakeExlcudes".
                case CheckConsistencyModes.CheckOnUpgrade: return SettingsRoot + "IECPLDeveloperChecks" + mode + "Exlcudes";
                // Any other mode has no key, and the caller then returns an empty collection.
                default: return null;
            }
        }

    }
}
