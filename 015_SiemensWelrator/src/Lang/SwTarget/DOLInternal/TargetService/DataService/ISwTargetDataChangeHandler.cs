// Own types of the part (Siemens.Welrator.Lang.SwTarget.DOLInternal.TargetService.DataService): only the members the parts call.
namespace Siemens.Welrator.Lang.SwTarget.DOLInternal.TargetService.DataService
{
    public partial interface ISwTargetDataChangeHandler
    {
        /// <summary>
        /// One call carries a whole batch of changes: added targets come as full SwTargetData,
        /// while deleted and renamed ones come only as ISwTargetId, and readOnlyContext travels
        /// with the batch.
        /// </summary>
        void OnTargetChanged(global::System.Collections.Generic.IEnumerable<global::Siemens.Welrator.Lang.SwTarget.DOLInternal.TargetService.DataService.SwTargetData> added, global::System.Collections.Generic.IEnumerable<global::Siemens.Welrator.Lang.SwTarget.DOLInternal.TargetService.DataService.ISwTargetId> deleted, global::System.Collections.Generic.IEnumerable<global::Siemens.Welrator.Lang.SwTarget.DOLInternal.TargetService.DataService.ISwTargetId> renamed, bool readOnlyContext);
    }

}
