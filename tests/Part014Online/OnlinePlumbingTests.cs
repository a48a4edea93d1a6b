/*
 * Checks two online helpers through the text lines they return. One is how a failure of a given
 * kind is written as a message into the project's feedback. The other is which target info
 * provider a device scope selects, and which versions and hardware data that provider reports.
 */
using Xunit;

namespace Tests.Part014Online
{
    /// <summary>014's online plumbing: failures reported into the project's feedback, target info read from the PLC device.</summary>
    public class OnlinePlumbingTests
    {
        [Fact]
        public void OnlineFailuresAreLoggedInTheProjectsFeedbackService()
        {
            // A connection failure keeps the caller's two codes and is marked Synchronous. A
            // legitimation failure passed without codes gets fixed codes and is marked Analysing.
            Assert.Equal(new[] { "message 140 5 Synchronous" }, Start.Part014Online.OnlineFeedback("connection", "140", "5"));
            Assert.Equal(new[] { "message 140 53825 Analysing" }, Start.Part014Online.OnlineFeedback("legitimation"));
            Assert.Equal(new[] { "message OMS OMS_NOT_FOUND Synchronous" }, Start.Part014Online.OnlineFeedback("oms", "OMS_NOT_FOUND"));
        }

        [Fact]
        public void TargetInfoProviderIsChosenByTheDevicesScopeAndReadsItsVersionFromTheDevice()
        {
            // With a null version, the life list provider reports VersionNotCompatible and lists
            // both minimal and maximal supported versions. The online provider lists only the
            // minimum.
            Assert.Equal(new[] { "provider LifeListTargetInfoDataProvider", "compatibility version VersionNotCompatible",
                "minimal supported version 21.0.0.0", "maximal supported version 21.0.0.0",
                "hardware CPU-A 2.9, order number ORD-0001, firmware V2.9.1" }, Start.Part014Online.TargetInfo("lifelist", null));
            Assert.Equal(new[] { "provider OnlineTargetInfoDataProvider", "compatibility version 2.9.1.0", "minimal supported version VersionWinAC2010SP3",
                "hardware CPU-A 2.9, order number ORD-0001, firmware V2.9.1" },
                Start.Part014Online.TargetInfo("online", "2.9.1.0"));
            // a memory card: its session's proxy is asked first, the hardware is the card's PLC configuration
            Assert.Equal(new[] { "provider CardReaderTargetInfoDataProvider", "compatibility version 2.9.1.0", "minimal supported version VersionWinAC2010SP3",
                "hardware CPU-A 2.9, order number ORD-0001, firmware V2.9.1" }, Start.Part014Online.TargetInfo("cardreader", "2.9.1.0"));
        }
    }
}
