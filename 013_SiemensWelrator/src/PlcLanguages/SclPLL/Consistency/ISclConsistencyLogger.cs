// Missing own types (Siemens.Welrator.PlcLanguages.SclPLL.Consistency): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.SclPLL.Consistency
{
    public partial interface ISclConsistencyLogger
    {
    }

}
