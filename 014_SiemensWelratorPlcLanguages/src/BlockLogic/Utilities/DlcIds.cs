/*
 * Holds service ids as string constants in nested static classes, reached by paths such as
 * DlcIds.Platform.DomainServices.FolderService.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.Utilities
{
    /// <summary>The service ids of the platform DLCs part 014 loads by id.</summary>
    public static partial class DlcIds
    {
        public static class Platform
        {
            public static class DomainServices
            {
                /// <summary>
                /// A const, so the text is copied into each calling assembly at build time;
                /// changing it needs those assemblies rebuilt.
                /// </summary>
                public const string FolderService = "Siemens.Automation.DomainServices.FolderService";
            }

            public static class CommonServices
            {
                public static class ReleaseManagement
                {
                    public const string ProductVersionService = "Siemens.Automation.CommonServices.ReleaseManagement.ProductVersionService";
                }
            }
        }
    }
}
