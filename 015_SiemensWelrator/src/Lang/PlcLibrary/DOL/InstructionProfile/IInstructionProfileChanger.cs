/*
 * Declares reactions to an instruction profile being deleted, having an attribute changed, or
 * being created; each receives the active profile.
 */
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL.InstructionProfile
{
    internal interface IInstructionProfileChanger
    {
        void ProfileDeletedStrategy(ICoreObject activeProfile);
        void ProfileAttributeChangedStrategy(ICoreObject activeProfile);
        void ProfileCreatedStrategy(ICoreObject activeProfile);
    }
}
