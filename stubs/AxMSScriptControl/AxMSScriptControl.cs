// Stand-in for the ActiveX script control: a script engine for the small scripts the trigger control hands it, in
// VBScript or JScript: statements "<variable> = <expression>" and expressions of numbers, strings, booleans and variables
// with comparison, arithmetic and logical operators. A script error is raised as a COMException, as the control does.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

namespace AxMSScriptControl
{
    public partial class AxScriptControl : System.Windows.Forms.Control, System.ComponentModel.ISupportInitialize
    {
        private Dictionary<string, object> m_Variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private string m_Language = "VBScript";

        public object OcxState { get; set; }
        public bool AllowUI { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The script language; VBScript names are case-insensitive, JScript names are not.</summary>
        public string Language
        {
            get { return m_Language; }
            set
            {
                if (!IsVb(value) && !string.Equals(value, "JScript", StringComparison.OrdinalIgnoreCase)) throw new COMException("Unknown script language " + value);
                m_Language = value;
                Reset();
            }
        }

        private static bool IsVb(string language) { return string.Equals(language, "VBScript", StringComparison.OrdinalIgnoreCase); }
        private bool Vb { get { return IsVb(m_Language); } }

        /// <summary>Forgets the variables of earlier statements.</summary>
        public void Reset() { m_Variables = new Dictionary<string, object>(Vb ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal); }

        /// <summary>Runs an assignment "name = expression".</summary>
        public void ExecuteStatement(string statement)
        {
            // Only an assignment is accepted here, while the real control runs any statement of
            // its language, such as a Dim, an If or a procedure call.
            var p = new Parser(this, statement);
            string name = p.Identifier();
            p.Expect("=");
            object value = p.Expression();
            p.End();
            m_Variables[name] = value;
        }

        /// <summary>The value of an expression.</summary>
        public object Eval(string expression)
        {
            var p = new Parser(this, expression);
            object value = p.Expression();
            p.End();
            return value;
        }

        private sealed class Parser
        {
            private readonly AxScriptControl m_Control;
            private readonly List<string> m_Tokens = new List<string>();
            private int m_Pos;

            public Parser(AxScriptControl control, string text)
            {
                m_Control = control;
                int i = 0;
                text = text ?? string.Empty;
                while (i < text.Length)
                {
                    char c = text[i];
                    if (char.IsWhiteSpace(c)) { i++; continue; }
                    int start = i;
                    // In VBScript the real control reads an apostrophe as the start of a comment,
                    // but this stub rejects it as an invalid character.
                    if (c == '"' || (c == '\'' && !control.Vb))
                    {
                        int end = text.IndexOf(c, i + 1);
                        if (end < 0) throw new COMException("Unterminated string constant");
                        i = end + 1;
                    }
                    else if (char.IsDigit(c) || (c == '.' && i + 1 < text.Length && char.IsDigit(text[i + 1])))
                        while (i < text.Length && (char.IsDigit(text[i]) || text[i] == '.')) i++;
                    else if (char.IsLetter(c) || c == '_')
                        while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_')) i++;
                    else if (i + 1 < text.Length && Array.IndexOf(new[] { "==", "!=", "<=", ">=", "<>", "&&", "||" }, text.Substring(i, 2)) >= 0)
                        i += 2;
                    else if ("=<>+-*/()!".IndexOf(c) >= 0)
                        i++;
                    else throw new COMException("Invalid character '" + c + "'");
                    m_Tokens.Add(text.Substring(start, i - start));
                }
            }

            private string Peek { get { return m_Pos < m_Tokens.Count ? m_Tokens[m_Pos] : null; } }

            private bool Take(params string[] tokens)
            {
                foreach (string t in tokens)
                {
                    if (Peek != null && string.Equals(Peek, t, m_Control.Vb && char.IsLetter(t[0]) ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal))
                    {
                        m_Pos++;
                        return true;
                    }
                }
                return false;
            }

            public void Expect(string token) { if (!Take(token)) throw new COMException("Expected '" + token + "'"); }
            public void End() { if (Peek != null) throw new COMException("Expected end of statement at '" + Peek + "'"); }

            public string Identifier()
            {
                string t = Peek;
                if (t == null || !(char.IsLetter(t[0]) || t[0] == '_')) throw new COMException("Expected identifier");
                m_Pos++;
                return t;
            }

            public object Expression()
            {
                object left = And();
                // Both operands are always evaluated and the result is always a boolean. In the
                // real languages, VBScript's Or and And work bitwise on numbers (3 And 5 gives 1),
                // and JScript's || and && short-circuit and give back one of the operands.
                while (Take(m_Control.Vb ? "Or" : "||")) { object right = And(); left = Bool(left) || Bool(right); }
                return left;
            }

            private object And()
            {
                object left = Not();
                while (Take(m_Control.Vb ? "And" : "&&")) { object right = Not(); left = Bool(left) && Bool(right); }
                return left;
            }

            private object Not()
            {
                return Take(m_Control.Vb ? "Not" : "!") ? (object)!Bool(Not()) : Comparison();
            }

            private object Comparison()
            {
                object left = Sum();
                string[] ops = m_Control.Vb ? new[] { "<=", ">=", "<>", "=", "<", ">" } : new[] { "<=", ">=", "!=", "==", "<", ">" };
                foreach (string op in ops)
                {
                    if (!Take(op)) continue;
                    object right = Sum();
                    double a, b;
                    // Two strings that both parse as numbers are compared as numbers here, so "10"
                    // < "9" is false. Both real languages compare two strings as text, which makes
                    // it true.
                    int c = Number(left, out a) && Number(right, out b) ? a.CompareTo(b) : string.CompareOrdinal(Text(left), Text(right));
                    switch (op)
                    {
                        case "<=": return c <= 0;
                        case ">=": return c >= 0;
                        case "<": return c < 0;
                        case ">": return c > 0;
                        case "=": case "==": return c == 0;
                        default: return c != 0;
                    }
                }
                return left;
            }

            private object Sum()
            {
                object left = Product();
                while (true)
                {
                    if (Take("+"))
                    {
                        object right = Product();
                        double a, b;
                        // In JScript a string operand makes + concatenate, so "1" + 2 gives "12"
                        // there but 3 in this stub.
                        left = Number(left, out a) && Number(right, out b) ? (object)(a + b) : Text(left) + Text(right);
                    }
                    else if (Take("-")) left = Num(left) - Num(Product());
                    else return left;
                }
            }

            private object Product()
            {
                object left = Unary();
                while (true)
                {
                    if (Take("*")) left = Num(left) * Num(Unary());
                    else if (Take("/"))
                    {
                        double divisor = Num(Unary());
                        if (divisor == 0 && m_Control.Vb) throw new COMException("Division by zero");
                        left = Num(left) / divisor;
                    }
                    else return left;
                }
            }

            private object Unary() { return Take("-") ? (object)-Num(Unary()) : Primary(); }

            private object Primary()
            {
                string t = Peek;
                if (t == null) throw new COMException("Expected expression");
                m_Pos++;
                if (t == "(") { object v = Expression(); Expect(")"); return v; }
                if (t[0] == '"' || t[0] == '\'') return t.Substring(1, t.Length - 2);
                if (char.IsDigit(t[0]) || t[0] == '.')
                {
                    double d;
                    if (!double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) throw new COMException("Invalid number " + t);
                    return d;
                }
                if (char.IsLetter(t[0]) || t[0] == '_')
                {
                    if (string.Equals(t, "true", m_Control.Vb ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal)) return true;
                    if (string.Equals(t, "false", m_Control.Vb ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal)) return false;
                    object v;
                    if (m_Control.m_Variables.TryGetValue(t, out v)) return v;
                    // An undeclared VBScript variable is Empty; JScript reports it.
                    if (m_Control.Vb) return null;
                    throw new COMException("'" + t + "' is undefined");
                }
                throw new COMException("Syntax error at '" + t + "'");
            }

            private static bool Number(object v, out double d)
            {
                if (v == null) { d = 0; return true; }
                // True counts as -1 here for both languages, but JScript takes it as 1, so true +
                // 1 is 2 there and 0 here.
                if (v is bool) { d = (bool)v ? -1 : 0; return true; }
                if (v is double) { d = (double)v; return true; }
                return double.TryParse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
            }

            private static double Num(object v)
            {
                double d;
                if (!Number(v, out d)) throw new COMException("Type mismatch: '" + v + "'");
                return d;
            }

            private static string Text(object v) { return v is double ? ((double)v).ToString(CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture); }

            private static bool Bool(object v)
            {
                if (v is bool) return (bool)v;
                double d;
                return Number(v, out d) ? d != 0 : !string.IsNullOrEmpty((string)v);
            }
        }
    }
}
