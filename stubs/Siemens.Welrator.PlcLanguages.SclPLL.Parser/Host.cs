// Stand-in: the outside SCL compiler's compile context (IPLLInfo), node factory, type translator and error sink.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.SclPLLParser.Logic;
using Siemens.Welrator.PlcLanguages.PLInterface;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;

namespace Siemens.Welrator.PlcLanguages.SclPLL.Parser
{
    /// <summary>Creates the node class that belongs to each node kind.</summary>
    public sealed class SclNodeCreator : ISCLNodeCreator
    {
        public ISCLNode Create(SCLNodeType type)
        {
            switch (type)
            {
                case SCLNodeType.Expression:
                case SCLNodeType.SCLVariable:
                    return new SCLExpression(type);
                case SCLNodeType.Ident:
                case SCLNodeType.CloseBracket:
                    return new SCLIdent(type);
                case SCLNodeType.CONST:
                    return new SCLConst(type);
                case SCLNodeType.SCLStatement:
                    return new SCLStatement(type);
                case SCLNodeType.FunctionCall:
                    return new SCLFctCall(type);
                case SCLNodeType.SCL_PARAM:
                    return new SCLParam(type);
                case SCLNodeType.SCLSub:
                    return new SCLSub(type);
                case SCLNodeType.SymPa:
                    return new SCLSymPa(type);
                case SCLNodeType.SCLFile:
                case SCLNodeType.B_Block:
                case SCLNodeType.SCLStatements:
                case SCLNodeType.CaseElemList:
                case SCLNodeType.RangeElem:
                case SCLNodeType.MethodParamList:
                    return new SCLBaseNode(type);
                default:
                    return new SCLBlank(type);
            }
        }
    }

    /// <summary>One message the compile produced, with the node it is about.</summary>
    public sealed class SclMessage
    {
        public string Id;
        public MessageSeverity Severity;
        public ISCLNode Node;
        public object[] Arguments;

        public int Line => (Node as SCLNode)?.Line ?? 0;

        public override string ToString()
        {
            string args = Arguments == null || Arguments.Length == 0 ? string.Empty
                : " (" + string.Join(", ", Arguments.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture))) + ")";
            return string.Format(CultureInfo.InvariantCulture, "{0} line {1}: {2} at '{3}'{4}",
                Severity == MessageSeverity.Warning ? "warning" : "error", Line, Id, Node?.DeepText, args);
        }
    }

    /// <summary>The error sink the compiler hands to 016: it keeps every message and marks its node.</summary>
    public sealed class SclErrorSink : IParserError
    {
        public readonly List<SclMessage> Messages = new List<SclMessage>();

        public bool LogSemanticErrorsOrWarnings { get; set; } = true;
        public ISclParserResult ParserResult { get; set; }

        bool Add(string id, ISCLNode node, MessageSeverity severity, object[] args)
        {
            Messages.Add(new SclMessage { Id = id, Node = node, Severity = severity, Arguments = args });
            if (node != null)
            {
                if (severity == MessageSeverity.Warning) node.HasSemanticWarning = true;
                else node.HasSemanticError = true;
            }
            return true;
        }

        public bool ReportError(MessageId messageId, ISCLNode node) => ReportError(messageId, node, null);
        public bool ReportError(MessageId messageId, ISCLNode node, params object[] additionalText)
        {
            if (node != null) node.HasError = true;
            return Add(messageId.ToString(), node, MessageSeverity.Error, additionalText);
        }
        public bool ReportSemanticError(MessageId messageId, ISCLNode node) => Add(messageId.ToString(), node, MessageSeverity.Error, null);
        public bool ReportSemanticError(MessageId messageId, ISCLNode node, params object[] additionalText) => Add(messageId.ToString(), node, MessageSeverity.Error, additionalText);
        public bool ReportSemanticError(string messageId, ISCLNode node, params object[] additionalText) => Add(messageId, node, MessageSeverity.Error, additionalText);
        public bool ReportSemanticError(BlockLogic.BlockLogicError messageId, ISCLNode node) => Add(messageId.ToString(), node, MessageSeverity.Error, null);
        public bool ReportSemanticError(BlockLogic.BlockLogicError messageId, ISCLNode node, params object[] additionalText) => Add(messageId.ToString(), node, MessageSeverity.Error, additionalText);
        public bool ReportErrorMessage(IPLLMessage message, ISCLNode node) => Add(message.ToString(), node, message.Severity, message.GetAdditionalText());
        public bool ReportErrorWithoutCreatingNewMessage(IPLLMessage message, ISCLNode node) => ReportErrorMessage(message, node);
        public bool ReportSemanticWarning(MessageId messageId, ISCLNode node) => Add(messageId.ToString(), node, MessageSeverity.Warning, null);
        public bool ReportSemanticWarning(MessageId messageId, ISCLNode node, params object[] additionalText) => Add(messageId.ToString(), node, MessageSeverity.Warning, additionalText);
        public bool ReportSemanticWarning(BlockLogic.BlockLogicError messageId, ISCLNode node) => Add(messageId.ToString(), node, MessageSeverity.Warning, null);

        public string DeleteExistingMessages(ISCLNode node, MessageSeverity severity)
        {
            var found = Messages.Where(m => m.Node == node && m.Severity == severity).ToList();
            Messages.RemoveAll(found.Contains);
            return found.Count == 0 ? null : found[0].Id;
        }

        public string DeleteExistingMessages(ISCLNode node)
        {
            var found = Messages.Where(m => m.Node == node).ToList();
            Messages.RemoveAll(found.Contains);
            if (node != null) node.HasSemanticError = node.HasError = false;
            return found.Count == 0 ? null : found[0].Id;
        }

        public bool DoesMessageExistsForNode(long uid) => Messages.Any(m => m.Node != null && m.Node.UId == uid);
    }

    /// <summary>Translates a symbol to its type; the host's symbols carry their type directly.</summary>
    public sealed class SclTypeTranslator : ILegacyIdentInfoTypeTranslator
    {
        public ISplType TranslateType(ISymbol symbol) => symbol?.TypeInfo?.Type ?? LegacyCommonTypesSupport.CommonTypes.Undef;

        public ISplType TranslateElementType(ISymbol symbol)
        {
            ISplType type = TranslateType(symbol);
            // The element of a function is its return value.
            if (type.TypeClass == TypeClass.Function || SclTypes.BuildInFunction.Equals(type))
                return symbol.StructuralInfo?.ReturnParameter?.TypeInfo.Type ?? LegacyCommonTypesSupport.CommonTypes.Void;
            return (type as ISplArrayType)?.ElementType ?? type;
        }

        public ISplType TranslateExtendedType(ISymbol symbol) => TranslateType(symbol);

        public ISplType GetSplTypefromTypeClass(TypeClass typeClass) => SclTypes2.FromTypeClass(typeClass);

        public ISplType GetSplTypeFromSclDataType(DataType dataType)
        {
            TypeClass typeClass;
            return Enum.TryParse(dataType.ToString(), true, out typeClass) ? SclTypes2.FromTypeClass(typeClass) : LegacyCommonTypesSupport.CommonTypes.Undef;
        }
    }

    /// <summary>The common types by name and by type class, and the value range of each numeric type.</summary>
    public static class SclTypes2
    {
        static readonly ISplCommonTypes Common = LegacyCommonTypesSupport.CommonTypes;

        public static readonly Dictionary<string, ISplType> ByName = new Dictionary<string, ISplType>(StringComparer.OrdinalIgnoreCase)
        {
            { "BOOL", Common.Bool }, { "BYTE", Common.Byte }, { "WORD", Common.Word }, { "DWORD", Common.DWord }, { "LWORD", Common.LWord },
            { "SINT", Common.SInt }, { "INT", Common.Int }, { "DINT", Common.DInt }, { "LINT", Common.LInt },
            { "USINT", Common.USInt }, { "UINT", Common.UInt }, { "UDINT", Common.UDInt }, { "ULINT", Common.ULInt },
            { "REAL", Common.Real }, { "LREAL", Common.LReal }, { "CHAR", Common.Char }, { "WCHAR", Common.WChar },
            { "STRING", Common.String }, { "WSTRING", Common.WString }, { "TIME", Common.Time }, { "LTIME", Common.LTime },
            { "DATE", Common.Date }, { "TOD", Common.Time_Of_Day }, { "TIME_OF_DAY", Common.Time_Of_Day }, { "DT", Common.Date_And_Time },
            { "DATE_AND_TIME", Common.Date_And_Time }, { "LDT", Common.LDT }, { "DTL", Common.DTL }, { "S5TIME", Common.S5Time },
            { "VOID", Common.Void }, { "POINTER", Common.Pointer }, { "ANY", Common.Any },
        };

        /// <summary>Smallest to widest: the integer types in the order an untyped literal tries them.</summary>
        public static readonly ISplType[] IntegerOrder = { Common.SInt, Common.USInt, Common.Int, Common.UInt, Common.DInt, Common.UDInt, Common.LInt, Common.ULInt };

        public static ISplType FromTypeClass(TypeClass typeClass)
        {
            foreach (ISplType t in ByName.Values)
                if (t.TypeClass == typeClass) return t;
            return new SplType(typeClass, typeClass.ToString().ToUpperInvariant());
        }

        /// <summary>Value range of a numeric or bit type; false for any other type.</summary>
        public static bool TryGetRange(ISplType type, out double min, out double max)
        {
            min = max = 0;
            switch (type?.TypeClass ?? TypeClass.Undef)
            {
                case TypeClass.Bool: max = 1; return true;
                case TypeClass.SInt: min = sbyte.MinValue; max = sbyte.MaxValue; return true;
                case TypeClass.Int: min = short.MinValue; max = short.MaxValue; return true;
                case TypeClass.DInt: min = int.MinValue; max = int.MaxValue; return true;
                case TypeClass.LInt: min = long.MinValue; max = long.MaxValue; return true;
                case TypeClass.USInt: case TypeClass.Byte: max = byte.MaxValue; return true;
                case TypeClass.UInt: case TypeClass.Word: max = ushort.MaxValue; return true;
                case TypeClass.UDInt: case TypeClass.DWord: max = uint.MaxValue; return true;
                case TypeClass.ULInt: case TypeClass.LWord: max = ulong.MaxValue; return true;
                case TypeClass.Real: min = -float.MaxValue; max = float.MaxValue; return true;
                case TypeClass.LReal: min = -double.MaxValue; max = double.MaxValue; return true;
                default: return false;
            }
        }
    }

    /// <summary>The front end's view of the type system: the common types and the data-type mapping.</summary>
    public sealed class SclTypeSystemHost : ISclTypeSystem
    {
        static readonly SclTypeTranslator Translator = new SclTypeTranslator();
        public ISplCommonTypes CommonTypes => LegacyCommonTypesSupport.CommonTypes;
        public ISplType GetSplTypeFromSclDataType(DataType dataType) => Translator.GetSplTypeFromSclDataType(dataType);
        public ISplType TryGetCommonTypeExtended(TypeClass typeClass) => SclTypes2.FromTypeClass(typeClass);
    }

    sealed class SymbolScope : ISymbolScope
    {
        public ISymbol Owner;
        public ScopeType Type;
        public string ContextSymbolDisplayName { get; set; }
    }

    /// <summary>
    /// The compile context of one block: its declared symbols, the other blocks of the file, the
    /// options dictionary, and the constant typing of literals.
    /// </summary>
    public sealed class SclCompileContext : IPLLInfo
    {
        public SclCompileContext(Dictionary<string, object> contextInfo)
        {
            ContextInfo = contextInfo;
            foreach (var f in StandardFunctions) Globals[f.Key] = Function(f.Key, f.Value, f.Value.Default);
        }

        /// <summary>
        /// A standard function: its formal inputs ("NAME" of the call's type, "NAME:TYPE" of a type of its own),
        /// how many of them a call must give, its return type ("*": the call's), the types a call may have and
        /// the type of a call whose actual parameters fix none.
        /// </summary>
        sealed class StandardFunction
        {
            public string[] Formals;
            public int Mandatory;
            public string Return = "*";
            public Func<ISplType, bool> Allows;
            public ISplType Default;
        }

        static string[] Inputs(string prefix, int first, int last) => Enumerable.Range(first, last - first + 1).Select(i => prefix + i).ToArray();

        static StandardFunction Of(Func<ISplType, bool> allows, ISplType defaultType, string returns, params string[] formals) =>
            new StandardFunction { Formals = formals, Mandatory = formals.Length, Return = returns, Allows = allows, Default = defaultType };

        static readonly ISplCommonTypes Common = LegacyCommonTypesSupport.CommonTypes;
        static bool Numeric(ISplType t) { double min, max; return SclTypes2.TryGetRange(t, out min, out max); }
        static bool Real(ISplType t) => t == Common.Real || t == Common.LReal;
        static bool Bits(ISplType t) => t == Common.Byte || t == Common.Word || t == Common.DWord || t == Common.LWord;
        static bool Text(ISplType t) => t == Common.String || t == Common.WString;
        static bool Elementary(ISplType t) => SclTypes2.ByName.ContainsValue(t) && t != Common.Void && t != Common.Pointer && t != Common.Any && t != Common.DTL;

        /// <summary>The standard functions the front end knows: those of 016's function table that every CPU has, by category.</summary>
        static readonly Dictionary<string, StandardFunction> StandardFunctions = new Dictionary<string, StandardFunction>(StringComparer.OrdinalIgnoreCase)
        {
            // arithmetic, logarithmic and trigonometric: one input, whose type the result has
            { "ABS", Of(Numeric, Common.Real, "*", "IN") }, { "SQR", Of(Numeric, Common.Real, "*", "IN") }, { "SQRT", Of(Numeric, Common.Real, "*", "IN") },
            { "EXP", Of(Real, Common.Real, "*", "IN") }, { "EXPD", Of(Real, Common.Real, "*", "IN") }, { "LN", Of(Real, Common.Real, "*", "IN") }, { "LOG", Of(Real, Common.Real, "*", "IN") },
            { "ACOS", Of(Real, Common.Real, "*", "IN") }, { "ASIN", Of(Real, Common.Real, "*", "IN") }, { "ATAN", Of(Real, Common.Real, "*", "IN") },
            { "COS", Of(Real, Common.Real, "*", "IN") }, { "SIN", Of(Real, Common.Real, "*", "IN") }, { "TAN", Of(Real, Common.Real, "*", "IN") },
            // bit strings: the value and the count of bits
            { "ROL", Of(Bits, Common.DWord, "*", "IN", "N:INT") }, { "ROR", Of(Bits, Common.DWord, "*", "IN", "N:INT") },
            { "SHL", Of(Bits, Common.DWord, "*", "IN", "N:INT") }, { "SHR", Of(Bits, Common.DWord, "*", "IN", "N:INT") },
            // strings: lengths and positions are numbers
            { "LEN", Of(Text, Common.String, "INT", "IN") }, { "CONCAT", new StandardFunction { Formals = Inputs("IN", 1, 32), Mandatory = 2, Allows = Text, Default = Common.String } },
            { "LEFT", Of(Text, Common.String, "*", "IN", "L:INT") }, { "RIGHT", Of(Text, Common.String, "*", "IN", "L:INT") }, { "MID", Of(Text, Common.String, "*", "IN", "L:INT", "P:INT") },
            { "INSERT", Of(Text, Common.String, "*", "IN1", "IN2", "P:INT") }, { "DELETE", Of(Text, Common.String, "*", "IN", "L:INT", "P:INT") },
            { "REPLACE", Of(Text, Common.String, "*", "IN1", "IN2", "L:INT", "P:INT") }, { "FIND", Of(Text, Common.String, "INT", "IN1", "IN2") },
            // selection: the selector (G, K) has its own type, the values the call's
            { "SEL", Of(Elementary, Common.Int, "*", "G:BOOL", "IN0", "IN1") }, { "LIMIT", Of(Elementary, Common.Int, "*", "MN", "IN", "MX") },
            { "MAX", new StandardFunction { Formals = Inputs("IN", 1, 32), Mandatory = 2, Allows = Elementary, Default = Common.Int } },
            { "MIN", new StandardFunction { Formals = Inputs("IN", 1, 32), Mandatory = 2, Allows = Elementary, Default = Common.Int } },
            { "MUX", new StandardFunction { Formals = new[] { "K:INT" }.Concat(Inputs("IN", 0, 32)).ToArray(), Mandatory = 3, Allows = Elementary, Default = Common.Int } },
        };

        /// <summary>The function with its inputs in order (the optional ones after the mandatory) and its return value, for a call of the given type.</summary>
        static Symbol Function(string name, StandardFunction spec, ISplType type)
        {
            var function = new Symbol(name, SymbolKind.Instruction, SclTypes.BuildInFunction);
            foreach (string formal in spec.Formals)
            {
                string[] nameAndType = formal.Split(':');
                ISplType own = nameAndType.Length > 1 ? SclTypes2.ByName[nameAndType[1]] : type;
                function.Members.Add(new Symbol(nameAndType[0], SymbolKind.Variable, own)
                    { Parent = function, Section = Section.INPUT, ONr = function.Members.Count, IsOptional = function.Members.Count >= spec.Mandatory });
            }
            function.ReturnParameter = new Symbol(name, SymbolKind.Variable, spec.Return == "*" ? type : SclTypes2.ByName[spec.Return]) { Parent = function, Section = Section.RETURN };
            return function;
        }

        /// <summary>
        /// A standard function as one call uses it: of the type of the actual parameter given for one of its
        /// inputs of the call's type, where that actual is a variable of a type the function allows; null when
        /// this actual does not fix the call's type.
        /// </summary>
        public ISymbol ForCall(Symbol function, ISymbol formal, ISymbol actual)
        {
            StandardFunction spec;
            ISplType type = actual?.TypeInfo?.Type;
            if (!StandardFunctions.TryGetValue(function.Name, out spec) || type == null || !spec.Allows(type)) return null;
            string name = formal?.BasicInfo.DisplayName;
            return spec.Formals.Contains(name, StringComparer.OrdinalIgnoreCase) ? Function(function.Name, spec, type) : null;
        }

        public readonly Dictionary<string, Symbol> Globals = new Dictionary<string, Symbol>(StringComparer.OrdinalIgnoreCase);
        public Symbol Block;
        public Symbol FirstBlock => Globals.Values.FirstOrDefault(g => g.IsBlock);

        public ISCLNodeCreator NodeCreator { get; } = new SclNodeCreator();
        public ISclTypeSystem TypeSystem { get; } = new SclTypeSystemHost();
        public ILegacyIdentInfoTypeTranslator LegacyIdentInfoTypeTranslator { get; } = new SclTypeTranslator();
        public ISyntaxCheckHelper SyntaxCheckHelper => null;
        public ISymbol SelfBlock => Block;
        public object ContextInfo { get; }
        public System.Version ProjectVersion { get; } = new System.Version(15, 0);
        public long LanguageLevel => 6;
        public long ESLanguageLevel => 15;
        /// <summary>The block language of SCL blocks.</summary>
        public int BlockLanguage => ParserOption.IGNORE_VALUE;
        public bool IsPLC1200V4_1OrHigher => true;
        public bool IsLibMode => false;
        public bool IsFPLC => false;
        public bool IsCodedFBlock => false;

        public ISymbolScope CreateScope(ScopeType scopeType, int index, ISymbol symbol = null, ISymbol[] dimensions = null)
        {
            return new SymbolScope { Owner = symbol, Type = scopeType };
        }

        /// <summary>Looks a name up in the scope's owner, else in the block, else among the file's blocks.</summary>
        public ISymbol GetSymbol(string name, ISymbolScope scope, int uid, XRefAccessKind accessKind, bool isAssignmentInLongSyntax)
        {
            var owner = (scope as SymbolScope)?.Owner as Symbol;
            // An element of an array has the element type.
            var array = owner?.Type as ISplArrayType;
            if (array != null && ((SymbolScope)scope).Type == ScopeType.ArrayElement)
            {
                var element = new Symbol(owner.Name + "[]", SymbolKind.Variable, array.ElementType) { Parent = owner, Section = owner.Section, ScopeType = owner.ScopeType };
                // An element of an array of structures (or instances) has the members, as its own.
                foreach (Symbol member in owner.Members) element.Members.Add(SclParser.Instance(member, member.Name, element, member.Section, member.IsConst, member.DefaultValue));
                return element;
            }
            // A slice (%X3, %B1, %W0, %D0) is the part of the owner's bits it names; a name the owner
            // does not declare, or a slice beyond its bits, is an invalid symbol that carries its message.
            int index, width, bits = name.Length > 2 && name[0] == '%' ? "X.......B.......W...............D".IndexOf(char.ToUpperInvariant(name[1])) + 1 : 0;
            if (bits > 0 && int.TryParse(name.Substring(2), out index) && BitWidths.TryGetValue(owner?.Type?.TypeClass ?? TypeClass.Undef, out width) && (index + 1) * bits <= width)
                return new Symbol(name, SymbolKind.Variable, SclTypes2.FromTypeClass(bits == 1 ? TypeClass.Bool : bits == 8 ? TypeClass.Byte : bits == 16 ? TypeClass.Word : TypeClass.DWord))
                    { Parent = owner, Section = owner.Section, ScopeType = owner.ScopeType };
            if (owner != null)
                return owner.Members.FirstOrDefault(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase))
                    ?? new Symbol(name, SymbolKind.Variable, LegacyCommonTypesSupport.CommonTypes.Undef)
                    {
                        IsValid = false, Accessibility = Accessibility.eACCESS_PUBLIC_C2,
                        Message = new PLLMessage(MessageId.STR_UNKNOWN_IDENT.ToString(), null, new object[] { name }, MessageSeverity.Error) { MessageId = MessageId.STR_UNKNOWN_IDENT },
                    };
            string key = name.TrimStart('#').Trim('"');
            ISymbol local = Block?.Members.FirstOrDefault(m => string.Equals(m.Name, key, StringComparison.OrdinalIgnoreCase));
            if (local != null) return local;
            Symbol global;
            return Globals.TryGetValue(key, out global) ? global : null;
        }

        static readonly Dictionary<TypeClass, int> BitWidths = new Dictionary<TypeClass, int>
        {
            { TypeClass.Byte, 8 }, { TypeClass.SInt, 8 }, { TypeClass.USInt, 8 }, { TypeClass.Word, 16 }, { TypeClass.Int, 16 }, { TypeClass.UInt, 16 },
            { TypeClass.DWord, 32 }, { TypeClass.DInt, 32 }, { TypeClass.UDInt, 32 }, { TypeClass.LWord, 64 }, { TypeClass.LInt, 64 }, { TypeClass.ULInt, 64 },
        };

        public ISymbolComponent[] GetSymbolsForAbsolute(string name, ISymbolScope scope, int uid, XRefAccessKind accessKind, bool isAssignmentInLongSyntax)
        {
            ISymbol symbol = GetSymbol(name, scope, uid, accessKind, isAssignmentInLongSyntax);
            return symbol == null ? new ISymbolComponent[0] : new ISymbolComponent[] { new SymbolComponent(symbol) };
        }

        /// <summary>
        /// Types a literal: a typed literal (INT#5) has its own type, TRUE/FALSE are BOOL, a number
        /// takes the first allowed type whose range holds it, else the smallest integer type or LREAL.
        /// </summary>
        public ISymbol GetConstInformation(string text, object node, XRefAccessKind accessKind, ISplType[] types, ISplType extendedLeftType)
        {
            var literal = SclLiteral.Parse(text);
            var symbol = new Symbol(text, SymbolKind.Constant, literal.Type) { IsConst = true, ValueText = literal.ValueText, IsSpecifiedConst = literal.IsTyped };
            if (literal.Type == null)
            {
                symbol.Type = LegacyCommonTypesSupport.CommonTypes.Undef;
                symbol.IsValid = false;
                return symbol;
            }
            // An untyped number takes the first requested type its form suits; whether the value
            // fits that type is the range check's question (CheckConstant).
            if (!literal.IsTyped && literal.IsNumber)
            {
                symbol.Type = types?.FirstOrDefault(t => t != null && Suits(literal, t)) ?? literal.Type;
            }
            return symbol;
        }

        static bool Suits(SclLiteral literal, ISplType type)
        {
            double min, max;
            if (!SclTypes2.TryGetRange(type, out min, out max)) return false;
            bool realType = type.TypeClass == TypeClass.Real || type.TypeClass == TypeClass.LReal;
            return literal.IsReal ? realType : type.TypeClass != TypeClass.Bool || literal.Value == 0 || literal.Value == 1;
        }

        static bool InRange(SclLiteral literal, ISplType type)
        {
            double min, max;
            if (!literal.IsNumber || !SclTypes2.TryGetRange(type, out min, out max)) return false;
            if (literal.IsReal && type.TypeClass != TypeClass.Real && type.TypeClass != TypeClass.LReal) return false;
            return literal.Value >= min && literal.Value <= max;
        }

        public bool CheckConstant(ISymbol symbol, ISplType type)
        {
            var literal = SclLiteral.Parse(symbol?.ConstantInfo?.ValueText ?? symbol?.Name);
            double min, max;
            if (!literal.IsNumber || !SclTypes2.TryGetRange(type, out min, out max)) return true;
            return InRange(literal, type);
        }

        public bool CheckNode(ISCLNode node, out IPLLMessage message)
        {
            message = null;
            return true;
        }

        public bool CheckDbFbCall(ISCLNode db, ISCLNode fb, ref IPLLMessage message) => true;
        public bool UseDbFbSyntax(ISymbol db) => false;
        public bool CheckFBTDataType(ISCLNode formal, ISCLNode actual, ref IPLLMessage message) => true;
        public ILibElementSpecificSyntaxCheck GetLibSpecificSyntaxCheck(int cprType) => null;
    }

    /// <summary>The value of a literal as the lexer reads it: base prefixes, typed prefixes, booleans.</summary>
    public sealed class SclLiteral
    {
        static readonly Dictionary<string, string> ShortPrefixes = new Dictionary<string, string> { { "T", "TIME" }, { "LT", "LTIME" }, { "S5T", "S5TIME" }, { "D", "DATE" } };
        static readonly Regex Duration = new Regex(@"^(?<sign>-)?(?:(?<n>\d+(?:\.\d+)?)(?<unit>D|H|MS|M|S|US|NS))+$", RegexOptions.IgnoreCase);
        static readonly Dictionary<string, double> UnitMilliseconds = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase)
        {
            { "D", 86400000 }, { "H", 3600000 }, { "M", 60000 }, { "S", 1000 }, { "MS", 1 }, { "US", 0.001 }, { "NS", 0.000001 },
        };

        /// <summary>A duration (5s, 1h_30m) or a time of day (12:30:15.5) in milliseconds; null when it is malformed.</summary>
        static string Milliseconds(string text, bool timeOfDay)
        {
            double ms = 0, part;
            if (timeOfDay)
            {
                string[] parts = text.Split(':');
                for (int i = 0; i < parts.Length; i++)
                {
                    if (parts.Length < 2 || parts.Length > 3 || !double.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out part)) return null;
                    ms += part * new[] { 3600000, 60000, 1000 }[i];
                }
                return ms.ToString("R", CultureInfo.InvariantCulture);
            }
            Match match = Duration.Match(text);
            if (!match.Success) return null;
            for (int i = 0; i < match.Groups["n"].Captures.Count; i++)
                ms += double.Parse(match.Groups["n"].Captures[i].Value, CultureInfo.InvariantCulture) * UnitMilliseconds[match.Groups["unit"].Captures[i].Value];
            return (match.Groups["sign"].Success ? -ms : ms).ToString("R", CultureInfo.InvariantCulture);
        }

        public ISplType Type;
        public bool IsTyped, IsNumber, IsReal;
        public double Value;
        public string ValueText;

        public static SclLiteral Parse(string text)
        {
            var result = new SclLiteral { ValueText = text };
            if (string.IsNullOrEmpty(text)) return result;
            string body = text.Replace("_", string.Empty);
            int hash = body.IndexOf('#');
            if (hash > 0 && !char.IsDigit(body[0]) && !(body[0] == '-' || body[0] == '+'))
            {
                string prefix = body.Substring(0, hash).ToUpperInvariant();
                ISplType typed;
                if (SclTypes2.ByName.TryGetValue(ShortPrefixes.ContainsKey(prefix) ? ShortPrefixes[prefix] : prefix, out typed))
                {
                    string value = body.Substring(hash + 1);
                    var inner = Parse(value);
                    inner.Type = typed;
                    inner.IsTyped = true;
                    // Durations and times of day are held in milliseconds; a malformed one has no value.
                    var common = LegacyCommonTypesSupport.CommonTypes;
                    if (typed == common.Time || typed == common.LTime || typed == common.S5Time) inner.ValueText = Milliseconds(value, false);
                    if (typed == common.Time_Of_Day) inner.ValueText = Milliseconds(value, true);
                    return inner;
                }
            }
            if (body.Equals("TRUE", StringComparison.OrdinalIgnoreCase) || body.Equals("FALSE", StringComparison.OrdinalIgnoreCase))
            {
                result.Type = LegacyCommonTypesSupport.CommonTypes.Bool;
                result.IsTyped = true;
                result.IsNumber = true;
                result.Value = body.Equals("TRUE", StringComparison.OrdinalIgnoreCase) ? 1 : 0;
                result.ValueText = result.Value.ToString(CultureInfo.InvariantCulture);
                return result;
            }
            if (body.StartsWith("'")) { result.Type = body.Length == 3 ? LegacyCommonTypesSupport.CommonTypes.Char : LegacyCommonTypesSupport.CommonTypes.String; return result; }
            bool negative = body.StartsWith("-");
            string digits = body.TrimStart('-', '+');
            int baseNo = 10;
            int baseMark = digits.IndexOf('#');
            if (baseMark > 0)
            {
                int.TryParse(digits.Substring(0, baseMark), out baseNo);
                digits = digits.Substring(baseMark + 1);
                try { result.Value = Convert.ToUInt64(digits, baseNo); }
                catch (Exception) { return result; }
            }
            else if (!double.TryParse(digits, NumberStyles.Float, CultureInfo.InvariantCulture, out result.Value))
            {
                return result;
            }
            if (negative) result.Value = -result.Value;
            result.IsNumber = true;
            result.IsReal = baseMark < 0 && (digits.Contains(".") || digits.IndexOf('e') >= 0 || digits.IndexOf('E') >= 0);
            result.ValueText = result.Value.ToString("R", CultureInfo.InvariantCulture);
            result.Type = result.IsReal ? LegacyCommonTypesSupport.CommonTypes.LReal : SclTypes2.IntegerOrder.FirstOrDefault(t => { double mi, ma; SclTypes2.TryGetRange(t, out mi, out ma); return result.Value >= mi && result.Value <= ma; });
            return result;
        }
    }
}
