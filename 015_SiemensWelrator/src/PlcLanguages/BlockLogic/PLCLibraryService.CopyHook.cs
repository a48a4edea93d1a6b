// Own logic of the PLC library service: its hook on the store's copies, which runs the initialization registered for a copy's
// source in the copy's context (PlcLibraryServiceCopyInitialization: a library part copied into a PLC gets its IsDerivedFrom link).
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    internal sealed partial class PLCLibraryService : Siemens.Welrator.PlcLanguages.Utilities.ICopyHook
    {
        void Siemens.Welrator.PlcLanguages.Utilities.ICopyHook.OnCopy(Siemens.Automation.ObjectFrame.Meta.Action action, ICoreObject sourceObject, ICoreObject targetObject, Siemens.Automation.ObjectFrame.Extensions.ICopyContext copyContext)
        {
            PlcLibraryServiceCopyInitialization.ProcessCopyInitialization(targetObject.Context.Id, sourceObject.Id, targetObject);
        }
    }
}
