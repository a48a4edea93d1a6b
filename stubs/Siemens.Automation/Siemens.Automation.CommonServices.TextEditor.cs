// Stand-in for the engineering host framework (Siemens.Automation.CommonServices.TextEditor): only the members the parts call.
namespace Siemens.Automation.CommonServices.TextEditor
{
    public partial class MemoryLayoutKind
    {
        public static dynamic Plc { get; set; }
    }

}
