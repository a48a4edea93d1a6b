using System;

namespace Siemens.Welrator.Hmi.Transfer.HmiDownloadService
{
    /// <summary>
    /// Defines bit mask values for all requirements to be checked before Download
    /// </summary>
    [Flags]
    public enum RequiredPreDownloadAction
    {
        /// <summary>If <see cref="RequiredPreDownloadAction"/>.<c>none</c> is set, no compatibility modications are required before Download (NO signal)</summary>
        none = 0x00,

        /// <summary>If <see cref="RequiredPreDownloadAction"/>.<c>ImageDowngrade</c> is set, the Device Image on the device must be downgraded before Download (YES signal)</summary>
        ImageDowngrade = 0x01,

        /// <summary>If <see cref="RequiredPreDownloadAction"/>.<c>ImageUpgrade</c> is set, the Device Image on the device must be upgraded before Download (YES signal)</summary>
        ImageUpgrade = 0x02,

        /// <summary>If <see cref="RequiredPreDownloadAction"/>.<c>RuntimeDowngrade</c> is set, the Runtime on the device must be downgraded before Download (YES signal)</summary>
        RuntimeDowngrade = 0x04,

        /// <summary>If <see cref="RequiredPreDownloadAction"/>.<c>RuntimeUpgrade</c> is set, the Runtime on the device must be upgraded before Download (YES signal)</summary>
        RuntimeUpgrade = 0x08,

        /// <summary>If <see cref="RequiredPreDownloadAction"/>.<c>RuntimeInstallation</c> is set, a Runtime must be newly installed(YES signal)</summary>
        RuntimeInstallation = 0x10,

        /// <summary>If <see cref="RequiredPreDownloadAction"/>.<c>Abort</c> is set, the Download could not take place as the device reported an error or be incompatible (ABORT signal)</summary>
        Abort = 0x20
    }
}
