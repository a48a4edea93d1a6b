// Stand-in for the engineering host framework (Siemens.Automation.CommonServices.IO): only the members the parts call.
namespace Siemens.Automation.CommonServices.IO
{
    public partial class IdentifiedPlcLibraryElementPart : global::Siemens.Automation.Basics.ErrorHandling.IIdentifiedPlcLibraryElementPart
    {
        public IdentifiedPlcLibraryElementPart(object sfxPLI, global::Siemens.Automation.ObjectFrame.ICoreObject instructionOrCodeBlock) { }
    }

}
