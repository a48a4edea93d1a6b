// Stand-in for the engineering host framework (Siemens.Automation.ReleaseManagement.Framework.ReleaseNotes): only the members the parts call.
namespace Siemens.Automation.ReleaseManagement.Framework.ReleaseNotes
{
    public partial class MessageClass
    {
        public static dynamic Info { get; set; }
    }

}
