// Stand-in (plain) members of Siemens.Automation.ObjectFrame.Private that part 012 calls.
using System;

namespace Siemens.Automation.ObjectFrame.Private
{
    public partial class GeneratedCodeHelper
    {
        public static dynamic EstimateSizeOfStringArray(params object[] args) { return new global::Siemens.Automation.ObjectFrame.Private.StandInBag(); }
    }
    public partial class CoreArrayStringBuffer
    {
        public CoreArrayStringBuffer(params object[] args) { }
    }
}
