// Stand-in (part 014, online): the DLC locator of a core object, as the language toolbox that the host loads makes it for the object's working context.
using System;

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreObject
    {
        /// <summary>Makes the DLC locator of an object (handed in by the host with the language toolbox).</summary>
        public static Func<ICoreObject, object> DlcLocaterOf { get; set; }

        public object DlcLocater() { return DlcLocaterOf == null ? null : DlcLocaterOf(Proxy); }
    }
}
