// Stand-in for the engineering host framework (Siemens.Automation.DomainModel.Block): only the members the parts call.
namespace Siemens.Automation.DomainModel.Block
{
    public partial class DomainModel
    {
        public static dynamic LibraryMasterCopyData { get; set; }
    }

}
