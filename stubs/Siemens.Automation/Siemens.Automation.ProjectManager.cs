// Stand-in for the engineering host framework (Siemens.Automation.ProjectManager): only the members the parts call.
namespace Siemens.Automation.ProjectManager
{
    public partial interface ITiaProject
    {
        dynamic WorkingContext { get; set; }
        dynamic State { get; set; }
        void Close(object arg0);
    }

}
