// Stand-in (part 014): sibling PLC-language assemblies: the PLC languages' feature toggles; only the members part 014 calls.
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.SharedServices
{
    /// <summary>A feature toggle of the PLC languages: on unless the host switches it off.</summary>
    public sealed class StandInFeatureToggle
    {
        /// <summary>The toggles the host switched off (none, unless a caller switches one off).</summary>
        public static readonly HashSet<string> SwitchedOff = new HashSet<string>();

        public StandInFeatureToggle(string name) { Name = name; }

        public string Name { get; private set; }

        public bool IsFeatureEnabled() { return !SwitchedOff.Contains(Name); }
    }
}
