// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IdentManager.DOLInternal.Ident): only the members the parts call.
namespace Siemens.Welrator.Lang.IdentManager.DOLInternal.Ident
{
    public partial interface ICopyParams
    {
        void Add(global::Siemens.Automation.ObjectFrame.ICoreObject[] arg0);
        global::Siemens.Welrator.Lang.Infrastructure.BlockLogic.Internal.CopyMoveConflictResolver ConflictResolver { get; set; }
    }

}
