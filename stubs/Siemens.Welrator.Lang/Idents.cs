// Stand-in (part 014 code diff): the idents a block's ident manager keeps for the operands of its STL and graphic networks, as
// the editors write them: constants (5, -3, 16#FF, 2#101, 1.5, TRUE, T#5s, 'text'), local accesses (#name, #rec.member,
// #arr[#i]), global tags ("Name", with the address the tag table gives it written behind: "Name"%I0.0), absolute addresses
// (%I0.0, %MW10, %DB1.DBX0.1) and jump labels. An access without an address has its name as its only address.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Siemens.Automation.Basics;
using Siemens.Welrator.Lang.Platform.DOLExternal.ComplexData.ModelLayout;
using Siemens.Welrator.Lang.Platform.DOLExternal.ConstantValueHandling;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;

namespace Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem
{
    /// <summary>The type classes of the language type system that the compare reads.</summary>
    public enum TypeClass
    {
        VOID, BOOL, BYTE, WORD, DWORD, LWORD, INT, DINT, REAL, LREAL, TIME, STRING, CHAR, ANY, VARIANT, UDT, STRUCT, DTL,
        DATE_AND_TIME_L, WORD_BLK, INT_BLK, ALARM, ALARM_UP, BACKUPTRIGGERINFO, ERRORTRIGGERINFO, WARNINGTRIGGERINFO,
        SHUTDOWNTRIGGERINFO, ERROR, WARNING,
    }
}

namespace Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident
{
    /// <summary>A constant operand: its value, size and notation.</summary>
    public sealed class StandInConstant : IIdent, IConstant
    {
        private static readonly Regex Based = new Regex(@"^(?<type>[A-Za-z]+#)?(?<base>2|8|16)#(?<digits>[0-9A-Fa-f_]+)$");

        private readonly string m_Text;

        private StandInConstant(string text, TypeClass type, uint bitSize, Format format, long value)
        {
            m_Text = text;
            BitSize = bitSize;
            ConstantFormat = format;
            Width = text.Length;
            ConstantValue = new StandInInitInfo(type, value, text);
        }

        public dynamic ConstantValue { get; set; }
        public dynamic BitSize { get; set; }
        public dynamic ConstantFormat { get; set; }
        public dynamic Width { get; set; }

        public dynamic Display(params object[] args) { return m_Text; }
        public dynamic DisplayAbsolute(params object[] args) { return m_Text; }

        /// <summary>The constant an operand text writes, or null when it is no constant.</summary>
        public static StandInConstant TryParse(string text)
        {
            long value;
            if (text.Equals("TRUE", StringComparison.OrdinalIgnoreCase) || text.Equals("FALSE", StringComparison.OrdinalIgnoreCase))
                return new StandInConstant(text, TypeClass.BOOL, 1, Format.BOOL, text.Length == 4 ? 1 : 0);
            if (long.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value))
                return value >= short.MinValue && value <= short.MaxValue
                    ? new StandInConstant(text, TypeClass.INT, 16, Format.DEC, value)
                    : new StandInConstant(text, TypeClass.DINT, 32, Format.DEC, value);
            Match based = Based.Match(text);
            if (based.Success)
            {
                string digits = based.Groups["digits"].Value.Replace("_", "");
                int radix = int.Parse(based.Groups["base"].Value, CultureInfo.InvariantCulture);
                value = Convert.ToInt64(digits, radix);
                int bits = radix == 16 ? digits.Length * 4 : radix == 8 ? digits.Length * 3 : digits.Length;
                TypeClass type = bits <= 8 ? TypeClass.BYTE : bits <= 16 ? TypeClass.WORD : bits <= 32 ? TypeClass.DWORD : TypeClass.LWORD;
                uint size = type == TypeClass.BYTE ? 8u : type == TypeClass.WORD ? 16u : type == TypeClass.DWORD ? 32u : 64u;
                return new StandInConstant(text, type, size, radix == 16 ? Format.HEX : Format.BIN, value);
            }
            double real;
            if (text.IndexOfAny(new[] { '.', 'e', 'E' }) > 0 && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out real))
                return new StandInConstant(text, TypeClass.REAL, 32, Format.REAL, BitConverter.ToInt32(BitConverter.GetBytes((float)real), 0));
            if (text.Length >= 2 && text[0] == '\'' && text[text.Length - 1] == '\'')
            {
                var constant = new StandInConstant(text, TypeClass.STRING, (uint)(text.Length - 2) * 8, Format.STRING, 0);
                ((StandInInitInfo)constant.ConstantValue).StringVal = Encoding.UTF8.GetBytes(text.Substring(1, text.Length - 2));
                return constant;
            }
            if (text.StartsWith("T#", StringComparison.OrdinalIgnoreCase))
                return new StandInConstant(text, TypeClass.TIME, 32, Format.TIME, 0);
            return null;
        }
    }

    /// <summary>The value of a constant in its representations (equal values are equal infos).</summary>
    public sealed class StandInInitInfo : IInitInfo
    {
        public StandInInitInfo(TypeClass type, long value, string text)
        {
            DataType = type;
            Value64 = value;
            BoolValue = value != 0;
            ByteValue = (byte)value;
            WordVal = (ushort)value;
            DwordValUntyped = (uint)value;
            ValueString = text;
        }

        public dynamic BoolValue { get; set; }
        public dynamic ByteValue { get; set; }
        public dynamic WordVal { get; set; }
        public dynamic Value64 { get; set; }
        public dynamic DwordValUntyped { get; set; }
        public dynamic DataType { get; set; }
        public dynamic DateAndLTimeVal { get; set; }
        public dynamic DateAndTimeVal { get; set; }
        public dynamic AnyVal { get; set; }
        public dynamic StringVal { get; set; }
        public dynamic ValueString { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as StandInInitInfo;
            return other != null && (TypeClass)DataType == (TypeClass)other.DataType && (long)Value64 == (long)other.Value64
                && string.Equals((string)ValueString, (string)other.ValueString, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode() { return ((long)Value64).GetHashCode(); }
    }

    /// <summary>One step of an access path (a member, with the idents of its array indices).</summary>
    public sealed class StandInAccessObject
    {
        public dynamic Name { get; set; }
        public dynamic RefIdIndices { get; set; }
        public dynamic Type { get; set; } = new StandInSwType();
        public dynamic ElementBitSize { get; set; } = 0u;
    }

    /// <summary>A type as the access path knows it: none declared.</summary>
    public sealed class StandInSwType : ISplSwType
    {
        public dynamic Rid { get; set; } = 0u;
        public dynamic TypeClass { get; set; } = Types.DOLExternal.TypeSystem.TypeClass.VOID;
    }

    /// <summary>An access to data (local, global tag, absolute address) or a jump label.</summary>
    public class StandInAccess : IIdent, IWelratorStorage, IInterfaceAccess
    {
        private static readonly Regex AddressPattern = new Regex(
            @"^%?(?:(?<area>DB)(?<db>\d+)\.DB(?<size>[XBWD])(?<byte>\d+)(?:\.(?<bit>[0-7]))?|(?<area>[IQMEA])(?<size>[XBWD]?)(?<byte>\d+)(?:\.(?<bit>[0-7]))?)$",
            RegexOptions.IgnoreCase);

        /// <summary>The name as written (null for a plain address).</summary>
        public string Symbol { get; protected set; }
        /// <summary>The absolute address (null where the operand has none).</summary>
        public string Address { get; protected set; }

        public dynamic Display(params object[] args) { return Symbol ?? Address; }
        public dynamic DisplayAbsolute(params object[] args) { return Address ?? Symbol; }

        public dynamic TopType { get; set; } = TypeClass.VOID;
        public dynamic AccessModifier { get; set; } = "";
        public dynamic BaseAccessObjects { get; set; } = new StandInAccessObject[0];
        public dynamic AbsDispString { get { return DisplayAbsolute(); } set { } }
        public dynamic IdentManager { get; set; }
        public dynamic Section { get; set; }
        public dynamic ParaNum { get; set; } = 0;
        public dynamic RelOffset { get; set; } = 0;
        public dynamic AbsOffset { get; set; } = 0;

        /// <summary>An access to a parameter of a function or to a parameter or static of a function block: the stand-in's
        /// sections are Local, Global and Label.</summary>
        public bool IsFCParaAccess(params object[] args) { return Section == "Input" || Section == "Output" || Section == "InOut"; }
        public bool IsFBParaStatAccess(params object[] args) { return IsFCParaAccess() || Section == "Static"; }

        /// <summary>A jump label of the block.</summary>
        public static StandInAccess Label(string name, object identManager)
        {
            return new StandInAccess { Symbol = name, Section = "Label", IdentManager = identManager };
        }

        /// <summary>The access an operand text writes; index operands are registered with the ident manager.</summary>
        public static StandInAccess Parse(string text, Siemens.Welrator.Lang.Blocks.StandInBlockIdentManager identManager)
        {
            string path = text, address = null;
            if (text.StartsWith("\"", StringComparison.Ordinal))
            {
                int percent = text.IndexOf('%', text.LastIndexOf('"'));
                if (percent > 0)
                {
                    path = text.Substring(0, percent);
                    address = text.Substring(percent);
                }
            }
            else if (!text.StartsWith("#", StringComparison.Ordinal))
            {
                address = text;
                path = null;
            }
            Match match = address == null ? null : AddressPattern.Match(address);
            StandInAccess access = match != null && match.Success ? new StandInGlobalAccess(match) : new StandInAccess();
            if (match != null && match.Success)
                address = "%" + address.TrimStart('%').ToUpperInvariant();
            access.Symbol = path;
            access.Address = address;
            access.IdentManager = identManager;
            access.Section = path != null && path.StartsWith("#", StringComparison.Ordinal) ? "Local" : "Global";
            access.BaseAccessObjects = path == null ? new StandInAccessObject[0] : Steps(path, identManager);
            return access;
        }

        /// <summary>The steps of an access path: members split at dots, each with the idents of its indices.</summary>
        private static StandInAccessObject[] Steps(string path, Siemens.Welrator.Lang.Blocks.StandInBlockIdentManager identManager)
        {
            var steps = new List<StandInAccessObject>();
            int depth = 0, start = 0;
            bool quoted = false;
            for (int i = 0; i <= path.Length; i++)
            {
                char c = i < path.Length ? path[i] : '.';
                if (c == '"') quoted = !quoted;
                else if (c == '[') depth++;
                else if (c == ']') depth--;
                else if (c == '.' && depth == 0 && !quoted)
                {
                    string step = path.Substring(start, i - start);
                    int bracket = step.IndexOf('[');
                    var indices = bracket < 0 ? new int[0]
                        : step.Substring(bracket + 1, step.Length - bracket - 2).Split(',').Select(index => identManager.Add(index.Trim())).ToArray();
                    steps.Add(new StandInAccessObject { Name = bracket < 0 ? step : step.Substring(0, bracket), RefIdIndices = indices });
                    start = i + 1;
                }
            }
            return steps.ToArray();
        }
    }

    /// <summary>An access to a memory area of the PLC: area, data block number, size and bit offset.</summary>
    public sealed class StandInGlobalAccess : StandInAccess, IGlobalAccess
    {
        public StandInGlobalAccess(Match address)
        {
            string size = address.Groups["size"].Value.ToUpperInvariant();
            bool bit = size == "X" || size.Length == 0;
            AccessedArea = address.Groups["area"].Value.ToUpperInvariant();
            DBNumber = address.Groups["db"].Success ? int.Parse(address.Groups["db"].Value, CultureInfo.InvariantCulture) : 0;
            BitSize = bit ? 1u : size == "B" ? 8u : size == "W" ? 16u : 32u;
            TopType = bit ? TypeClass.BOOL : size == "B" ? TypeClass.BYTE : size == "W" ? TypeClass.WORD : TypeClass.DWORD;
            AbsOffset = int.Parse(address.Groups["byte"].Value, CultureInfo.InvariantCulture) * 8
                + (address.Groups["bit"].Success ? int.Parse(address.Groups["bit"].Value, CultureInfo.InvariantCulture) : 0);
        }

        public dynamic BitSize { get; set; }
        public dynamic DBNumber { get; set; }
        public dynamic AccessedArea { get; set; }
    }
}
