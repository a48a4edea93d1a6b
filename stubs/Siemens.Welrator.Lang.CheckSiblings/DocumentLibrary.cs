// Stand-in for the sibling PLC-language assemblies behind the document-based system library: the feature toggles of system named value types, a project's document service (the documents a project folder keeps under Documents/), the parser of named-value-type files, the transaction manager and the target info cache.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService;
using Siemens.Welrator.Lang.PlcLibrary.DOLInternal;

namespace Siemens.Welrator.Lang.SharedServices.FeatureToggles
{
    /// <summary>The feature toggle of system named value types: on when the toggle and the asked sub-feature are both enabled.</summary>
    public static class FeatureSystemNamedValueTypes
    {
        public const string Name = "Welrator-Lang-NamedValueTypes-PlcLibrary";

        /// <summary>The toggles the host enables (all of this feature's, unless a test turns one off).</summary>
        public static readonly HashSet<string> Enabled = new HashSet<string>
        {
            Name, SubFeatureSystemNamedValueTypes.LibraryIntegration, SubFeatureSystemNamedValueTypes.PlcBasedTechnologyLibrary, SubFeatureSystemNamedValueTypes.UsageBlockInterface,
            SubFeatureSystemNamedValueTypes.UsageBlockInterfaceDuringLibraryGeneration, SubFeatureSystemNamedValueTypes.ACCESS_SYSTEM_NAMED_VALUE_TYPES_BY_DOCUMENT_SERVICE,
        };

        public static bool IsFeatureEnabled(string subFeature) { return Enabled.Contains(Name) && Enabled.Contains(subFeature); }
    }

    public static class SubFeatureSystemNamedValueTypes
    {
        public const string LibraryIntegration = FeatureSystemNamedValueTypes.Name + "-LibraryIntegration";
        public const string PlcBasedTechnologyLibrary = FeatureSystemNamedValueTypes.Name + "-PlcBasedTechnologyLibrary";
        public const string UsageBlockInterface = FeatureSystemNamedValueTypes.Name + "-UsageBlockInterface";
        public const string UsageBlockInterfaceDuringLibraryGeneration = UsageBlockInterface + "-DuringLibraryGeneration";
        public const string ACCESS_SYSTEM_NAMED_VALUE_TYPES_BY_DOCUMENT_SERVICE = FeatureSystemNamedValueTypes.Name + "-AccessByDocumentService";
    }
}

namespace Siemens.Welrator.Lang.PlcLibrary.DOLInternal
{
    /// <summary>A document of a project: its id, its name and the folders it lies in.</summary>
    public partial class SplDocument
    {
        public SplDocument(SplDocumentId id, string name, string[] path) { Id = id; Name = name; Path = path; }
        public IReadOnlyList<string> Path { get; private set; }
        public string Name { get; private set; }
        public SplDocumentId Id { get; private set; }
    }
}

namespace Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService
{
    /// <summary>The document service of a project: the documents its folder keeps under Documents/, read when the service is made; new ones are kept in memory.</summary>
    public sealed class StandInSplDocumentService : ISplDocumentService
    {
        private readonly Dictionary<SplDocumentId, Tuple<SplDocument, byte[]>> m_Documents = new Dictionary<SplDocumentId, Tuple<SplDocument, byte[]>>();

        public StandInSplDocumentService(string folder)
        {
            if (!Directory.Exists(folder)) return;
            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
            {
                string[] path = file.Substring(folder.Length).Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
                Add(System.IO.Path.GetFileName(file), path.Take(path.Length - 1).ToArray(), File.ReadAllBytes(file));
            }
        }

        public dynamic CreateDocument(string name, IReadOnlyList<string> relativePath) { return Add(name, relativePath.ToArray(), new byte[0]); }

        public void WriteContent(object id, Stream contentStream)
        {
            var content = new MemoryStream();
            contentStream.CopyTo(content);
            var document = m_Documents[(SplDocumentId)id];
            m_Documents[(SplDocumentId)id] = Tuple.Create(document.Item1, content.ToArray());
        }

        public IEnumerable<dynamic> GetDocuments() { return m_Documents.Values.Select(d => d.Item1).ToList(); }

        public dynamic ReadContent(object id) { return new MemoryStream(m_Documents[(SplDocumentId)id].Item2, false); }

        private SplDocument Add(string name, string[] path, byte[] content)
        {
            var document = new SplDocument((SplDocumentId)(m_Documents.Count + 1), name, path);
            m_Documents.Add(document.Id, Tuple.Create(document, content));
            return document;
        }
    }

    /// <summary>Makes the document service of the project the working context belongs to (its folder is given when the project opens).</summary>
    public sealed class StandInSplDocumentServiceTiaFactory : Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DlcBase, ISplDocumentServiceTiaFactory
    {
        private readonly string m_ProjectFolder;

        public StandInSplDocumentServiceTiaFactory(string projectFolder) { m_ProjectFolder = projectFolder; }

        private ISplDocumentService m_GlobalService;

        /// <summary>The project's one document service (made on first use).</summary>
        public ISplDocumentService CreateGlobalService() { return m_GlobalService ?? (m_GlobalService = new StandInSplDocumentService(Path.Combine(m_ProjectFolder, "Documents"))); }
        public ISplDocumentService CreateGlobalService(DocumentServiceFeatures features) { return CreateGlobalService(); }
    }
}

namespace Siemens.Welrator.Lang.Symbols.DOLInternal.SemanticModel.DataProvider
{
    public partial interface INamedValueType
    {
        string Name { get; }
        string Namespace { get; }
    }
}

namespace Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Parser.Service
{
    /// <summary>A named value type as a file declares it: a type of the base type whose values have names.</summary>
    public sealed class NamedValueType : Siemens.Welrator.Lang.Symbols.DOLInternal.SemanticModel.DataProvider.INamedValueType, Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow.INamedValueTypeUniqueIdentification
    {
        public string Name { get; internal set; }
        public string Namespace { get; internal set; }
        /// <summary>The kind of library element the type is (as the file names it).</summary>
        public string Kind { get; internal set; }
        public string BaseType { get; internal set; }
        public IList<KeyValuePair<string, string>> Values { get; } = new List<KeyValuePair<string, string>>();
        /// <summary>The fully qualified name: "Namespace.Name", or the name alone.</summary>
        public string Id { get { return string.IsNullOrEmpty(Namespace) ? Name : Namespace + "." + Name; } set { } }
    }

    /// <summary>What a named-value-type file holds: the PLC family and version of its library, and its types.</summary>
    public sealed class NamedValueTypesFile
    {
        public string PlcFamily { get; internal set; }
        public string Version { get; internal set; }
        public IList<NamedValueType> Types { get; } = new List<NamedValueType>();
    }

    public partial interface INamedValueTypesParserServiceFactory
    {
        INamedValueTypesParserService Create();
    }

    public interface INamedValueTypesParserService
    {
        NamedValueTypesFile Parse(Stream content);
    }

    /// <summary>
    /// Reads a named-value-type file: &lt;NamedValueTypes PlcFamily=".." Version=".."&gt; with &lt;NamedValueType Kind=".." Namespace=".."
    /// Name=".." BaseType=".."&gt; elements holding &lt;Value Name=".."&gt;value&lt;/Value&gt;. A type without a name or a value without a name is
    /// a format error.
    /// </summary>
    public sealed class NamedValueTypesParserServiceFactory : Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DlcBase, INamedValueTypesParserServiceFactory, INamedValueTypesParserService
    {
        public INamedValueTypesParserService Create() { return this; }

        public NamedValueTypesFile Parse(Stream content)
        {
            var document = new XmlDocument { XmlResolver = null };
            document.Load(content);
            var file = new NamedValueTypesFile { PlcFamily = document.DocumentElement.GetAttribute("PlcFamily"), Version = document.DocumentElement.GetAttribute("Version") };
            foreach (XmlElement type in document.DocumentElement.SelectNodes("NamedValueType"))
            {
                var namedValueType = new NamedValueType { Name = Required(type, "Name"), Namespace = type.GetAttribute("Namespace"), Kind = type.GetAttribute("Kind"), BaseType = type.GetAttribute("BaseType") };
                foreach (XmlElement value in type.SelectNodes("Value"))
                {
                    namedValueType.Values.Add(new KeyValuePair<string, string>(Required(value, "Name"), value.InnerText));
                }
                file.Types.Add(namedValueType);
            }
            return file;
        }

        private static string Required(XmlElement element, string attribute)
        {
            string value = element.GetAttribute(attribute);
            if (value.Length == 0) throw new FormatException("<" + element.Name + "> has no " + attribute);
            return value;
        }
    }
}

namespace Siemens.Welrator.HwConfiguration.Model
{
    /// <summary>The transaction manager: the host runs no transactions here, so what waits for a transaction's end runs at once.</summary>
    public sealed class StandInSplTransactionManager : Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DlcBase, ISplTransactionManager
    {
        public void NotifyAtEndOfTransaction(object notification, object argument) { ((Action<object>)notification)(argument); }
    }
}

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>The target info cache: the target info the hardware configuration gives for an object's controller target.</summary>
    public sealed class StandInTargetInfoContainerCache : Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DlcBase, Siemens.Welrator.Lang.SwTarget.DOLExternal.ITargetInfoCache
    {
        public dynamic GetTargetInfoContainer(object coreObject) { return Siemens.Automation.ObjectFrame.Private.StandInProxy.TargetOf(StandInTargetInfo.Of((ICoreObject)coreObject)); }
    }
}
