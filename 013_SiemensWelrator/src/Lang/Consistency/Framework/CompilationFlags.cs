// Missing own types (Siemens.Welrator.Lang.Consistency.Framework): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Consistency.Framework
{
    public partial class CompilationFlags
    {
        public static dynamic LINK { get; set; }
    }

}
