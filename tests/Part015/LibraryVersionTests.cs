/*
 * Checks the per-PLC library version store. A version stored for a library GUID on one PLC is read
 * back there but not on a second PLC, and a visualization version is reported even before anything
 * is stored. While a compile is flagged as running, storing throws the block logic exception and
 * leaves nothing stored.
 */
using System;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Xunit;

namespace Tests.Part015
{
    /// <summary>015: library versions per PLC, kept in each PLC's program information.</summary>
    public class LibraryVersionTests
    {
        static readonly Guid Library = new Guid("0DE300C4-F8C2-44D8-9CD8-97CE98037571");

        [Fact]
        public void AStoredLibraryVersionBelongsToItsPlc()
        {
            ICoreObject plc;
            var context = Start.Part015.CreateProject("S71500", out plc);
            ICoreObject other = Start.Part015.AddPlc(context, "PLC_2", "S71500");
            var versions = (LibraryVersionService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryVersionService");
            Assert.Equal("S71500", LCSDefines.GetLibraryPLCFamily(plc));
            Assert.Null(versions.GetStoredLibDisplayVersionByLibGuid(plc, Library));
            // Unlike the stored version, the visualization version is already V1.0 before anything
            // has been stored.
            Assert.Equal("V1.0", versions.GetVisualizationLibDisplayVersionByLibGuid(plc, Library));

            versions.StoreLibDisplayVersionForLibGuid(plc, Library, "V1.0", true);
            Assert.Equal("V1.0", versions.GetStoredLibDisplayVersionByLibGuid(plc, Library));
            Assert.Null(versions.GetStoredLibDisplayVersionByLibGuid(other, Library));
        }

        [Fact]
        public void NoVersionIsStoredWhileTheProjectCompiles()
        {
            ICoreObject plc;
            var context = Start.Part015.CreateProject("S71500", out plc);
            ((Siemens.Welrator.PlcLanguages.Bootstrap.StandInCompileCommands)context.Load("Siemens.Automation.DomainServices.CompileService.CompileCommands")).CompileIsRunning = true;
            var versions = (LibraryVersionService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryVersionService");
            // The expected exception type is found by its full name in the service's assembly. It
            // must match exactly, because Assert.Throws does not accept derived types.
            Assert.Throws(typeof(LibraryVersionService).Assembly.GetType("Siemens.Welrator.PlcLanguages.BlockLogic.BlockLogicException"), () => versions.StoreLibDisplayVersionForLibGuid(plc, Library, "V1.0", true));
            Assert.Null(versions.GetStoredLibDisplayVersionByLibGuid(plc, Library));
        }
    }
}
