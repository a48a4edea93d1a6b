// Own types of the part (Siemens.Welrator.Lang.Consistency.Consistency): only the members the parts call.
namespace Siemens.Welrator.Lang.Consistency.Consistency
{
    public partial interface IConsistencyMessageProviderProvider
    {
        global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyMessageProvider GetProvider(int productId, string frameworkShortId);
    }

}
