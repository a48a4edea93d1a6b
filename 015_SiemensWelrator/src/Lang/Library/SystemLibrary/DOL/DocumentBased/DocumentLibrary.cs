// Own logic (the document-based system library): the document library service, which imports a system library's
// named-value-type files through the parser, checks them against the library's stored hash and exports them; the provider of
// the library elements a software target may use; and the factories that make both.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Siemens.Automation.Basics.Context;
using Siemens.Automation.Basics.Extensions;
using Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentBased;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryInfo;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryModel;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel;
using Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Parser.Service;
using Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased;
using Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget;

namespace Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService
{
    /// <summary>The document-based system library: its libraries, imported from library files.</summary>
    public interface IDocumentLibraryService
    {
        Result Import(ILibraryFile libraryFile);
        Result Export(ILibraryDirectory libraryDirectory, IHashStore hashStore);
        Result ImportAndValidateConsistency(ILibraryDirectory libraryDirectory, IHashValidator hashValidator);
        IReadOnlyList<DocumentLibrary> Libraries { get; }
    }
}

namespace Siemens.Welrator.Lang.Infrastructure.DI.Library.SystemLibrary
{
    public interface IDocumentLibraryElementsInfoProviderFactory
    {
        IDocumentLibraryElementsInfoProvider CreateDocumentLibraryElementsInfoProvider();
    }

    /// <summary>Makes an empty document library service that reads named-value-type files with the parser.</summary>
    public class DocumentLibraryServiceFactory
    {
        private readonly INamedValueTypesParserServiceFactory m_ParserServiceFactory;

        public DocumentLibraryServiceFactory(INamedValueTypesParserServiceFactory parserServiceFactory)
        {
            m_ParserServiceFactory = parserServiceFactory ?? throw new ArgumentNullException(nameof(parserServiceFactory));
        }

        public (Result, IDocumentLibraryService) Create()
        {
            return (Result.CreateEmpty(), new DocumentLibraryService(m_ParserServiceFactory.Create()));
        }
    }

    /// <summary>Makes the provider of the library elements a software target may use.</summary>
    public class DocumentLibraryElementsInfoProviderFactory
    {
        private readonly IDocumentLibraryServiceFactory m_ServiceFactory;
        private readonly ILibraryPredicateFactory m_PredicateFactory;
        private readonly ILibraryVersionProvider m_VersionProvider;

        public DocumentLibraryElementsInfoProviderFactory(IDocumentLibraryServiceFactory documentLibraryServiceFactory, ILibraryPredicateFactory predicateFactory, ILibraryVersionProvider libraryVersionProvider)
        {
            m_ServiceFactory = documentLibraryServiceFactory ?? throw new ArgumentNullException(nameof(documentLibraryServiceFactory));
            m_PredicateFactory = predicateFactory ?? throw new ArgumentNullException(nameof(predicateFactory));
            m_VersionProvider = libraryVersionProvider ?? throw new ArgumentNullException(nameof(libraryVersionProvider));
        }

        public IDocumentLibraryElementsInfoProvider CreateDocumentLibraryElementsInfoProvider()
        {
            return new DocumentLibraryElementsInfoProvider(m_ServiceFactory, m_PredicateFactory, m_VersionProvider);
        }
    }
}

namespace Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentBased
{
    /// <summary>A library of the system library: its name, the PLC family it serves and its elements.</summary>
    public sealed class DocumentLibrary : ILibrary
    {
        internal DocumentLibrary(string name, PlcFamily plcFamily) { Name = name; PlcFamily = plcFamily; }

        public string Name { get; }
        public PlcFamily PlcFamily { get; }
        public IList<SystemLibraryElement> Elements { get; } = new List<SystemLibraryElement>();
    }

    /// <summary>An element of a library (a type of a kind, by namespace and name) with its versions.</summary>
    public sealed class SystemLibraryElement : ISystemLibraryElement
    {
        internal SystemLibraryElement(LibraryElementKind kind, string @namespace, string entityName, IEnumerable<SystemLibraryElementVersion> versions)
        {
            Kind = kind;
            Namespace = @namespace;
            EntityName = entityName;
            Versions = versions.ToList();
        }

        public LibraryElementKind Kind { get; }
        public string Namespace { get; }
        public string EntityName { get; }
        public IList<SystemLibraryElementVersion> Versions { get; }
        IEnumerable<ISystemLibraryElementVersion> ISystemLibraryElement.Versions { get { return Versions; } }

        public string GetFullyQualifiedName() { return string.IsNullOrEmpty(Namespace) ? EntityName : Namespace + "." + EntityName; }
    }

    /// <summary>A version of a library element with the business logic the file declares for it.</summary>
    public sealed class SystemLibraryElementVersion : ISystemLibraryElementVersion
    {
        internal SystemLibraryElementVersion(string version, object businessLogic) { Version = version; BusinessLogic = businessLogic; }

        public string Version { get; }
        public object BusinessLogic { get; }
    }

    /// <summary>The libraries imported from library files (named-value-type files, *.xml); the files are kept for the export.</summary>
    internal sealed class DocumentLibraryService : IDocumentLibraryService
    {
        private readonly INamedValueTypesParserService m_Parser;
        private readonly List<DocumentLibrary> m_Libraries = new List<DocumentLibrary>();
        private readonly List<ILibraryFile> m_Files = new List<ILibraryFile>();

        public DocumentLibraryService(INamedValueTypesParserService parser) { m_Parser = parser; }

        public IReadOnlyList<DocumentLibrary> Libraries { get { return m_Libraries; } }

        public Result Import(ILibraryFile libraryFile)
        {
            string fileName = libraryFile.LibraryName + "/" + libraryFile.Name;
            if (!string.Equals(Path.GetExtension(libraryFile.Name), ".xml", StringComparison.OrdinalIgnoreCase))
            {
                return Result.CreateInformation("Not a named value type file: " + fileName);
            }
            NamedValueTypesFile file;
            try
            {
                using (Stream content = libraryFile.GetStream())
                {
                    file = m_Parser.Parse(content);
                }
            }
            catch (Exception e) when (e is XmlException || e is FormatException)
            {
                return Result.CreateError(fileName + ": " + e.Message);
            }
            LibraryElementKind[] kinds = new LibraryElementKind[file.Types.Count];
            for (int i = 0; i < kinds.Length; i++)
            {
                if (!Enum.TryParse(file.Types[i].Kind, out kinds[i]))
                {
                    return Result.CreateError(fileName + ": " + file.Types[i].Id + " is of no library element kind");
                }
            }
            DocumentLibrary library = m_Libraries.FirstOrDefault(l => l.Name == libraryFile.LibraryName);
            if (library == null)
            {
                library = new DocumentLibrary(libraryFile.LibraryName, Enum.TryParse(file.PlcFamily, out PlcFamily family) ? family : PlcFamily.Unknown);
                m_Libraries.Add(library);
            }
            for (int i = 0; i < kinds.Length; i++)
            {
                NamedValueType type = file.Types[i];
                SystemLibraryElement element = library.Elements.FirstOrDefault(e => e.Kind == kinds[i] && e.GetFullyQualifiedName() == type.Id);
                if (element == null)
                {
                    element = new SystemLibraryElement(kinds[i], type.Namespace, type.Name, Enumerable.Empty<SystemLibraryElementVersion>());
                    library.Elements.Add(element);
                }
                element.Versions.Add(new SystemLibraryElementVersion(file.Version, type));
            }
            m_Files.Add(libraryFile);
            return Result.CreateEmpty();
        }

        /// <summary>Writes the imported files into the library directory (each into the folder of its library) and stores the hash of what the directory then holds.</summary>
        public Result Export(ILibraryDirectory libraryDirectory, IHashStore hashStore)
        {
            var result = Result.CreateEmpty();
            foreach (ILibraryFile file in m_Files)
            {
                using (var reader = new StreamReader(file.GetStream()))
                {
                    result.Add(libraryDirectory.WriteFile(file.Name, new[] { file.LibraryName }, reader.ReadToEnd()));
                }
            }
            hashStore.StoreHashValue(ComputeHash(libraryDirectory.GetAllFiles()));
            return result;
        }

        /// <summary>Imports the files of the library directory when they are the ones whose hash the library stores; otherwise imports nothing.</summary>
        public Result ImportAndValidateConsistency(ILibraryDirectory libraryDirectory, IHashValidator hashValidator)
        {
            List<ILibraryFile> files = libraryDirectory.GetAllFiles().ToList();
            if (!hashValidator.IsEqualToStoredHash(ComputeHash(files), files.Count > 0))
            {
                return Result.CreateError("The files of the system library do not match the hash the library stores.");
            }
            var result = Result.CreateEmpty();
            foreach (ILibraryFile file in files)
            {
                result.Add(Import(file));
            }
            return result;
        }

        /// <summary>SHA-256 over each file's library name, name and content, the files in the order of their library and name.</summary>
        private static byte[] ComputeHash(IEnumerable<ILibraryFile> files)
        {
            using (var all = new MemoryStream())
            using (SHA256 sha = SHA256.Create())
            {
                foreach (ILibraryFile file in files.OrderBy(f => f.LibraryName, StringComparer.Ordinal).ThenBy(f => f.Name, StringComparer.Ordinal))
                {
                    byte[] name = Encoding.UTF8.GetBytes(file.LibraryName + "/" + file.Name + "\n");
                    all.Write(name, 0, name.Length);
                    using (Stream content = file.GetStream())
                    {
                        content.CopyTo(all);
                    }
                }
                return sha.ComputeHash(all.ToArray());
            }
        }
    }

    /// <summary>
    /// The elements a software target may use: those of the libraries that serve the target, in the versions the target's
    /// library versions admit (an element none of whose versions is admitted is left out). A target's changed library version
    /// is told as the elements it removes and adds, as a change of the library version.
    /// </summary>
    internal sealed class DocumentLibraryElementsInfoProvider : IDocumentLibraryElementsInfoProvider
    {
        private readonly IDocumentLibraryServiceFactory m_ServiceFactory;
        private readonly ILibraryPredicateFactory m_PredicateFactory;
        private readonly ILibraryVersionProvider m_VersionProvider;

        public DocumentLibraryElementsInfoProvider(IDocumentLibraryServiceFactory serviceFactory, ILibraryPredicateFactory predicateFactory, ILibraryVersionProvider versionProvider)
        {
            m_ServiceFactory = serviceFactory;
            m_PredicateFactory = predicateFactory;
            m_VersionProvider = versionProvider;
            m_VersionProvider.LibraryVersionChanged += OnLibraryVersionChanged;
        }

        public event EventHandler<LibraryElementChangeEventArgs> Changed;

        public IEnumerable<ISystemLibraryElement> GetSystemLibraryElements(ISwTarget swTarget, LibraryElementKind kind)
        {
            LibraryPredicate libraryPredicate = m_PredicateFactory.Create(swTarget);
            return GetLibraries().Where(libraryPredicate.Matches)
                .SelectMany(library => GetElements(library, m_VersionProvider.GetElementPredicate(swTarget, library.Name)))
                .Where(element => element.Kind == kind).ToList();
        }

        /// <summary>The business logic of the first version the element holds (for an element given out here, the first version the target admits).</summary>
        public T GetBusinessLogic<T>(ISystemLibraryElement systemLibraryElement)
        {
            return (T)((SystemLibraryElementVersion)systemLibraryElement.Versions.First()).BusinessLogic;
        }

        private IEnumerable<DocumentLibrary> GetLibraries()
        {
            (Result result, IDocumentLibraryService service) = m_ServiceFactory.Create();
            if (result.HasErrors)
            {
                throw new InvalidOperationException(string.Join(Environment.NewLine, result.Errors));
            }
            return service.Libraries;
        }

        private static IEnumerable<SystemLibraryElement> GetElements(DocumentLibrary library, ILibraryElementPredicate predicate)
        {
            if (predicate == null)
            {
                return Enumerable.Empty<SystemLibraryElement>();
            }
            return library.Elements
                .Select(element => new SystemLibraryElement(element.Kind, element.Namespace, element.EntityName, element.Versions.Where(version => predicate.Matches(element, version))))
                .Where(element => element.Versions.Count > 0).ToList();
        }

        private void OnLibraryVersionChanged(object sender, LibraryVersionChangedEventArgs e)
        {
            DocumentLibrary library = GetLibraries().FirstOrDefault(l => l.Name == e.LibraryName);
            if (library == null || !m_PredicateFactory.Create(e.Target).Matches(library))
            {
                return;
            }
            List<SystemLibraryElement> before = GetElements(library, e.PreviousVersion).ToList();
            List<SystemLibraryElement> after = GetElements(library, e.CurrentVersion).ToList();
            Func<SystemLibraryElement, SystemLibraryElement, bool> same = (x, y) => x.Kind == y.Kind && x.GetFullyQualifiedName() == y.GetFullyQualifiedName() && x.Versions.SequenceEqual(y.Versions);
            Changed?.Invoke(this, new LibraryElementChangeEventArgs
            {
                SwTarget = e.Target,
                AddedSystemLibraryElements = after.Where(a => !before.Any(b => same(a, b))).ToList(),
                RemovedSystemLibraryElements = before.Where(b => !after.Any(a => same(a, b))).ToList(),
                Action = LibraryChangedAction.SystemLibraryServerUpdated,
            });
        }
    }
}
