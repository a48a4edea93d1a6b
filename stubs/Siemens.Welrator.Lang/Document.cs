// Sibling-logic stand-in (part 014): a document of a PLC (e.g. a text or XML file kept with the program) as the document
// service's business logic: its name and content, and the fingerprints of both.
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Plus.OB;
using Siemens.Welrator.PlcLanguages.Fingerprints;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>A document as text: a first line with its name, then its content.</summary>
    public sealed class StandInDocument : StandInFingerprintContainer
    {

        public ICoreObject CoreObject { get; private set; }
        public string Content { get; private set; }

        /// <summary>The document as the business logic of a new document object below the PLC (or a folder); on a PLC device, an online one.</summary>
        public static StandInDocument FromText(string text, ICoreObject plc, bool online = false)
        {
            string[] lines = text.Replace("\r", "").Split('\n');
            StandInCoreContext.DeclareType(Siemens.Welrator.Lang.Model.Documents.DocumentHandleData.TypeId, typeof(Siemens.Welrator.Lang.Model.Documents.DocumentHandleData));
            StandInCoreContext.DeclareType(Siemens.Welrator.HwConfiguration.Online.Model.OnlineDocumentHandleData.TypeId, typeof(Siemens.Welrator.HwConfiguration.Online.Model.OnlineDocumentHandleData),
                typeof(Siemens.Welrator.Lang.Types.DOLExternal.OnlineObjectData));
            var document = new StandInDocument
            {
                CoreObject = GeneratedCodeHelper.CreateInstance(plc.Context, online ? Siemens.Welrator.HwConfiguration.Online.Model.OnlineDocumentHandleData.TypeId
                    : Siemens.Welrator.Lang.Model.Documents.DocumentHandleData.TypeId, plc),
                Content = string.Join("\n", lines.Skip(1)).TrimEnd('\n'),
            };
            document.CoreObject.SetName(lines[0].Trim());
            ((StandInCoreObject)StandInProxy.TargetOf(document.CoreObject)).SetBusinessLogic(1, document);
            return document;
        }


        /// <summary>General: the name; Code: the content.</summary>
        public override dynamic ComputeFingerprints(params object[] args)
        {
            Put(FingerprintId.General, CoreObject.GetName());
            Put(FingerprintId.Code, Content);
            return null;
        }

    }
}

namespace Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService
{
    /// <summary>
    /// The document service as a working context serves it: the documents of a software unit (the document objects below it) as the
    /// project tree shows them, and a document's object by the document's id (the object's id).
    /// </summary>
    public sealed class StandInUnitDocumentService : Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DLCs.AbstractDlc, IUnitDocumentBrowsableResolver, ISplDocumentHandleService
    {
        private readonly Dictionary<ObjectId, ICoreObject> m_Handles = new Dictionary<ObjectId, ICoreObject>();

        public IEnumerable<Siemens.Automation.Basics.Browsing.IBrowsable> Resolve(ICoreObject unit, System.Func<SplDocument, bool> predicate)
        {
            var documents = new List<Siemens.Automation.Basics.Browsing.IBrowsable>();
            System.Action<ICoreObject> collect = null;
            collect = parent =>
            {
                foreach (ICoreObject child in parent.GetChildren())
                {
                    if (child.GetLogicObject<Siemens.Welrator.PlcLanguages.BlockLogic.StandInDocument>() != null)
                    {
                        m_Handles[child.Id] = child;
                        if (predicate(new SplDocument { Id = child.Id }))
                            documents.Add(new StandInDocumentBrowsable(child));
                    }
                    collect(child);
                }
            };
            collect(unit);
            return documents;
        }

        public ICoreObject TryGetDocumentHandle(object documentId)
        {
            ICoreObject handle;
            return documentId is ObjectId id && m_Handles.TryGetValue(id, out handle) && !handle.IsDeleted ? handle : null;
        }
    }

    /// <summary>A document as the project tree shows it: a browsable of its own type that serves the document's object.</summary>
    public sealed class StandInDocumentBrowsable : Siemens.Automation.Basics.Browsing.IBrowsable, System.IServiceProvider
    {
        public const string TypeName = "Siemens.Welrator.Lang.Documents.UI.Browsables.DocumentBrowsableTypeInfo";

        public StandInDocumentBrowsable(ICoreObject handle) { Handle = handle; }

        public ICoreObject Handle { get; private set; }

        public Siemens.Automation.Basics.Browsing.IBrowsableTypeInfo GetBrowsableType()
        {
            return StandInProxy.Create<Siemens.Automation.Basics.Browsing.IBrowsableTypeInfo>(new StandInBrowsableTypeInfo(TypeName, null));
        }

        public bool IsDeleted { get { return Handle.IsDeleted; } }
        public bool IsLink { get { return false; } }
        public bool SupportsMultiRelationQuery { get { return false; } }

        public Siemens.Automation.Basics.Browsing.IBrowsableCollection GetRelatedObjects(string[] relationNames, Siemens.Automation.Basics.Browsing.IBrowsingFilter filter,
            Siemens.Automation.Basics.Browsing.IBrowsingSorter sorter, string[] preloadAttributes, Siemens.Automation.Basics.Browsing.BrowsableCollectionBehavior collectionBehavior)
        {
            return new Siemens.Automation.Basics.Browsing.BrowsableCollection();
        }

        public object GetService(System.Type serviceType) { return serviceType.IsInstanceOfType(Handle) ? Handle : null; }

        public override string ToString() { return Handle.GetName(); }
    }
}
