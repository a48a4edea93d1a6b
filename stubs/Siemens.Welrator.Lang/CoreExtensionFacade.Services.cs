// Stand-in (part 014): the core extension facade is also the core extension service facade (the one interface under its second name).
namespace Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions
{
    public partial class CoreExtensionFacade : global::Siemens.Welrator.PlcLanguages.Utilities.ICoreExtensionServiceFacade
    {
    }
}
