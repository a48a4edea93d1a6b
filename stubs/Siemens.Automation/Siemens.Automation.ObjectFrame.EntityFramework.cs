// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame.EntityFramework): only the members the parts call.
namespace Siemens.Automation.ObjectFrame.EntityFramework
{
    public partial interface IBlockServiceInternal
    {
        global::System.IDisposable RegisterCopyAction(global::Siemens.Automation.ObjectFrame.ICoreObject libraryObject, System.Action<global::Siemens.Automation.ObjectFrame.ICoreObject, global::Siemens.Automation.ObjectFrame.ICoreObject> copyAction);
    }

}
