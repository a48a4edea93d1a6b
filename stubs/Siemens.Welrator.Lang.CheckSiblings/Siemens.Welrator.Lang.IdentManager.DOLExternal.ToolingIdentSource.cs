// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IdentManager.DOLExternal.ToolingIdentSource): only the members the parts call.
namespace Siemens.Welrator.Lang.IdentManager.DOLExternal.ToolingIdentSource
{
    public partial interface IInstruction
    {
        object XRefLocations { get; set; }
        dynamic GetInstructionUsageForLocation(int netID, int uID);
        dynamic Display();
        int RefId { get; set; }
    }

}
