// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Upgrade): only the members the parts call.
namespace Siemens.Welrator.Lang.Upgrade
{
    public partial interface ICompileUnitData
    {
        dynamic ProgrammingLanguage { get; set; }
    }

}
