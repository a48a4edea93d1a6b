using Siemens.Welrator.Hmi.Utah.Device;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// IDeviceMapping holds runtime information of a device not avaible otherwise  
    /// </summary>
    public interface IDeviceMapping
    {
        /// <summary>
        /// gets the image location of the device
        /// </summary>
        string ImageFilePath
        {
            // Every member is read-only, so callers can read the mapping but never change it
            // through this interface.
            get;
        }

        /// <summary>
        /// gets the image release number eg. 6.00.00-00
        /// </summary>
        string ImageReleaseNo
        {
            // The release number is a dotted string such as 6.00.00-00, not a numeric value.
            get;
        }

        /// <summary>
        /// gets the path of runtime like 'C:\Program Files (x86)\Siemens\Automation\Enginnering'
        /// </summary>
        string RuntimeFolderPath
        {
            // This is a folder path, not a file, so file names are joined onto it.
            get;
        }

        /// <summary>
        /// gets the RTCV string
        /// </summary>
        string RTCV
        {
            get;
        }

        /// <summary>
        /// get the PRCV string
        /// </summary>
        string PRCV
        {
            get;
        }

        /// <summary>
        /// get the complete file path of the OMS Model file
        /// </summary>
        string AbsoluteOMSModelFilePath
        {
            // This is an absolute path, so it is used as given and not combined with
            // RuntimeFolderPath.
            get;
        }

        /// <summary>
        /// gets the HMI device
        /// </summary>
        IHmiDevice HmiDevice
        {
            get;
        }

    }
}
