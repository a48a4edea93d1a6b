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


        /// <summary>General: the name; Code: the content.</summary>
        public override dynamic ComputeFingerprints(params object[] args)
        {
            Put(FingerprintId.General, CoreObject.GetName());
            Put(FingerprintId.Code, Content);
            return null;
        }

    }
}
