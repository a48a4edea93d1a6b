// Stand-in: Siemens.Welrator.Hmi.Transfer.DownloadModel, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Transfer.DownloadModel
{
    public enum EsRuntimeLogsTemplates
    {
        DoReset,
        DontReset,
    }
    public enum EsRuntimeValuesOptions
    {
        keepAllValues,
        letRuntimeDecide,
        mixed,
    }
    public partial interface ILoadMessagePassword
    {
        global::Siemens.Automation.DomainServices.SecurePassword Password { get; }
    }
}
