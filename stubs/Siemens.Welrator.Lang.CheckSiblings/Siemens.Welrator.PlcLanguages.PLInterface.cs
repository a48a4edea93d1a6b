// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.PLInterface): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.PLInterface
{
    public partial class DateTimeExtensions
    {
        public static global::System.DateTime EnhancedUtcNow { get { return global::System.DateTime.UtcNow; } }
    }

    public partial interface ICyclicInterruptEventData
    {
        int CyclicTime { get; set; }
    }

}
