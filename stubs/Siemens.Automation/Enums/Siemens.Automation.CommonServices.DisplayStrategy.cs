// Stand-in (part 014): engineering host framework; only the members part 014 calls.
namespace Siemens.Automation.CommonServices
{
    public enum DisplayStrategy
    {
        ShowMessageIfNotOK,
        LogOnly,
        Both,
        ShortDescription,
        CreateBlockCompareItem,
        Analysing,
        Synchronous,
        MessageBox,
        CallDialog,
        OnlyLogFile,
        OutputAndDialog,
        Modal,
        Show,
        OnlyMessageBox,
        LogFileAndMessageList,
        ModeLess,
        Logbook,
        GuiOnly,
        Message,
        InformationWindowInspector,
        HighPriority,
        Info,
        ShowModal,
        Confirm,
    }
}
