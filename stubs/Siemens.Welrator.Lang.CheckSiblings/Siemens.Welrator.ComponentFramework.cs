// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.ComponentFramework): only the members the parts call.
namespace Siemens.Welrator.ComponentFramework
{
    public partial interface ITiaProjectManager
    {
        global::Siemens.Automation.ProjectManager.ITiaProject OpenProject(global::Siemens.Welrator.ComponentFramework.Session.OpenProjectParams opp);
    }

}
