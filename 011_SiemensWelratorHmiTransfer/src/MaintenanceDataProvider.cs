/*
 * Reads a device's project name, device name and runtime id from a remote source. Each getter
 * passes the project Rid given to the constructor and a fixed attribute Aid to
 * MaintenanceCommon.GetVariableRemote and returns its string unchanged. The MaintenanceCommon
 * helper is built on first use from the session and message handler, so construction alone starts
 * no remote access.
 */
using System;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Automation.Release;
using Siemens.Welrator.Hmi.Device;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using Siemens.Welrator.Hmi.HardwareCatalog;
using Siemens.Welrator.Hmi.Utah.ModuleManagement;
using System.Xml.XPath;
using Siemens.Welrator.Hmi.Transfer.XmlWrapper;
using Siemens.Automation.Archiving;
using Siemens.Automation.Archiving.IO;
using Siemens.Welrator.Hmi.Transfer.Resources;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Class that represents the maintenance Dataprovider
    /// </summary>
    internal class MaintenanceDataProvider : IMaintenanceDataProvider
    {
        #region Constants
        /// <summary>
        /// Raw attribute ids, each wrapped once in an Aid below; the id alone picks which remote
        /// value a getter reads.
        /// </summary>
        private const UInt32 ProjectNameAttributeId = 15000120;
        private const UInt32 DeviceNameAttribute = 15000119;
        private const UInt32 RuntimeAttributeId = 15000107;
        #endregion

        #region Static readonly

        /// <summary>
        /// Static, so every provider and every call reuses the same three Aid objects instead of
        /// building new ones.
        /// </summary>
        private static readonly Aid ProjectNameAid = new Aid(ProjectNameAttributeId);
        private static readonly Aid DeviceNameAid = new Aid(DeviceNameAttribute);
        private static readonly Aid RuntimeIdAid = new Aid(RuntimeAttributeId);
        #endregion

        #region private members
        /// <summary>
        /// Stays null until the MaintenanceCommon property is first read; go through that property
        /// rather than this field.
        /// </summary>
        private MaintenanceCommon maintenanceComman;

        /// <summary>
        /// Fixed for the lifetime of the provider; all three getters query this same Rid.
        /// </summary>
        private readonly Rid scsProjectRid;
        private readonly IOmsClientSession omsClientSession;
        private readonly IMessageHandler messageHandler;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="MaintenanceDataProvider"/> class.
        /// </summary>
        /// <param name="mScsProjectRid">The Rid of the device</param>
        /// <param name="omsClientSession">The OmsClientSesion used to retrieve device data</param>
        /// <param name="messageHandler">Message handler</param>
        public MaintenanceDataProvider(Rid mScsProjectRid, IOmsClientSession omsClientSession, IMessageHandler messageHandler)
        {
            this.omsClientSession = omsClientSession;
            this.messageHandler = messageHandler;
            this.scsProjectRid = mScsProjectRid;
        }

        #region Properties
        private MaintenanceCommon MaintenanceCommon
        {
            get
            {
                // Created on the first getter call and reused afterwards, so all getters share one
                // MaintenanceCommon built from the constructor's session and handler.
                return this.maintenanceComman ?? (this.maintenanceComman =
                    new MaintenanceCommon(this.omsClientSession, this.messageHandler));
            }
        }

        #endregion // Properties

        #region Implementation IMaintenanceDataProvider

        /// <summary>
        /// Gets the Project name
        /// </summary>
        /// <returns>ProjectName</returns>
        public string GetProjectName()
        {
            // Only the Aid differs between the three getters; a new remote value needs just a new
            // attribute id, Aid and getter like this one.
            return this.MaintenanceCommon.GetVariableRemote(this.scsProjectRid, ProjectNameAid);
        }

        /// <summary>
        /// Gets the Device name
        /// </summary>
        /// <returns>deviceName</returns>
        public string GetDeviceName()
        {
            return this.MaintenanceCommon.GetVariableRemote(this.scsProjectRid, DeviceNameAid);
        }

        /// <summary>
        /// Gets the runtime id
        /// </summary>
        /// <returns>runtimeId</returns>
        public string GetRuntimeId()
        {
            return this.MaintenanceCommon.GetVariableRemote(this.scsProjectRid, RuntimeIdAid);
        }

        #endregion // Implementation IMaintenanceDataProvider
    }
}
