/*
 * Tests the consistency message catalogue and the check locator. The constructor clears
 * P011_INSTALL_DIR and Dispose restores the value held in the field, so every test in the class
 * runs between the two. The catalogue tests first validate and read the shipped message files.
 * They then point the meta directory at a temporary folder that holds one malformed file. The
 * locator tests register check plug-ins in a new working context and query them by interface and
 * mode. The last test creates the transaction check's nested registration through reflection and
 * reads the ids of the proxies it offers.
 */
using System.IO;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.SettingsService;
using System.Reflection;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Consistency.Public.Interfaces;
using Siemens.Welrator.Lang.Consistency.BlockInterface;
using Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck;
using Siemens.Welrator.Lang.Consistency.STL.Dlc;
using Siemens.Welrator.Lang.Consistency.Consistency;
using Siemens.Welrator.Lang.Consistency.MessageOverview;
using Siemens.Welrator.Lang.Consistency.BlockLogic.Model;
using Siemens.Welrator.PlcLanguages.Consistency;
using Xunit;

namespace Tests.Part013
{
    /// <summary>013: the consistency checks' message catalogue and the check locator.</summary>
    public class ChecksTests : System.IDisposable
    {
        // The catalogue's schema is read from the installation the program runs from; 011's host stand-in moves the
        // installation of the whole process to its example (P011_INSTALL_DIR), so these tests run without it.
        private readonly string m_InstallDir = System.Environment.GetEnvironmentVariable("P011_INSTALL_DIR");

        /// <summary>
        /// xUnit builds one instance per test, so this runs before every test here; setting null
        /// removes the variable from the process environment.
        /// </summary>
        public ChecksTests() { System.Environment.SetEnvironmentVariable("P011_INSTALL_DIR", null); }

        /// <summary>
        /// Restores the value captured when the field was initialised, so later tests that rely on
        /// P011_INSTALL_DIR see it again; if it was unset, null keeps it unset.
        /// </summary>
        public void Dispose() { System.Environment.SetEnvironmentVariable("P011_INSTALL_DIR", m_InstallDir); }

        [Fact]
        public void ShippedMessageCatalogueIsValidAndReadWithRepairReferences()
        {
            // Every catalogue file must pass validation; its errors, joined with semicolons,
            // become the failure text, so a broken file shows its faults in the test output.
            Assert.All(ConsistencyMessageMetaValidator.ValidateAll(), state => Assert.True(state.IsValid, string.Join("; ", state.Errors)));
            var messages = ConsistencyMessageReaderWithDetails.ReadMessages();
            // Single also proves that the pair of component id and local id is unique: message CP
            // 258 names CP256 as its repair message.
            var referring = messages.Single(m => m.ComponentId == "CP" && m.LocalId == 258);
            Assert.Equal("CP256", referring.RepairMessageFullId);
            Assert.True(referring.IsRepairable);
            // Being named as another message's repair message does not make CP 256 repairable
            // itself.
            Assert.False(messages.Single(m => m.ComponentId == "CP" && m.LocalId == 256).IsRepairable);
        }

        [Fact]
        public void CatalogueFileBreakingTheSchemaIsReportedWithItsLine()
        {
            string metaDirectory = PlatformEnvironment.MetaDirectory;
            // A GUID-named folder keeps repeated or parallel runs from sharing files.
            string root = Path.Combine(Path.GetTempPath(), "p013-meta-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "ConsistencyMessages"));
            File.WriteAllText(Path.Combine(root, "ConsistencyMessages", "Broken.xml"),
                "<ConsistencyMessages xmlns=\"http://www.vendor.example/2016/04/Welrator/ConsistencyMessages\">\n" +
                "  <Component productId=\"34\" id=\"XX\" scope=\"Test\"><Message><C class=\"Error\">no id</C></Message></Component>\n</ConsistencyMessages>");
            try
            {
                // MetaDirectory is process-wide state, so its old value is saved first and put
                // back in finally, even when an assert fails; the new root is given with a
                // trailing separator.
                PlatformEnvironment.MetaDirectory = root + Path.DirectorySeparatorChar;
                // With the meta root replaced, ValidateAll sees exactly the one file written
                // above.
                var state = Assert.Single(ConsistencyMessageMetaValidator.ValidateAll());
                Assert.False(state.IsValid);
                Assert.StartsWith("Line 2,", Assert.Single(state.Errors));
            }
            finally
            {
                PlatformEnvironment.MetaDirectory = metaDirectory;
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void LocatorLoadsChecksByInterfaceLessThoseExcludedForTheMode()
        {
            var settings = new MemorySettingsService();
            var context = new WorkingContext(true, WorkingContextEnvironment.Default, "Project");
            context.AddCommonService<ISettingsService>(settings);
            // MxCheckAndRepair is registered for both check interfaces and BICheckAndRepair for
            // ICheckObject only, which is why the counts below differ per interface.
            context.RegisterDlc(typeof(MxCheckAndRepair).FullName, () => new MxCheckAndRepair(), DlcMode.Singleton, typeof(ICheckObject), typeof(ICheckOnTransaction));
            context.RegisterDlc(typeof(BICheckAndRepair).FullName, () => new BICheckAndRepair(), DlcMode.Singleton, typeof(ICheckObject));
            // The exclude setting holds the full type name of BICheckAndRepair under the key of
            // the IECPLCheckConsistency mode.
            settings.SetValue(@"Welrator/Lang/Consistency/IECPLCheckConsistencyExlcudes", typeof(BICheckAndRepair).FullName);
            var locator = new CheckLocator(settings, ((IWorkingContext)context).DlcManager);

            // FindChecks ignores the excludes and returns both registrations.
            Assert.Equal(2, locator.FindChecks(typeof(ICheckObject)).Count);
            // In IECPL mode the exclude drops BICheckAndRepair, while PECheckConsistency mode does
            // not read that key and still loads both.
            Assert.IsType<MxCheckAndRepair>(Assert.Single(locator.LoadChecksWithoutExcludes<ICheckObject>(CheckConsistencyModes.IECPLCheckConsistency)));
            Assert.Equal(2, locator.LoadChecksWithoutExcludes<ICheckObject>(CheckConsistencyModes.PECheckConsistency).Count);
            // LoadChecks applies no mode filter; only MxCheckAndRepair was registered for
            // ICheckOnTransaction.
            Assert.IsType<MxCheckAndRepair>(Assert.Single(locator.LoadChecks<ICheckOnTransaction>()));
        }

        [Fact]
        public void TransactionChecksAreOfferedAsLowAndHighLevelProxiesPerCatalogueSelection()
        {
            var context = new WorkingContext(true, WorkingContextEnvironment.Default, "Project");
            context.AddCommonService<ISettingsService>(new MemorySettingsService());
            context.AddCommonService<ICommandProcessor>(new CommandProcessor(context));
            context.RegisterDlc(DlcIds.Platform.ObjectFrame.CorePersistence, () => new StandInCorePersistence(), DlcMode.Singleton);
            // STLCheckImplDetailsDlc is the only registration for ICheckOnTransaction, so the
            // proxies below all come from it.
            context.RegisterDlc(typeof(STLCheckImplDetailsDlc).FullName, () => new STLCheckImplDetailsDlc(), DlcMode.Singleton, typeof(ICheckObject), typeof(ICheckOnTransaction));
            // The registration is a non-public nested type named Dlc, so it is found by reflection
            // and created with nonPublic set to true; Attach hands it the context.
            var registration = (IDlc)System.Activator.CreateInstance(typeof(TransactionConsistencyCheck).GetNestedType("Dlc", BindingFlags.NonPublic), true);
            registration.Attach(context);

            // Each offered proxy's id is read through its DynamicCheckId property by reflection.
            var ids = ((ICheckRegistration)registration).GetChecks().Select(c => (string)c.GetType().GetProperty("DynamicCheckId").GetValue(c, null)).ToList();

            // One transaction check yields two proxies, the low-level one (.LL) first and the
            // high-level one (.HL) second, and both ids hold the .CRTA.CP. segment.
            Assert.Equal(2, ids.Count);
            Assert.All(ids, id => Assert.Contains(".CRTA.CP.", id));
            Assert.EndsWith(".LL", ids[0]);
            Assert.EndsWith(".HL", ids[1]);
        }
    }
}
