// Stand-in (part 014 code diff): the editors' object models of a network as the block compare reads them. The statement list
// editor's lines of segments, each segment with the XML fragment of its kind (label, keyword token, operand access, comment)
// and the reference id of its operand; the graphic editor's elements (contacts, coils, boxes, calls, labels) with their pins,
// operands and comments. Both are read from the text the editors show; operands are registered with the block's ident manager.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text.RegularExpressions;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident;
using Siemens.Welrator.Lang.Blocks;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;

namespace Siemens.Welrator.PlcLanguages.StatementTextEditor
{
    /// <summary>One segment of a statement list line.</summary>
    public sealed class StandInStxSegment : ISTXSegment
    {
        private readonly string m_Text;
        private readonly string m_Xml;
        private readonly int m_RefId;

        public StandInStxSegment(SegmentType type, string text, string xml, object uid, int refId = 0)
        {
            Type = type;
            m_Text = text;
            m_Xml = xml;
            UID = uid;
            m_RefId = refId;
        }

        public dynamic LineNeedsRecheck { get; set; } = false;
        public dynamic Type { get; set; }
        public dynamic UID { get; set; }
        public dynamic GetXml(params object[] args) { return m_Xml; }
        public dynamic GetRefID(params object[] args) { return m_RefId; }
        public override string ToString() { return m_Text; }
    }

    /// <summary>One statement list line: an optional label, an instruction with its operand, a line comment.</summary>
    public sealed class StandInStxLine : ISTXLine
    {
        private static readonly Regex Jump = new Regex("^(J[A-Z]*|SP[A-Z]*|LOOP)$", RegexOptions.IgnoreCase);
        private readonly List<ISTXSegment> m_Segments = new List<ISTXSegment>();

        public int Count { get { return m_Segments.Count; } }
        public dynamic UID { get; set; }
        public ISTXSegment this[int index] { get { return m_Segments[index]; } }
        public IEnumerator<ISTXSegment> GetEnumerator() { return m_Segments.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        /// <summary>Reads a line as the editor shows it, e.g. "M1: L #count // next". Each segment's XML carries the blanks before it.</summary>
        public static StandInStxLine Read(string text, string uid, StandInBlockIdentManager identManager)
        {
            var line = new StandInStxLine { UID = uid };
            int position = 0;
            string comment = null;
            int slash = text.IndexOf("//", StringComparison.Ordinal);
            if (slash >= 0)
            {
                comment = text.Substring(slash + 2).Trim();
                text = text.Substring(0, slash);
            }
            Match label = Regex.Match(text, @"^\s*(\w+)\s*:(?!=)");
            if (label.Success)
            {
                int blanks = line.White(text, ref position);
                string name = label.Groups[1].Value;
                line.Add(SegmentType.Label, name, "Label", blanks, identManager.Add(name, true));
                position = label.Length;
                line.Add(SegmentType.Symbol, ":", "Token Op=\":\"", 0);
            }
            int before = line.White(text, ref position);
            string rest = text.Substring(position).TrimEnd();
            if (rest.Length > 0)
            {
                int space = rest.IndexOfAny(new[] { ' ', '\t' });
                string keyword = space < 0 ? rest : rest.Substring(0, space);
                line.Add(SegmentType.Symbol, keyword, "Token Kw=\"" + SecurityElement.Escape(keyword) + "\"", before);
                if (space >= 0)
                {
                    position += space;
                    int blanks = line.White(text, ref position);
                    string operand = text.Substring(position).Trim();
                    if (!operand.StartsWith("\"", StringComparison.Ordinal))
                        operand = Regex.Replace(operand, @"\s+", "");
                    bool jump = Jump.IsMatch(keyword);
                    line.Add(jump ? SegmentType.Jump : SegmentType.ADDR, operand, "OpdAccess", blanks, identManager.Add(operand, jump));
                }
                before = 0;
            }
            if (comment != null)
                line.Add(SegmentType.LINECOMMENT, comment, "LC DictId=\"-1\"", before);
            return line;
        }

        /// <summary>The blanks from the position on, as a whitespace segment; the position moves behind them.</summary>
        private int White(string text, ref int position)
        {
            int start = position;
            while (position < text.Length && char.IsWhiteSpace(text[position]))
                position++;
            if (position > start)
                m_Segments.Add(new StandInStxSegment(SegmentType.White, text.Substring(start, position - start), null, UID + "." + (m_Segments.Count + 1)));
            return position - start;
        }

        private void Add(SegmentType type, string text, string element, int blanks, int refId = 0)
        {
            if (refId != 0)
                element += " RefId=\"" + refId + "\"";
            string xml = "<" + element + (blanks > 0 ? " NumBLs=\"" + blanks + "\"" : "") + "/>";
            m_Segments.Add(new StandInStxSegment(type, text, xml, UID + "." + (m_Segments.Count + 1), refId));
        }
    }
}

namespace Siemens.Welrator.PlcLanguages.FLGraphicEditor
{
    /// <summary>An operand of a graphic element: its symbol and absolute address as the block's ident manager gives them.</summary>
    public sealed class StandInFlgOperand : IFLGOperand, IFLGObject
    {
        public StandInFlgOperand(string text, string uid, StandInBlockIdentManager identManager, bool label = false)
        {
            RefId = identManager.Add(text, label);
            IIdent ident = identManager.Get(RefId);
            Symbol = ident.Display();
            Absolute = ident.DisplayAbsolute();
            UId = uid;
            TypeClass type = ident is StandInConstant ? (TypeClass)((StandInConstant)ident).ConstantValue.DataType : (TypeClass)((StandInAccess)ident).TopType;
            DataType = type == TypeClass.VOID ? "???" : type.ToString();
        }

        public dynamic Symbol { get; set; }
        public dynamic Absolute { get; set; }
        public dynamic RefId { get; set; }
        public dynamic UId { get; set; }
        public string DataType { get; }
    }

    /// <summary>A comment of a network or of an element.</summary>
    public sealed class StandInFlgComment : IFLGComment
    {
        public dynamic DisplayString { get; set; }
        public dynamic UId { get; set; }
        public dynamic Text { get; set; }
    }

    /// <summary>A pin of an element (an input or an output) with the operand wired to it.</summary>
    public sealed class StandInFlgPin : IFLGPin
    {
        public dynamic Operand { get; set; }
        public dynamic Specifier { get; set; }
        public dynamic DataType { get; set; }
        public dynamic Owner { get; set; }
        public dynamic UId { get; set; }
        public bool IsNegated { get; set; }
        public bool IsConnected { get; set; }
        public bool IsEdgeDriven { get; set; }
        public dynamic Section { get; set; }
        public string FormalName { get; set; }
    }

    /// <summary>A data type an element shows (e.g. the Int of an ADD box).</summary>
    public sealed class StandInFlgDataType
    {
        public dynamic Type { get; set; }
    }

    /// <summary>
    /// An element of a graphic network: "Contact", "NContact", "Coil", "SCoil", "RCoil" with their operand, "Label" with its
    /// name, a box ("ADD:Int IN1=#a IN2=5 -> OUT=#sum") or a call of a block ("\"Motor\" Speed=#s"); pins "name=operand", an
    /// input pin negated with "!name=operand"; "-&gt;" leads to the outputs; "// text" its comment. A line "// text" is a comment
    /// of the network.
    /// </summary>
    public class StandInFlgElement : IFLGElement
    {
        private static readonly Dictionary<string, Tuple<BaseType, string>> Gates = new Dictionary<string, Tuple<BaseType, string>>(StringComparer.OrdinalIgnoreCase)
        {
            { "Contact", Tuple.Create(BaseType.FUNAND, "A") }, { "NContact", Tuple.Create(BaseType.FUNANDN, "AN") },
            { "Coil", Tuple.Create(BaseType.FUNOUTPUT, "=") }, { "SCoil", Tuple.Create(BaseType.FUNOUTPUT, "S") },
            { "RCoil", Tuple.Create(BaseType.FUNOUTPUT, "R") }, { "Label", Tuple.Create(BaseType.Label, "LABEL") },
        };

        public dynamic BaseTypeId { get; set; }
        public dynamic TypeId { get; set; }
        public dynamic InternationalName { get; set; }
        public dynamic Inputs { get; set; } = new IFLGPin[0];
        public dynamic GateName { get; set; }
        public dynamic Outputs { get; set; } = new IFLGPin[0];
        public dynamic Operator { get; set; }
        public dynamic Instance { get; set; }
        public dynamic FLGComment { get; set; }
        public dynamic EquationString { get; set; }
        public dynamic Types { get; set; }
        public dynamic Operations { get; set; }
        public dynamic UId { get; set; }

        /// <summary>Whether the element shows its data types (a box with a type).</summary>
        public bool HasVisibleDataTypeFacades() { return Types != null && Types.Length > 0; }

        /// <summary>Reads one line of a graphic network (the element or the network comment it shows).</summary>
        public static IFLGObject Read(string text, string uid, StandInBlockIdentManager identManager)
        {
            string comment = null;
            int slash = text.IndexOf("//", StringComparison.Ordinal);
            if (slash >= 0)
            {
                comment = text.Substring(slash + 2).Trim();
                text = text.Substring(0, slash);
            }
            List<string> words = Regex.Matches(text, "\"[^\"]*\"\\S*|\\S+").Cast<Match>().Select(m => m.Value).ToList();
            if (words.Count == 0)
                return new StandInFlgComment { DisplayString = comment, Text = comment, UId = uid };

            string gate = words[0];
            Tuple<BaseType, string> known;
            bool call = gate.StartsWith("\"", StringComparison.Ordinal);
            StandInFlgElement element = call ? new StandInFlgCall() : new StandInFlgElement();
            element.UId = uid;
            element.GateName = gate.Split(':')[0];
            if (call)
            {
                element.BaseTypeId = BaseType.CALLFUN;
                element.InternationalName = "CALL";
                element.Operator = new StandInFlgOperand(gate, uid + ".call", identManager);
            }
            else if (Gates.TryGetValue(element.GateName, out known))
            {
                element.BaseTypeId = known.Item1;
                element.InternationalName = known.Item2;
            }
            else
            {
                element.BaseTypeId = BaseType.CALLOP;
                element.InternationalName = ((string)element.GateName).ToUpperInvariant();
            }
            element.TypeId = TypeIdOf((string)element.InternationalName);
            if (gate.Contains(":") && !call)
            {
                TypeClass type;
                Enum.TryParse(gate.Substring(gate.IndexOf(':') + 1), true, out type);
                element.Types = new[] { new StandInFlgDataType { Type = new StandInSwType { TypeClass = type } } };
            }
            if (element.BaseTypeId == BaseType.Label)
            {
                element.Operator = new StandInFlgOperand(words[1], uid + ".label", identManager, true);
                words.RemoveAt(1);
            }

            var inputs = new List<IFLGPin>();
            var outputs = new List<IFLGPin>();
            List<IFLGPin> pins = inputs;
            foreach (string word in words.Skip(1))
            {
                if (word == "->")
                {
                    pins = outputs;
                    continue;
                }
                int equals = word.StartsWith("\"", StringComparison.Ordinal) ? -1 : word.IndexOf('=');
                string name = equals < 0 ? (pins == inputs ? "IN" : "OUT") : word.Substring(0, equals).TrimStart('!');
                string pinUid = uid + "." + name;
                var operand = new StandInFlgOperand(word.Substring(equals + 1).TrimStart('!'), pinUid + ".op", identManager);
                pins.Add(new StandInFlgPin
                {
                    FormalName = name, UId = pinUid, Owner = element, Operand = operand, IsConnected = true,
                    IsNegated = word.StartsWith("!", StringComparison.Ordinal), Section = pins == inputs ? "Input" : "Output",
                    DataType = element.HasVisibleDataTypeFacades() ? element.Types[0].Type.TypeClass.ToString() : operand.DataType,
                });
            }
            element.Inputs = inputs.ToArray();
            element.Outputs = outputs.ToArray();
            if (comment != null)
                element.FLGComment = new StandInFlgComment { DisplayString = comment, Text = comment, UId = uid + ".comment" };
            return element;
        }

        /// <summary>The type id of an element kind, the same for each element of that kind.</summary>
        private static int TypeIdOf(string internationalName)
        {
            int id = 17;
            foreach (char c in internationalName)
                id = unchecked(id * 31 + c);
            return id & 0x7FFFFFFF;
        }
    }

    /// <summary>A call of a block: its operator is the called block.</summary>
    public sealed class StandInFlgCall : StandInFlgElement, IFLGCallReference
    {
    }
}

namespace Siemens.Welrator.PlcLanguages.Blocks
{
    /// <summary>The language settings of the editors in a working context: the mnemonic their STL is shown in.</summary>
    public sealed class StandInParserUtilities : IParserUtilities
    {
        public Siemens.Automation.DomainModel.Mnemonic CurrentMnemonic { get; set; }
    }
}
