namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Resource IDs for validators resource objects
    /// </summary>
    public static class ResourceIds
    {
        /// <summary>
        /// Id of string that describes, that the validation input can be empty
        /// <para>{0} is the name of the edit control that is validated</para>
        /// </summary>
        public const string ValidationEmptyFiled = "Validation_Empty_Filed";

        /// <summary>
        /// Id of string that describes invalid length of input used by for example serial transfer modes 
        /// <para>{0} is the min length, {1} the max length</para>
        /// </summary>
        public const string ValidationLengthNotAllowed = "Validation_LengthNotAllowed";

        /// <summary>
        /// Id of string that describes invalid character of input used by for example serial transfer modes 
        /// <para>{0} is the invalid character</para>
        /// </summary>
        public const string ValidationInvalidCharacter = "Validation_InvalidCharacter";

        /// <summary>
        /// Device type
        /// </summary>
        public const string DeviceType = "Device_Type";
        /// <summary>
        /// Image version
        /// </summary>
        public const string ImageVersion = "Image_Version";
        /// <summary>
        /// Runtime version
        /// </summary>
        public const string RuntimeVersion = "Runtime_Version";
        /// <summary>
        /// Online device info
        /// </summary>
        public const string OnlineDeviceInfo = "Online_Device_Info";
        /// <summary>
        /// Configured device info
        /// </summary>
        public const string ConfiguredDeviceInfo = "Configured_Device_Info";
        /// <summary>
        /// os update status
        /// </summary>
        public const string OSUpdateStatus = "OS_Update_Status";
        /// <summary>
        /// the os file is not exist
        /// </summary>
        public const string OSUpdateStatusFileNotExist = "OS_Update_Status_FileNotExist";
    }
}
