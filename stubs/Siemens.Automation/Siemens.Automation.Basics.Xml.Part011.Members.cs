// Stand-in: Siemens.Automation.Basics.Xml, only the members part 011 uses.
namespace Siemens.Automation.Basics.Xml
{
    public partial class SecureXmlDocument : global::System.Xml.XmlDocument
    {
    }
}
