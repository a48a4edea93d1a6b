/*
 * Carries the device details and transfer modes a Pack&Go dialog needs, and creates that dialog
 * from a resource manager and such a data set.
 */
using System;
using System.Collections.Generic;
using System.Resources;

namespace Siemens.Welrator.Hmi.Transfer
{
    internal struct PackNGoDialogData
    {
        /// <summary>
        /// The chained this() call zero-initialises the struct so its auto-properties can be
        /// assigned in the constructor.
        /// </summary>
        internal PackNGoDialogData(String deviceName, String deviceType, String deviceVersion, List<ITransferMode> transferModes, String edition)
            : this()
        {
            DeviceName = deviceName;
            DeviceType = deviceType;
            DeviceVersion = deviceVersion;
            TransferModes = transferModes;
            Edition = edition;
        }

        internal String DeviceName { get; private set; }

        internal String DeviceType { get; private set; }

        internal String DeviceVersion { get; private set; }

        internal List<ITransferMode> TransferModes { get; private set; }

        internal String Edition { get; private set; }
    }

    internal class PackNGoCreator : IPackNGoDialogCreator
    {
        /// <summary>
        /// A new dialog is built on every call.
        /// </summary>
        public IPackNGoDialog CreateDialog(ResourceManager m_resourceManager, PackNGoDialogData dialogData)
        {
            return new PackNGoDialog(m_resourceManager, dialogData);
        }
    }
}
