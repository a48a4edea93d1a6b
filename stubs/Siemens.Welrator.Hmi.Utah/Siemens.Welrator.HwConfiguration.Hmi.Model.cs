// Stand-in: Siemens.Welrator.HwConfiguration.Hmi.Model, only the members part 011 uses.
namespace Siemens.Welrator.HwConfiguration.Hmi.Model
{
    public partial class BlCompileEventArgs
    {
        public virtual global::Siemens.Welrator.HwConfiguration.Hmi.Model.CompileReturnValue CompileReturnValue { get; set; }
    }
    public partial class HmiApplicationData
    {
        public static object FullName { get; set; }
    }
    public partial interface IAsyncCompile
    {
        event global::System.EventHandler<global::Siemens.Welrator.HwConfiguration.Hmi.Model.BlCompileEventArgs> CompileFinished;
    }
    public partial interface IHmiApplicationAttributes
    {
        string RuntimeCompilerFamily { get; }
        string HmiRuntimeId { get; }
        string DeviceApplicationType { get; }
    }
}
