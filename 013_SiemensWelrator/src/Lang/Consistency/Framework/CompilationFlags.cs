// Own types of the part (Siemens.Welrator.Lang.Consistency.Framework): only the members the parts call.
namespace Siemens.Welrator.Lang.Consistency.Framework
{
    public partial class CompilationFlags
    {
        public static dynamic LINK { get; set; }
    }

}
