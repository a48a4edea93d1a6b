// Sibling-logic stand-in (part 014): a PLC tag table as the tag table editor's business logic: its tags and constants (also as
// the table's tag objects) and the fingerprints of its content, constants and comments.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Plus.OB;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.PlcLanguages.TagTable;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>
    /// A tag table as its editor saves it as text: a first line with its name, then tag lines "name : type address [// comment]"
    /// (e.g. "start : Bool %I0.0") and constant lines "name : type := value [// comment]".
    /// </summary>
    public sealed class StandInTagTable : StandInFingerprintContainer
    {
        private static readonly Regex s_Line = new Regex(@"^\s*(?<name>[\w""]+)\s*:\s*(?<type>\w+)\s*(:=\s*(?<value>[^/]+?)|(?<address>%[\w.]+))\s*(//\s*(?<comment>.*))?$");

        /// <summary>Each tag or constant: name, data type, address (tags) or value (constants), comment.</summary>
        public List<string[]> Tags { get; } = new List<string[]>();
        public List<string[]> Constants { get; } = new List<string[]>();
        public ICoreObject CoreObject { get; private set; }

        /// <summary>The tag table as the business logic of a new tag table object below the PLC.</summary>
        public static StandInTagTable FromText(string text, ICoreObject plc)
        {
            string[] lines = text.Replace("\r", "").Split('\n');
            var table = new StandInTagTable { CoreObject = GeneratedCodeHelper.CreateInstance(plc.Context, Siemens.Automation.DomainModel.EAMTZTagTableData.TypeId, plc) };
            table.CoreObject.SetName(lines[0].Trim());
            ((StandInCoreObject)StandInProxy.TargetOf(table.CoreObject)).SetBusinessLogic(1, table);
            foreach (Match match in lines.Skip(1).Select(line => s_Line.Match(line)).Where(match => match.Success))
            {
                var entry = new[] { match.Groups["name"].Value, match.Groups["type"].Value,
                    match.Groups["value"].Success ? match.Groups["value"].Value : match.Groups["address"].Value, match.Groups["comment"].Value.Trim() };
                (match.Groups["value"].Success ? table.Constants : table.Tags).Add(entry);
                Siemens.Automation.DomainServices.StandInTag.Add(table.CoreObject, entry[0], entry[1], entry[2].Trim(), entry[3]);
            }
            return table;
        }


        /// <summary>
        /// TagTableCompleteContent: names, types and addresses of the tags; TagTableCompleteConstants: names, types and values of the
        /// constants; CompleteComments: names and comments of both.
        /// </summary>
        public override dynamic ComputeFingerprints(params object[] args)
        {
            Put(new FingerprintId("TagTableCompleteContent"), Tags.Select(t => t[0] + ":" + t[1] + "@" + t[2]));
            Put(new FingerprintId("TagTableCompleteConstants"), Constants.Select(t => t[0] + ":" + t[1] + "=" + t[2]));
            Put((FingerprintId)TagTableFingerprintIds.CompleteCommentsFingerprintId, Tags.Concat(Constants).Select(t => t[0] + "//" + t[3]));
            return null;
        }

    }
}
