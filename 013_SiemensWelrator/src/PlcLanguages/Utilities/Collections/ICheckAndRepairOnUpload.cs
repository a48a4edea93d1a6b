// Own types of the part (Siemens.Welrator.PlcLanguages.Utilities.Collections): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.Utilities.Collections
{
    public partial interface ICheckAndRepairOnUpload : global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyProvider
    {
        /// <summary>
        /// Has the same CanDo, DoLowLevel and Do triple as the ICheckOn providers, with no repair
        /// flag. As an IConsistencyProvider it also carries ComponentIdentifier and
        /// ComponentShortId, which BaseConsistencyProviderDlc exposes with protected setters.
        /// </summary>
        bool CanDo(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool DoLowLevel(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
        bool Do(global::Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
    }

}
