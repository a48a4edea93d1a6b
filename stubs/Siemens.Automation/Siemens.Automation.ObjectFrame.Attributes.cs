// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame.Attributes): only the members the parts call.
namespace Siemens.Automation.ObjectFrame.Attributes
{
    public partial interface IProfileChangedHandler
    {
        void OnProfileChanged(object plcLibrary);
    }

}
