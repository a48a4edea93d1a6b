// Missing own types (Siemens.Welrator.PlcLanguages.Utilities.Collections): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.Utilities.Collections
{
    public partial interface ICheckAndRepairOnUpload : global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyProvider
    {
        dynamic CanDo(object splObject, object consistencyService);
        dynamic DoLowLevel(object splObject, object consistencyService);
        dynamic Do(object splObject, object consistencyService);
    }

}
