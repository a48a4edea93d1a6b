// Stand-in (generated from the callers in part 011): enum Siemens.Automation.Basics.FileService.FileServiceStrategy.
namespace Siemens.Automation.Basics.FileService
{
    public enum FileServiceStrategy
    {
        DefaultFileSystem,
        RelativeFromCurrentInstallationDir,
        Standard,
        ModuleInstallationRoot,
        Recovery,
        SearchInSideBySideUpdateContext,
        Installation,
    }
}
