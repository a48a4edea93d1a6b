// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame.ConsistencyService): only the members the parts call.
namespace Siemens.Automation.ObjectFrame.ConsistencyService
{
    public partial interface IResult
    {
        bool HasSevereError(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject);
        global::System.Collections.Generic.IEnumerable<global::Siemens.Automation.ObjectFrame.Consistency.Public.Interfaces.IResultEntry> Entries { get; }
        void AddError(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject, string messageId, string message, params object[] messageParameter);
        void AddCriticalWarning(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject, string messageId, string message, params object[] messageParameter);
        void AddWarning(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject, string messageId, string message, params object[] messageParameter);
    }

}
