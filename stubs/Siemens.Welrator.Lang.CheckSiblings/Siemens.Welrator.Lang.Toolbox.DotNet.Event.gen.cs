// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Toolbox.DotNet.Event): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Toolbox.DotNet.Event
{
    public partial class DeclarationData
    {
        public DeclarationData(object entityName, object arg1, object namedValueType, object arg3) { }
    }

}
