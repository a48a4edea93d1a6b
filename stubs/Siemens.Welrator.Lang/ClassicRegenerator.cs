// Stand-in (part 014): the classic STL regenerator and statement list compiler of the sibling code generator, and the compile
// unit (network) of a block they write into. The stand-in reads its own plain statement encoding (the compiler's is not rebuilt):
// an operation byte, then its operand: a bit (area letter I/Q/M, byte address low byte first, bit number), a word (area letter,
// address) or a constant (16 bits, low byte first).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
using Siemens.Welrator.Lang.BlockInterface.DOLInternal;

namespace Siemens.Welrator.Lang.BlockInterface.DOLInternal
{
    public partial interface IUIdProvider
    {
        int GetUId();
    }
}

namespace Siemens.Welrator.Lang.Blocks
{
    /// <summary>The compile units (networks) of a block, in order.</summary>
    public sealed partial class StandInCompileUnitCollection : List<ICompileUnit>, ICompileUnitCollection
    {
    }
}

namespace Siemens.Welrator.Lang.CodeGenClassic.DOLInternal
{
    /// <summary>One network of a block: its STL code once written, the cross-references of its operands, the ids of its statements.</summary>
    public sealed partial class StandInCompileUnit : ICompileUnit, ICompileUnitInternal, ICommonUIdProvider
    {
        private int m_LastUId;

        public dynamic Parent { get; set; }
        public dynamic RefID { get; set; }
        public ProgrammingLanguage? Language { get; private set; }
        public List<string> Lines { get; } = new List<string>();
        public List<string> XRefs { get; } = new List<string>();

        public dynamic GetLanguageService(params object[] args) { return (Type)args[0] == typeof(ICommonUIdProvider) ? this : null; }

        public int GetOneUId(out bool isNew) { isNew = true; return ++m_LastUId; }

        public dynamic CreateAwlCompiler(params object[] args) { return new StandInStatementListCompiler(this); }

        /// <summary>STL code stays STL; the converters into the graphic languages are not rebuilt.</summary>
        public dynamic ConvertTo(params object[] args) { return Language == ProgrammingLanguage.STL && Equals(args[0], ProgrammingLanguage.STL); }

        internal void Write(IEnumerable<string> lines)
        {
            Lines.Clear();
            Lines.AddRange(lines);
            Language = ProgrammingLanguage.STL;
        }
    }

    /// <summary>The statement list a network is compiled from: statements, their cross-references, the code written back.</summary>
    public sealed partial class StandInStatementListCompiler : IAwlStatementCompilerInternal
    {
        private readonly StandInCompileUnit m_CompileUnit;

        public StandInStatementListCompiler(StandInCompileUnit compileUnit) { m_CompileUnit = compileUnit; }

        public dynamic StatementArray { get; set; } = new List<IAwlStatementInternal>();

        /// <summary>Each statement gets its id from its provider; each operand is referenced at network and statement.</summary>
        public dynamic UpdateXRefLocations(params object[] args)
        {
            m_CompileUnit.XRefs.Clear();
            foreach (StandInAwlStatement statement in StatementArray)
            {
                statement.UId = ((IUIdProvider)statement.UIdProvider).GetUId();
                if (statement.Operands[0] != null)
                    m_CompileUnit.XRefs.Add(statement.Operands[0].Operand + " at " + m_CompileUnit.RefID + "." + statement.UId);
            }
            return null;
        }

        public dynamic GetXmlToCompileUnit(params object[] args)
        {
            m_CompileUnit.Write(((List<IAwlStatementInternal>)StatementArray).Select(s => s.ToString()));
            return null;
        }
    }

    /// <summary>One STL statement: its operation and operand.</summary>
    public sealed partial class StandInAwlStatement : IAwlStatementInternal
    {
        private readonly string m_Operation;
        private readonly string m_Constant;

        /// <summary>A statement on an address (referenced), on a constant or on none.</summary>
        public StandInAwlStatement(string operation, string address, string constant)
        {
            m_Operation = operation;
            m_Constant = constant;
            Operands = new IReference[] { address == null ? null : new StandInOperandReference { Operand = address } };
        }

        public dynamic UIdProvider { get; set; }
        public dynamic Operands { get; set; }
        public dynamic CallInfo { get; set; }
        public int UId { get; set; }

        /// <summary>The encoding has no indirect addressing, so no statement needs a special ident.</summary>
        public dynamic CreateSpecialIndirektIdentIfNeeded(params object[] args) { return null; }

        public override string ToString() { return Operands[0] != null ? m_Operation + " " + Operands[0].Operand : m_Constant != null ? m_Operation + " " + m_Constant : m_Operation; }
    }

    /// <summary>The operand a statement refers to.</summary>
    public sealed partial class StandInOperandReference : IReference
    {
        public dynamic Operand { get; set; }
        public dynamic UId { get; set; }
    }

    /// <summary>Regenerates the statements of one network from its compiled code into the statement list compiler.</summary>
    public sealed partial class StandInAwlRegenerator : IAwlRegenerator, IDlc
    {
        private enum OperandKind { None, Bit, Word, Constant }

        private static readonly Dictionary<byte, Tuple<string, OperandKind>> s_Operations = new Dictionary<byte, Tuple<string, OperandKind>>
        {
            { 0x01, Tuple.Create("A", OperandKind.Bit) }, { 0x02, Tuple.Create("AN", OperandKind.Bit) }, { 0x03, Tuple.Create("O", OperandKind.Bit) },
            { 0x04, Tuple.Create("ON", OperandKind.Bit) }, { 0x05, Tuple.Create("=", OperandKind.Bit) }, { 0x06, Tuple.Create("S", OperandKind.Bit) },
            { 0x07, Tuple.Create("R", OperandKind.Bit) }, { 0x10, Tuple.Create("L", OperandKind.Word) }, { 0x11, Tuple.Create("T", OperandKind.Word) },
            { 0x12, Tuple.Create("L", OperandKind.Constant) }, { 0x20, Tuple.Create("+I", OperandKind.None) }, { 0x21, Tuple.Create("-I", OperandKind.None) },
            { 0x22, Tuple.Create("*I", OperandKind.None) }, { 0x23, Tuple.Create("==I", OperandKind.None) }, { 0x24, Tuple.Create("NOT", OperandKind.None) },
            { 0x25, Tuple.Create("BE", OperandKind.None) },
        };

        /// <summary>Arguments: ident manager, online compile unit, statement list compiler, compiled code. False: code it cannot read.</summary>
        public dynamic Regenerate(params object[] args)
        {
            var statements = (List<IAwlStatementInternal>)((IAwlStatementCompilerInternal)args[2]).StatementArray;
            byte[] code = (byte[])args[3];
            for (int i = 0; i < code.Length;)
            {
                Tuple<string, OperandKind> operation;
                if (!s_Operations.TryGetValue(code[i++], out operation))
                    return false;
                int size = operation.Item2 == OperandKind.Bit ? 4 : operation.Item2 == OperandKind.None ? 0 : operation.Item2 == OperandKind.Word ? 3 : 2;
                if (i + size > code.Length)
                    return false;
                string operand = null, constant = null;
                if (operation.Item2 == OperandKind.Bit || operation.Item2 == OperandKind.Word)
                {
                    char area = (char)code[i];
                    if (area != 'I' && area != 'Q' && area != 'M')
                        return false;
                    int address = code[i + 1] | code[i + 2] << 8;
                    operand = operation.Item2 == OperandKind.Bit ? area + " " + address + "." + code[i + 3] : area + "W " + address;
                }
                else if (operation.Item2 == OperandKind.Constant)
                {
                    constant = ((short)(code[i] | code[i + 1] << 8)).ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                statements.Add(new StandInAwlStatement(operation.Item1, operand, constant));
                i += size;
            }
            return true;
        }

        public IWorkingContext WorkingContext { get; private set; }
        bool IDlc.Attach(IWorkingContext workingContext) { WorkingContext = workingContext; return true; }
        void IDlc.PostAttach() { }
        void IDlc.PreDetach() { }
        void IDlc.Detach() { WorkingContext = null; }
        IDlc IDlc.Clone(IWorkingContext workingContext) { return this; }
        PreDetachResults IDlc.CanUnload { get { return PreDetachResults.Ok; } }
        string IDlc.ClassName { get { return GetType().FullName; } }
    }
}
