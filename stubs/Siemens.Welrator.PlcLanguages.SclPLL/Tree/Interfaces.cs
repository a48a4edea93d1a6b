// Stand-in: node interfaces of the outside SCL parse tree (Siemens.Welrator.PlcLanguages.SclPLL) that part 016 walks.
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.PlcLanguages.SclPLL
{
    public interface ISCLNode
    {
        ISCLNode Parent { get; }
        ISCLNode FirstChild { get; }
        ISCLNode LastChild { get; }
        ISCLNode NextSib { get; }
        ISCLNode PrevSib { get; }
        int NoOfBranches { get; }
        int Index { get; }
        int UId { get; }
        SCLNodeType ClassType { get; }
        SCL_SYNTAXINFOTYPE SI { get; set; }
        string Text { get; set; }
        string TEBase { get; set; }
        string DeepText { get; }
        string XML { get; }
        ISymbol Symbol { get; set; }
        bool HasError { get; set; }
        bool HasSemanticError { get; set; }
        bool HasSemanticWarning { get; set; }
        bool IsSpecifiedConst { get; set; }
        ISCLNode GetChild(int index);
        ISCLNode Cut();
        ISCLNode CutSiblings(ISCLNode last);
        void AddChild(ISCLNode child);
        void InsertAfter(ISCLNode node);
        void InsertBefore(ISCLNode node);
        void InsertChild(int index, ISCLNode child);
        ISCLNode GetNextSibOf(SCLNodeType type);
        ISCLNode GetPrevSibOf(SCLNodeType type);
    }

    public interface ISCLBaseNode : ISCLNode
    {
    }

    public interface ISCLFoldBase : ISCLNode
    {
    }

    public interface ISCLExpression : ISCLBaseNode
    {
        ISplType SplType { get; set; }
        ISplType OperationResultSplType { get; set; }
    }

    public interface ISCLIdent : ISCLExpression
    {
        int SymbolId { get; }
    }

    public interface ISCLConst : ISCLExpression
    {
    }

    public interface ISCLSymPa : ISCLIdent
    {
        int ONr { get; set; }
        bool Visible { get; set; }
        void MoveAfterWithoutDetach(ISCLNode first, ISCLNode last);
    }

    public interface ISCLParam : ISCLBaseNode
    {
        bool Visible { get; set; }
    }

    public interface ISCLStatement : ISCLBaseNode
    {
    }

    public interface ISCLBiVa : ISCLExpression
    {
        int ONr { get; set; }
    }

    public interface ISCLBlank : ISCLNode
    {
        int Blanks { get; }
    }

    public interface ISCLNodeCreator
    {
        ISCLNode Create(SCLNodeType type);
    }
}

namespace Siemens.Welrator.PlcLanguages.SclPLL.SCLTree
{
    public interface IVisitor
    {
        void Visit(IVisitable visitable);
    }

    public interface IVisitable
    {
        void DoVisit(IVisitor visitor);
    }
}
