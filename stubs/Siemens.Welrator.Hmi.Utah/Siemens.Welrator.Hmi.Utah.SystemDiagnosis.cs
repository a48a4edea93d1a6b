// Stand-in: Siemens.Welrator.Hmi.Utah.SystemDiagnosis, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Utah.SystemDiagnosis
{
    public partial class ErrorLogFile
    {
        public static void AddMessageToLogFile(object arg0, global::System.Exception exception) { }
    }
}
