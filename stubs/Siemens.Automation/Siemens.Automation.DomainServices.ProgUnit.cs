// Stand-in for the engineering host framework (Siemens.Automation.DomainServices.ProgUnit): only the members the parts call.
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
        /// <summary>The nearest parent that is a software unit (carries the unit's business logic), or null outside any unit.</summary>
        public static global::Siemens.Automation.ObjectFrame.ICoreObject GetContainingProgramUnit(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject)
        {
            for (var parent = coreObject?.GetParent(); parent != null; parent = parent.GetParent())
                if (parent.GetLogicObject<ISplSwUnit>() != null)
                    return parent;
            return null;
        }
    }

}
