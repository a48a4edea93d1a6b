using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.PlcLanguages.SclPLL.Parser;
using Xunit;

namespace Tests.Part016
{
    /// <summary>016 checks the tree the SCL parser builds: types, names, constants, CASE labels.</summary>
    public class SemanticCheckTests
    {
        internal static SclCompilation Check(string source, string cpu = "1500", params KeyValuePair<string, object>[] options)
        {
            var context = new Dictionary<string, object> { { "CPU", cpu } };
            foreach (var o in options) context[o.Key] = o.Value;
            var c = SclCompilation.Parse(source, context);
            c.CheckSemantics();
            return c;
        }

        const string Head = "FUNCTION_BLOCK \"Mixer\"\nVAR_INPUT speed : INT; on : BOOL; END_VAR\nVAR count : DINT; END_VAR\nBEGIN\n";

        [Fact]
        public void CleanBlockGivesNoMessage()
        {
            var c = Check(Head + "count := speed * 2 + -3;\nIF count > 10 THEN count := count - 1; END_IF;\nEND_FUNCTION_BLOCK\n");
            Assert.Empty(c.Errors.Messages);
        }

        [Fact]
        public void FaultsAreReportedWithTheirIds()
        {
            var c = Check(Head + "count := speed + on;\ncount := missing;\nCASE speed OF 1..5: count := 1; 4: count := 2; END_CASE;\nWHILE speed DO count := 1; END_WHILE;\nEND_FUNCTION_BLOCK\n");
            var ids = c.Errors.Messages.Select(m => m.Id + "@" + m.Line).ToList();
            Assert.Contains("STX_SCL_90021@5", ids);
            Assert.Contains("STR_UNKNOWN_IDENT@6", ids);
            Assert.Contains("STX_CASE_RANGES_OVERLAP@7", ids);
            Assert.Contains("STxSem_NotLegalTypeInExpression@8", ids);
        }
    

        [Fact]
        public void IecModeRangeChecksConstants()
        {
            const string source = "FUNCTION \"C\" : VOID\nVAR_TEMP small : SINT; END_VAR\nBEGIN\nsmall := 300;\nsmall := 100;\nEND_FUNCTION\n";
            Assert.Empty(Check(source).Errors.Messages);
            var iec = Check(source, "1500", new KeyValuePair<string, object>("IECCheck", true));
            Assert.Equal(new[] { "SCLP_GRM_CONSTANT_OUT_OF_RANGE@4" }, iec.Errors.Messages.Select(m => m.Id + "@" + m.Line));
        }

        [Fact]
        public void OutputReadBeforeItIsWrittenWarns()
        {
            const string source = "FUNCTION \"O\" : VOID\nVAR_INPUT a : INT; END_VAR\nVAR_OUTPUT q : INT; r : INT; END_VAR\nBEGIN\nr := a;\nr := q + 1;\nq := r;\nr := q;\nEND_FUNCTION\n";
            var c = Check(source, "1500", new KeyValuePair<string, object>("IsCompileCall", true));
            Assert.Equal(new[] { "STL108@6" }, c.Errors.Messages.Select(m => m.Id + "@" + m.Line));
        }
    }
}
