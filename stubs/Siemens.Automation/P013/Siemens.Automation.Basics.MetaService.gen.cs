// Stand-in for the engineering host framework (Siemens.Automation.Basics.MetaService): only the members the parts call. // stubgen
namespace Siemens.Automation.Basics.MetaService
{
    public partial class MetaServiceFacade
    {
        public static dynamic InstallationMetaService { get; set; }
    }

}
