// Stand-in: Siemens.Automation.OMSPlus.Managed, only the members part 011 uses.
namespace Siemens.Automation.OMSPlus.Managed
{
    public partial class Aid
    {
        public Aid(object projectNameAttributeId) { }
    }
    public partial class ClientSession : global::Siemens.Automation.OMSPlus.Managed.Object
    {
        /// <summary>A session that reaches no device: each remote call fails (the devices' sessions answer them).</summary>
        public virtual global::Siemens.Automation.OMSPlus.Managed.GetVariableRemoteResult GetVariableRemote(global::Siemens.Automation.OMSPlus.Managed.Rid rid, global::Siemens.Automation.OMSPlus.Managed.Aid aid, ref global::Siemens.Automation.OMSPlus.Managed.Value value, ref int maintenanceObjectCount) { return new GetVariableRemoteResult { Succeeded = false, Failed = true }; }
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error Explore(global::Siemens.Automation.OMSPlus.Managed.Rid arg0, bool arg1, bool arg2, ref global::Siemens.Automation.OMSPlus.Managed.Object omsObjectDeviceManager, ref int aState) { return StandInPlcSession.Result("OMS_NOT_FOUND"); }
        public virtual global::Siemens.Automation.OMSPlus.Managed.RemoteFileAccess GetRemoteFileAccess() { return default; }
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error GetVariableRemoteCB(global::Siemens.Automation.OMSPlus.Managed.Rid arg0, global::Siemens.Automation.OMSPlus.Managed.Aid arg1, global::Siemens.Automation.OMSPlus.Managed.ClientSession.GetVariableRemoteCBHandler @delegate) { return default; }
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
    public partial class GetVariableRemoteResult
    {
        public virtual bool Succeeded { get; set; }
    }
    public partial interface IClassObject
    {
        bool IsClass(uint uintRidClass);
    }
    /// <summary>The class of a device's object, by its class id.</summary>
    public sealed class StandInOmsClass : IClassObject
    {
        private readonly uint m_Rid;
        public StandInOmsClass(uint rid) { m_Rid = rid; }
        public bool IsClass(uint uintRidClass) { return uintRidClass == m_Rid; }
    }
    public partial interface ICurrentObject
    {
        global::Siemens.Automation.OMSPlus.Managed.IClassObject ClassObject { get; }
    }
    public partial interface IDirEntryFilter
    {
        object DIR_DEFAULT { get; }
    }
    public partial interface IFileAccessMode
    {
        object ReadOnly { get; }
        object FILEACCESSMODE_READ_WRITE { get; }
        object FILEACCESSMODE_READ_ONLY { get; }
    }
    public partial interface IGenericAttributeSet
    {
        object GetAttribute(string expandoAddressIdentifier);
    }
    public partial class InitForEachChildIteratorResult
    {
        public virtual bool Succeeded { get; set; }
    }
    /// <summary>Goes through the children of an object, one after the other; the current object is null after the last.</summary>
    public partial class Iterator
    {
        private global::System.Collections.Generic.IEnumerator<Object> m_Children;
        public virtual global::Siemens.Automation.OMSPlus.Managed.InitForEachChildIteratorResult InitForEachChildIterator(global::Siemens.Automation.OMSPlus.Managed.Object omsObject)
        {
            if (omsObject == null) return new InitForEachChildIteratorResult { Succeeded = false };
            m_Children = omsObject.GetChildren().GetEnumerator();
            Next();
            return new InitForEachChildIteratorResult { Succeeded = true };
        }
        public virtual global::Siemens.Automation.OMSPlus.Managed.Object CurrentObject { get; set; }
        public virtual void Next() { CurrentObject = m_Children != null && m_Children.MoveNext() ? m_Children.Current : null; }
    }
    public partial class LoadFromFileResult
    {
        public virtual bool Failed { get; set; }
    }
    public partial class Object
    {
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error GetVariable(global::Siemens.Automation.OMSPlus.Managed.Aid arg0, global::Siemens.Automation.OMSPlus.Managed.Value omsValue) { return default; }
        /// <summary>Extends the object model by the model file's types: fails when there is no such file.</summary>
        public virtual global::Siemens.Automation.OMSPlus.Managed.LoadFromFileResult LoadFromFile(string s_HmiDeviceModelPath, ref global::Siemens.Automation.OMSPlus.Managed.Object omsSpecificObjectModel, object none)
        {
            bool loaded = s_HmiDeviceModelPath != null && global::System.IO.File.Exists(s_HmiDeviceModelPath);
            if (loaded) omsSpecificObjectModel = new Object();
            return new LoadFromFileResult { Failed = !loaded };
        }
        public virtual void Dispose() { }
    }
    public partial class RemoteFileAccess
    {
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error GetFileInfo(string path, ref global::Siemens.Automation.OMSPlus.Managed.FileInfo fileInfo) { return default; }
        public static global::Siemens.Automation.OMSPlus.Managed.IFileAccessMode FileAccessMode { get; set; }
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error OpenFile(string path, object readOnly, ref uint fileHandle) { return default; }
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error ReadFile(uint fileHandle, ref byte[] fileHeader, uint fileHeaderLength, object arg3, ref uint bytesRead) { return default; }
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error CloseFile(uint fileHandle) { return default; }
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error Init() { return default; }
        public virtual void Release() { }
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error RenameFile(string strOldFullPath, string strNewFullPath) { return default; }
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error DeleteFile(string fileNameWithPath) { return default; }
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error OpenDir(string dirPath, ref uint handle) { return default; }
        public static global::Siemens.Automation.OMSPlus.Managed.IDirEntryFilter DirEntryFilter { get; set; }
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error ReadDir(uint handle, ref global::Siemens.Automation.OMSPlus.Managed.Value dirEntriesValue, int arg2, object dIR_DEFAULT) { return default; }
        public virtual void CloseDir(uint handle) { }
    }
    public partial class Rid
    {
        public Rid() { }
    }
    public partial class Value
    {
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error GetValue(uint i, ref global::Siemens.Automation.OMSPlus.Managed.Value folderEntry) { return default; }
        public virtual global::Siemens.Automation.OMSPlus.Managed.Error CopyValue(global::Siemens.Automation.OMSPlus.Managed.Value retValue) { return default; }
        public virtual uint ElementCount { get; set; }
        public virtual void Dispose() { }
    }
}
