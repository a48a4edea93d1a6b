// Stand-in (part 013) for the idents the SCL language gives a block's ident manager when it compiles the block's SCL source: one
// declared-member ident per member of its interface (VAR_INPUT, VAR_OUTPUT, VAR_IN_OUT, VAR, VAR_TEMP, VAR CONSTANT sections, the
// members of a Struct below it, the return value of a function) and one interface access per access in its code (#name, #a.b,
// #arr[#i], or a member's name without #), bound by the IDs of the members it reaches; an access that reaches no member keeps no IDs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Siemens.Welrator.Lang.Common.BlockInterface;

namespace Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident
{
    /// <summary>The states of an ident.</summary>
    public enum IdentStates { Valid, Invalid }

    /// <summary>A declared member of the block's interface: its ID within its parent, section, type and members (of a Struct).</summary>
    public sealed class StandInMemberIdent : StandInIdent
    {
        public StandInMemberIdent(int refId, string name, uint id, string section, string typeName) : base(refId, name)
        {
            Id = id;
            Section = section;
            TypeName = typeName;
        }

        public uint Id { get; private set; }
        public string Section { get; private set; }
        public string TypeName { get; private set; }
        public List<StandInMemberIdent> Members { get; } = new List<StandInMemberIdent>();
        /// <summary>The Struct member it is declared in; none for a member of the interface itself.</summary>
        public StandInMemberIdent Parent { get; set; }
        /// <summary>Its type is declared outside the block (a PLC data type or block, written in quotes).</summary>
        public bool IsExternalType { get { return TypeName.StartsWith("\"", StringComparison.Ordinal); } }

        /// <summary>The member the IDs reach, each among the members of the one before (the first among the given ones); none when one reaches none.</summary>
        public static StandInMemberIdent Find(IEnumerable<StandInMemberIdent> members, uint[] ids)
        {
            StandInMemberIdent member = null;
            foreach (uint id in ids)
            {
                member = members.FirstOrDefault(m => m.Id == id);
                if (member == null) return null;
                members = member.Members;
            }
            return member;
        }
    }

    /// <summary>One step of an access path: a member's name.</summary>
    public sealed class StandInAccessObject : IAccessObject
    {
        public StandInAccessObject(string name) { Name = name; }
        public string Name { get; private set; }
    }

    /// <summary>An access in the block's code to a member of its interface, by the IDs of the members on its path.</summary>
    public sealed class StandInInterfaceAccess : IIdent, IInterfaceAccess
    {
        private readonly string m_Text;

        public StandInInterfaceAccess(int refId, string text, IList<IAccessObject> accessObjects, object identManager)
        {
            RefId = refId;
            m_Text = text;
            AccessObjects = accessObjects;
            IdentManager = identManager;
            IdentState = IdentStates.Valid;
        }

        public int RefId { get; set; }
        public uint[] IdPath { get; set; }
        public IList<IAccessObject> AccessObjects { get; set; }
        public dynamic Section { get; set; }
        public dynamic IdentManager { get; set; }
        public dynamic IdentState { get; set; }
        public IIdent SourceIdent { get; set; }
        public IList<IIdent> BackReferences { get; } = new List<IIdent>();
        public string Display() { return m_Text; }
        public override string ToString() { return m_Text; }

        /// <summary>The member its IDs reach among the members the ident manager holds now; none when they reach none.</summary>
        public object GetMember()
        {
            if (IdPath == null) return null;
            return StandInMemberIdent.Find(((DOLInternal.Workflow.IdentManager)IdentManager).Idents.OfType<StandInMemberIdent>().Where(m => m.Parent == null), IdPath);
        }
    }

    /// <summary>Reads the idents of an SCL block from its source into its ident manager.</summary>
    public static class StandInSclIdents
    {
        private static readonly Regex s_Declarations = new Regex(
            @"\b(?<section>VAR_INPUT|VAR_OUTPUT|VAR_IN_OUT|VAR_TEMP|VAR(?:\s+CONSTANT)?)\b|\bEND_STRUCT\b|(?<names>[A-Za-z_]\w*(?:\s*,\s*[A-Za-z_]\w*)*)\s*:(?!=)\s*(?:(?<struct>Struct)\b|(?<type>[^;:\n]+?)\s*(?::=[^;]*)?;)",
            RegexOptions.IgnoreCase);
        private static readonly Regex s_Accesses = new Regex(
            @"(?<![\w""#.%])(?<hash>#)?(?<head>[A-Za-z_]\w*)(?<rest>(?:\s*\[(?:[^\[\]]|\[[^\[\]]*\])*\]|\s*\.\s*[A-Za-z_]\w*)*)");
        private static readonly Regex s_Ignored = new Regex(@"//[^\n]*|\(\*.*?\*\)|\{[^}]*\}|'[^']*'", RegexOptions.Singleline);

        /// <summary>The declared members and the accesses of the SCL source (interface before BEGIN, code after it).</summary>
        public static void Read(DOLInternal.Workflow.IdentManager identManager, string source)
        {
            string text = s_Ignored.Replace(source, " ");
            Match begin = Regex.Match(text, @"\bBEGIN\b", RegexOptions.IgnoreCase);
            string declarations = begin.Success ? text.Substring(0, begin.Index) : text;
            List<IIdent> idents = identManager.Idents;
            var members = new List<StandInMemberIdent>();
            Match function = Regex.Match(declarations, @"^\s*FUNCTION\s+(?:""[^""]*""|\w+)\s*:\s*(?<type>""[^""]*""|\w+)", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            if (function.Success && !function.Groups["type"].Value.Equals("Void", StringComparison.OrdinalIgnoreCase))
                members.Add(new StandInMemberIdent(idents.Count + 1, "Ret_Val", 1, "Return", function.Groups["type"].Value));
            idents.AddRange(members);
            var parents = new Stack<StandInMemberIdent>(); // the Struct members being declared
            string section = null;
            foreach (Match m in s_Declarations.Matches(declarations))
            {
                if (m.Groups["section"].Success) { section = SectionOf(m.Groups["section"].Value); continue; }
                if (!m.Groups["names"].Success) { if (parents.Count > 0) parents.Pop(); continue; }
                if (section == null) continue;
                foreach (string name in m.Groups["names"].Value.Split(',').Select(n => n.Trim()))
                {
                    StandInMemberIdent parent = parents.Count > 0 ? parents.Peek() : null;
                    List<StandInMemberIdent> level = parent == null ? members : parent.Members;
                    var member = new StandInMemberIdent(idents.Count + 1, name, (uint)level.Count + 1, section, m.Groups["struct"].Success ? "Struct" : m.Groups["type"].Value.Trim()) { Parent = parent };
                    // A name declared again is not taken into the interface (the language keeps the first).
                    if (!level.Any(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase)) && (parent == null || idents.Contains(parent)))
                    {
                        level.Add(member);
                        idents.Add(member);
                    }
                    if (m.Groups["struct"].Success) parents.Push(member);
                }
            }
            if (begin.Success) ReadAccesses(identManager, Regex.Replace(text.Substring(begin.Index + begin.Length), @"""[^""]*""", " "), members);
        }

        private static string SectionOf(string keyword)
        {
            switch (Regex.Replace(keyword.ToUpperInvariant(), @"\s+", " "))
            {
                case "VAR_INPUT": return "Input";
                case "VAR_OUTPUT": return "Output";
                case "VAR_IN_OUT": return "InOut";
                case "VAR_TEMP": return "Temp";
                case "VAR CONSTANT": return "Constant";
                default: return "Static";
            }
        }

        /// <summary>The accesses of the code: written with #, or a member's name without it; those in array indices as well.</summary>
        private static void ReadAccesses(DOLInternal.Workflow.IdentManager identManager, string code, List<StandInMemberIdent> members)
        {
            foreach (Match m in s_Accesses.Matches(code))
            {
                string head = m.Groups["head"].Value, rest = m.Groups["rest"].Value;
                StandInMemberIdent member = members.FirstOrDefault(x => string.Equals(x.Name, head, StringComparison.OrdinalIgnoreCase));
                if (m.Groups["hash"].Success || member != null)
                {
                    var names = new[] { head }.Concat(Regex.Replace(rest, @"\[(?:[^\[\]]|\[[^\[\]]*\])*\]", "").Split('.').Skip(1).Select(n => n.Trim())).ToList();
                    var access = new StandInInterfaceAccess(identManager.Idents.Count + 1, Regex.Replace(m.Value, @"\s+", ""),
                        names.Select(n => (IAccessObject)new StandInAccessObject(n)).ToList(), identManager);
                    Bind(access, names, members);
                    identManager.Idents.Add(access);
                }
                foreach (Match index in Regex.Matches(rest, @"\[((?:[^\[\]]|\[[^\[\]]*\])*)\]"))
                    ReadAccesses(identManager, index.Groups[1].Value, members);
            }
        }

        /// <summary>Binds an access to the members its names reach (through a member of an outside type no further).</summary>
        private static void Bind(StandInInterfaceAccess access, List<string> names, List<StandInMemberIdent> members)
        {
            var ids = new List<uint>();
            StandInMemberIdent member = null;
            foreach (string name in names)
            {
                if (member != null && member.IsExternalType) break;
                member = (member == null ? members : member.Members).FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
                if (member == null) return;
                ids.Add(member.Id);
            }
            access.IdPath = ids.ToArray();
            access.Section = members.First(x => x.Id == ids[0]).Section;
            access.SourceIdent = member;
            member.BackReferences.Add(access);
        }
    }
}

namespace Siemens.Welrator.Lang.Common.BlockInterface
{
    /// <summary>One step of an interface access's path.</summary>
    public partial interface IAccessObject
    {
        string Name { get; }
    }
}
