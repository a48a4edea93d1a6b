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
    public sealed class StandInDocument : IFingerprintContainer, IFingerprintContainerDynamic
    {
        private readonly Dictionary<string, StandInFingerprint> m_Fingerprints = new Dictionary<string, StandInFingerprint>();

        public ICoreObject CoreObject { get; private set; }
        public string Content { get; private set; }

        /// <summary>The document as the business logic of a new document object below the PLC.</summary>
        public static StandInDocument FromText(string text, ICoreObject plc)
        {
            string[] lines = text.Replace("\r", "").Split('\n');
            StandInCoreContext.DeclareType(Siemens.Welrator.Lang.Model.Documents.DocumentHandleData.TypeId, typeof(Siemens.Welrator.Lang.Model.Documents.DocumentHandleData));
            var document = new StandInDocument
            {
                CoreObject = GeneratedCodeHelper.CreateInstance(plc.Context, Siemens.Welrator.Lang.Model.Documents.DocumentHandleData.TypeId, plc),
                Content = string.Join("\n", lines.Skip(1)).TrimEnd('\n'),
            };
            document.CoreObject.SetName(lines[0].Trim());
            ((StandInCoreObject)StandInProxy.TargetOf(document.CoreObject)).SetBusinessLogic(1, document);
            return document;
        }

        public IEnumerable<IFingerprint> Fingerprints { get { if (m_Fingerprints.Count == 0) ComputeFingerprints(); return m_Fingerprints.Values.ToList(); } }

        public IFingerprint TryGetFingerprint(params object[] args)
        {
            StandInFingerprint fingerprint;
            return m_Fingerprints.TryGetValue(((FingerprintId)args[0]).Name, out fingerprint) ? fingerprint : null;
        }

        public dynamic ComputeFingerprint(params object[] args)
        {
            ComputeFingerprints();
            return TryGetFingerprint(args[0]);
        }

        /// <summary>General: the name; Code: the content.</summary>
        public dynamic ComputeFingerprints(params object[] args)
        {
            Put(FingerprintId.General, CoreObject.GetName());
            Put(FingerprintId.Code, Content);
            return null;
        }

        private void Put(FingerprintId id, string content)
        {
            using (var sha = System.Security.Cryptography.SHA1.Create())
                m_Fingerprints[id.Name] = new StandInFingerprint(id, sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(content ?? "")));
        }
    }
}
