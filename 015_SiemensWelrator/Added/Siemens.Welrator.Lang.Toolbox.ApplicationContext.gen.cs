// Missing own types (Siemens.Welrator.Lang.Toolbox.ApplicationContext): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Toolbox.ApplicationContext
{
    public partial class LookupResult
    {
        public LookupResult(object block, string name, global::Siemens.Welrator.PlcLanguages.Public.BlockInterface.LibBlockRef resultLibRef) { }
        public dynamic Block { get; set; }
        public dynamic LibRef { get; set; }
        public LookupResult(object block, object partName, object libRef) { }
    }

}
