// Stand-in for the engineering host framework (Siemens.Automation.DomainServices.ProgUnit): only the members the parts call. // stubgen
namespace Siemens.Automation.DomainServices.ProgUnit
{
    public partial interface ISplSwUnit
    {
        dynamic Id { get; set; }
        bool IsDefaultUnit { get; set; }
        dynamic Manager { get; set; }
        string Name { get; set; }
        global::Siemens.Automation.ObjectFrame.ICoreObject CoreObject { get; }
        global::System.Collections.IEnumerable GetCodeElements();
    }

    public partial class UnitUtilities
    {
        public static dynamic GetContainingProgramUnit(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject) { throw new System.NotImplementedException(); }
    }

}
