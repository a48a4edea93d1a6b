// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Common.Toolbox): only the members the parts call.
namespace Siemens.Welrator.Common.Toolbox
{
    public partial interface IMakeService : System.IDisposable
    {
        void Initialize(global::Siemens.Automation.ObjectFrame.ICoreObject target);
        dynamic GetBlocksToCompile(global::System.Collections.Generic.IList<global::Siemens.Automation.ObjectFrame.ICoreObject> targets, bool arg1);
        dynamic GetAllBlocksForRebuild(global::Siemens.Automation.ObjectFrame.ICoreObject target, bool arg1, bool arg2);
    }

    public partial class MakeAction
    {
        public static dynamic MustBeCompiled { get; set; }
    }

}
