/*
 * Tests the semantic pass of the SCL parser by comparing the message ids and line numbers it
 * reports. Each source is parsed with a context dictionary that holds at least the CPU. Then
 * semantics are checked, and every message is turned into an "Id@Line" string, so tests can assert
 * exact lists or single entries. Sources come either from example files under Part016/scl in the
 * output directory or from inline strings whose lines count from one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Siemens.Welrator.PlcLanguages.SclPLL.Parser;
using Xunit;

namespace Tests.Part016
{
    /// <summary>016 checks the tree the SCL parser builds: types, names, constants, CASE labels, outputs.</summary>
    public class SemanticCheckTests
    {
        /// <summary>Compiles an example file of Part016/scl with the options given as key=value.</summary>
        internal static List<string> Check(string file, params string[] options)
        {
            // CPU 1500 is the default, and options may override it or add keys.
            var context = new Dictionary<string, object> { { "CPU", "1500" } };
            // Each option is split at '=' and its value parsed as a bool; for example,
            // "IECCheck=true" sets context["IECCheck"] to true. An option without '=' or with a
            // value that is not a bool throws.
            foreach (string[] kv in options.Select(o => o.Split('='))) context[kv[0]] = bool.Parse(kv[1]);
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Part016", "scl", file);
            return CheckSource(File.ReadAllText(path), context);
        }

        internal static List<string> CheckSource(string source, Dictionary<string, object> context = null)
        {
            // A null context gets only CPU 1500.
            var c = SclCompilation.Parse(source, context ?? new Dictionary<string, object> { { "CPU", "1500" } });
            c.CheckSemantics();
            return c.Errors.Messages.Select(m => m.Id + "@" + m.Line).ToList();
        }

        /// <summary>A function with the temporary variables "a, b : INT; s : STRING; l : LINT;" and the statements from line 3 on.</summary>
        static List<string> CheckStatements(string statements, string cpu = "1500") =>
            CheckSource("FUNCTION \"F\" : VOID\nVAR_TEMP a, b : INT; s : STRING; l : LINT; END_VAR BEGIN\n" + statements + "\nEND_FUNCTION\n",
                new Dictionary<string, object> { { "CPU", cpu } });

        [Fact]
        public void CleanBlockGivesNoMessage()
        {
            // This example file produces no messages.
            Assert.Empty(Check("scale.scl"));
        }

        [Fact]
        public void FaultsAreReportedWithTheirIds()
        {
            var ids = Check("mixer.scl", "IECCheck=true");
            Assert.Contains("STX_SCL_90021@13", ids);
            Assert.Contains("STR_UNKNOWN_IDENT@14", ids);
            Assert.Contains("SCLP_GRM_CONSTANT_OUT_OF_RANGE@15", ids);
            Assert.DoesNotContain("STX_CASE_RANGES_OVERLAP@17", ids);
            Assert.Contains("STX_CASE_RANGES_OVERLAP@18", ids);
            Assert.Contains("STxSem_NotLegalTypeInExpression@20", ids);
        }

        [Fact]
        public void ConstantsAreRangeCheckedOnlyInIecMode()
        {
            Assert.DoesNotContain("SCLP_GRM_CONSTANT_OUT_OF_RANGE@15", Check("mixer.scl"));
        }

        [Fact]
        public void UnarySignOnAVariableIsChecked()
        {
            Assert.Equal(new[] { "SCL80000034@4", "L_TYPE_MISMATCH@4" }, CheckStatements("b := -a * 4; b := +a;\nb := -s;"));
            // A sign on an unsigned or bit string value is invalid for its type: in an assignment, and in the IEC mode on an actual parameter.
            string unsigned = "FUNCTION \"Take\" : VOID\nVAR_INPUT p : UINT; END_VAR BEGIN END_FUNCTION\nFUNCTION \"F\" : VOID\nVAR_TEMP u : UINT; w : WORD; END_VAR BEGIN\n"
                + "u := u; w := w; \"Take\"(p := u);\nu := +u;\nw := +w;\n\"Take\"(p := +u);\nEND_FUNCTION\n";
            Assert.Equal(new[] { "L_ARITHMETIC_EXPR_REQD_OR_UNARYOP_IS_INVALID_FOR_CURRENT_TYPE@6", "L_ARITHMETIC_EXPR_REQD_OR_UNARYOP_IS_INVALID_FOR_CURRENT_TYPE@7" }, CheckSource(unsigned));
            Assert.Contains("STP_ERR_2201020@8", CheckSource(unsigned, new Dictionary<string, object> { { "CPU", "1500" }, { "IECCheck", true } }));
        }

        [Fact]
        public void TypeTheCpuLacksIsRefused()
        {
            Assert.Contains("STX_SCL_90021@3", CheckStatements("a := l + a;", "1200"));
        }

        [Fact]
        public void TypedLiteralsAreRangeCheckedForTheirType()
        {
            var ids = CheckStatements("a := INT#12 + 3; s := 'abc'; l := LINT#5;\na := SINT#200;\nb := WORD#16#1FFFF;\nb := T#5x;");
            Assert.DoesNotContain(ids, id => id.EndsWith("@3"));
            // Only CONST-prefixed ids are compared, in the order they were reported.
            Assert.Equal(new[] { "CONST_OUT_OF_RANGE@4", "CONST_OUT_OF_RANGE@5", "CONST_OUT_OF_RANGE@6" }, ids.Where(id => id.StartsWith("CONST")));
        }

        [Fact]
        public void ArrayElementsMembersSlicesAndOperatorAssignmentsAreChecked()
        {
            var ids = CheckSource("FUNCTION \"F\" : VOID\nVAR_TEMP arr : ARRAY[1..10] OF INT; s : STRUCT x : INT; a : ARRAY[1..3] OF INT; END_STRUCT;\n"
                + "p : ARRAY[1..2] OF STRUCT y : INT; END_STRUCT; i : INT; w : WORD; b : BOOL; END_VAR BEGIN\n"
                + "arr[i] := arr[2] + s.x; i += arr[1]; b := w.%X3; s.a[i] := p[1].y; w.%X3 := TRUE;\narr[11] := 1;\ni := s.z;\nb += 1;\nb := w.%X16;\n"
                + "s.a[4] := 1;\ni := p[2].z;\nEND_FUNCTION\n");
            Assert.DoesNotContain(ids, id => id.EndsWith("@4"));
            Assert.Contains("STCPL200513ArrayIndexOutofLimit@5", ids);
            Assert.Contains("STR_UNKNOWN_IDENT@6", ids);
            Assert.Contains("STX22911_COMPILER_SEMANTIC_EXPRESSION_OPERAND_H_NOT_COMPATIBLE_WITH_EXPRESSION@7", ids);
            Assert.Contains("STR_UNKNOWN_IDENT@8", ids);
            Assert.Contains("STCPL200513ArrayIndexOutofLimit@9", ids);
            Assert.Contains("STR_UNKNOWN_IDENT@10", ids);
        }

        [Fact]
        public void CallsAreCheckedAgainstTheCallee()
        {
            Assert.Equal(new[] { "STR_UNKNOWN_IDENT@6", "STP_ERR_2201020@7", "SCP_SCLFunctionReturnValueUnused@8", "STP_SEMA_32093@9" }, CheckSource(
                "FUNCTION \"Twice\" : INT\nVAR_INPUT v : INT; END_VAR BEGIN \"Twice\" := v * 2; END_FUNCTION\nFUNCTION \"Main\" : VOID\n"
                + "VAR_TEMP a : INT; r : REAL; flag : BOOL; END_VAR BEGIN\na := \"Twice\"(v := a) + \"Twice\"(a); r := ABS(r);\n"
                + "a := \"Twice\"(x := flag);\na := \"Twice\"(v := flag);\n\"Twice\"(v := 1);\nr := SQRT(-4.0);\nEND_FUNCTION\n"));
            // A local instance of a function block is called with the block's parameters.
            Assert.Equal(new[] { "STP_ERR_2201020@5", "STR_UNKNOWN_IDENT@6" }, CheckSource(
                "FUNCTION_BLOCK \"Motor\"\nVAR_INPUT speed : INT; END_VAR VAR_OUTPUT running : BOOL; END_VAR BEGIN running := speed > 0; END_FUNCTION_BLOCK\n"
                + "FUNCTION_BLOCK \"Line\" VAR m1 : \"Motor\"; on : BOOL; n : INT; END_VAR BEGIN\nm1(speed := n, running => on); m1(); on := m1.running;\n"
                + "m1(speed := on);\nm1(rpm := 5);\nEND_FUNCTION_BLOCK\n"));
        }

        [Fact]
        public void StandardFunctionsAreCheckedByTheirCategory()
        {
            Assert.Equal(new[] { "STX_1094__ERR__INVALID_PARAM_COUNT_FC@4", "SCL_IDENTIFIER_INVALID_PARAMETER_COUNT@5", "STP_ERR_2201020@6", "STP_SEMA_32091@7" }, CheckSource(
                "FUNCTION \"F\" : VOID\nVAR_TEMP a, k : INT; x : REAL; s, t : STRING; w : WORD; g : BOOL; END_VAR BEGIN\n"
                + "x := SIN(x) + EXP(x); k := MAX(a, k) + LIMIT(MN := 0, IN := a, MX := 9) + SEL(g, a, k) + MUX(a, a, k) + LEN(CONCAT(s, t)); w := SHL(IN := w, N := 3);\n"
                + "k := MAX(a);\nw := SHL(w);\nk := SEL(G := s, IN0 := a, IN1 := k);\nx := ASIN(REAL#2.0);\nEND_FUNCTION\n"));
        }

        [Fact]
        public void StatementsWithoutABlockAreReadInACompile()
        {
            // The IsCompileCall option lets bare statements parse without an enclosing block.
            var c = SclCompilation.Parse("k := a + 2;\n", new Dictionary<string, object> { { "CPU", "1500" }, { "IsCompileCall", true } });
            c.CheckSemantics();
            // DeepText joins the node's text without the blanks.
            Assert.Equal("k:=a+2;", c.Root.FirstChild.DeepText);
        }

        [Fact]
        public void OutputReadBeforeItIsWrittenWarnsInACompile()
        {
            Assert.Equal(new[] { "STL108@11" }, Check("outputs.scl", "IsCompileCall=true"));
            Assert.Empty(Check("outputs.scl"));
            // The check of a block's outputs is that block's own, also when it is not the first of the source.
            string second = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Part016", "scl", "outputs.scl"));
            Assert.Equal(new[] { "STL108@13" }, CheckSource("FUNCTION \"First\" : VOID\nBEGIN\nEND_FUNCTION " + second,
                new Dictionary<string, object> { { "CPU", "1500" }, { "IsCompileCall", true } }));
        }
    }
}
