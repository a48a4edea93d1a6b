// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Public.BlockInterface.MemoryLayout): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.Public.BlockInterface.MemoryLayout
{
    public partial class LoadableCodeBlockDataAccess
    {
        public static dynamic FromCodeBlock(object coreObject) { throw new System.NotImplementedException(); }
    }

}
