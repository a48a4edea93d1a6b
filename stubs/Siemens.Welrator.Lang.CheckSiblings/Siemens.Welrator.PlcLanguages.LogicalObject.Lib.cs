// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.LogicalObject.Lib): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.LogicalObject.Lib
{
    public partial interface IProjectCompatibilityServiceEvents
    {
        global::System.EventHandler<global::Siemens.Welrator.PlcLanguages.SclExpression.ProjectVersionChangedEventArgs> ProjectVersionChanged { get; set; }
    }

}
