// Stand-in: the outside SCL compiler's lexer and parser. Its parser actions build the tree through 016's TreeManager.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.SclPLLParser.Logic;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.PlcLanguages.SclPLL.Parser
{
    public enum TokenKind { Ident, Number, String, Op, LineComment, BlockComment, Error, End }

    public sealed class Token
    {
        public TokenKind Kind;
        public string Text;
        public int Line;
        public int Start;
        /// <summary>The blanks and line ends before the token.</summary>
        public string Space = string.Empty;
        public override string ToString() => Kind + " '" + Text + "' line " + Line;
    }

    public static class SclLexer
    {
        static readonly string[] Ops = { ":=", "+=", "-=", "*=", "/=", "<>", "<=", ">=", "..", "**", "=>", "+", "-", "*", "/", "=", "<", ">", "(", ")", "[", "]", ";", ":", ",", "." };

        public static List<Token> Read(string text)
        {
            var tokens = new List<Token>();
            int i = 0, line = 1, space = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (c == '\n') { line++; i++; continue; }
                if (char.IsWhiteSpace(c)) { i++; continue; }
                int start = i, startLine = line;
                TokenKind kind;
                if (c == '/' && i + 1 < text.Length && text[i + 1] == '/')
                {
                    while (i < text.Length && text[i] != '\n') i++;
                    if (i < text.Length) i++;
                    kind = TokenKind.LineComment;
                    line++;
                }
                else if (c == '(' && i + 1 < text.Length && text[i + 1] == '*')
                {
                    int end = text.IndexOf("*)", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? text.Length : end + 2;
                    kind = TokenKind.BlockComment;
                    line += text.Substring(start, i - start).Count(ch => ch == '\n');
                }
                else if (c == '\'')
                {
                    i++;
                    while (i < text.Length && text[i] != '\'') i++;
                    i++;
                    kind = TokenKind.String;
                }
                else if (char.IsDigit(c))
                {
                    while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_' || text[i] == '#'
                        || (text[i] == '.' && i + 1 < text.Length && char.IsDigit(text[i + 1])))) i++;
                    kind = TokenKind.Number;
                }
                else if (char.IsLetter(c) || c == '_' || c == '#' || c == '"' || c == '%')
                {
                    if (c == '"') { i++; while (i < text.Length && text[i] != '"') i++; i++; }
                    else while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_' || text[i] == '#' || text[i] == '%')) i++;
                    // A typed literal (INT#5, T#2s, 16#FF) runs on over its value.
                    if (text[i - 1] == '#' || (i < text.Length && text[start] != '#' && text.Substring(start, i - start).Contains("#")))
                    {
                        while (i < text.Length && (char.IsLetterOrDigit(text[i]) || "_.#:-".IndexOf(text[i]) >= 0 || (text[i] == '\'' ))) i++;
                        kind = TokenKind.Number;
                    }
                    else kind = TokenKind.Ident;
                }
                else
                {
                    string op = Array.Find(Ops, o => string.CompareOrdinal(text, i, o, 0, o.Length) == 0);
                    i += op?.Length ?? 0;
                    kind = TokenKind.Op;
                    // Characters that start no token are an error token, up to a blank or a name.
                    if (op == null)
                    {
                        while (i < text.Length && !char.IsWhiteSpace(text[i]) && !char.IsLetterOrDigit(text[i]) && Array.Find(Ops, o => o[0] == text[i]) == null) i++;
                        kind = TokenKind.Error;
                    }
                }
                tokens.Add(new Token { Kind = kind, Text = text.Substring(start, i - start), Line = startLine, Start = start, Space = text.Substring(space, start - space) });
                space = i;
            }
            tokens.Add(new Token { Kind = TokenKind.End, Text = string.Empty, Line = line, Start = text.Length, Space = text.Substring(space) });
            return tokens;
        }
    }

    /// <summary>
    /// Reads SCL blocks (FUNCTION, FUNCTION_BLOCK, ORGANIZATION_BLOCK) with their declarations and
    /// statements. Each token goes to the end of the tree; each construct, once read, is wrapped
    /// into its node by TreeManager.BuildTree, as the compiler's parser actions do.
    /// </summary>
    public sealed class SclParser
    {
        readonly List<Token> m_Tokens;
        readonly string m_Text;
        readonly SclCompileContext m_Context;
        readonly ISemanticManager m_SemanticManager;
        readonly TreeManager m_Tree;
        readonly ISCLNodeCreator m_Creator;
        readonly SclErrorSink m_Errors;
        int m_Pos;

        /// <summary>Reads only the blocks' interfaces (names, declarations) into the context.</summary>
        public static void ReadInterfaces(string text, SclCompileContext context)
        {
            new SclParser(text, context, null, null) { m_InterfaceOnly = true }.Parse();
        }

        bool m_InterfaceOnly;

        public SclParser(string text, SclCompileContext context, ISemanticManager semanticManager, SclErrorSink errors)
        {
            m_Tokens = SclLexer.Read(text);
            m_Text = text;
            m_Context = context;
            m_SemanticManager = semanticManager;
            m_Errors = errors;
            m_Creator = context.NodeCreator;
            Root = m_Creator.Create(SCLNodeType.SCLFile);
            m_Tree = new TreeManager(Root);
        }

        public ISCLNode Root { get; }

        Token Cur => m_Tokens[m_Pos];
        bool Is(string text) => Cur.Kind != TokenKind.String && string.Equals(Cur.Text, text, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Reads blocks; a source that starts with no block is a statement list (as a code editor
        /// hands it over), read into one statement node that the tree manager then dissolves.
        /// </summary>
        public ISCLNode Parse()
        {
            Errors();
            int first = m_Pos;
            while (m_Tokens[first].Kind == TokenKind.LineComment || m_Tokens[first].Kind == TokenKind.BlockComment) first++;
            bool blocks = Array.IndexOf(new[] { "FUNCTION", "FUNCTION_BLOCK", "ORGANIZATION_BLOCK" }, m_Tokens[first].Text.ToUpperInvariant()) >= 0;
            ISCLNode statements = null;
            if (!blocks && m_InterfaceOnly) m_Pos = m_Tokens.Count - 1;
            else if (!blocks)
            {
                Statements();
                statements = Root.FirstChild == null ? null : Wrap(SCLNodeType.SCLStatements, SCL_SYNTAXINFOTYPE.UNDEFINED, Root.FirstChild);
            }
            while (Cur.Kind != TokenKind.End)
            {
                if (!SkipComment()) Block();
            }
            // The end-of-file token has no text; the tree manager drops it with the empty nodes
            // before it (blanks, line ends). After a statement list it stands before the trailing
            // line ends, and the statement node goes.
            Space();
            ISCLNode eof = m_Creator.Create(SCLNodeType.BlankNode);
            if (statements != null)
            {
                m_Tree.AddChildBeforeNewLineAndWhitespace(eof);
                m_Tree.RemoveExtraRootStmtNode(statements);
            }
            else
            {
                m_Tree.AddLast(eof);
                m_Tree.RemoveExtraEndOfFileTokenNodes2(eof);
            }
            return Root;
        }

        /// <summary>The blanks and line ends before the current token, as blank and line-end nodes without text.</summary>
        void Space()
        {
            string[] lines = Cur.Space.Split('\n');
            for (int k = 0; k < lines.Length; k++)
            {
                int blanks = lines[k].TrimEnd('\r').Length;
                SCLNodeType kind = k == lines.Length - 1 ? SCLNodeType.SCLTerminalBlank : k == 0 ? SCLNodeType.NEWLINE : SCLNodeType.EMPTYLINE;
                if (kind != SCLNodeType.SCLTerminalBlank || blanks > 0)
                {
                    var node = (SCLBlank)m_Creator.Create(kind);
                    node.Line = Cur.Line - lines.Length + 1 + k;
                    node.Blanks = kind == SCLNodeType.SCLTerminalBlank ? blanks : 0;
                    m_Tree.AddLast(node);
                }
            }
        }

        /// <summary>Error tokens at the current place: each an error node, reported.</summary>
        void Errors()
        {
            while (Cur.Kind == TokenKind.Error)
            {
                Space();
                ISCLNode error = m_Creator.Create(SCLNodeType.INTERNALERROR);
                error.TEBase = Cur.Text;
                ((SCLNode)error).Line = Cur.Line;
                m_Tree.AddLast(error);
                m_Errors?.ReportError(MessageId.SYNTAX_ERROR, error, error.TEBase);
                m_Pos++;
            }
        }

        /// <summary>Appends the current token as a node of the given kind and moves on.</summary>
        ISCLNode Take(SCLNodeType type = SCLNodeType.SCLTokNode)
        {
            Space();
            ISCLNode node = m_Creator.Create(type);
            node.TEBase = Cur.Text;
            ((SCLNode)node).Line = Cur.Line;
            // A name takes over the '#' that an error token right before it ends with.
            if (Cur.Kind == TokenKind.Ident) m_Tree.CheckHashAndAddWithIdentifier(m_SemanticManager, node, Cur.Text);
            m_Tree.AddLast(node);
            m_Pos++;
            Errors();
            return node;
        }

        ISCLNode Expect(string text, SCLNodeType type = SCLNodeType.SCLTokNode)
        {
            if (!Is(text)) throw new FormatException("line " + Cur.Line + ": '" + text + "' expected, found '" + Cur.Text + "'");
            return Take(type);
        }

        /// <summary>Wraps the top-level nodes from first to the last one into a new node.</summary>
        ISCLNode Wrap(SCLNodeType type, SCL_SYNTAXINFOTYPE si, ISCLNode first)
        {
            ISCLNode parent = m_Creator.Create(type);
            parent.SI = si;
            ((SCLNode)parent).Line = ((SCLNode)first).Line;
            return m_Tree.BuildTree(parent, first, Root.LastChild);
        }

        bool SkipComment()
        {
            if (m_InterfaceOnly && (Cur.Kind == TokenKind.LineComment || Cur.Kind == TokenKind.BlockComment))
            {
                m_Pos++;
                Errors();
                return true;
            }
            if (Cur.Kind == TokenKind.LineComment)
            {
                Space();
                ISCLNode comment = m_Tree.BuildTreeForLineComment(m_SemanticManager, Cur.Text.EndsWith("\n") ? Cur.Text : Cur.Text + "\n");
                ((SCLNode)comment).Line = Cur.Line;
                m_Tree.AddLast(comment);
                m_Pos++;
                Errors();
                return true;
            }
            if (Cur.Kind == TokenKind.BlockComment)
            {
                // A comment over several lines is read a line at a time, each appended to it.
                string[] lines = Cur.Text.Split('\n');
                Space();
                ISCLNode comment = m_Creator.Create(SCLNodeType.COMMENT);
                comment.TEBase = lines[0];
                ((SCLNode)comment).Line = Cur.Line;
                m_Tree.AddLast(comment);
                for (int k = 1; k < lines.Length; k++) m_Tree.AppendTextToLastNode("\n" + lines[k]);
                m_Pos++;
                Errors();
                return true;
            }
            return false;
        }

        void Block()
        {
            ISCLNode first = Root.LastChild == null ? null : Root.LastChild;
            string kind = Cur.Text.ToUpperInvariant();
            if (kind != "FUNCTION" && kind != "FUNCTION_BLOCK" && kind != "ORGANIZATION_BLOCK")
                throw new FormatException("line " + Cur.Line + ": block expected, found '" + Cur.Text + "'");
            ISCLNode start = Take();
            string name = Cur.Text.Trim('"');
            Take(SCLNodeType.SCLIdent);
            ISplType returnType = LegacyCommonTypes.Void;
            if (Is(":"))
            {
                Take();
                returnType = TypeOf(Cur.Text);
                Take();
            }
            // The interface pass has declared the block already; the full pass reuses its symbols.
            Symbol block;
            bool declared = m_Context.Globals.TryGetValue(name, out block) && !m_InterfaceOnly;
            if (!declared)
            {
                // A block is of its kind's type; a function's return value is its return parameter.
                TypeClass blockType = kind == "FUNCTION" ? TypeClass.Function : kind == "FUNCTION_BLOCK" ? TypeClass.FunctionBlock : TypeClass.Organization_Block;
                block = new Symbol(name, SymbolKind.SelfBlock, new SplType(blockType, name)) { IsBlock = true, ScopeType = ScopeType.GlobalScope };
                m_Context.Globals[name] = block;
                if (kind == "FUNCTION" && returnType.TypeClass != TypeClass.Void)
                {
                    block.ReturnParameter = new Symbol(name, SymbolKind.Variable, returnType) { Parent = block, Section = Section.RETURN, ONr = 0, ScopeType = ScopeType.SCOPE_LOCAL };
                    block.Members.Add(block.ReturnParameter);
                }
            }
            m_Context.Block = block;
            while (Is("VAR") || Is("VAR_INPUT") || Is("VAR_OUTPUT") || Is("VAR_IN_OUT") || Is("VAR_TEMP") || SkipComment())
            {
                if (Cur.Kind == TokenKind.Ident) Declarations(declared ? null : block);
            }
            if (Is("BEGIN")) Take();
            string end = "END_" + kind;
            if (m_InterfaceOnly)
            {
                while (!Is(end) && Cur.Kind != TokenKind.End) m_Pos++;
            }
            else Statements(end);
            Expect(end);
            Wrap(SCLNodeType.B_Block, SCL_SYNTAXINFOTYPE.UNDEFINED, start);
        }

        static ISplCommonTypes LegacyCommonTypes => TypeSystem.LegacyCommonTypesSupport.CommonTypes;

        ISplType TypeOf(string name)
        {
            ISplType type;
            if (SclTypes2.ByName.TryGetValue(name, out type)) return type;
            Symbol block;
            // A variable of a function block is its local instance, of the type class 016 calls as one.
            if (m_Context.Globals.TryGetValue(name.Trim('"'), out block)) return new SplType(TypeClass.Function, block.Name);
            throw new FormatException("line " + Cur.Line + ": unknown type '" + name + "'");
        }

        void Declarations(Symbol block)
        {
            string section = Take().TEBase.ToUpperInvariant();
            bool constant = false;
            if (Is("CONSTANT")) { Take(); constant = true; }
            Section sec = section == "VAR_INPUT" ? Section.INPUT : section == "VAR_OUTPUT" ? Section.OUTPUT
                : section == "VAR_IN_OUT" ? Section.INOUT : section == "VAR_TEMP" ? Section.TEMP : constant ? Section.Constant : Section.STATIC;
            Declare(block, sec, constant, "END_VAR");
        }

        /// <summary>Declarations "a, b : type [:= value];" up to the ender, as members of the owner (none when it is null).</summary>
        void Declare(Symbol owner, Section section, bool constant, string ender)
        {
            while (!Is(ender))
            {
                if (SkipComment()) continue;
                var names = new List<string> { Take(SCLNodeType.SCLIdent).TEBase };
                while (Is(",")) { Take(); names.Add(Take(SCLNodeType.SCLIdent).TEBase); }
                Expect(":");
                var proto = new Symbol(string.Empty, SymbolKind.Variable, null);
                proto.Type = DeclaredType(proto);
                string init = null;
                if (Is(":="))
                {
                    Take();
                    var text = new StringBuilder();
                    while (!Is(";")) text.Append(Take().TEBase);
                    init = text.ToString();
                }
                Expect(";");
                foreach (string n in owner == null ? new List<string>() : names)
                    owner.Members.Add(Instance(proto, n, owner, section, constant, init));
            }
            Take();
        }

        /// <summary>A declared variable of the type that proto holds, with its own copies of the members of a structure.</summary>
        internal static Symbol Instance(Symbol proto, string name, Symbol owner, Section section, bool constant, string init)
        {
            var symbol = new Symbol(name, constant ? SymbolKind.LocalConst : SymbolKind.Variable, proto.Type)
            {
                Parent = owner, Section = section, ONr = owner.Members.Count, DefaultValue = init,
                IsConst = constant, ValueText = init, ScopeType = ScopeType.LocalScope,
            };
            foreach (Symbol member in proto.Members)
                symbol.Members.Add(Instance(member, member.Name, symbol, member.Section == Section.STATIC ? section : member.Section, constant, member.DefaultValue));
            return symbol;
        }

        /// <summary>A type: a named one, ARRAY[lo..hi, ...] OF type, or STRUCT whose members go into proto.</summary>
        ISplType DeclaredType(Symbol proto)
        {
            if (Is("ARRAY"))
            {
                Take();
                Expect("[");
                var dimensions = new List<SplArrayDimension>();
                do
                {
                    if (Is(",")) Take();
                    var dimension = new SplArrayDimension { LowerBound = Bound() };
                    Expect("..");
                    dimension.UpperBound = Bound();
                    dimensions.Add(dimension);
                }
                while (Is(","));
                Expect("]");
                Expect("OF");
                return new SplArrayType(DeclaredType(proto), dimensions.ToArray());
            }
            if (Is("STRUCT"))
            {
                Take();
                Declare(proto, Section.STATIC, false, "END_STRUCT");
                return LegacyCommonTypes.Struct;
            }
            ISplType type = TypeOf(Cur.Text);
            // An instance has the block's parameters and static variables.
            Symbol block;
            if (m_Context.Globals.TryGetValue(Cur.Text.Trim('"'), out block))
                proto.Members.AddRange(block.Members.Where(m => m.BasicInfo.Section != Section.TEMP && m.BasicInfo.Section != Section.RETURN));
            Take();
            if (Is("[")) { while (!Is("]")) Take(); Take(); }
            return type;
        }

        int Bound()
        {
            bool negative = Is("-");
            if (negative) Take();
            int value = int.Parse(Expect(Cur.Text).TEBase, CultureInfo.InvariantCulture);
            return negative ? -value : value;
        }

        void Statements(params string[] enders)
        {
            while (Cur.Kind != TokenKind.End && Array.FindIndex(enders, Is) < 0)
            {
                if (!SkipComment()) Statement();
            }
        }

        void Statement()
        {
            ISCLNode start;
            if (Is(";")) { Take(); return; }
            if (Is("IF"))
            {
                start = Take();
                Condition();
                Expect("THEN");
                Statements("ELSIF", "ELSE", "END_IF");
                while (Is("ELSIF")) { Take(); Condition(); Expect("THEN"); Statements("ELSIF", "ELSE", "END_IF"); }
                if (Is("ELSE")) { Take(); Statements("END_IF"); }
                Expect("END_IF");
                EndStatement(start, SCL_SYNTAXINFOTYPE.SCL_SYN_IF);
            }
            else if (Is("WHILE"))
            {
                start = Take();
                Condition();
                Expect("DO");
                Statements("END_WHILE");
                Expect("END_WHILE");
                EndStatement(start, SCL_SYNTAXINFOTYPE.SCL_SYN_WHILE);
            }
            else if (Is("REPEAT"))
            {
                start = Take();
                Statements("UNTIL");
                Expect("UNTIL");
                Condition();
                Expect("END_REPEAT");
                EndStatement(start, SCL_SYNTAXINFOTYPE.SCL_SYN_REPEAT);
            }
            else if (Is("FOR"))
            {
                start = Take();
                ISCLNode control = Expression();
                control.ClassType(SCLNodeType.CLNU_XSTMT);
                Expect(":=");
                Expression().ClassType(SCLNodeType.CLNU_XSTMT);
                Expect("TO");
                Expression().ClassType(SCLNodeType.CLNU_XSTMT);
                if (Is("BY")) { Take(); Expression().ClassType(SCLNodeType.CLNU_XSTMT); }
                Expect("DO");
                Statements("END_FOR");
                Expect("END_FOR");
                EndStatement(start, SCL_SYNTAXINFOTYPE.SCL_SYN_FOR);
            }
            else if (Is("CASE"))
            {
                start = Take();
                Expression();
                Expect("OF");
                while (!Is("ELSE") && !Is("END_CASE"))
                {
                    if (SkipComment()) continue;
                    ISCLNode branch = Root.LastChild;
                    ISCLNode first = null;
                    do
                    {
                        if (Is(",")) Take(SCLNodeType.Sep);
                        ISCLNode label = Expression();
                        first = first ?? label;
                        if (Is(".."))
                        {
                            Take();
                            Expression();
                            Wrap(SCLNodeType.Range, SCL_SYNTAXINFOTYPE.UNDEFINED, label);
                        }
                        Wrap(SCLNodeType.RangeElem, SCL_SYNTAXINFOTYPE.UNDEFINED, label);
                    }
                    while (Is(","));
                    Expect(":", SCLNodeType.Sep);
                    // A branch ends where the next label list starts: a constant followed by ',' ':' or '..'.
                    while (!Is("ELSE") && !Is("END_CASE") && !StartsLabel()) { if (!SkipComment()) Statement(); }
                    Wrap(SCLNodeType.CaseElemList, SCL_SYNTAXINFOTYPE.UNDEFINED, first);
                }
                if (Is("ELSE")) { Take(); Statements("END_CASE"); }
                Expect("END_CASE");
                EndStatement(start, SCL_SYNTAXINFOTYPE.SCL_SYN_CASE);
            }
            else if (Is("EXIT") || Is("CONTINUE") || Is("RETURN"))
            {
                string word = Cur.Text.ToUpperInvariant();
                start = Take();
                EndStatement(start, word == "EXIT" ? SCL_SYNTAXINFOTYPE.SCL_SYN_EXIT : word == "CONTINUE" ? SCL_SYNTAXINFOTYPE.SCL_SYN_CONTINUE : SCL_SYNTAXINFOTYPE.SCL_SYN_RETURN);
            }
            else if (Is("REGION"))
            {
                start = Take();
                // The region name is the rest of the line, as written.
                int from = Cur.Start, to = from;
                while (m_Tokens[m_Pos].Line == m_Tokens[m_Pos - 1].Line && Cur.Kind != TokenKind.End) { to = Cur.Start + Cur.Text.Length; m_Pos++; }
                var name = new StringBuilder(m_Text.Substring(from, to - from));
                ISCLNode mlc = MlcTreeCreator.GetInstance.BuildTreeForMultiLingualRegionName(m_SemanticManager, name.ToString());
                if (mlc != null) m_Tree.AddLast(mlc);
                else if (name.Length > 0) { var n = m_Creator.Create(SCLNodeType.SCLTokNode); n.TEBase = name.ToString(); m_Tree.AddLast(n); }
                Statements("END_REGION");
                Expect("END_REGION");
                Wrap(SCLNodeType.SCLStatement, SCL_SYNTAXINFOTYPE.UNDEFINED, start);
            }
            else
            {
                start = Expression();
                if (Is(":="))
                {
                    Take(SCLNodeType.OPERATORTYPE);
                    Expression();
                    ISCLNode assignment = Wrap(SCLNodeType.SCLStatement, SCL_SYNTAXINFOTYPE.SCL_SYN_ASSIGNMENT_STMT, start);
                    // The semicolon that ends the assignment is added to the statement built already.
                    if (Is(";")) m_Tree.AddChildrenToExistingParent(assignment, Take(SCLNodeType.Sep), Root.LastChild);
                }
                else if (OperatorAssignments.ContainsKey(Cur.Text))
                {
                    // a += b: the operator assignment is an expression of its own kind in the statement.
                    var kind = OperatorAssignments[Cur.Text];
                    Take(kind.Key);
                    Expression();
                    ISCLNode assignment = Wrap(SCLNodeType.Expression, kind.Value, start);
                    if (Is(";")) Take(SCLNodeType.Sep);
                    Wrap(SCLNodeType.SCLStatement, SCL_SYNTAXINFOTYPE.UNDEFINED, assignment);
                }
                else
                {
                    // A call whose value is not used is a call statement.
                    if (start is SCLFctCall) start.ClassType(SCLNodeType.SP_VariableDeclarationItem);
                    EndStatement(start, SCL_SYNTAXINFOTYPE.SCL_SYN_PROCEDURE_CALL_STMT);
                }
            }
        }

        bool StartsLabel()
        {
            int p = m_Pos;
            if (m_Tokens[p].Text == "-") p++;
            if (m_Tokens[p].Kind != TokenKind.Number && m_Tokens[p].Kind != TokenKind.Ident) return false;
            string next = m_Tokens[p + 1].Text;
            return next == ":" || next == "," || next == "..";
        }

        /// <summary>A statement is its tokens in one container, under the statement node.</summary>
        void EndStatement(ISCLNode start, SCL_SYNTAXINFOTYPE si)
        {
            if (Is(";")) Take(SCLNodeType.Sep);
            ISCLNode body = Wrap(SCLNodeType.SCLStatements, SCL_SYNTAXINFOTYPE.UNDEFINED, start);
            Wrap(SCLNodeType.SCLStatement, si, body);
        }

        void Condition()
        {
            Expression().ClassType(SCLNodeType.CLNU_XSTMT);
        }

        static readonly string[][] Levels =
        {
            new[] { "OR" }, new[] { "XOR" }, new[] { "AND", "&" }, new[] { "=", "<>" }, new[] { "<", "<=", ">", ">=" },
            new[] { "+", "-" }, new[] { "*", "/", "MOD" }, new[] { "**" },
        };

        static readonly Dictionary<string, KeyValuePair<SCLNodeType, SCL_SYNTAXINFOTYPE>> Operators = new Dictionary<string, KeyValuePair<SCLNodeType, SCL_SYNTAXINFOTYPE>>(StringComparer.OrdinalIgnoreCase)
        {
            { "OR", Pair(SCLNodeType.Or, SCL_SYNTAXINFOTYPE.SCL_SYN_OR) }, { "XOR", Pair(SCLNodeType.XOr, SCL_SYNTAXINFOTYPE.SCL_SYN_XOR) },
            { "AND", Pair(SCLNodeType.ANDCmp, SCL_SYNTAXINFOTYPE.SCL_SYN_AND) }, { "&", Pair(SCLNodeType.ANDCmp, SCL_SYNTAXINFOTYPE.SCL_SYN_AND) },
            { "=", Pair(SCLNodeType.Equal, SCL_SYNTAXINFOTYPE.SCL_SYN_EQ) }, { "<>", Pair(SCLNodeType.NotEqual, SCL_SYNTAXINFOTYPE.SCL_SYN_NE) },
            { "<", Pair(SCLNodeType.Less, SCL_SYNTAXINFOTYPE.SCL_SYN_LT) }, { "<=", Pair(SCLNodeType.LessEqual, SCL_SYNTAXINFOTYPE.SCL_SYN_LE) },
            { ">", Pair(SCLNodeType.Greater, SCL_SYNTAXINFOTYPE.SCL_SYN_GT) }, { ">=", Pair(SCLNodeType.GreatEqual, SCL_SYNTAXINFOTYPE.SCL_SYN_GE) },
            { "+", Pair(SCLNodeType.Add, SCL_SYNTAXINFOTYPE.SCL_SYN_ADD) }, { "-", Pair(SCLNodeType.SubExpr, SCL_SYNTAXINFOTYPE.SCL_SYN_SUB) },
            { "*", Pair(SCLNodeType.MultExpr, SCL_SYNTAXINFOTYPE.SCL_SYN_MULT) }, { "/", Pair(SCLNodeType.DividExpr, SCL_SYNTAXINFOTYPE.SCL_SYN_DIV) },
            { "MOD", Pair(SCLNodeType.ModExpr, SCL_SYNTAXINFOTYPE.SCL_SYN_MOD) }, { "**", Pair(SCLNodeType.PowerExpr, SCL_SYNTAXINFOTYPE.SCL_SYN_EXP) },
        };

        static readonly Dictionary<string, KeyValuePair<SCLNodeType, SCL_SYNTAXINFOTYPE>> OperatorAssignments = new Dictionary<string, KeyValuePair<SCLNodeType, SCL_SYNTAXINFOTYPE>>
        {
            { "+=", Pair(SCLNodeType.ARITHMETIC_PL_OP, SCL_SYNTAXINFOTYPE.SCL_SYN_PLUS_ASSIGNMENT) }, { "-=", Pair(SCLNodeType.ARITHMETIC_MI_OP, SCL_SYNTAXINFOTYPE.SCL_SYN_MINUS_ASSIGNMENT) },
            { "*=", Pair(SCLNodeType.MULTIPLICATION_MUL_OP, SCL_SYNTAXINFOTYPE.SCL_SYN_MULTIPLY_ASSIGNMENT) }, { "/=", Pair(SCLNodeType.MULTIPLICATION_DIV_OP, SCL_SYNTAXINFOTYPE.SCL_SYN_DIVIDE_ASSIGNMENT) },
        };

        static KeyValuePair<SCLNodeType, SCL_SYNTAXINFOTYPE> Pair(SCLNodeType t, SCL_SYNTAXINFOTYPE s) => new KeyValuePair<SCLNodeType, SCL_SYNTAXINFOTYPE>(t, s);

        ISCLNode Expression(int level = 0)
        {
            if (level == Levels.Length) return Unary();
            ISCLNode left = Expression(level + 1);
            Comments();
            while (Cur.Kind != TokenKind.String && Array.FindIndex(Levels[level], Is) >= 0)
            {
                var op = Operators[Cur.Text];
                Take(op.Key);
                Expression(level + 1);
                left = Wrap(SCLNodeType.Expression, op.Value, left);
            }
            return left;
        }

        ISCLNode Unary()
        {
            Comments();
            if (Is("NOT"))
            {
                ISCLNode not = Take(SCLNodeType.Not);
                Unary();
                return Wrap(SCLNodeType.Expression, SCL_SYNTAXINFOTYPE.SCL_SYN_NOT, not);
            }
            if (Is("-") || Is("+"))
            {
                ISCLNode sign = Take(Is("-") ? SCLNodeType.SCL_MINUS : SCLNodeType.SCL_PLUS);
                ISCLNode operand = Unary();
                // Blanks between a sign and its operand do not part them; a comment or a line end does.
                if (!m_Tree.IsCommentInBetween(sign, operand))
                    while (sign.NextSib != operand) sign.NextSib.Cut();
                bool isError;
                ISCLNode constant;
                // A sign before a literal folds into a signed literal; the tree manager leaves any
                // other operand to the parser, which builds the unary expression.
                return m_Tree.BuildTreeForSignedConstExpression(m_SemanticManager, sign, operand, out isError, out constant)
                    ?? Wrap(SCLNodeType.Expression, sign.TEBase == "-" ? SCL_SYNTAXINFOTYPE.SCL_SYN_UMINUS : SCL_SYNTAXINFOTYPE.SCL_SYN_UPLUS, sign);
            }
            return Primary();
        }

        /// <summary>Comments between the tokens of an expression, as comment nodes where they stand.</summary>
        void Comments()
        {
            while (SkipComment()) { }
        }

        ISCLNode Primary()
        {
            if (Is("("))
            {
                Take(SCLNodeType.LeftParenthesis);
                ISCLNode inner = Expression();
                Expect(")", SCLNodeType.RightParenthesis);
                return inner;
            }
            if (Cur.Kind == TokenKind.Number || Cur.Kind == TokenKind.String || Is("TRUE") || Is("FALSE"))
            {
                string text = Cur.Text;
                bool isString = Cur.Kind == TokenKind.String;
                ISCLNode constant = Take(SCLNodeType.CONST);
                constant.SI = LiteralKind(text);
                // A literal whose form fixes its type (INT#5, T#5s, 'text', TRUE) is a specified constant.
                constant.IsSpecifiedConst = (text.IndexOf('#') > 0 && !char.IsDigit(text[0])) || isString
                    || text.Equals("TRUE", StringComparison.OrdinalIgnoreCase) || text.Equals("FALSE", StringComparison.OrdinalIgnoreCase);
                bool inRange;
                constant.Symbol = m_SemanticManager.IdentCacheChecker.GetConstIdentInfo(constant, new[] { m_SemanticManager.ParserOptions.ArithmeticMax }, out inRange);
                ISCLNode wrapper = Wrap(SCLNodeType.Expression, SCL_SYNTAXINFOTYPE.Constant, constant);
                wrapper.IsSpecifiedConst = constant.IsSpecifiedConst;
                return wrapper;
            }
            if (Cur.Kind == TokenKind.Ident)
            {
                string name = Cur.Text;
                ISCLNode ident = Take(SCLNodeType.SCLIdent);
                ident.SI = SCL_SYNTAXINFOTYPE.SCL_SYN_IDENTIFIER;
                ((IdentCacheChecker)m_SemanticManager.IdentCacheChecker).IsVariableExist(ident, name.Trim('"').TrimStart('#'), false);
                if (Is("(")) return Call(ident);
                return Selections(ident, Wrap(SCLNodeType.Expression, SCL_SYNTAXINFOTYPE.Ident, ident));
            }
            throw new FormatException("line " + Cur.Line + ": expression expected, found '" + Cur.Text + "'");
        }

        /// <summary>
        /// A call: the callee and its parameter list under the call's sub node, under the call node.
        /// A standard function is resolved for the type of the first actual parameter that fixes it. Each actual
        /// parameter is assigned to its formal one, looked up in the callee; a positional one gets
        /// the formal of its place, not shown.
        /// </summary>
        ISCLNode Call(ISCLNode callee)
        {
            var checker = (IdentCacheChecker)m_SemanticManager.IdentCacheChecker;
            var symbol = callee.Symbol as Symbol;
            bool standard = symbol != null && SclTypes.BuildInFunction.Equals(symbol.Type);
            callee.SI = standard ? SCL_SYNTAXINFOTYPE.SCL_SYN_STANDARD_CALL : symbol != null && !symbol.IsBlock && symbol.Type.TypeClass == TypeClass.Function
                ? SCL_SYNTAXINFOTYPE.SCL_SYN_FUNCTIONBLOCK_CALL : SCL_SYNTAXINFOTYPE.SCL_SYN_USER_DEFINED_CALL;
            if (symbol != null) checker.StoreCurrentFunctionRefId(symbol, false, ScopeType.FB);
            ISCLNode list = Take(SCLNodeType.LeftParenthesis);
            var formalNodes = new List<ISCLNode>();
            bool typed = false;
            for (int position = 0; !Is(")"); position++)
            {
                Comments();
                bool named = Cur.Kind == TokenKind.Ident && (m_Tokens[m_Pos + 1].Text == ":=" || m_Tokens[m_Pos + 1].Text == "=>");
                ISCLNode formal = named ? Take(SCLNodeType.SymPa) : null;
                bool output = named && Is("=>");
                // The assignment operator of an in/out parameter is a kind of its own.
                bool inOut = named && symbol != null && checker.IsParameterExist(formal)?.BasicInfo.Section == Section.INOUT;
                if (named) Take(inOut ? (output ? SCLNodeType.assignOp : SCLNodeType.CLOSE_PAR) : output ? SCLNodeType.OP_PARA : SCLNodeType.COMPARISON);
                ISCLNode actual = Expression();
                ISymbol[] formals = symbol?.Members.Where(m => m.BasicInfo.Section == Section.INPUT || m.BasicInfo.Section == Section.INOUT || m.BasicInfo.Section == Section.OUTPUT).ToArray();
                if (!named && formals != null && position < formals.Length)
                {
                    formal = m_Creator.Create(SCLNodeType.SymPa);
                    ((SCLNode)formal).Line = ((SCLNode)actual).Line;
                    ((ISCLSymPa)formal).Visible = false;
                    formal.Symbol = formals[position];
                    actual.InsertBefore(formal);
                }
                if (formal != null) formalNodes.Add(formal);
                ISymbol forCall = standard && !typed ? m_Context.ForCall(symbol, formal?.Symbol, actual.FirstChild is ISCLConst ? null : actual.FirstChild?.Symbol) : null;
                if (forCall != null)
                {
                    // The call's type is fixed: the formals read so far are those of the function of that type.
                    callee.Symbol = symbol = (Symbol)forCall;
                    typed = true;
                    checker.RemoveCurrentFunctionRefId();
                    checker.StoreCurrentFunctionRefId(symbol, false, ScopeType.FB);
                    foreach (ISCLNode f in formalNodes.Where(f => f.Symbol != null))
                        f.Symbol = symbol.Members.FirstOrDefault(m => string.Equals(m.Name, f.Symbol.Name, StringComparison.OrdinalIgnoreCase)) ?? f.Symbol;
                }
                ISymbol parameter = formal == null || symbol == null ? null : formal.Symbol ?? checker.IsParameterExist(formal);
                bool known = parameter?.BasicInfo.IsValid == true;
                if (formal != null) ((ISCLSymPa)formal).ONr = known ? parameter.ParameterInfo.ONr : -1;
                Section section = known ? parameter.BasicInfo.Section : output ? Section.OUTPUT : Section.INPUT;
                if (formal != null)
                    Wrap(SCLNodeType.SCL_PARAM, section == Section.INOUT ? SCL_SYNTAXINFOTYPE.SCL_SYN_ACTUAL_PARAMETERIO
                        : section == Section.OUTPUT ? SCL_SYNTAXINFOTYPE.SCL_SYN_PARLIST : SCL_SYNTAXINFOTYPE.SCL_SYN_ACTUAL_PARAMETER, formal);
                if (Is(",")) Take(SCLNodeType.Sep);
            }
            Take(SCLNodeType.RightParenthesis);
            if (symbol != null) checker.RemoveCurrentFunctionRefId();
            Wrap(SCLNodeType.MethodParamList, SCL_SYNTAXINFOTYPE.UNDEFINED, list);
            Wrap(SCLNodeType.SCLSub, SCL_SYNTAXINFOTYPE.UNDEFINED, callee).ClassType(SCLNodeType.SP_ExpressionCall);
            return Wrap(SCLNodeType.FunctionCall, SCL_SYNTAXINFOTYPE.UNDEFINED, callee.Parent).ClassType(SCLNodeType.Expression);
        }

        /// <summary>
        /// Array elements (a[i, j]) and structure members (s.x.y) of a variable: each selection wraps
        /// the expression so far; the closing bracket holds the element's symbol, a member its own.
        /// </summary>
        ISCLNode Selections(ISCLNode ident, ISCLNode expression)
        {
            var checker = (IdentCacheChecker)m_SemanticManager.IdentCacheChecker;
            ISCLNode selected = ident;
            while (Is("[") || Is("."))
            {
                if (Is(".") && m_Tokens[m_Pos + 1].Text.StartsWith("%"))
                {
                    // A slice (w.%X3, d.%W1): the access to the part of the variable is an ident of its own.
                    Take(SCLNodeType.OpeningBracket);
                    ISCLNode part = Take(SCLNodeType.CloseBracket);
                    ISplType partOf = null;
                    checker.IsStructMemberVariableExist(expression, part, null, ref partOf);
                    expression = Wrap(SCLNodeType.Expression, SCL_SYNTAXINFOTYPE.SCL_SYN_SELSLICE, expression);
                    selected = part;
                    continue;
                }
                if (Is("."))
                {
                    Take(SCLNodeType.Comma);
                    ISCLNode member = Take(SCLNodeType.IdentMember);
                    ISplType parentType = null;
                    checker.IsStructMemberVariableExist(expression, member, null, ref parentType);
                    expression = Wrap(SCLNodeType.Expression, SCL_SYNTAXINFOTYPE.SCL_SYN_DOT, expression);
                    selected = member;
                    continue;
                }
                // The indexed variable leads the element's ident (no text of its own), then the
                // indexes; the element's symbol is also on the closing bracket.
                if (selected == ident) ident.SI = SCL_SYNTAXINFOTYPE.SCL_SYN_INDEXED_ELEMENT;
                expression.ClassType(SCLNodeType.SCLPrefixedIdent);
                ISCLNode element = m_Creator.Create(SCLNodeType.SCLIdent);
                ((SCLNode)element).Line = Cur.Line;
                m_Tree.AddLast(element);
                Take();
                Expression();
                while (Is(",")) { Take(SCLNodeType.Sep); Expression(); }
                ISCLNode close = Expect("]", SCLNodeType.CloseBracket);
                if (selected.Symbol != null) element.Symbol = close.Symbol = checker.GetIdentOnArrayElementAccess(selected.Symbol, close, checker.GetArrayDimensions(close));
                expression = Wrap(SCLNodeType.Expression, SCL_SYNTAXINFOTYPE.SCL_SYN_IND, expression);
                selected = element;
            }
            return expression;
        }

        static SCL_SYNTAXINFOTYPE LiteralKind(string text)
        {
            string t = text.ToUpperInvariant();
            if (t == "TRUE") return SCL_SYNTAXINFOTYPE.SCL_SYN_BOOLEAN_TRUE;
            if (t == "FALSE") return SCL_SYNTAXINFOTYPE.SCL_SYN_BOOLEAN_FALSE;
            if (t.StartsWith("'")) return t.Length == 3 ? SCL_SYNTAXINFOTYPE.SCL_SYN_CHARACTER : SCL_SYNTAXINFOTYPE.SCL_SYN_CHARACTER_STRING;
            if (t.StartsWith("2#")) return SCL_SYNTAXINFOTYPE.SCL_SYN_SIGNED_INTEGER_BINARY;
            if (t.StartsWith("8#")) return SCL_SYNTAXINFOTYPE.SCL_SYN_SIGNED_INTEGER_OCTAL;
            if (t.StartsWith("16#")) return SCL_SYNTAXINFOTYPE.SCL_SYN_SIGNED_INTEGER_HEXA;
            SCL_SYNTAXINFOTYPE typed;
            if (t.IndexOf('#') > 0 && TypedKinds.TryGetValue(t.Substring(0, t.IndexOf('#')), out typed)) return typed;
            // A typed literal of a type without a literal kind of its own (LINT#5, BOOL#1) is a number of its type.
            return t.Contains(".") || (t.Contains("E") && t.IndexOf('#') < 0) ? SCL_SYNTAXINFOTYPE.SCL_SYN_REAL : SCL_SYNTAXINFOTYPE.SCL_SYN_SIGNED_INTEGER;
        }

        /// <summary>The literal kind of each type prefix (SINT#5, T#2s, WORD#16#FF).</summary>
        static readonly Dictionary<string, SCL_SYNTAXINFOTYPE> TypedKinds = new Dictionary<string, SCL_SYNTAXINFOTYPE>
        {
            { "SINT", SCL_SYNTAXINFOTYPE.SCL_SYN_SIGNED_INTEGER8 }, { "INT", SCL_SYNTAXINFOTYPE.SCL_SYN_SIGNED_INTEGER16 }, { "DINT", SCL_SYNTAXINFOTYPE.SCL_SYN_SIGNED_INTEGER32 },
            { "USINT", SCL_SYNTAXINFOTYPE.SCL_SYN_UNSIGNED_INT8 }, { "UINT", SCL_SYNTAXINFOTYPE.SCL_SYN_UNSIGNED_INT16 }, { "UDINT", SCL_SYNTAXINFOTYPE.SCL_SYN_UNSIGNED_INT32 },
            { "BYTE", SCL_SYNTAXINFOTYPE.SCL_SYN_BYTE }, { "WORD", SCL_SYNTAXINFOTYPE.SCL_SYN_WORD }, { "DWORD", SCL_SYNTAXINFOTYPE.SCL_SYN_DOUBLE_WORD },
            { "REAL", SCL_SYNTAXINFOTYPE.SCL_SYN_FLOAT32 }, { "LREAL", SCL_SYNTAXINFOTYPE.SCL_SYN_FLOAT64 },
            { "T", SCL_SYNTAXINFOTYPE.SCL_SYN_TIME }, { "TIME", SCL_SYNTAXINFOTYPE.SCL_SYN_TIME }, { "LT", SCL_SYNTAXINFOTYPE.SCL_SYN_LTIME }, { "LTIME", SCL_SYNTAXINFOTYPE.SCL_SYN_LTIME },
            { "S5T", SCL_SYNTAXINFOTYPE.SCL_SYN_S5TIME }, { "S5TIME", SCL_SYNTAXINFOTYPE.SCL_SYN_S5TIME }, { "D", SCL_SYNTAXINFOTYPE.SCL_SYN_DATE }, { "DATE", SCL_SYNTAXINFOTYPE.SCL_SYN_DATE },
            { "TOD", SCL_SYNTAXINFOTYPE.SCL_SYN_TIME_OF_DAY }, { "TIME_OF_DAY", SCL_SYNTAXINFOTYPE.SCL_SYN_TIME_OF_DAY }, { "DT", SCL_SYNTAXINFOTYPE.SCL_SYN_DATETIME },
            { "DATE_AND_TIME", SCL_SYNTAXINFOTYPE.SCL_SYN_DATETIME }, { "LDT", SCL_SYNTAXINFOTYPE.SCL_SYN_LDATETIME }, { "CHAR", SCL_SYNTAXINFOTYPE.SCL_SYN_CHARACTER },
            { "WCHAR", SCL_SYNTAXINFOTYPE.SCL_SYN_WCHARACTER }, { "STRING", SCL_SYNTAXINFOTYPE.SCL_SYN_CHARACTER_STRING }, { "WSTRING", SCL_SYNTAXINFOTYPE.SCL_SYN_WCHARACTER_STRING },
        };
    }

    static class NodeKindExtension
    {
        /// <summary>Gives a built node the kind its place in the statement calls for.</summary>
        public static ISCLNode ClassType(this ISCLNode node, SCLNodeType type)
        {
            ((SCLNode)node).ClassType = type;
            return node;
        }
    }
}
