// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.IecPLCorrectness): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.IecPLCorrectness
{
    public partial class SclConsistencyManagerServices
    {
        public static dynamic Instance { get; set; }
    }

}
