// Missing own types (Siemens.Welrator.Lang.PlcLibrary.DOLService): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.PlcLibrary.DOLService
{
    public partial class LcsProjectVersionChangedEventArgs : System.EventArgs
    {
        public LcsProjectVersionChangedEventArgs(global::System.Version currentVersion) { }
    }

}
