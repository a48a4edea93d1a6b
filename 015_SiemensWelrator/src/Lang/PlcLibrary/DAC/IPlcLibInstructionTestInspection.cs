/*
 * Exposes one read-only core object, the Instruction, and nothing else.
 */
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.BlockLogic;

namespace Siemens.Welrator.Lang.PlcLibrary.DAC
{
    public interface IPlcLibInstructionTestInspection
    {
        ICoreObject Instruction { get; }
    }
}
