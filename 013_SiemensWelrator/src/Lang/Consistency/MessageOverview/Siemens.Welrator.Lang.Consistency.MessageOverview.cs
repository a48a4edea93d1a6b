// Own types (Siemens.Welrator.Lang.Consistency.MessageOverview): the message code and the validation state of a message file.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using Siemens.Automation.Basics.FileService;
using Siemens.Automation.Basics.MetaService;

namespace Siemens.Welrator.Lang.Consistency.MessageOverview
{
    /// <summary>The code of a consistency message: component short id and local number (e.g. "MX012"), and whether it tells of a check or a repair.</summary>
    public partial class CheckConsistencyMessageCode : ICheckConsistencyMessageCode
    {
        public CheckConsistencyMessageCode(int productId, string componentId, string componentScope, int localId, global::Siemens.Welrator.PlcLanguages.Consistency.MessageContext context)
        {
            ProductId = productId;
            ComponentId = componentId;
            ComponentScope = componentScope;
            LocalId = localId;
            Context = context;
        }

        public int ProductId { get; private set; }
        public string ComponentId { get; private set; }
        public string ComponentScope { get; private set; }
        public int LocalId { get; private set; }
        public global::Siemens.Welrator.PlcLanguages.Consistency.MessageContext Context { get; private set; }

        public override string ToString() { return ComponentId + LocalId.ToString("D3", CultureInfo.InvariantCulture); }

        public override bool Equals(object obj)
        {
            var other = obj as CheckConsistencyMessageCode;
            return other != null && other.ProductId == ProductId && other.ComponentId == ComponentId && other.LocalId == LocalId && other.Context == Context;
        }

        public override int GetHashCode() { return ToString().GetHashCode() ^ (int)Context; }
    }

    /// <summary>
    /// Reads the message catalogue: every XML file of the installation's "ConsistencyMessages" meta data holds
    /// Component elements (productId, id, scope) with their Message elements (localId; C, R, RRef, descriptions, MessageTag).
    /// </summary>
    public abstract partial class ConsistencyMessageReaderBase
    {
        internal const string MessageNamespace = "http://www.vendor.example/2016/04/Welrator/ConsistencyMessages";

        protected static XName ToXName(string localName) { return XName.Get(localName, MessageNamespace); }

        protected static int TranslateLocalId(string localId) { return int.Parse(localId.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture); }

        protected void ReadMetaStreams()
        {
            using (IMetaAccess metaAccess = MetaServiceFacade.InstallationMetaService.GetServiceMeta("ConsistencyMessages"))
            {
                foreach (string fileName in metaAccess.GetFiles())
                {
                    using (Stream stream = metaAccess.Open(fileName))
                    using (XmlReader reader = XmlReader.Create(stream, SecureXmlReaderSettings.CreateXmlReaderSettings()))
                    {
                        ReadDocument(XDocument.Load(reader));
                    }
                }
            }
        }

        protected void ReadDocument(XDocument document)
        {
            foreach (XElement xComponent in document.Root.Elements(ToXName("Component")))
            {
                int productId = int.Parse((string)xComponent.Attribute("productId"), CultureInfo.InvariantCulture);
                string componentId = (string)xComponent.Attribute("id");
                string componentScope = (string)xComponent.Attribute("scope");
                foreach (XElement xMessage in xComponent.Elements(ToXName("Message")))
                {
                    OnReadMessage(xMessage, productId, componentId, componentScope);
                }
            }
        }

        protected virtual void OnReadMessage(XElement xMessage, int productId, string componentId, string componentScope) { }
    }

    public partial interface ICheckConsistencyMessageCode : global::Siemens.Welrator.PlcLanguages.Utilities.Properties.ICheckConsistencyMessageCode
    {
    }

    /// <summary>The errors and warnings found when one message file was validated against the schema.</summary>
    internal sealed class ValidationState
    {
        private readonly List<string> m_Errors = new List<string>();
        private readonly List<string> m_Warnings = new List<string>();

        public string Filename { get; set; }
        public IList<string> Errors { get { return m_Errors; } }
        public IList<string> Warnings { get { return m_Warnings; } }
        public bool IsValid { get { return m_Errors.Count == 0; } }

        public void AddError(string message) { m_Errors.Add(message); }
        public void AddWarning(string message) { m_Warnings.Add(message); }
    }
}

namespace Siemens.Welrator.PlcLanguages.Utilities.Properties
{
    /// <summary>The code of a consistency message as the message tree and the summary read it.</summary>
    public partial interface ICheckConsistencyMessageCode
    {
        int ProductId { get; }
        string ComponentId { get; }
        int LocalId { get; }
        global::Siemens.Welrator.PlcLanguages.Consistency.MessageContext Context { get; }
    }
}
