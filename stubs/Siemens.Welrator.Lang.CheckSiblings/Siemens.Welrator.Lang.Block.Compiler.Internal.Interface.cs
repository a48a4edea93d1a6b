// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Block.Compiler.Internal.Interface): only the members the parts call.
namespace Siemens.Welrator.Lang.Block.Compiler.Internal.Interface
{
    public partial interface IProgramInformationSourceData
    {
        global::Siemens.Welrator.Lang.Model.Blocks.CoreXmlBlob ElementTaskCardSettingsCurrent { get; set; }
        global::Siemens.Welrator.Lang.Model.Blocks.CoreXmlBlob LibraryTaskCardSettings { get; set; }
        global::Siemens.Welrator.Lang.Model.Blocks.CoreXmlBlob LibraryTaskCardSettingsCurrent { get; set; }
        global::System.DateTime LastTaskCardSettingsModification { get; set; }
        global::Siemens.Welrator.Lang.Model.Blocks.CoreXmlBlob ElementTaskCardSettings { get; set; }
    }

}
