// Missing own types (Siemens.Welrator.Lang.PlcLibrary.DAC.AcpRootObjectSupport): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.PlcLibrary.DAC.AcpRootObjectSupport
{
    public partial class AcpRootObject
    {
        public AcpRootObject(string arg0) { }
    }

    public partial interface IAcpRootObjectProvider
    {
    }

}
