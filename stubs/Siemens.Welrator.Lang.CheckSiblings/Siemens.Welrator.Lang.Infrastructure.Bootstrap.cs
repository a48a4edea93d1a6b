// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Infrastructure.Bootstrap): only the members the parts call.
namespace Siemens.Welrator.Lang.Infrastructure.Bootstrap
{
    public partial interface IMessageBox
    {
    }

}
