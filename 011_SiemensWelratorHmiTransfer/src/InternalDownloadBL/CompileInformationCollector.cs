using System.IO;
using Siemens.Automation.Archiving;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Device;
using System;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;


namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// For the RT HMI compiler, we need to make some information 
    /// from the behavior (prcv, rtcv, rlv) accessable for the compiler.
    ///
    /// The behavior would then be able to transport this information
    /// from the runtime package to the compiler. 
    /// </summary>
    public class CompileInformationCollector : DlcBase, ICompileDataProvider
    {
        #region ICompileDataProvider Members

        /// <summary>
        /// Function to retrieve device-specific compile data.
        /// <para>
        /// <b>Potential exceptions :</b> <seealso cref="DlcException" />
        /// </para>
        /// </summary>
        /// <param name="device"> Device object, for which compile data is to be retrieved. </param>
        /// <returns>
        /// Device-specific compile data stored in key/value pairs. These key/value
        /// pairs can be accessed within the compiler.
        /// </returns>
        NameObjectCollection ICompileDataProvider.GetCompileData(ICoreObject device)
        {
            var additionalCompileInfo = new NameObjectCollection();

            var hmiDevice = ((IHmiDownloadUtils)new HmiDownloadUtils()).GetHmiDevice(device);

            // Devices that cannot be resolved get an empty collection rather than an error.
            if (hmiDevice is null)
            {
                return additionalCompileInfo;
            }

            // Only devices whose transfer protocol is SCS get the extra compile data.
            bool isIl = string.Equals((string)hmiDevice.GetDeviceTypeInfo("Transfer_TransferProtocol", ((IDeviceType)hmiDevice).DeviceTypeInternal), "SCS", StringComparison.InvariantCultureIgnoreCase);

            if (isIl)
            {
                SetAdditionlaCompileInfo(additionalCompileInfo, hmiDevice);
            }
            return additionalCompileInfo;
        }

        #endregion
        

        /// <summary>
        /// Sets the additional data needed for compiler.
        /// </summary>
        /// <param name="additionalCompileInfo"> Compile info </param>
        /// <param name="hmiDevice"> HmiDevice </param>
        private void SetAdditionlaCompileInfo(NameObjectCollection additionalCompileInfo, IHmiDevice hmiDevice)
        {
            RLDPathProvider rldPathProvider = new RLDPathProvider(hmiDevice);            
            DeviceMapping map = new DeviceMapping(hmiDevice);
            // The provider reads and scans files once on first access to its data, shared by the
            // properties below.
            ImageRuntimeDataProvider imageRuntimeProvider = new ImageRuntimeDataProvider(map);

            // Values may be null when no matching runtime or image file was found; the keys are
            // added regardless.
            additionalCompileInfo.Add("PRCV", imageRuntimeProvider.LatestRuntimeData.PRCV);
            additionalCompileInfo.Add("RtReleaseNo", imageRuntimeProvider.LatestRuntimeData.ReleaseNo);

            additionalCompileInfo.Add("RTCV", imageRuntimeProvider.LatestImageData.RTCV);
            additionalCompileInfo.Add("ImgReleaseNo", imageRuntimeProvider.LatestImageData.ReleaseNo);

            additionalCompileInfo.Add("TransferName", map.TransferName);

            // if the WebContent Zip File is available add the file path as addtional compile info            
            AddFileIfExists(additionalCompileInfo, "WebContent", map.WebContentFile);
            // if the SystemData Zip File is available add the file path as addtional compile info            
            AddFileIfExists(additionalCompileInfo, "SystemData", map.SystemDataFile);

            // If the RLD file is available add it to the addtional compile info. 
            if (rldPathProvider.IsAvailable)
            {
                additionalCompileInfo.Add("RLDFilePath", rldPathProvider.RLDPath);
            }

            //Add absolute to transfer the target Device
            additionalCompileInfo.Add("AbsoluteTransferFolderPath", map.AbsoluteTransferFolderPath);

            //Add the FileName for Compiler Information 
            string fileName = TryGetFileName(map, imageRuntimeProvider.LatestImageData.FilePath);
            if (fileName != null)
            {
                additionalCompileInfo.Add("FirmwareFileName", fileName);
            }
            //Add the FileName for Compiler Information
            fileName = TryGetFileName(map, imageRuntimeProvider.LatestRuntimeData.FilePath);
            if (fileName != null)
            {
                additionalCompileInfo.Add("RuntimeFileName", fileName);
            }
            //If image Folder not null  
            if (map.ImageFolderName != null)
            {
                additionalCompileInfo.Add("RuntimeAddonFolderName", map.ImageFolderName);
            }

        }

        /// <summary>
        /// Helper Method to Get FileName from path.
        /// </summary>
        /// <param name="devMap">DeviceMapping</param>
        /// <param name="filePath">FilePath of the File.</param>
        /// <returns> FileName</returns>
        private string TryGetFileName(DeviceMapping devMap, string filePath)
        {
            string fileName = null;
            if (filePath != null)
            {
                // Splits on the platform separator only, so a path using the other separator
                // yields the whole string as the name.
                var fileNames = filePath.Split(new string[] { Path.DirectorySeparatorChar.ToString()}, StringSplitOptions.RemoveEmptyEntries);
                if (fileNames.Length > 0)
                {
                    // For example "C:\\img\\a.fwf" with folder "Img" gives "Img\\a.fwf".
                    fileName = devMap.ImageFolderName + Path.DirectorySeparatorChar + fileNames[fileNames.Length - 1];
                }
            }
            return fileName;
        }

        /// <summary>
        /// Add <paramref name="filePath"/> to <paramref name="additionalCompileInfo"/> as <paramref name="key"/> if the file exists 
        /// </summary>
        /// <param name="additionalCompileInfo"></param>
        /// <param name="key"> key used to access the zip file (for webcontent or systeming) </param>
        /// <param name="filePath"> Path of the zip file (for webcontent or systeming) </param>
        private void AddFileIfExists(NameObjectCollection additionalCompileInfo, string key, string filePath)
        {
            // if the Zip File is available add the file path as addtional compile info            
            if (File.Exists(filePath))
            {                
                additionalCompileInfo.Add(key, filePath);
            }
        }
    }
}
