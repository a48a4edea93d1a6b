// Stand-in: the outside SCL front end's symbol table entry; one object answers all the symbol's info views.
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.PlcLanguages.PLInterface;

namespace Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2
{
    public partial class Symbol : ISymbolInternal, IParentSymbolDataSource, IBasicInfo, ITypeInfo, IConstantInfo, IParameterInfo, IBlockInfo, ICompileInfo, IStructuralInfo, IInstructionInfo
    {
        static int s_NextId;

        public Symbol(string name, SymbolKind kind, ISplType type)
        {
            SymbolID = ++s_NextId;
            Name = name;
            RawName = name;
            DisplayName = name;
            SymbolKind = kind;
            Type = type;
            IsValid = true;
            IsExisting = true;
        }

        public string Name { get; set; }
        public SymbolKind SymbolKind { get; set; }
        public int SymbolID { get; set; }
        public bool IsConst { get; set; }
        public bool IsConstSymbol() => IsConst;
        public bool InstanceCallConsistent { get; set; } = true;
        public bool IsInstanceCallConsistent() => InstanceCallConsistent;
        /// <summary>The block or structure that declares the symbol.</summary>
        public Symbol Parent { get; set; }
        /// <summary>The symbol of the declared type (UDT, FB) of an instance.</summary>
        public ISymbol TypeSymbol { get; set; }
        public List<ISymbol> Members { get; } = new List<ISymbol>();
        /// <summary>The data types a multi-type parameter allows; none for a parameter of its own type.</summary>
        public DataType[] Types { get; set; }
        public bool IsVariable { get; set; } = true;
        public bool IsDbWithExtensionMemory { get; set; }

        public IBasicInfo BasicInfo => this;
        public ITypeInfo TypeInfo => this;
        public IConstantInfo ConstantInfo => IsConst ? this : null;
        public IParameterInfo ParameterInfo => Parent != null && Section != default(Section) ? this : null;
        public IBlockInfo BlockInfo => IsBlock ? this : null;
        public ICompileInfo CompileInfo => this;
        public IStructuralInfo StructuralInfo => Members.Count > 0 || IsBlock ? this : null;
        public IInstructionInfo InstructionInfo => SymbolKind == SymbolKind.Instruction ? this : null;
        public bool IsBlock { get; set; }
        public object DataSource => this;
        /// <summary>The enclosing structure of a member; a block's own declarations have none.</summary>
        public ISymbol ParentSymbol => Parent != null && !Parent.IsBlock ? Parent : null;

        // basic info
        public Section Section { get; set; }
        public string DisplayName { get; set; }
        public string RawName { get; set; }
        public bool IsValid { get; set; }
        public bool IsExisting { get; set; }
        public bool IsReadOnly { get; set; }
        public bool IsFailsafe { get; set; }
        public bool ShowAbsolute { get; set; }
        public bool IsOnlyInLoadMemory { get; set; }
        public IPLLMessage Message { get; set; }
        public ISymbol OverlayedMemberSymbol { get; set; }
        public Accessibility Accessibility { get; set; }
        public ScopeType ScopeType { get; set; }
        public int RefID { get; set; }
        // type info
        public ISplType Type { get; set; }
        public int RID { get; set; }
        public OperandRange Range { get; set; }
        // constant info
        public string ValueText { get; set; }
        public bool IsSpecifiedConst { get; set; }
        public OperandRange? PointerArea { get; set; }
        public ISplType PointerAnyType { get; set; }
        public uint PointerAnyCount { get; set; }
        // parameter info
        public int ONr { get; set; }
        public ISplType[] ValidTypes { get; set; }
        public IList<DataTypeConditions> Conditions { get; set; }
        public string TypeTemplateName { get; set; }
        public bool IsTypeSwitch { get; set; }
        public bool IsOptional { get; set; }
        public string DefaultValue { get; set; }
        public string GetDefaultValue() => DefaultValue;
        // block info
        public uint BlockNumber { get; set; }
        public bool OnlySymbolicAccess { get; set; } = true;
        public string HeaderFamily { get; set; }
        public bool ImplicitRegisterPassing { get; set; }
        /// <summary>Outside a fail-safe program every block may be called.</summary>
        public ClassifierResult FailsafeCallerAuthorization { get; set; } = ClassifierResult.Ok;
        // compile info
        public AllocationType AllocationType { get; set; }
        public IIdent Ident { get; set; }
        public MemberAggregationFlags MemberAggregationFlags { get; set; }
        // structural info
        public ISymbol ReturnParameter { get; set; }
        public bool IsTOAccessible { get; set; } = true;
        public ISymbol[] GetParameters() => Members.Where(m => ((Symbol)m).ParameterInfo != null && ((Symbol)m).Section != Section.STATIC).ToArray();
        public ISymbol[] GetStaticMembers() => Members.Where(m => ((Symbol)m).Section == Section.STATIC).ToArray();
        // instruction info
        public bool IsIecCounterTimer { get; set; }
        public IIdent InstructionIdent { get; set; }
        public bool HasExplizitReturnType { get; set; }

        public override string ToString() => Name;
    }

    /// <summary>Questions about symbols that the front end answers from its symbol table.</summary>
    public static partial class SymbolHelper
    {
        public static ISymbol GetParentSymbol(ISymbol symbol) => (symbol as Symbol)?.ParentSymbol;

        public static ISymbol GetTypeSymbol(ISymbol symbol) => (symbol as Symbol)?.TypeSymbol;

        public static bool IsConstSymbol(ISymbol symbol) => symbol != null && symbol.IsConstSymbol();

        public static bool IsLibraryOrBuiltInParameterSymbol(ISymbol symbol)
        {
            var parent = (symbol as Symbol)?.Parent;
            return parent != null && (parent.SymbolKind == SymbolKind.Instruction || parent.SymbolKind == SymbolKind.SystemFunction);
        }

        public static Symbol WrapSymbol(ISymbol symbol) => symbol as Symbol;

        public static bool IsIndexedSymbol(ISymbol symbol) => symbol?.TypeInfo?.Type is ISplArrayType;

        public static bool IsDbWithExtensionMemory(ISymbol symbol) => (symbol as Symbol)?.IsDbWithExtensionMemory ?? false;

        public static bool IsInstanceCallConsistent(ISymbol symbol) => symbol.IsInstanceCallConsistent();

        /// <summary>min: the parameters a call must give (not optional); max: all it may give.</summary>
        public static void GetParameterBoundaries(ISymbol callee, ISymbol[] parameters, ref int min, ref int max)
        {
            min = parameters.Count(p => p.ParameterInfo != null && !p.ParameterInfo.IsOptional);
            max = parameters.Length;
        }
    }
}

namespace Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2
{
    public partial interface ISclSpecificType : ISplType
    {
        DataType DataType { get; }
    }

    public partial class SymbolComponent : ISymbolComponent
    {
        public SymbolComponent(ISymbol symbol)
        {
            Symbol = symbol;
        }

        public ISymbol Symbol { get; }
        public ISymbol[] Indices { get; set; }
        public ISymbol[] GetIndices() => Indices;
    }
}
