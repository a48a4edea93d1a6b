using Xunit;

namespace Tests.Part014
{
    /// <summary>014 explains a compare state by the project versions of the offline PLC and the PLC device it is paired with.</summary>
    public class StateExplanationTests
    {
        [Theory]
        [InlineData("15.1.0", "16.0.0", "OfflineLessThanOnline")]
        [InlineData("16.0.0", "16.0.0", "OfflineEqualToOnline")]
        [InlineData("17.0.0", "16.0.0", "OfflineGreaterThanOnline")]
        [InlineData("16.0.0", null, "Unknown")]
        [InlineData("16.0", "16.0.0", "OfflineEqualToOnline")]
        public void ExplanationFollowsProjectVersionsOfPlcAndDevice(string offline, string online, string explanation)
        {
            Assert.Equal(explanation, Start.Part014.StateExplanation(offline, online).ToString());
        }
    }
}
