// Stand-in: Siemens.Automation.Basics.FileService, only the members part 011 uses.
namespace Siemens.Automation.Basics.FileService
{
    public partial class FilePath
    {
    }
    public partial class FileServiceFacade
    {
    }
    public partial interface IFileService
    {
        global::System.IO.Stream ReadFile(global::Siemens.Automation.Basics.FileService.FilePath fp);
        bool ExistsFile(global::Siemens.Automation.Basics.FileService.FilePath fp);
        string GetAbsolutePath(object fp);
        bool ExistsDirectory(global::Siemens.Automation.Basics.FileService.FilePath rldDirectory);
        bool FileExists(string arg0);
        global::System.Collections.Generic.IEnumerable<global::Siemens.Automation.Basics.FileService.FilePath> GetDirectories(global::Siemens.Automation.Basics.FileService.FilePath arg0);
        global::System.Collections.Generic.IEnumerable<global::Siemens.Automation.Basics.FileService.FilePath> GetFiles(global::Siemens.Automation.Basics.FileService.FilePath dir, string arg1);
    }
}
