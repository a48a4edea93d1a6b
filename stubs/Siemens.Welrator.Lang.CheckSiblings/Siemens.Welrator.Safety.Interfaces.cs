// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Safety.Interfaces): only the members the parts call.
namespace Siemens.Welrator.Safety.Interfaces
{
    public partial class ClassifierResult
    {
        public static dynamic OK { get; set; }
    }

}
