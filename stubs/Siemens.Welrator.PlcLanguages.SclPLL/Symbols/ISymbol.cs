// Stand-in: symbol interfaces of the outside SCL front end (SclPLL.SymbolHandlingV2) that part 016 reads.
using System.Collections.Generic;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.PlcLanguages.PLInterface;

namespace Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2
{
    public partial interface ISymbol
    {
        string Name { get; }
        SymbolKind SymbolKind { get; }
        int SymbolID { get; }
        bool IsConstSymbol();
        bool IsInstanceCallConsistent();
        IBasicInfo BasicInfo { get; }
        ITypeInfo TypeInfo { get; }
        IConstantInfo ConstantInfo { get; }
        IParameterInfo ParameterInfo { get; }
        IBlockInfo BlockInfo { get; }
        ICompileInfo CompileInfo { get; }
        IStructuralInfo StructuralInfo { get; }
        IInstructionInfo InstructionInfo { get; }
    }

    public partial interface IBasicInfo
    {
        Section Section { get; }
        string DisplayName { get; }
        string RawName { get; }
        bool IsValid { get; }
        bool IsExisting { get; }
        bool IsReadOnly { get; }
        bool IsFailsafe { get; }
        bool ShowAbsolute { get; }
        bool IsOnlyInLoadMemory { get; }
        IPLLMessage Message { get; }
        ISymbol OverlayedMemberSymbol { get; }
        Accessibility Accessibility { get; }
        ScopeType ScopeType { get; }
        int RefID { get; }
    }

    public partial interface ITypeInfo
    {
        ISplType Type { get; }
        int RID { get; }
        OperandRange Range { get; }
    }

    public partial interface IConstantInfo
    {
        string ValueText { get; }
        bool IsSpecifiedConst { get; }
        OperandRange? PointerArea { get; }
        ISplType PointerAnyType { get; }
        uint PointerAnyCount { get; }
    }

    public partial interface IParameterInfo
    {
        int ONr { get; }
        ISplType[] ValidTypes { get; }
        bool IsVariable { get; }
        IList<DataTypeConditions> Conditions { get; }
        string TypeTemplateName { get; }
        bool IsTypeSwitch { get; }
        bool IsOptional { get; }
        string GetDefaultValue();
    }

    public partial interface IBlockInfo
    {
        uint BlockNumber { get; }
        bool OnlySymbolicAccess { get; }
        string HeaderFamily { get; }
        bool ImplicitRegisterPassing { get; }
        ClassifierResult FailsafeCallerAuthorization { get; }
    }

    public partial interface ICompileInfo
    {
        AllocationType AllocationType { get; }
        IIdent Ident { get; }
        MemberAggregationFlags MemberAggregationFlags { get; }
    }

    public partial interface IIdent
    {
        string Name { get; }
        IdentState IdentState { get; }
    }

    public partial interface IStructuralInfo
    {
        ISymbol ReturnParameter { get; }
        bool IsTOAccessible { get; }
        ISymbol[] GetParameters();
        ISymbol[] GetStaticMembers();
    }

    public partial interface IInstructionInfo
    {
        ISymbol ReturnParameter { get; }
        bool IsIecCounterTimer { get; }
        IIdent InstructionIdent { get; }
        bool HasExplizitReturnType { get; }
    }
}
