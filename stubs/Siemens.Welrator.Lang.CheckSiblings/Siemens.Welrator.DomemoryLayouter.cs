// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.DomemoryLayouter): only the members the parts call.
namespace Siemens.Welrator.DomemoryLayouter
{
    public partial class OnlineSWObjectData
    {
        public const string FullName = "Siemens.Welrator.DomemoryLayouter.OnlineSWObjectData";
    }

}
