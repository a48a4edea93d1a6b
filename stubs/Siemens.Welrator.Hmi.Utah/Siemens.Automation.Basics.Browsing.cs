// Stand-in: Siemens.Automation.Basics.Browsing, only the members part 011 uses.
namespace Siemens.Automation.Basics.Browsing
{
    public partial class ILoadMessageReadyForLoadValues
    {
        public static global::Siemens.Welrator.Hmi.Utah.Common.Base.LoadMessageStatus ERROR { get; set; }
        public static global::Siemens.Welrator.Hmi.Utah.Common.Base.LoadMessageStatus FATAL { get; set; }
    }
}
