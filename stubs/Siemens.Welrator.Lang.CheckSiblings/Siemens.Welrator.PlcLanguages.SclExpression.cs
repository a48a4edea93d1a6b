// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.SclExpression): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.SclExpression
{
    public partial class ProjectVersionChangedEventArgs : System.EventArgs
    {
        public global::System.Version CurrentProjectVersion { get; set; }
    }

}
