// Stand-in: Siemens.Automation.Archiving, only the members part 011 uses.
namespace Siemens.Automation.Archiving
{
    public partial class ArchivingServiceFacade
    {
    }
    public partial interface ICompileDataProvider
    {
        global::Siemens.Automation.Basics.NameObjectCollection GetCompileData(global::Siemens.Automation.ObjectFrame.ICoreObject device);
    }
    public partial interface IDirectoryArchivingHelper
    {
        void ArchiveDirectory(string arg0, string recipieZipFile, object arg2);
        void ArchiveDirectory(string sourceDirName, string targetFileName);
    }
}
