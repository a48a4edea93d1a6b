// Own types of the part (Siemens.Welrator.Lang.PlcLibrary.DOLInternal): only the members the parts call.
namespace Siemens.Welrator.Lang.PlcLibrary.DOLInternal
{
    public partial interface IPlcLibTargetAccessInternal
    {
        /// <summary>
        /// Both caches are keyed by the element version id: this one keeps an instruction proxy as
        /// a core object, while CacheLibElement keeps a block-logic part.
        /// </summary>
        void CacheInstructionProxy(global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId versionGuid, global::Siemens.Automation.ObjectFrame.ICoreObject instructionProxy);
        void CacheLibElement(global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId versionGuid, global::Siemens.Welrator.PlcLanguages.BlockLogic.IIECPLObject part);
        void OnProfileChanged();
        void LoadMetaAsync();
        void FillLookupCache();
        /// <summary>
        /// The returned IDisposable ends the lock when it is disposed, so callers hold it in a
        /// using block.
        /// </summary>
        global::System.IDisposable LockLibElementCache(bool disallowCopyToPlc);
    }

}
