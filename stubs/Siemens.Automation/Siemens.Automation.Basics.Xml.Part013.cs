// Stand-in for the engineering host framework (Siemens.Automation.Basics.Xml): only the members the parts call.
namespace Siemens.Automation.Basics.Xml
{
    public partial class BlockLogicResource
    {
        public static dynamic Assembly { get; set; }
    }

    public partial class SecureXmlDocument
    {
    }

}
