// Stand-in: Siemens.Welrator.HwConfiguration.Basics.Meta, only the members part 011 uses.
namespace Siemens.Welrator.HwConfiguration.Basics.Meta
{
    public partial interface IFeedbackServiceContext
    {
        void SetTitle(string title, global::System.Type arg1, object arg2);
    }
}
