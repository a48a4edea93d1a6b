using System;
using System.Xml;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Xunit;

namespace Tests.Part015
{
    /// <summary>015: the PLC library service exports the library versions stored on a PLC, signed.</summary>
    public class ExportTests
    {
        [Fact]
        public void TheExportCarriesTheFamilyAndTheStoredLibraryVersionsAndIsSigned()
        {
            ICoreObject plc;
            var context = Start.Part015.CreateProject("S71500", out plc);
            var versions = (LibraryVersionService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryVersionService");
            versions.StoreLibDisplayVersionForLibGuid(plc, Guid.Parse("0DE300C4-F8C2-44D8-9CD8-97CE98037571"), "V1.0", true);

            string xml = Start.Part015.ExportLibraryVersions(context, plc);

            int signature = xml.LastIndexOf("<!--SHA256:", StringComparison.Ordinal);
            Assert.True(signature > 0);
            var doc = new XmlDocument();
            doc.LoadXml(xml.Substring(0, signature));
            Assert.Equal("S71500", doc.DocumentElement.GetAttribute("PlcFamily"));
            Assert.Equal(new[] { "ElementVersions", "LibraryVersions", "LibraryElements" }, Array.ConvertAll(new[] { 0, 1, 2 }, i => doc.DocumentElement.ChildNodes[i].Name));
            Assert.Equal("V1.0", ((XmlElement)doc.SelectSingleNode("//LibraryVersions/Library[@LibGuid='0DE300C4-F8C2-44D8-9CD8-97CE98037571']")).GetAttribute("DisplayVersion"));
        }
    }
}
