// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Infrastructure.BlockLogic): only the members the parts call.
namespace Siemens.Welrator.Lang.Infrastructure.BlockLogic
{
    public partial class CopyParams : global::Siemens.Welrator.Lang.IdentManager.DOLInternal.Ident.ICopyParams
    {
        public CopyParams(object destinationFolder) { }
        public void Add(global::Siemens.Automation.ObjectFrame.ICoreObject[] arg0) { throw new System.NotImplementedException(); }
        public global::Siemens.Welrator.Lang.Infrastructure.BlockLogic.Internal.CopyMoveConflictResolver ConflictResolver { get; set; }
    }

}
