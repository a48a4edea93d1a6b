// Stand-in for the panel transfer DLL proxy (a device: plain): the panel is a folder on this machine that receives the files the transfer file names.
using System;
using System.IO;
using System.Xml;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>Result codes of the panel transfer.</summary>
    public enum enTrCeResult
    {
        RES_OK = 0,
        RES_ERR_DEFAULT,
        RES_ERR_INVALID_USER_INPUT,
        RES_ERR_CONNECTION_FAILURE,
        /// <summary>The panel already runs the current operating system.</summary>
        eMakeHmiresultNoOstransferCurrentos,
    }

    /// <summary>Asks the user a question of the transfer; answers the button pressed.</summary>
    public delegate int NewMessageBoxHandler(string message, string caption, enTrCeResult lastError, int type, int defaultButton);

    /// <summary>
    /// The transfer through the panel family's transfer DLL. The panel behind it is the folder "smart" below the device root
    /// (setting P011_DEVICE_ROOT, else the temp folder): the files the transfer file lists (Datastore/FilesTransfer/File/@Key)
    /// are copied there, with progress and finish reported through the events.
    /// </summary>
    public partial class SmartTransferProxy
    {
        public NewMessageBoxHandler NewMessageBox { get; set; }

        public static string PanelFolder
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("P011_DEVICE_ROOT");
                return Path.Combine(string.IsNullOrEmpty(root) ? Path.Combine(Path.GetTempPath(), "p011-device") : root, "smart");
            }
        }

        public virtual uint TryTransfer(string transferInfoFile, int mode, WaitForJobHandler waitHandler, string transferDllPath)
        {
            if (string.IsNullOrEmpty(transferDllPath) || !File.Exists(transferDllPath) || !File.Exists(transferInfoFile))
            {
                return (uint)enTrCeResult.RES_ERR_CONNECTION_FAILURE;
            }
            XmlDocument transfer = new XmlDocument();
            try
            {
                transfer.Load(transferInfoFile);
            }
            catch (XmlException)
            {
                return (uint)enTrCeResult.RES_ERR_INVALID_USER_INPUT;
            }
            Directory.CreateDirectory(PanelFolder);
            XmlNodeList files = transfer.SelectNodes("//Datastore/FilesTransfer/File/@Key");
            int done = 0;
            foreach (XmlNode file in files)
            {
                if (File.Exists(file.Value))
                {
                    File.Copy(file.Value, Path.Combine(PanelFolder, Path.GetFileName(file.Value)), true);
                }
                done++;
                NewProgressText?.Invoke("Transferring " + Path.GetFileName(file.Value), true);
                NewProgressValue?.Invoke(files.Count == 0 ? 100 : done * 100 / files.Count);
            }
            NewProgressValue?.Invoke(100);
            TransferFinished?.Invoke();
            waitHandler?.Invoke();
            return (uint)enTrCeResult.RES_OK;
        }
    }
}
