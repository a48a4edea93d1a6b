// Stand-in: the outside SCL front end's compile context (IPLLInfo) and message types that part 016 calls.
using System.Collections.Generic;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.PlcLanguages.PLInterface;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Version = Siemens.Welrator.Lang.SclPLLParser.Utilities.Version;

namespace Siemens.Welrator.PlcLanguages.SclPLL
{
    public enum XRefAccessKind
    {
        UnknownAccessKind = 0,
    }

    public interface IPLLInfo
    {
        ISCLNodeCreator NodeCreator { get; }
        ISclTypeSystem TypeSystem { get; }
        ILegacyIdentInfoTypeTranslator LegacyIdentInfoTypeTranslator { get; }
        ISyntaxCheckHelper SyntaxCheckHelper { get; }
        ISymbol SelfBlock { get; }
        object ContextInfo { get; }
        System.Version ProjectVersion { get; }
        long LanguageLevel { get; }
        long ESLanguageLevel { get; }
        int BlockLanguage { get; }
        bool IsPLC1200V4_1OrHigher { get; }
        bool IsLibMode { get; }
        bool IsFPLC { get; }
        bool IsCodedFBlock { get; }
        ISymbolScope CreateScope(ScopeType scopeType, int index, ISymbol symbol = null, ISymbol[] dimensions = null);
        ISymbol GetSymbol(string name, ISymbolScope scope, int uid, XRefAccessKind accessKind, bool isAssignmentInLongSyntax);
        ISymbolComponent[] GetSymbolsForAbsolute(string name, ISymbolScope scope, int uid, XRefAccessKind accessKind, bool isAssignmentInLongSyntax);
        ISymbol GetConstInformation(string text, object node, XRefAccessKind accessKind, ISplType[] types, ISplType extendedLeftType);
        bool CheckConstant(ISymbol symbol, ISplType type);
        bool CheckNode(ISCLNode node, out IPLLMessage message);
        bool CheckDbFbCall(ISCLNode db, ISCLNode fb, ref IPLLMessage message);
        bool UseDbFbSyntax(ISymbol db);
        bool CheckFBTDataType(ISCLNode formal, ISCLNode actual, ref IPLLMessage message);
        ILibElementSpecificSyntaxCheck GetLibSpecificSyntaxCheck(int cprType);
    }

    public interface ISyntaxCheckHelper
    {
        bool FitsToOnlyArrayElements(ISymbol symbol, IList<DataTypeConditions> conditions, Section section, int index, out ErrorInfo info);
        bool FitsToOnlyArrayElements(ISymbol symbol, IList<DataTypeConditions> conditions, Section section, int index, out ErrorInfo info, TypeClass typeClass);
        IEnumerable<ILibElementSpecificSyntaxCheck> IdentSyntaxCheckExtensions { get; }
    }

    public partial class ErrorInfo
    {
        public string HelpId { get; set; }
    }

    public interface ILibElementSpecificSyntaxCheck
    {
        bool GlobalAccessNotAllowed(IGlobalAccess ident, bool report);
        bool SimpleAccessNotAllowed(ISimpleAccess ident, bool report);
        bool DbBlockNotAllowed(IDBBlock ident, bool report);
        bool PostLangSyntaxCheck(int cprType, ILibElementSpecificSyntaxCheckData[] toBeChecked, ILibElementSpecificSyntaxCheckData[] ofInterest);
        ILibElementSpecificSyntaxCheckData[] GetParametersToBeChecked();
        ILibElementSpecificSyntaxCheckData[] GetParametersOfInterest();
    }

    public interface ILibElementSpecificSyntaxCheckData
    {
        int FormalParamNum { get; set; }
        int ActualParamUID { get; set; }
        int ActualParamRefID { get; set; }
        IMessageCell MessageCell { get; }
    }

    public interface IMessageCell
    {
        int ErrorCount { get; }
        int WarningCount { get; }
    }

    public interface IGlobalAccess { }
    public interface ISimpleAccess { }
    public interface IDBBlock { }

    public interface IPLLMessage
    {
        MessageId MessageId { get; }
        int UId { get; }
        MessageSeverity Severity { get; }
        object[] GetAdditionalText();
    }

    public interface IPLLParserResult
    {
    }

    public interface IIdentDimensionV2
    {
        int LowBound { get; }
        int HighBound { get; }
    }
}

namespace Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2
{
    public interface ISymbolScope
    {
        string ContextSymbolDisplayName { get; set; }
    }

    public interface ISymbolComponent
    {
        ISymbol Symbol { get; }
        ISymbol[] GetIndices();
    }

    public interface ILegacyIdentInfoTypeTranslator
    {
        ISplType TranslateType(ISymbol symbol);
        ISplType TranslateElementType(ISymbol symbol);
        ISplType TranslateExtendedType(ISymbol symbol);
        ISplType GetSplTypefromTypeClass(TypeClass typeClass);
        ISplType GetSplTypeFromSclDataType(DataType dataType);
    }
}
