// Stand-in for the engineering host framework (Siemens.Automation.CommonServices): only the members the parts call.
namespace Siemens.Automation.CommonServices
{
    public partial class CommandCancelEventArgs : System.EventArgs
    {
    }

    public partial interface IFeedbackContext
    {
        global::Siemens.Automation.CommonServices.IMessageCell Log(string arg0, string arg1, global::Siemens.Automation.CommonServices.DisplayStrategy show, global::Siemens.Automation.CommonServices.MessageCellParameters parameter);
        void MakeMessageListViewsVisible();
        dynamic ActiveMessageList { get; set; }
        global::Siemens.Automation.CommonServices.IMessageCell LogDirect(object messageClass, int arg1, int arg2, global::Siemens.Automation.Basics.MultiLanguageString messageText, object arg4, bool arg5, object arg6, int arg7, object arg8, bool arg9, object arg10, object arg11, int arg12, int arg13, object arg14, object arg15, global::Siemens.Automation.CommonServices.IMessageCell parentCell);
        global::Siemens.Automation.CommonServices.IMessageCell LogDirect(object system, int arg1, int arg2, global::Siemens.Automation.Basics.MultiLanguageString message, object arg4, bool arg5, object gotoNavigator);
        dynamic LastMessage { get; set; }
        global::System.IDisposable CreateBulkLoggingGate();
        bool GetShallAddToMessageList(object errorType);
        void SetShallAddToMessageList(global::Siemens.Automation.ObjectFrame.CheckRepair.MessageClass errorType, bool arg1);
    }

    public partial interface IFeedbackService
    {
        dynamic MessageBoxObject { get; set; }
        dynamic DefaultContext { get; set; }
    }

    public partial interface IMessageCell
    {
        void FlushDelayed(object defaultContext, global::Siemens.Automation.CommonServices.DisplayStrategy autoShow);
    }

    public partial class MessageCellParameters
    {
        public MessageCellParameters(object arg0, object versionString) { }
    }

    public partial class PLCExchangedEventArgs : System.EventArgs
    {
        public global::Siemens.Automation.ObjectFrame.ICoreObject ControllerTarget { get; set; }
        public bool UpdateBL { get; set; }
    }

}
