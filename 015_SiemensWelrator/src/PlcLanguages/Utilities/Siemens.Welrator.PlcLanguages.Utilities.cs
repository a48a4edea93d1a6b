// Own types of the part (Siemens.Welrator.PlcLanguages.Utilities): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.Utilities
{
    public partial interface ICopyHook
    {
        /// <summary>
        /// Takes the action, the object copied from, the object copied to and the copy context; it
        /// returns nothing, so implementations act only through these arguments.
        /// </summary>
        void OnCopy(global::Siemens.Automation.ObjectFrame.Meta.Action action, global::Siemens.Automation.ObjectFrame.ICoreObject sourceObject, global::Siemens.Automation.ObjectFrame.ICoreObject targetObject, global::Siemens.Automation.ObjectFrame.Extensions.ICopyContext copyContext);
    }

    public partial interface IProgramInformationDataFactory
    {
        /// <summary>
        /// Gives a yes-or-no answer for one controller target, which is passed as a plain core
        /// object.
        /// </summary>
        bool ProgramInformationDataIsAvailable(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget);
    }

}
