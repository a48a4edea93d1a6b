// Stand-in: Siemens.Automation.CommonServices, only the members part 011 uses.
namespace Siemens.Automation.CommonServices
{
    public partial interface IDeviceTypeInfo
    {
        string InternalVersionString { get; }
        string InternalName { get; }
        string InternalVersionAndName { get; }
        string OfficalDeviceName { get; }
        string OfficalVersion { get; }
    }
    public partial interface IFeedbackContext
    {
        void SetShallAddToMessageList(bool arg0);
        global::Siemens.Automation.CommonServices.IMessageCell Log(string arg0, string arg1, global::Siemens.Automation.CommonServices.DisplayStrategy displayStrategy, global::Siemens.Automation.CommonServices.MessageCellParameters arg3, object arg4, global::Siemens.Automation.CommonServices.IMessageCell parentMessageCell);
        void SetTitle(string arg0, global::System.Type arg1, object arg2);
        global::Siemens.Automation.CommonServices.IMessageCell Log(string arg0, string arg1, global::Siemens.Automation.CommonServices.DisplayStrategy onlyLogFile);
    }
    public partial interface IFeedbackService
    {
        global::Siemens.Welrator.HwConfiguration.Basics.Meta.IFeedbackServiceContext CreateFeedbackContext(string arg0);
    }
    public partial interface IMessageCell
    {
        global::Siemens.Automation.CommonServices.FeedbackService.ConfirmationResult ConfirmationResult { get; }
        object Text { get; }
    }
    public partial class MessageCellParameters
    {
        public MessageCellParameters(object arg0, string empty, bool arg2, object[] arg3) { }
        public MessageCellParameters(object arg0, int arg1, global::Siemens.Automation.Basics.MultiLanguageString infoText, global::Siemens.Automation.Basics.MultiLanguageString detailedText, int value) { }
        public MessageCellParameters(object arg0, int arg1, bool arg2, bool arg3, global::Siemens.Automation.Basics.MultiLanguageString captionText, global::Siemens.Automation.Basics.MultiLanguageString infoText, global::Siemens.Automation.Basics.MultiLanguageString detailedText, int arg7, int value) { }
        public MessageCellParameters(object arg0, string arg1, string arg2) { }
    }
}
