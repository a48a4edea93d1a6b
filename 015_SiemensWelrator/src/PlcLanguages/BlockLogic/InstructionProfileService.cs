// Own type: the instruction profile service that the library content reads its active profile from.
using System.Collections.Generic;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>The instruction profile of a working context: the instructions of the active profile, none while no profile is active.</summary>
    internal sealed partial class InstructionProfileService : DlcBase, IInstructionProfileService
    {
        private IDictionary<string, IInstructionElement> m_ActiveInstructions;

        public object ActiveProfile { get; set; }

        /// <summary>The instructions of the active profile by name; null while no profile is active.</summary>
        public dynamic GetActiveInstructionProfiles() { return ActiveProfile == null ? null : m_ActiveInstructions; }

        /// <summary>With no active profile every instruction is allowed; else those of the profile.</summary>
        public bool IsAllowedInstruction(string text) { return GetActiveInstructionProfiles() == null || m_ActiveInstructions.ContainsKey(text); }

        /// <summary>The instructions kept outside a profile, by version id: those the service was given without an active profile.</summary>
        public dynamic GetAllUnprofiledInstructions() { return ActiveProfile == null && m_ActiveInstructions != null ? m_ActiveInstructions : new Dictionary<string, IInstructionElement>(); }

        /// <summary>A profile names no preferred implementation: -1.</summary>
        public int GetPreferredImplementationNumber(string libraryPart, dynamic versionId) { return -1; }

        /// <summary>Activates a profile with its instructions (null deactivates).</summary>
        public void Activate(object profile, IDictionary<string, IInstructionElement> instructions)
        {
            ActiveProfile = profile;
            m_ActiveInstructions = profile == null ? null : instructions;
        }
    }
}
