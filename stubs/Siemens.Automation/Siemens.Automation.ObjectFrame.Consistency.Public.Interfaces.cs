// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame.Consistency.Public.Interfaces): only the members the parts call.
namespace Siemens.Automation.ObjectFrame.Consistency.Public.Interfaces
{
    public partial interface ICheck
    {
    }

    public partial interface ICheckRegistration
    {
        global::System.Collections.Generic.IEnumerable<global::Siemens.Automation.ObjectFrame.Consistency.Public.Interfaces.ICheck> GetChecks();
    }

    public partial interface ICoreObjectCheckDynamic : ICheck
    {
    }

    public partial interface IMultiObjectCheckDynamic : ICheck
    {
    }

    public partial interface IResultEntry
    {
        string CheckId { get; }
        string Message { get; }
        global::Siemens.Automation.ObjectFrame.Consistency.Public.Interfaces.ResultEntryType EntryType { get; }
        global::Siemens.Automation.ObjectFrame.ICoreObject CoreObject { get; }
    }

}
