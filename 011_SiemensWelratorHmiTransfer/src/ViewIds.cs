namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// view ids
    /// </summary>
    public static class ViewIds
    {
        /// <summary>
        /// back up view id
        /// </summary>
        public const string BackupViewId = "Siemens.Welrator.Hmi.Transfer.UI.MaintenanceDialog.MaintenanceDialogViewBackUp";
        
        /// <summary>
        /// restore view id
        /// </summary>
        public const string RestoreViewId = "Siemens.Welrator.Hmi.Transfer.UI.MaintenanceDialog.MaintenanceDialogViewRestore";

        /// <summary>
        /// os update view id
        /// </summary>
        public const string OsUpdateViewId = "Siemens.Welrator.Hmi.Transfer.UI.MaintenanceDialog.MaintenanceDialogViewOSUpdate";
    }
}
