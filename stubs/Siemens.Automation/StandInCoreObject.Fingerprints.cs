// Stand-in (part 014): the fingerprint container of a core object, as the host's fingerprint service hands it out.
using System.Linq;

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreObject
    {
        /// <summary>The object's business logic that keeps its fingerprints (implements the language's fingerprint container), or null.</summary>
        public object GetFingerprintContainer()
        {
            return BusinessLogic.Values.FirstOrDefault(logic => logic.GetType().GetInterfaces().Any(type => type.Name == "IFingerprintContainer"));
        }
    }
}
