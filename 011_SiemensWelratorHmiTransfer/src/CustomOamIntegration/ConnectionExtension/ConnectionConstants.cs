/*
 * Fixed identifier strings for four variants of the HMI SCS connection extension, kept in one
 * static class so every caller compares against the same literal values.
 */
namespace Siemens.Welrator.Hmi.Transfer.CustomOamIntegration.ConnectionExtension
{
    /// <summary>
    /// Defines class ConnectionConstants
    /// </summary>
    internal static class ConnectionConstants
    {
        /// <summary>
        /// Base identifier; each of the other three constants is this same string with a suffix
        /// appended.
        /// </summary>
        internal const string s_HmiScsConnectionExtensionId = @"Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiScsConnectionExtension";

        internal const string s_HmiScsConnectionExtensionRtId = @"Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiScsConnectionExtensionRT";

        internal const string s_HmiScsConnectionExtensionUnifiedComfortId = @"Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiScsConnectionExtensionUnifiedComfort";

        internal const string s_HmiScsConnectionExtensionStationRtId = @"Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiScsConnectionExtensionStationRT";
    }
}
