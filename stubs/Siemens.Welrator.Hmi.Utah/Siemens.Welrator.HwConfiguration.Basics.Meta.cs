// Stand-in (file actions run through FileIOHandler for real): Siemens.Welrator.HwConfiguration.Basics.Meta, only the members part 011 uses.
namespace Siemens.Welrator.HwConfiguration.Basics.Meta
{
    public partial class CardReaderNotActiveException
    {
    }
    public partial class FileIOHandler
    {
        /// <summary>Runs a file action; a failing action gives a result that tells what went wrong.</summary>
        public static global::Siemens.Welrator.HwConfiguration.Basics.Meta.FileIOResult Execute(global::System.Action arg0)
        {
            var result = new FileIOResult();
            try { arg0(); }
            catch (global::System.IO.FileNotFoundException) { result.SetErrorState(FileHandlingErrorType.FileNotFound); }
            catch (global::System.IO.DirectoryNotFoundException) { result.SetErrorState(FileHandlingErrorType.DirectoryNotFound); }
            catch (global::System.UnauthorizedAccessException) { result.SetErrorState(FileHandlingErrorType.AccessViolation); }
            catch (global::System.IO.IOException) { result.SetErrorState(FileHandlingErrorType.IOError); }
            return result;
        }
    }
    public partial class FileIOResult
    {
        public virtual bool Success { get; set; } = true;
        public virtual void SetErrorState(object userAbortAction) { Success = false; ErrorType = (FileHandlingErrorType)userAbortAction; }
        public virtual global::Siemens.Welrator.HwConfiguration.Basics.Meta.FileHandlingErrorType ErrorType { get; set; }
    }
    public partial interface IComponentRelationInfo
    {
        global::System.Collections.Generic.List<object> Name { get; }
        global::System.Collections.Generic.IList<global::Siemens.Welrator.HwConfiguration.Basics.Meta.IRelatedConfigObjectTypeInfo> RelatedConfigObjectTypes { get; }
    }
    public partial interface IConfigObjectTypeInfo
    {
        bool GetTypeAttributeAsString(string arg0, out string fwVersion);
        global::System.Collections.Generic.IList<global::Siemens.Welrator.HwConfiguration.Basics.Meta.IComponentRelationInfo> ComponentRelations { get; }
    }
    public partial interface IRelatedConfigObjectTypeInfo
    {
        global::Siemens.Welrator.HwConfiguration.Basics.Meta.IConfigObjectTypeInfo RelatedConfigObjectType { get; }
    }
    public partial class ObjectDeletedException
    {
    }
}
