// Part 014: the XML reader that reads texts from the device (the ident ES of a block): no document type definitions, no outside resources.
using System.IO;
using System.Xml;

namespace Siemens.Welrator.Lang.BlockLogic
{
    public partial class SecureXmlTextReader
    {
        /// <summary>A reader over the text that refuses DTDs and resolves nothing outside it.</summary>
        public static XmlReader Create(TextReader reader)
        {
            return XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });
        }
    }
}
