// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Public.BlockInterface.MemoryLayout): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.Public.BlockInterface.MemoryLayout
{
    public partial class LoadableCodeBlockDataAccess
    {
        /// <summary>The loaded data of a code block; the stand-in has no loaded block instances.</summary>
        public static LoadableCodeBlockDataAccess FromCodeBlock(object coreObject) { return new LoadableCodeBlockDataAccess(); }
        public bool InstanceExists { get; private set; }
        public LoadableCodeBlockModelAccess ModelAccess { get; private set; }
    }

    public partial class LoadableCodeBlockModelAccess
    {
        public global::Siemens.Welrator.Lang.Model.Blocks.CoreXmlBlob BlockDebugInformation { get; set; }
    }

}
