// Own types of the part (Siemens.Welrator.PlcLanguages.SclPLL.Consistency): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.SclPLL.Consistency
{
    public partial interface ISclConsistencyLogger
    {
    }

}
