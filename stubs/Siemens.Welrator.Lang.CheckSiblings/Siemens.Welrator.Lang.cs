// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang): only the members the parts call.
namespace Siemens.Welrator.Lang
{
    public partial class CyclicInterruptEventData
    {
        public const string FullName = "Siemens.Welrator.Lang.CyclicInterruptEventData";
    }

    public static partial class StandInExtensions
    {
        public static object GetCommonService(this object self) { throw new System.NotImplementedException(); }
    }

}
