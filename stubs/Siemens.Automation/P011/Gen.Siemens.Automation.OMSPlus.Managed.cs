// Stand-in (generated from the callers in part 011): Siemens.Automation.OMSPlus.Managed, only the members part 011 uses.
namespace Siemens.Automation.OMSPlus.Managed
{
    public partial class Aid
    {
        public Aid() { }
        public Aid(object projectNameAttributeId) { }
    }
    public partial class ClientSession : global::Siemens.Automation.OMSPlus.Managed.Object
    {
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error Explore(global::Siemens.Automation.OMSPlus.Managed.Rid arg0, bool arg1, bool arg2, ref global::Siemens.Automation.OMSPlus.Managed.Object omsObjectDeviceManager, ref int aState) { return default; }
        public virtual object GetVariableRemote(global::Siemens.Automation.OMSPlus.Managed.Rid rid, global::Siemens.Automation.OMSPlus.Managed.Aid aid, ref global::Siemens.Automation.OMSPlus.Managed.Value value, ref int maintenanceObjectCount) { return default; }
        public virtual global::Siemens.Automation.OMSPlus.Managed.RemoteFileAccess GetRemoteFileAccess() { return default; }
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error GetVariableRemoteCB(global::Siemens.Automation.OMSPlus.Managed.Rid arg0, global::Siemens.Automation.OMSPlus.Managed.Aid arg1, global::Siemens.Automation.OMSPlus.Managed.ClientSession.GetVariableRemoteCBHandler @delegate) { return default; }
        public partial class GetVariableRemoteCBHandler
        {
        }
    }
    public partial class Error
    {
        public virtual bool Succeeded { get; set; }
        public virtual bool Failed { get; set; }
        public virtual object Code { get; set; }
    }
    public partial class ErrorCode
    {
        public static object ERR_IN_PROCESS { get; set; }
    }
    public partial class FileInfo
    {
        public virtual int size { get; set; }
        public virtual double ctime { get; set; }
        public virtual uint mode { get; set; }
    }
    public partial class HmiScsBackupUAClientSession : global::Siemens.Automation.OMSPlus.Managed.IHmiScsBackupClientSession
    {
        public HmiScsBackupUAClientSession() { }
        public HmiScsBackupUAClientSession(object omsClientSession) { }
        public virtual void GetRunnigProjectRid(object messageHandler, ref global::Siemens.Automation.OMSPlus.Managed.Rid rid) { }
    }
    public partial interface IHmiScsBackupClientSession
    {
        void GetRunnigProjectRid(object messageHandler, ref global::Siemens.Automation.OMSPlus.Managed.Rid rid);
    }
    public partial class Iterator
    {
        public virtual object InitForEachChildIterator(global::Siemens.Automation.OMSPlus.Managed.Object omsObject) { return default; }
        public virtual object CurrentObject { get; set; }
        public virtual void Next() { }
    }
    public partial class Object
    {
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error GetVariable(global::Siemens.Automation.OMSPlus.Managed.Aid arg0, global::Siemens.Automation.OMSPlus.Managed.Value omsValue) { return default; }
        public virtual object LoadFromFile(string s_HmiDeviceModelPath, ref global::Siemens.Automation.OMSPlus.Managed.Object omsSpecificObjectModel, object none) { return default; }
        public virtual void Dispose() { }
    }
    public partial class RemoteFileAccess
    {
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error GetFileInfo(string path, ref object fileInfo) { return default; }
        public static object FileAccessMode { get; set; }
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error OpenFile(string path, object readOnly, ref uint fileHandle) { return default; }
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error ReadFile(uint fileHandle, ref byte[] fileHeader, uint fileHeaderLength, object arg3, ref uint bytesRead) { return default; }
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error CloseFile(uint fileHandle) { return default; }
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error Init() { return default; }
        public virtual void Release() { }
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error RenameFile(string strOldFullPath, string strNewFullPath) { return default; }
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error DeleteFile(string fileNameWithPath) { return default; }
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error OpenDir(string dirPath, ref uint handle) { return default; }
        public static object DirEntryFilter { get; set; }
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error ReadDir(uint handle, ref global::Siemens.Automation.OMSPlus.Managed.Value dirEntriesValue, int arg2, object dIR_DEFAULT) { return default; }
        public virtual void CloseDir(uint handle) { }
    }
    public partial class Rid
    {
        public Rid() { }
        public Rid(object arg0) { }
    }
    public partial class Value
    {
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error GetValue(ref string strAttributeValue) { return default; }
        public virtual uint ElementCount { get; set; }
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error GetValue(uint i, ref global::Siemens.Automation.OMSPlus.Managed.Value folderEntry) { return default; }
        public virtual void Dispose() { }
    }
}
