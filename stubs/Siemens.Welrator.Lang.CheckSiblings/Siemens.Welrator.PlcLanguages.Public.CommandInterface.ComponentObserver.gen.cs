// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Public.CommandInterface.ComponentObserver): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.Public.CommandInterface.ComponentObserver
{
    public static partial class StandInExtensions
    {
        public static string RemoveDoubleQuotes(this string self) { throw new System.NotImplementedException(); }
    }

}
