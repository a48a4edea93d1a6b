// Stand-in: Siemens.Automation.OnlineHelp, only the members part 011 uses.
namespace Siemens.Automation.OnlineHelp
{
    public partial class HelpTopicReference
    {
        public HelpTopicReference() { }
        public HelpTopicReference(string language, int arg1) { }
    }
}
