// Own types of the part (Siemens.Welrator.Lang.PlcLibrary.DOLService): only the members the parts call.
namespace Siemens.Welrator.Lang.PlcLibrary.DOLService
{
    public partial class LcsProjectVersionChangedEventArgs : System.EventArgs
    {
        public LcsProjectVersionChangedEventArgs(global::System.Version currentVersion) { }
    }

}
