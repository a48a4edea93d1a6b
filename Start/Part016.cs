/*
 * Registers SCL commands that parse a file into an SclCompilation whose compile context comes from
 * key=value arguments. Depending on the command, they run the semantic check and the constant
 * re-check, print the node tree, probe the CPU's type database, evaluate a literal or dump the
 * tree to a directory. Options and Compile feed every file-based command. PrintTree and Find walk
 * the tree through FirstChild and NextSib links, and Print lists the error sink and turns it into
 * the exit code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.Parser;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Start
{
    /// <summary>016: the SCL compiler's semantic and tree stage. The start does the compiler's side: it reads an SCL
    /// file with the stand-in parser (whose parser actions run through 016's TreeManager) and hands the tree to 016.</summary>
    static class Part016
    {
        /// <summary>key=value arguments become the compile context; CPU defaults to 1500.</summary>
        internal static Dictionary<string, object> Options(IEnumerable<string> args)
        {
            // CPU starts as "1500" and is overwritten when the arguments give CPU=...; with a
            // repeated key, the last value wins.
            var options = new Dictionary<string, object> { { "CPU", "1500" } };
            // Arguments without '=' are ignored.
            foreach (string a in args.Where(x => x.Contains("=")))
            {
                // With a limit of two, only the first '=' splits, so "a=b=c" gives key a and value
                // "b=c".
                string[] kv = a.Split(new[] { '=' }, 2);
                bool flag;
                // Values that bool.TryParse accepts, such as "True" or "false", become booleans,
                // and every other value stays a string; for example, "CPU=1200" stores the string
                // "1200".
                options[kv[0]] = bool.TryParse(kv[1], out flag) ? (object)flag : kv[1];
            }
            return options;
        }

        internal static SclCompilation Compile(string[] a)
        {
            // The first argument is the file path and the rest are options; an empty argument
            // array throws IndexOutOfRangeException.
            return SclCompilation.Parse(File.ReadAllText(a[0]), Options(a.Skip(1)));
        }

        static int Print(SclErrorSink errors)
        {
            foreach (SclMessage m in errors.Messages) Console.WriteLine(m);
            Console.WriteLine(errors.Messages.Count == 0 ? "no messages" : errors.Messages.Count + " message(s)");
            // Warnings alone give exit code 0, and any message of another severity gives 1.
            return errors.Messages.Any(m => m.Severity != MessageSeverity.Warning) ? 1 : 0;
        }

        /// <summary>The first declared name of an enum value that has several names.</summary>
        static string Name(Enum value)
        {
            Type t = value.GetType();
            // Enum.Parse turns each name back into a value for comparison. An undefined value
            // matches no name, and First then throws InvalidOperationException.
            return Enum.GetNames(t).First(n => Enum.Parse(t, n).Equals(value));
        }

        internal static void PrintTree(ISCLNode node, int depth)
        {
            // A node's own text is its TEBase, or for a leaf its DeepText; inner nodes without
            // TEBase print no text.
            string own = node.TEBase ?? (node.FirstChild == null ? node.DeepText : null);
            string text = own != null ? " '" + own + "'" : string.Empty;
            // The syntax info is shown only for base nodes whose SI is not UNDEFINED.
            string si = (node as ISCLBaseNode) != null && node.SI != SCL_SYNTAXINFOTYPE.UNDEFINED ? " " + Name(node.SI) : string.Empty;
            ISplType splType = (node as ISCLExpression)?.SplType;
            // The type suffix appears only on expression nodes whose type is known, meaning a
            // TypeClass other than Undef.
            string type = splType != null && splType.TypeClass != TypeClass.Undef ? " : " + splType.Name : string.Empty;
            Console.WriteLine(new string(' ', depth * 2) + Name(node.ClassType) + si + type + text);
            // Children are printed depth-first, indented two spaces per level.
            for (ISCLNode c = node.FirstChild; c != null; c = c.NextSib) PrintTree(c, depth + 1);
        }

        /// <summary>
        /// Searches depth-first in preorder and returns the first node that matches, or null if
        /// none does.
        /// </summary>
        static ISCLNode Find(ISCLNode node, Func<ISCLNode, bool> match)
        {
            if (match(node)) return node;
            for (ISCLNode c = node.FirstChild; c != null; c = c.NextSib)
            {
                ISCLNode found = Find(c, match);
                if (found != null) return found;
            }
            return null;
        }

        static void Register()
        {
            Program.Add("scl-check", "<file.scl> [key=value...]", "016: semantic check of the SCL blocks; prints the messages", a =>
            {
                SclCompilation c = Compile(a);
                c.CheckSemantics();
                return Print(c.Errors);
            });
            Program.Add("scl-tree", "<file.scl> [key=value...]", "016: the tree the parser actions build (signed constants, comments, EOF)", a =>
            {
                SclCompilation c = Compile(a);
                PrintTree(c.Root, 0);
                return 0;
            });
            Program.Add("scl-recheck", "<file.scl> [key=value...]", "016: semantic check, then the constant re-check pass", a =>
            {
                SclCompilation c = Compile(a);
                c.CheckSemantics();
                ((IVisitable)c.Root).DoVisit(new CheckStatementsManager(c.SemanticManager));
                PrintTree(c.Root, 0);
                return Print(c.Errors);
            });
            Program.Add("scl-options", "[key=value...]", "016: the parser options a compile context gives (CPU, string length, language level...)", a =>
            {
                var o = new ParserOption(Options(a));
                Console.WriteLine("cpu " + Name(o.CurrentCpu) + ", language level " + Name(o.CurrentLanguageLevel) + ", ES level " + Name(o.CurrentESLanguageLevel));
                Console.WriteLine("string length " + o.StrDefaultLength + ", conversion " + Name(o.CurrentTypeConversionMode) + ", mnemonic " + o.CurrentMnemonic);
                Console.WriteLine("arithmetic max " + o.ArithmeticMax.Name + ", logical max " + o.LogicalMax.Name + ", unsigned max " + o.UNSignedMax.Name);
                Console.WriteLine("optimized " + o.OptimizedBlock + ", trace " + o.EnableTrace + ", compile call " + o.IsCompileCall);
                return 0;
            });
            Program.Add("scl-types", "<from> <to> [key=value...]", "016: the CPU's type database: both types, whether <from> converts to <to>, result types of a op b", a =>
            {
                // An empty source is parsed only to get a semantic manager configured for the CPU
                // that the options name, because the type names take the first two arguments.
                SclCompilation c = SclCompilation.Parse(string.Empty, Options(a.Skip(2)));
                ISclParserTypeSystem ts = c.SemanticManager.ParserTypeSystem;
                // The names are upper-cased, so "int" finds INT.
                SclTypeNode from = ts.GetSclTypeNode(a[0].ToUpperInvariant()), to = ts.GetSclTypeNode(a[1].ToUpperInvariant());
                // Only the first unknown name is reported, and the command returns 2 without
                // probing further.
                string unknown = from.SplType == null ? a[0] : to.SplType == null ? a[1] : null;
                if (unknown != null)
                {
                    Console.Error.WriteLine(unknown + ": no such type in the type database of " + Name(c.Options.CurrentCpu));
                    return 2;
                }
                foreach (SclTypeNode n in new[] { from, to })
                    Console.WriteLine(n.SplType.Name + ": " + n.TypeCategory + " [" + n.MinValue + ".." + n.MaxValue + "]");
                // The type database allows a conversion implicitly, or in the extended mode (narrowing ones such as LINT -> INT).
                Console.WriteLine("implicit or extended " + a[0] + " -> " + a[1] + ": " + ts.IsImplicitOrExtendedConversionPossible(to, from, AssignmentType.StatementAssignment));
                Console.WriteLine("numeric types of " + Name(c.Options.CurrentCpu) + ": " + string.Join(" ", ts.GetSclTypeNodesOfAnyNum().Select(n => n.SplType.Name)));
                // The result type of a binary operation: the check types a + b over two variables.
                foreach (string op in new[] { "+", "*", "AND", "<" })
                {
                    // Builds a function with two temporaries of the given types and one
                    // assignment. For example, with INT and REAL and the + operator, the body is
                    // "a := a + b;".
                    SclCompilation e = SclCompilation.Parse("FUNCTION \"T\" : VOID\nVAR_TEMP a : " + a[0] + "; b : " + a[1] + "; END_VAR\nBEGIN\na := a " + op + " b;\nEND_FUNCTION\n", Options(a.Skip(2)));
                    e.CheckSemantics();
                    // The expression is matched by its DeepText without blanks, for example
                    // "aANDb" for AND.
                    ISCLNode opNode = Find(e.Root, n => n.ClassType == SCLNodeType.Expression && n.DeepText == "a" + op + "b");
                    // If the check attached a message to that expression, its id is printed
                    // instead of the result type.
                    SclMessage error = e.Errors.Messages.FirstOrDefault(m => m.Node == opNode);
                    Console.WriteLine("a " + op + " b: " + (error != null ? error.Id : ((ISCLExpression)opNode).SplType.Name));
                }
                return 0;
            });
            Program.Add("scl-literal", "<literal>", "016: base, decimal value, bit address and string length of an SCL literal", a =>
            {
                UtilityClass u = UtilityClass.GetInstance;
                // A null from the evaluator, meaning no integral value, prints as "-".
                Console.WriteLine("base " + u.GetBaseInformation(a[0]) + ", decimal " + (ConstValueEvaluator.GetInstance.EvaluateIntegralConstValue(a[0]) ?? "-"));
                Console.WriteLine("bit address " + u.ValidateBitAddressidentifierFirstPart(a[0]) + ", string length " + u.GetStringLength(a[0]));
                return 0;
            });
            Program.Add("scl-dump", "<file.scl> <dir> [key=value...]", "016: writes the tree as a Graphviz file <dir>/<file>.dot", a =>
            {
                SclCompilation c = SclCompilation.Parse(File.ReadAllText(a[0]), Options(a.Skip(2)));
                string name = Path.GetFileNameWithoutExtension(a[0]);
                // The dump goes into the given directory; afterwards every file there whose name
                // starts with the source file's base name is listed.
                new ParserTreeDumper().DumpTree(c.Root, name, a[1]);
                foreach (string f in Directory.GetFiles(a[1], name + "*")) Console.WriteLine(f);
                return 0;
            });
        }
    }
}
