// Own types of the part (Siemens.Welrator.Lang.PlcLibrary.DAC.LegacyLibraryStatus): only the members the parts call.
namespace Siemens.Welrator.Lang.PlcLibrary.DAC.LegacyLibraryStatus
{
    public partial class RefToKind
    {
        public static dynamic NoInternalElement { get; set; }
    }

}
