// Missing own types (Siemens.Welrator.Lang.Consistency.AdvProg): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Consistency.AdvProg
{
    public partial class CoreExtensionFacade
    {
        public static global::Siemens.Welrator.Lang.Consistency.AdvProg.Checks.ICoreExtensionFacade Instance { get; set; }
    }

}
