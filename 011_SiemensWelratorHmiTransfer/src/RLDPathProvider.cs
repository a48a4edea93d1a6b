/*
 * Works out the absolute path of the RLD file for an HMI device, all in the constructor. It gets
 * the config object from the device's service provider and reads the config object type name of
 * that object's parent. It gives this name to the device proxy mapping, which it fetches lazily
 * from the working context's DLC resolver, to get a file name. It then checks that the
 * installation's rld folder and the file exist before it stores the path. If the mapping returns
 * no file name, RLDPath stays null and IsAvailable is false.
 */
using System;
using System.Globalization;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.FileService;
using Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Base;
using Siemens.Welrator.HwConfiguration.Hmi.Model;
using Siemens.Welrator.Hmi.Utah.Device;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// This class provides the current RLD file path for the given device object.
    /// </summary>
    internal class RLDPathProvider
    {
        #region Private member variables

        /// <summary>
        /// Cached mapping service. It stays null until DeviceProxyMappingDlc is first read.
        /// </summary>
        private IDeviceProxyMapping m_deviceProxyMappingDlc;
        /// <summary>
        /// Assigned in the constructor before DeviceProxyMappingDlc is read, because the lazy
        /// lookup goes through this context.
        /// </summary>
        private IWorkingContext workingContext;

        #endregion

        #region Construction

        /// <summary>
        /// This is the construction method of the RLD-Path provider
        /// </summary>
        /// <param name="device">The device to get the correct RLD from</param>
        public RLDPathProvider(IHmiDevice device)
        {
            RLDPath = null;

            if (device == null)
            {
                throw new ArgumentNullException("device");
            }

            workingContext = ((IHmiObject)device).Context.PeWorkingContext;
            IServiceProvider hmiDevice = device as IServiceProvider;
            // The `as` cast above leaves hmiDevice null when the device is not a service provider,
            // so this check must come before GetService is called.
            if (!(device is IServiceProvider))
            {
                throw new InvalidOperationException(string.Format("The current device is not a \"IServiceProvider\"."));
            }

            Siemens.Welrator.HwConfiguration.Basics.Basics.IConfigObject configObject = hmiDevice.GetService(typeof(Siemens.Welrator.HwConfiguration.Basics.Basics.IConfigObject)) as Siemens.Welrator.HwConfiguration.Basics.Basics.IConfigObject;
            if (configObject == null)
            {
                throw new InvalidOperationException(string.Format("The current device does not provide a service of type \"IConfigObject\"."));
            }

            string rldFileName = DeviceProxyMappingDlc.GetRldFilenameByCot(configObject.LinkAccess.ParentObject.ConfigObjectType.Name);
            if (string.IsNullOrWhiteSpace(rldFileName))
            {
                // A null name means there is no RLD for this type, so the constructor returns and
                // RLDPath stays null. An empty or whitespace name such as "  " is treated as bad
                // data and throws.
                if (rldFileName != null)
                {
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "The 'RLDFile' attribute has an invalid value: '{0}'", rldFileName));
                }

                return;
            }

            // The folder is resolved under the module installation root, not the project, so a
            // missing folder means the installation is incomplete.
            var rldDirectory = FilePath.CreateFilePath(FileServiceStrategy.ModuleInstallationRoot, "data\\hmi\\transfer\\rld");
            if (!FileServiceFacade.FileService.ExistsDirectory(rldDirectory))
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "The required folder {0} is missing in the installation.", rldDirectory.RelativePath));
            }

            var fullRLDFilePath = FilePath.CombineFilePath(rldDirectory, rldFileName);
            if (!FileServiceFacade.FileService.ExistsFile(fullRLDFilePath))
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "The required file {0} is missing in the installation.", fullRLDFilePath.RelativePath));
            }

            this.RLDPath = FileServiceFacade.FileService.GetAbsolutePath(fullRLDFilePath);
        }

        /// <summary>
        /// Gets the Device Proxy Mapping.
        /// </summary>
        public IDeviceProxyMapping DeviceProxyMappingDlc
        {
            get
            {
                if (this.m_deviceProxyMappingDlc is null)
                {
                    // With the null-conditional, a missing context or a null result leaves the
                    // field null, and the lookup is tried again on the next read.
                    this.m_deviceProxyMappingDlc = this.workingContext?.DlcResolver.Get<IDeviceProxyMapping>();
                }

                return this.m_deviceProxyMappingDlc;
            }
        }

        #endregion

        /// <summary>
        /// Gets a value indicating whether an RLD file is available for the current device.
        /// </summary>
        public bool IsAvailable
        {
            get { return this.RLDPath != null; }
        }

        /// <summary>
        /// Gets the absolute path for the required RLD file if available.
        /// Otherwise <b>null</b> will be returned.
        /// </summary>
        public string RLDPath { get; private set; }
    }
}
