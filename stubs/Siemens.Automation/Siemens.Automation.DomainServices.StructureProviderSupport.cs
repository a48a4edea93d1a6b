// Stand-in for the engineering host framework (Siemens.Automation.DomainServices.StructureProviderSupport): only the members the parts call.
namespace Siemens.Automation.DomainServices.StructureProviderSupport
{
    public partial interface ICoreObjectCheck
    {
        void Check(global::Siemens.Automation.ObjectFrame.ICoreObject childObject, object checkResult);
    }

    public partial class StructureProviderUtilities
    {
        public static bool IsSupportedBlockType(object coreObject) { throw new System.NotImplementedException(); }
    }

}
