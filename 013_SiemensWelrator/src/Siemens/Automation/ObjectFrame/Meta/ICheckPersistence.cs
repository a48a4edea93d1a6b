// Own types of the part (Siemens.Automation.ObjectFrame.Meta): only the members the parts call.
namespace Siemens.Automation.ObjectFrame.Meta
{
    public partial interface ICheckPersistence : global::Siemens.Welrator.PlcLanguages.Consistency.IConsistencyProvider
    {
        bool Do(global::Siemens.Automation.ObjectFrame.ICorePersistence persistence, global::Siemens.Automation.ObjectFrame.ICoreContext context, bool repair, global::Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service);
    }

}
