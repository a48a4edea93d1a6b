// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Public.CommandInterface.ComponentObserver): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.Public.CommandInterface.ComponentObserver
{
    public partial class PlcLibUtilities
    {
        public static dynamic IsValid(object arg0, global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.IPlcLibElement found) { throw new System.NotImplementedException(); }
    }

    public static partial class StandInExtensions
    {
        public static string RemoveDoubleQuotes(this string self) { throw new System.NotImplementedException(); }
    }

}
