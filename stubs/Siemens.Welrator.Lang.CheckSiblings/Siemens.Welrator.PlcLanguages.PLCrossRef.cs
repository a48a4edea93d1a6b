// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.PLCrossRef): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.PLCrossRef
{
    public partial interface IMakeConsistencyInfoService
    {
        dynamic GetIsConsistent(object coreObject);
        global::System.Collections.Generic.IList<global::Siemens.Automation.ObjectFrame.Query.IMakeConsistencyInfoItem> GetMandatoryCompileBlocks(global::Siemens.Automation.ObjectFrame.ICoreObject target);
    }

}
