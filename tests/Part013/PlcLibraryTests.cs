/*
 * Exercises what the library services rest on: instruction symbols read from the shipped
 * content.xml, parsing and comparing display versions, and mapping library names to GUIDs. It also
 * covers the hash kept in the library data object. The hash tests write through IHashStore and
 * read back through IHashValidator, both taken from the same context, so the validator sees what
 * the store wrote. Each test calls CreateLibraryContext itself.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Siemens.Welrator.Lang.PlcLibrary.DAC.LanguageSupport;
using Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased;
using Xunit;

namespace Tests.Part013
{
    /// <summary>015: the system library content and the library naming that the library services rest on.</summary>
    public class PlcLibraryTests
    {
        [Fact]
        public void InstructionSymbolsComeFromTheShippedContent()
        {
            // Reads the content.xml under Lib/Combining below the test assembly's base directory,
            // so that file must be deployed with the tests.
            string content = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lib", "Combining", "content.xml");
            using (XmlReader reader = XmlReader.Create(content))
            {
                // The symbols are sorted before the comparison, so the assertion does not depend
                // on the order of elements in the file.
                var symbols = new InstructionSymbolsDataProvider().ReadDataFromContentXml(reader).OrderBy(s => s).ToArray();
                Assert.Equal(new[] { "IEC_COUNTER", "IEC_TIMER" }, symbols);
            }
        }

        [Fact]
        public void ContentWithoutElementsIsAnUnknownFormat()
        {
            // A Content root with a UIContent child but no elements is rejected with
            // InvalidOperationException. ToList forces the enumeration, so the exception is raised
            // inside the lambda whatever the provider defers.
            using (XmlReader reader = XmlReader.Create(new StringReader("<Content><UIContent /></Content>")))
                Assert.Throws<InvalidOperationException>(() => new InstructionSymbolsDataProvider().ReadDataFromContentXml(reader).ToList());
        }

        [Fact]
        public void DisplayVersionsTakeOnlyVMajorDotMinor()
        {
            LibraryDisplayVersion version;
            // Only "V", a major part, a dot and a minor part are accepted, and V2.10 prints back
            // unchanged. A leading zero in the major part fails, and so does a third component.
            // Parse without the leading V throws ArgumentException.
            Assert.True(LibraryDisplayVersion.TryParse("V2.10", out version));
            Assert.Equal("V2.10", version.ToString());
            Assert.False(LibraryDisplayVersion.TryParse("V02.1", out version));
            Assert.False(LibraryDisplayVersion.TryParse("V2.1.0", out version));
            Assert.Throws<ArgumentException>(() => LibraryDisplayVersion.Parse("2.1"));
        }

        [Fact]
        public void DisplayVersionsCompareNumerically()
        {
            // The numbers are compared, not the text: V01.10 is greater than V01.09 because 10 >
            // 9, V1.9 is below V2.0, and V2.3 equals V02.03. Leading zeros are accepted here,
            // unlike in LibraryDisplayVersion, but a string without the V throws
            // IndexOutOfRangeException.
            Assert.Equal(1, Siemens.Welrator.PlcLanguages.BlockLogic.LcsResourceManager.CompareDisplayVersions("V01.10", "V01.09"));
            Assert.Equal(-1, Siemens.Welrator.PlcLanguages.BlockLogic.LcsResourceManager.CompareDisplayVersions("V1.9", "V2.0"));
            Assert.Equal(0, Siemens.Welrator.PlcLanguages.BlockLogic.LcsResourceManager.CompareDisplayVersions("V2.3", "V02.03"));
            Assert.Throws<IndexOutOfRangeException>(() => Siemens.Welrator.PlcLanguages.BlockLogic.LcsResourceManager.CompareDisplayVersions("2.3", "V2.3"));
        }

        [Fact]
        public void LibraryNamesMapToGuids()
        {
            // The mapping works both ways: a known name yields a fixed GUID, and that GUID gives
            // the same name back. An unknown name and null both give Guid.Empty instead of
            // throwing.
            Guid modbus = LibraryGuidMapper.GetGuid("MODBUS_TCP");
            Assert.Equal(new Guid("134BE666-DA27-437C-A56A-673B0F5FB38F"), modbus);
            Assert.Equal("MODBUS_TCP", LibraryGuidMapper.GetName(modbus));
            Assert.Equal("F_Shiftandrotate", LibraryGuidMapper.GetName(LibraryGuidMapper.GetGuid("F_Shiftandrotate")));
            Assert.Equal(Guid.Empty, LibraryGuidMapper.GetGuid("no such library"));
            Assert.Equal(Guid.Empty, LibraryGuidMapper.GetGuid(null));
        }
    }
}

namespace Tests.Part013
{
    using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel;

    /// <summary>015: the system library hash kept in the library data object, through the DLCs as the start joins them.</summary>
    public class LibraryHashTests
    {
        [Fact]
        public void TheValidatorComparesWithTheStoredHash()
        {
            var context = Start.Part013.CreateLibraryContext();
            // After the two bytes are stored, the same two bytes match. A shorter array holding
            // only the first byte does not match, and neither does null.
            context.Get<IHashStore>().StoreHashValue(new byte[] { 0x0A, 0x1B });
            Assert.True(context.Get<IHashValidator>().IsEqualToStoredHash(new byte[] { 0x0A, 0x1B }, true));
            Assert.False(context.Get<IHashValidator>().IsEqualToStoredHash(new byte[] { 0x0A }, true));
            Assert.False(context.Get<IHashValidator>().IsEqualToStoredHash(null, true));
        }

        [Fact]
        public void ALibraryWithoutFilesAndWithoutHashIsValid()
        {
            var context = Start.Part013.CreateLibraryContext();
            // With the second argument false and no hash stored, a hash counts as equal. Once a
            // hash is stored, a different one no longer does.
            Assert.True(context.Get<IHashValidator>().IsEqualToStoredHash(new byte[] { 1 }, false));
            context.Get<IHashStore>().StoreHashValue(new byte[] { 2 });
            Assert.False(context.Get<IHashValidator>().IsEqualToStoredHash(new byte[] { 1 }, false));
        }
    }
}
