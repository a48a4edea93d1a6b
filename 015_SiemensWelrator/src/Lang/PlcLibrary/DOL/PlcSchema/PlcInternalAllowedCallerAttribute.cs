// Own types of the part (Siemens.Welrator.Lang.PlcLibrary.DOL.PlcSchema): only the members the parts call.
namespace Siemens.Welrator.Lang.PlcLibrary.DOL.PlcSchema
{
    public partial class PlcInternalAllowedCallerAttribute : System.Attribute
    {
    }

}
