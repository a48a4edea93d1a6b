// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame.CheckRepair): only the members the parts call. // stubgen
namespace Siemens.Automation.ObjectFrame.CheckRepair
{
    public partial class MessageType
    {
        public static global::Siemens.Automation.ObjectFrame.CheckRepair.MessageType Error { get; set; }
        public static global::Siemens.Automation.ObjectFrame.CheckRepair.MessageType CriticalWarning { get; set; }
        public static global::Siemens.Automation.ObjectFrame.CheckRepair.MessageType Warning { get; set; }
        public static global::Siemens.Automation.ObjectFrame.CheckRepair.MessageType Success { get; set; }
    }

}
