// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.StringDefs): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.StringDefs
{
    public partial interface IIecplObjectReleaseState
    {
        dynamic GetCurrentReleaseCount();
    }

    public partial class OBSubtypes
    {
        public static bool EqualsCyclicInterrupt(dynamic subtype) { throw new System.NotImplementedException(); }
    }

}
