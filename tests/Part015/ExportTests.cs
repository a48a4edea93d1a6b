/*
 * Stores a library display version and freezes a library element version on a PLC, then exports
 * the stored versions as XML. The export ends with a SHA256 comment, which the first test strips
 * before checking the family attribute, child order and stored values. A second test imports the
 * byte form into another PLC. A copy with one flipped bit is refused, while the untouched copy
 * yields the same export as the source.
 */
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
        public void TheExportCarriesTheFamilyAndTheStoredLibraryAndElementVersionsAndIsSigned()
        {
            ICoreObject plc;
            var context = Start.Part015.CreateProject("S71500", out plc);
            var versions = (LibraryVersionService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryVersionService");
            versions.StoreLibDisplayVersionForLibGuid(plc, Guid.Parse("0DE300C4-F8C2-44D8-9CD8-97CE98037571"), "V1.0", true);
            var content = (LibraryContentService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryContentService");
            // The type and version GUIDs are passed in lower case here but come back in upper case
            // in the export.
            content.FreezeLibAndElementVersion(plc, Guid.Parse("6b0c1b43-7c4c-4b0d-9a0e-2f3b1c9d0a11"), Guid.Parse("0b7d6f1e-3a52-4c0b-8e3f-1a2b3c4d5e61"), true);

            string xml = Start.Part015.ExportLibraryVersions(context, plc);

            // The signature is the last SHA256 comment, and everything before it must still parse
            // as XML on its own.
            int signature = xml.LastIndexOf("<!--SHA256:", StringComparison.Ordinal);
            Assert.True(signature > 0);
            var doc = new XmlDocument();
            doc.LoadXml(xml.Substring(0, signature));
            Assert.Equal("S71500", doc.DocumentElement.GetAttribute("PlcFamily"));
            // Element versions come first, then library versions, then library elements; only
            // these first three children are checked.
            Assert.Equal(new[] { "ElementVersions", "LibraryVersions", "LibraryElements" }, Array.ConvertAll(new[] { 0, 1, 2 }, i => doc.DocumentElement.ChildNodes[i].Name));
            Assert.Equal("V1.0", ((XmlElement)doc.SelectSingleNode("//LibraryVersions/Library[@LibGuid='0DE300C4-F8C2-44D8-9CD8-97CE98037571']")).GetAttribute("DisplayVersion"));
            Assert.Equal("0B7D6F1E-3A52-4C0B-8E3F-1A2B3C4D5E61", ((XmlElement)doc.SelectSingleNode("//ElementVersions/LibElement[@TypeGuid='6B0C1B43-7C4C-4B0D-9A0E-2F3B1C9D0A11']/LibElementVersion")).GetAttribute("VersionGuid"));
        }

        [Fact]
        public void AnExportImportsIntoAnotherPlcAndAnAlteredOneIsRefused()
        {
            ICoreObject plc, other;
            var context = Start.Part015.CreateProject("S71500", out plc);
            ((LibraryVersionService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryVersionService"))
                .StoreLibDisplayVersionForLibGuid(plc, Guid.Parse("0DE300C4-F8C2-44D8-9CD8-97CE98037571"), "V1.0", true);
            ((LibraryContentService)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.LibraryContentService"))
                .FreezeLibAndElementVersion(plc, Guid.Parse("6b0c1b43-7c4c-4b0d-9a0e-2f3b1c9d0a11"), Guid.Parse("0b7d6f1e-3a52-4c0b-8e3f-1a2b3c4d5e61"), true);
            byte[] export = Start.Part015.ExportLibraryVersionBytes(context, plc);
            var target = Start.Part015.CreateProject("S71500", out other);
            var service = (PLCLibraryService)target.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService");

            byte[] altered = (byte[])export.Clone();
            // Flipping the lowest bit of the middle byte changes the content without changing its
            // length, and the import is expected to throw on it.
            altered[altered.Length / 2] ^= 1;
            Assert.ThrowsAny<Exception>(() => service.ImportXmlForSysLibConvert(new System.IO.MemoryStream(altered), other));
            service.ImportXmlForSysLibConvert(new System.IO.MemoryStream(export), other);
            // Equal exports show that the import carried the stored versions of the source PLC
            // over to the other one.
            Assert.Equal(Start.Part015.ExportLibraryVersions(context, plc), Start.Part015.ExportLibraryVersions(target, other));
        }
    }
}
