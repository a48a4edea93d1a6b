// Missing own types (Siemens.Welrator.Lang.Consistency.Consistency): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Consistency.Consistency
{
    public partial interface IConsistencyMessageProviderProvider
    {
        global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyMessageProvider GetProvider(int productId, string frameworkShortId);
    }

}
