/*
 * Tests the SCL tree and the helpers around it. Parsing folds signs into constants and keeps
 * comments, blanks and error tokens as nodes. A second statement-check pass resets constant types.
 * The type system and parser options depend on the CPU. The Graphviz dump and the literal helpers
 * are checked as well. All walks the tree depth first, parent before children, through FirstChild
 * and NextSib, so tests can search every node by class, text or syntax info.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Siemens.Welrator.Lang.SclPLLParser.Logic;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.Parser;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Xunit;

namespace Tests.Part016
{
    /// <summary>016's tree building, re-check pass, type system, options, dump and literal helpers.</summary>
    public class TreeAndToolTests
    {
        /// <summary>
        /// Lines: 1 FUNCTION, 2 VAR_TEMP, 3 BEGIN, 4 a line comment, 5 a region with a multilingual
        /// comment, 6 a signed constant, 7 END_REGION and 8 END_FUNCTION.
        /// </summary>
        const string Source = "FUNCTION \"F\" : VOID\nVAR_TEMP x : INT; END_VAR\nBEGIN\n// note\nREGION (/*en-US: sum*/)\nx := -3 + 2;\nEND_REGION\nEND_FUNCTION\n";

        /// <summary>
        /// Each child's subtree is walked through a nested iterator, so the recursion depth equals
        /// the depth of the tree.
        /// </summary>
        static IEnumerable<ISCLNode> All(ISCLNode n)
        {
            yield return n;
            for (ISCLNode c = n.FirstChild; c != null; c = c.NextSib)
                foreach (ISCLNode d in All(c)) yield return d;
        }

        static SclCompilation Parse(string source, string cpu = "1500") =>
            SclCompilation.Parse(source, new Dictionary<string, object> { { "CPU", cpu } });

        [Fact]
        public void TreeManagerFoldsSignsKeepsCommentsAndDropsEndOfFile()
        {
            var c = Parse(Source);
            var nodes = All(c.Root).ToList();
            // "-3" becomes one CONST node, and no separate minus node remains.
            Assert.Contains(nodes, n => n.ClassType == SCLNodeType.CONST && n.DeepText == "-3");
            Assert.DoesNotContain(nodes, n => n.ClassType == SCLNodeType.SCL_MINUS);
            // The comment's TEBase drops the slashes but keeps the leading space.
            Assert.Contains(nodes, n => n.ClassType == SCLNodeType.LINECOMMENT && n.TEBase == " note");
            Assert.Contains(nodes, n => n.ClassType == SCLNodeType.MULTILINGUALCOMMENT_INNERSTRING && n.TEBase == "en-US: sum");
            // The root's last child has text, so no empty end-of-file node is left at the end.
            Assert.NotEqual(0, c.Root.LastChild.DeepText.Length);
        }

        [Fact]
        public void ParserActionsKeepLayoutCommentsAndErrorTokens()
        {
            var c = Parse("(* one\n two *)\nFUNCTION \"W\" : VOID\nVAR_TEMP a : INT; END_VAR\nBEGIN\n  a := \u00a7#a;\nEND_FUNCTION\n\n");
            var nodes = All(c.Root).ToList();
            Assert.Contains(nodes, n => n.ClassType == SCLNodeType.COMMENT && n.TEBase == "(* one\n two *)");
            Assert.Contains(nodes, n => n.ClassType == SCLNodeType.SCLIdent && n.TEBase == "#a");
            Assert.Equal(new[] { "SYNTAX_ERROR 6" }, c.Errors.Messages.Select(m => m.Id + " " + m.Line));
            Assert.Contains(nodes, n => n.ClassType == SCLNodeType.SCLTerminalBlank && ((ISCLBlank)n).Blanks == 2 && n.DeepText.Length == 0);
            // An assignment statement ends in its separator node.
            Assert.Equal(SCLNodeType.Sep, nodes.First(n => n.SI == SCL_SYNTAXINFOTYPE.SCL_SYN_ASSIGNMENT_STMT).LastChild.ClassType);
            Assert.NotEqual(0, c.Root.LastChild.DeepText.Length);
            // A statement list is read into one statement node, which is then dissolved.
            var statements = Parse("x := 1;\nx := - 2;\n\n").Root;
            Assert.Contains(All(statements), n => n.ClassType == SCLNodeType.CONST && n.DeepText == "-2");
            Assert.Equal(new[] { SCLNodeType.SCLStatement, SCLNodeType.NEWLINE, SCLNodeType.SCLStatement },
                new[] { statements.FirstChild, statements.GetChild(1), statements.LastChild }.Select(n => n.ClassType).ToArray());
            Assert.Equal(3, statements.NoOfBranches);
        }

        [Fact]
        public void CommentsInsideExpressionsAreKept()
        {
            var c = Parse("FUNCTION \"F\" : VOID\nVAR_TEMP a, k : INT; END_VAR\nBEGIN\nk := a + (* offset *) 2;\nk := - (* sign *) 3;\nEND_FUNCTION\n");
            c.CheckSemantics();
            Assert.Empty(c.Errors.Messages);
            var nodes = All(c.Root).ToList();
            // The comment becomes a child of the addition node, between its operands.
            Assert.Contains(nodes, n => n.ClassType == SCLNodeType.COMMENT && n.TEBase == "(* offset *)" && n.Parent.SI == SCL_SYNTAXINFOTYPE.SCL_SYN_ADD);
            // A comment between a sign and its literal keeps them apart.
            Assert.DoesNotContain(nodes, n => n.ClassType == SCLNodeType.CONST && n.DeepText == "-3");
        }

        [Fact]
        public void TreeManagerRefusesMissingNodes()
        {
            var c = Parse(Source);
            var tree = new TreeManager(c.Root);
            // Passing null as the first node throws ParserException with this text.
            var ex = Assert.Throws<ParserException>(() => tree.BuildTree(null, c.Root.FirstChild));
            Assert.Contains("Unexpected null reference.", ex.Message);
            // Passing the root and its first child as a signed constant expression is refused too.
            Assert.Throws<ParserException>(() => tree.BuildTreeForSignedConstExpression(c.SemanticManager, c.Root, c.Root.FirstChild, out _, out _));
        }

        [Fact]
        public void RecheckLeavesUntypedConstantsUndefined()
        {
            var c = Parse(Source);
            c.CheckSemantics();
            ISCLNode two = All(c.Root).First(n => n.ClassType == SCLNodeType.CONST && n.DeepText == "2");
            // After the semantic pass, the constant 2 has a syntax info.
            Assert.NotEqual(SCL_SYNTAXINFOTYPE.UNDEFINED, two.SI);
            ((IVisitable)c.Root).DoVisit(new CheckStatementsManager(c.SemanticManager));
            // Running the statement check again on the checked tree resets the constant to
            // UNDEFINED, and its parent's type to UNDEF.
            Assert.Equal(SCL_SYNTAXINFOTYPE.UNDEFINED, two.SI);
            Assert.Equal("UNDEF", ((ISCLExpression)two.Parent).SplType.Name);
        }

        [Fact]
        public void TypeDatabaseDependsOnTheCpu()
        {
            var ts = Parse(string.Empty, "300_400").SemanticManager.ParserTypeSystem;
            // The conversion check is not symmetric: it is true for DINT then INT and false in the
            // reverse order.
            Assert.True(ts.IsImplicitOrExtendedConversionPossible(ts.GetSclTypeNode("DINT"), ts.GetSclTypeNode("INT"), AssignmentType.StatementAssignment));
            Assert.False(ts.IsImplicitOrExtendedConversionPossible(ts.GetSclTypeNode("INT"), ts.GetSclTypeNode("DINT"), AssignmentType.StatementAssignment));
            // LINT is a numeric type on CPU 1500 but not on 300_400.
            Assert.DoesNotContain(ts.GetSclTypeNodesOfAnyNum(), n => n.SplType.Name == "LINT");
            Assert.Contains(Parse(string.Empty).SemanticManager.ParserTypeSystem.GetSclTypeNodesOfAnyNum(), n => n.SplType.Name == "LINT");

            var c = Parse("FUNCTION \"T\" : VOID\nVAR_TEMP a : INT; b : DINT; END_VAR\nBEGIN\nb := a + b;\nEND_FUNCTION\n");
            c.CheckSemantics();
            var sum = (ISCLExpression)All(c.Root).First(n => n.SI == SCL_SYNTAXINFOTYPE.SCL_SYN_ADD);
            // INT + DINT is typed DINT.
            Assert.Equal("DINT", sum.SplType.Name);
            // With the unknown name FOO, the tool's "scl-types" command returns exit code 2.
            Assert.Equal(2, Start.Program.Main(new[] { "scl-types", "FOO", "INT" }));
            // The smallest type that holds three values, REAL and TIME_OF_DAY among the candidates.
            Assert.Equal("REAL", ts.GetResultantTypeBasedOnValueRange("1.5", "2", "3", new List<SclTypeNode> { ts.GetSclTypeNode("REAL") }, ParserInterfaceCallType.ParseStatements).Name);
            // The TOD candidate reports its long name, TIME_OF_DAY.
            Assert.Equal("TIME_OF_DAY", ts.GetResultantTypeBasedOnValueRange("1000", "2000", "3000", new List<SclTypeNode> { ts.GetSclTypeNode("TOD") }, ParserInterfaceCallType.ParseStatements).Name);
        }

        [Fact]
        public void OptionsComeFromTheContext()
        {
            // DefStringLen is given as the string "80" and read as the unsigned value 80.
            var o = new ParserOption(new Dictionary<string, object> { { "CPU", "300_400" }, { "DefStringLen", "80" } });
            Assert.Equal(TargetCpu.AS300400, o.CurrentCpu);
            Assert.Equal(80u, o.StrDefaultLength);
            // On 300_400, the largest arithmetic type is DINT.
            Assert.Equal("DINT", o.ArithmeticMax.Name);
        }

        [Fact]
        public void DumpWritesAGraphvizFile()
        {
            // The folder is fixed and reused across runs, and CreateDirectory does nothing when it
            // already exists.
            string dir = Path.Combine(Path.GetTempPath(), "p016dump");
            Directory.CreateDirectory(dir);
            // The dump of the tree is written to f.dot in that folder.
            new ParserTreeDumper().DumpTree(Parse(Source).Root, "f", dir);
            string dot = File.ReadAllText(Path.Combine(dir, "f.dot"));
            Assert.Contains("digraph", dot);
            Assert.Contains("SCLConst", dot);
        }

        [Fact]
        public void LiteralHelpersReadBases()
        {
            Assert.Equal(16, UtilityClass.GetInstance.GetBaseInformation("16#FF"));
            // 16#FF is read in base 16 as 255.
            Assert.Equal("255", ConstValueEvaluator.GetInstance.EvaluateIntegralConstValue("16#FF"));
            // The sign applies after the base: 2#1010 is 10, so the result is -10.
            Assert.Equal("-10", ConstValueEvaluator.GetInstance.EvaluateIntegralConstValue("-2#1010"));
            Assert.True(UtilityClass.GetInstance.ValidateBitAddressidentifierFirstPart("M10"));
        }
    }
}
