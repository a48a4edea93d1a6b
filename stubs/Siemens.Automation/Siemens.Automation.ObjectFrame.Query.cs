// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame.Query): only the members the parts call.
namespace Siemens.Automation.ObjectFrame.Query
{
    public partial interface IMakeConsistencyInfoItem
    {
        dynamic BlockObject { get; set; }
        dynamic Action { get; set; }
    }

}
