// Missing own types (Siemens.Welrator.Lang.PlcLibrary.DOL.PlcSchema): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.PlcLibrary.DOL.PlcSchema
{
    public partial class PlcInternalAllowedCallerAttribute : System.Attribute
    {
    }

}
