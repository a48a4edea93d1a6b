// Stand-in for the engineering host framework (Siemens.Automation.DomainObject): only the members the parts call.
namespace Siemens.Automation.DomainObject
{
    public partial class DlcLoadFilter
    {
        public global::System.Collections.Generic.IList<string> InterfaceIds { get; set; }
    }

    public partial interface IDlcMetaInfo
    {
        string ServiceId { get; }
        global::Siemens.Automation.Basics.DlcMode Mode { get; }
    }

}
