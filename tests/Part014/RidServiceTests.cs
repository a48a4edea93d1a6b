/*
 * Checks which runtime-id service the factory returns for a language level and the hardware OB
 * flag, and how each service decodes the same FB id.
 */
using Siemens.Welrator.PlcLanguages.Online.RidService;
using Xunit;

namespace Tests.Part014
{
    /// <summary>014 picks the runtime-id scheme by the controller's language level and its hardware OBs.</summary>
    public class RidServiceTests
    {
        /// <summary>
        /// Level 11.0 gets V1, 15.0 gets V2, and 15.0 with the flag set gets V3. The block class
        /// name that each one reports differs.
        /// </summary>
        [Theory]
        [InlineData("11.0", false, "RidServiceV1", "NotLinkable")]
        [InlineData("15.0", false, "RidServiceV2", "FB_Block")]
        [InlineData("15.0", true, "RidServiceV3", "FB")]
        public void FactoryPicksSchemeByLanguageLevelAndHardwareOBs(string level, bool standardRid, string scheme, string fbClass)
        {
            IRidService service = Start.Part014.RidService(level, standardRid);
            // Every scheme decodes the same raw id. All three yield block number 23 and the same
            // configured type id; only the block class differs.
            var fb23 = new OnlineRid(0x8A120017u);

            Assert.Equal(scheme, service.GetType().Name);
            Assert.Equal(fbClass, service.GetBlockTypeFromRid(fb23).ToString());
            Assert.Equal(23, service.GetBlockNumberFromRid(fb23));
            Assert.Equal(0x93000017u, (uint)service.GetConfiguredTypeRid(fb23));
        }
    }
}
