// Stand-in for the engineering host framework (Siemens.Automation.Basics.Debug.Boilerplate): only the members the parts call.
namespace Siemens.Automation.Basics.Debug.Boilerplate
{
    public partial interface IPLCInstructionTemplate
    {
    }

    public partial interface IPLCInstructionTemplateParameter
    {
    }

}
