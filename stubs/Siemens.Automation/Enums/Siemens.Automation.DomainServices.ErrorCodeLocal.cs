// Stand-in: enum Siemens.Automation.DomainServices.ErrorCodeLocal.
namespace Siemens.Automation.DomainServices
{
    public enum ErrorCodeLocal
    {
        /// <summary>The panel reported no error.</summary>
        ERR_OK,
        ERR_OS_INCOMPATIBLE,
    }
}
