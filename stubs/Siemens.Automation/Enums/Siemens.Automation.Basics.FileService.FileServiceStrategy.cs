// Stand-in: enum Siemens.Automation.Basics.FileService.FileServiceStrategy.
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
