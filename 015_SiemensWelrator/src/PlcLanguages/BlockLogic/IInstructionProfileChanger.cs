/*
 * Declares the three strategies that react to an instruction profile being deleted, having
 * attributes changed, or being created.
 */
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    internal interface IInstructionProfileChanger
    {
        void ProfileDeletedStrategy(ICoreObject activeProfile);
        void ProfileAttributeChangedStrategy(ICoreObject activeProfile);
        void ProfileCreatedStrategy(ICoreObject activeProfile);
    }
}
