// Stand-in: Siemens.Welrator.Hmi.Framework.TaskDialog.Win32, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Framework.TaskDialog.Win32
{
    public partial interface ILoad
    {
        global::Siemens.Welrator.Hmi.Framework.TaskDialog.Win32.ILoadSettingService Download();
        void FinishDownload();
        void Cancel();
        global::Siemens.Welrator.Hmi.Framework.TaskDialog.Win32.LoadState LoadState { get; }
        global::Siemens.Welrator.Hmi.Framework.TaskDialog.Win32.ILoadSettingService PrepareDownload(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject, global::Siemens.Automation.Basics.NameObjectCollection settings);
    }
    public partial interface ILoadSetting
    {
        global::Siemens.Welrator.Hmi.Framework.TaskDialog.Win32.LoadSettingState State { get; }
        string MessageId { get; }
    }
    public partial interface ILoadSettingSelection
    {
        void Choose(int optionIndex);
    }
    public partial interface ILoadSettingService
    {
        bool Enabled { get; }
        global::System.Collections.Generic.IList<global::Siemens.Welrator.Hmi.Framework.TaskDialog.Win32.ILoadSetting> GetLoadHandicapSettings();
    }
    public partial interface IToolWindowManager
    {
        global::Siemens.Welrator.Hmi.Framework.TaskDialog.Win32.IToolWindowService TryGetGlobalToolWindowService();
    }
    public partial interface IToolWindowService
    {
        global::Siemens.Automation.Basics.IViewFrame[] FindToolWindows(string arg0, object application);
    }
    public partial class LoadUserException : global::System.Exception
    {
        public virtual string MessageId { get; set; }
        public virtual string Message { get; set; }
        public virtual string ServiceId { get; set; }
    }
    public partial class UserException : global::System.Exception
    {
    }
}
