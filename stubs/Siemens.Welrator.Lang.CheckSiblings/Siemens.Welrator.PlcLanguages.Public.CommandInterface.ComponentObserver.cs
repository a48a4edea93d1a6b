// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Public.CommandInterface.ComponentObserver): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.Public.CommandInterface.ComponentObserver
{
    public static partial class StandInExtensions
    {
        /// <summary>The text without the double quotes that enclose it (as structured text writes a name), else the text as it is.</summary>
        public static string RemoveDoubleQuotes(this string self) { return self != null && self.Length >= 2 && self[0] == '"' && self[self.Length - 1] == '"' ? self.Substring(1, self.Length - 2) : self; }
    }

}
