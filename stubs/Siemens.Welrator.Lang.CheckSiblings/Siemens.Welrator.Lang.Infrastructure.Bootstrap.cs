// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Infrastructure.Bootstrap): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Infrastructure.Bootstrap
{
    public partial interface IMessageBox
    {
    }

}
