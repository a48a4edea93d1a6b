// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.BlockInterface.CheckAndRepair): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.BlockInterface.CheckAndRepair
{
    public partial class Utilities
    {
        public static dynamic GetDeclaration(global::Siemens.Automation.ObjectFrame.ICoreObject coreObj) { throw new System.NotImplementedException(); }
    }

}
