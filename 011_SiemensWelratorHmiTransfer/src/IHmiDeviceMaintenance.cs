namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// This interface is used to talk to Maintenance.
    /// </summary>
    public interface IHmiDeviceMaintenance
    {
        /// <summary>
        /// This will proxy a maintenance command 'Back Transfer'.
        /// </summary>
        void BackTransfer();

        /// <summary>
        /// This will proxy a maintenance command 'Backup'.
        /// </summary>
        void Backup(string backupFile, string backupType);

        /// <summary>
        /// This will proxy a maintenance command 'Restore'.
        /// </summary>
        void Restore(string restoreFile);

        /// <summary>
        /// This will proxy a maintenance command 'License'.
        /// </summary>
        void License();

        /// <summary>
        /// This will proxy an Authorization (WinCC OA HMI) 
        /// </summary>
        void Authorize();

        /// <summary>
        /// This will proxy a maintenance command 'Options'.
        /// </summary>
        void Options();

        /// <summary>
        /// This will proxy a maintenance command 'OSUpdate'.
        /// </summary>
        void OSUpdate();


        /// <summary>
        /// This will proxy a maintenance command 'BootLoader Update'.
        /// </summary>
        void BootLoaderUpdate();
    }
}
