/*
 * Holds one edit entry as four settable properties: a message cell describing it, the edit reason,
 * and the source and target objects it relates to. No value is validated or derived.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    using Siemens.Automation.CommonServices;

    public sealed class EditScript : IEditScript
    {
        #region Properties

        public IMessageCell Description
        {
            get;
            set;
        }

        public EditReason Reason
        {
            get;
            set;
        }

        public object SourceObject
        {
            get;
            set;
        }

        public object TargetObject
        {
            get;
            set;
        }

        #endregion
    }
}
