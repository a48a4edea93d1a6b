// Stand-in for the engineering host framework (Siemens.Automation.DomainObject.ObjectFrameLegacy): only the members the parts call.
namespace Siemens.Automation.DomainObject.ObjectFrameLegacy
{
    public partial interface ICoreToDomainObjectSupport
    {
        object TryGetDomainObject(global::System.Type iSplSwTarget, global::Siemens.Automation.ObjectFrame.ICoreObject target);
    }

}
