// Stand-in (generated from the callers in part 011): enum Siemens.Automation.Basics.FileService.FileServiceStrategy.
namespace Siemens.Automation.Basics.FileService
{
    public enum FileServiceStrategy
    {
        RelativeFromCurrentInstallationDir,
        Standard,
        DefaultFileSystem,
        ModuleInstallationRoot,
        Recovery,
        SearchInSideBySideUpdateContext,
    }
}
