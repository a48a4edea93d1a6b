// Stand-in for the engineering host framework (Siemens.Automation.DomainObject.ObjectFrameLegacy.Extensions): only the members the parts call.
namespace Siemens.Automation.DomainObject.ObjectFrameLegacy.Extensions
{
    public partial interface IInstruction
    {
        string VersionId { get; set; }
    }

}
