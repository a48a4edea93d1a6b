// Stand-in (generated from the callers in part 011): Siemens.Automation.Basics.FileService, only the members part 011 uses.
namespace Siemens.Automation.Basics.FileService
{
    public partial class FilePath
    {
        public static global::Siemens.Automation.Basics.FileService.FilePath CreateFilePath(object relativeFromCurrentInstallationDir, string arg1) { return default; }
        public virtual object RelativePath { get; set; }
        public static global::Siemens.Automation.Basics.FileService.FilePath CombineFilePath(global::Siemens.Automation.Basics.FileService.FilePath devMappingPath, string version) { return default; }
    }
    public partial class FileServiceFacade
    {
        public static object FileService { get; set; }
    }
}
