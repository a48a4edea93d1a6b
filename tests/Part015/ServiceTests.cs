using System;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Xunit;

namespace Tests.Part015
{
    /// <summary>015: the PLC library service's jobs on a PLC.</summary>
    public class ServiceTests
    {
        static readonly Guid Timer = new Guid("0DE300C4-F8C2-44D8-9CD8-97CE98037571");

        [Fact]
        public void AnUpdateToTheLatestVersionsResetsThePlcsVersionsAndTellsTheDlcsThatFollowIt()
        {
            ICoreObject plc;
            var context = Start.Part015.CreateProject("S71500", out plc);
            var versions = (LibraryVersionService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryVersionService");
            versions.StoreLibDisplayVersionForLibGuid(plc, Timer, "V1.0", true);
            var provider = (Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.LibraryVersionProvider)context.Load("Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased.LibraryVersionProvider");
            int resets = 0;
            provider.LibraryTargetReset += (sender, e) => resets++;

            CommandResult result = ((PLCLibraryService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService")).UpdatePlcToLatestVersion(plc);

            Assert.Equal(CommandReturnCodes.Ok, result.ReturnCode);
            Assert.Null(versions.GetStoredLibDisplayVersionByLibGuid(plc, Timer));
            Assert.Equal(1, resets);
        }
    }
}
