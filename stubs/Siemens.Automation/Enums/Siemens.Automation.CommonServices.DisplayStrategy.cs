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
        AutoShow,
        Show,
        OnlyLogFile,
        Modal,
        CallDialog,
        OutputAndDialog,
        OnlyMessageBox,
        LogFileAndMessageList,
        Message,
        Info,
        ModeLess,
        ShowModal,
        Confirm,
        HighPriority,
        Logbook,
        GuiOnly,
        InformationWindowInspector,
        Online,
        AlwaysVisible,
        ApplyToFirstCell,
    }
}
