/*
 * Builds a connection point that describes how an HMI device can be reached for a transfer. It can
 * start from a configured device in the project or from an existing node when a connection is
 * added. The device-based constructor reads the device name from the linked logical container and
 * the device type from the HMI application service. It then either reuses one matching offline
 * node address or builds a fresh address through SetAddress. The caller owns the usedAddressIds
 * list and passes the same list to later calls, so identifiers recorded here affect which nodes
 * later connection points may reuse. The node-based constructor takes the node's address unchanged
 * and recovers the device name and type from prefixed extra address strings.
 */
namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
    using Siemens.Automation.DomainModel;
    using Siemens.Automation.DomainServices;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.OnlineAccess.OnlineInterface;
    using Siemens.Welrator.HwConfiguration.BusinessLogic.Hmi.Devices;
    using Siemens.Welrator.Hmi.Utah.Device;
    using System;
    using System.Collections.Generic;

    #region HmiBaseConnectionPoint

    /// <summary>
    /// Connection point whose identity, exposed through IConnectionPoint.ID, is its Address object;
    /// subnet, interface module and slot are not modelled and return fixed values.
    /// </summary>
    public class HmiBaseConnectionPoint : IConnectionPoint
    {
        #region ctor

        ///<summary>
        ///Constructor for connection points created from a Classic HMI device
        ///</summary>
        internal HmiBaseConnectionPoint(ICoreObject coreObject, IHmiDevice hmiDevice, string connectionType, IOamConfiguration configuration, List<string> usedAddressIds)
        {
            // The name is taken from the device's logical container, found regardless of
            // containment direction and also through MPI communication links, rather than from
            // coreObject itself.
            ICoreAttributes coreAttr = coreObject.GetLinkedObject(BaseDeviceItemData.LogicalContainer, GetLinkedObjectsFlags.IgnoreContainmentDirection | GetLinkedObjectsFlags.ResolveCommThroughMPI).GetAttributeSet(typeof(ICoreAttributes), false) as ICoreAttributes;
            this.m_deviceName = coreAttr.Name;
            IHmiApplicationAccess hmiAppService = Siemens.Automation.Basics.ServiceProviderHelper.AccessService<IHmiApplicationAccess>(coreObject);
            // The device type comes from the HMI application attributes of the service resolved
            // for coreObject.
            m_deviceType = hmiAppService.HmiSwApplicationAttributes.DeviceApplicationType;
            //basic info needed immedeadly
            SupportedConfigurationType = configuration.Name;
            m_interfaceType = configuration.DisplayName;
            // GetAddress may append to usedAddressIds, so the caller sees the identifier claimed
            // by this connection point after construction.
            GetAddress(hmiDevice, connectionType, configuration, usedAddressIds);
        }

        /// <summary>
        /// Search address of current configuration extension in the device context.
        /// 
        /// Otherwise create new address and save it in the device context.
        /// </summary>
        /// <param name="hmiDevice"></param>
        /// <param name="connectionType"></param>
        /// <param name="configuration"></param>
        /// <param name="usedAddressIds"></param>
        private void GetAddress(IHmiDevice hmiDevice, string connectionType, IOamConfiguration configuration, List<string> usedAddressIds)
        {                        
            // With no node collection, the reuse search is skipped and a new address is always
            // created and then recorded in usedAddressIds.
            if (configuration.Nodes != null)
            {
                // Only offline nodes are considered; the service lookup and proposed id are
                // recomputed for each node, but every node is compared against the same proposed
                // id.
                IList<INode> availableNodes = configuration.Nodes.Filter((OamSourceType.Offline)).FindAll(
                    node =>
                    {
                        var deviceTypeService = Siemens.Automation.Basics.ServiceProviderHelper.AccessService<IDeviceTypeService>(hmiDevice.Context);                        
                        // The proposed id is the device's project id followed directly by the
                        // configuration type, for example project id "P1" and type "Cfg" give
                        // "P1Cfg"; if the service is null, the null-conditional yields null and
                        // the concatenation leaves just "Cfg".
                        string proposedId = deviceTypeService?.GetProjectId(hmiDevice.Target) + configuration.ConfigurationType; 
                        // A node matches only if the proposed id is already in usedAddressIds
                        // (case-sensitive list lookup), the node's identifier equals it ignoring
                        // case, and the node supports the requested connection type.
                        return usedAddressIds.Contains(proposedId) && node.Address.Identifier.Equals(proposedId, StringComparison.InvariantCultureIgnoreCase) && node.SupportedConnectionTypes.Contains(connectionType);
                    }
                    );
                // Reuse happens only for exactly one match; zero or several matches fall through
                // to creating a new address, whose identifier is then added to usedAddressIds
                // unless it is already present.
                if (availableNodes.Count == 1)
                {
                    this.Address = availableNodes[0].Address;
                    return;
                }
            }

            //We did not find any address?
            SetAddress(configuration, hmiDevice);
            //remember used available ids
            if (!usedAddressIds.Contains(this.Address.Identifier))
                usedAddressIds.Add(this.Address.Identifier);
        }

        ///<summary>
        ///Constructor for adding new connections
        ///</summary>      
        internal HmiBaseConnectionPoint(IOamConfiguration configuration, INode node)
        {
            // Used when a connection is added from an existing node: configuration name and
            // display name are copied, and the node's address is taken as is instead of being
            // created.
            this.SupportedConfigurationType = configuration.Name;
            this.m_interfaceType = configuration.DisplayName;
            this.Address = node.Address;
            // When the address is not a service provider, device type and name are never assigned
            // and stay null.
            if (this.Address is IServiceProvider)
            {
                IOamAddressExtension addressExt = (this.Address as IServiceProvider).GetService(typeof(IOamAddressExtension)) as IOamAddressExtension;
                string devType = string.Empty;
                string devName = string.Empty;
                if (addressExt != null)
                {
                    // Find returns the first extra data entry with the prefix, or null, which is
                    // turned into an empty string so the Replace calls below never see null.
                    devType = addressExt.ExtraAddressData.Find(s => s.StartsWith("DeviceType::")) ?? string.Empty;
                    devName = addressExt.ExtraAddressData.Find(s => s.StartsWith("DeviceName::")) ?? string.Empty;
                }
                // Replace removes every occurrence of the prefix, not only the leading one; for
                // example "DeviceName::Panel1" becomes "Panel1".
                m_deviceType = devType.Replace("DeviceType::", String.Empty);
                m_deviceName = devName.Replace("DeviceName::", String.Empty);

            }
        }
        #endregion

        #region Helper

        /// <summary>
        /// Assigning needed member variables
        /// </summary>
        /// <param name="configuration"></param>
        /// <param name="hmiDevice"></param>
        private void SetAddress(IOamConfiguration configuration, IHmiDevice hmiDevice)
        {
            // The case strings match the Name values returned by the configuration extensions in
            // HmiCustomOamExtensions; USB variants use Create, the others CreateFromDevice.
            switch (this.SupportedConfigurationType)
            {
                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetBootConfiguration":
                    {
                        this.Address = HmiEthernetBootAddress.CreateFromDevice(hmiDevice, configuration);
                        break;
                    }
                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetConfiguration":
                    {
                        this.Address = HmiEthernetAddress.CreateFromDevice(hmiDevice, configuration);
                        break;
                    }
                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiUsbConfiguration":
                    {
                        this.Address = HmiUsbAddress.Create(hmiDevice, configuration);
                        break;
                    }
                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiUsbConfiguration":
                    {
                        this.Address = HmiPpiUsbAddress.Create(hmiDevice, configuration);
                        break;
                    }
                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiComConfiguration":
                    {
                        this.Address = HmiComAddress.CreateFromDevice(hmiDevice, configuration);
                        break;
                    }
                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiComConfiguration":
                    {
                        this.Address = HmiPpiComAddress.CreateFromDevice(hmiDevice, configuration);
                        break;
                    }
                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiFileConfiguration":
                    {
                        this.Address = HmiFileAddress.CreateFromDevice(hmiDevice, configuration);
                        break;
                    }
                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiHttpConfiguration":
                    {
                        this.Address = HmiHttpAddress.CreateFromDevice(hmiDevice, configuration);
                        break;
                    }
            }
        }
        #endregion

        #region IConnectionPoint Members
        ///<summary>
        ///Always null
        ///</summary>
        ICoreObject IConnectionPoint.ConnectedSubnet
        {
            get { return null; }
        }

        ///<summary>
        ///Gets the name of the connected device
        ///</summary>
        string IConnectionPoint.DeviceName
        {
            get { return this.m_deviceName; }
        }

        ///<summary>
        ///Gets the type of the connected device
        ///</summary>
        string IConnectionPoint.DeviceType
        {
            get { return m_deviceType; }
        }

        ///<summary>
        ///Always empty
        ///</summary>
        string IConnectionPoint.SlotIdentifier
        {
            get { return ""; }
        }

        ///<summary>
        ///Gets the unique ID
        ///</summary>
        object IConnectionPoint.ID
        {
            // The address object doubles as the identifier, so two connection points compare equal
            // here only as far as their addresses do.
            get { return Address; }
        }

        ///<summary>
        ///Always null
        ///</summary>
        ICoreObject IConnectionPoint.InterfaceModule
        {
            get { return null; }
        }

        ///<summary>
        ///Gets or sets the supported configuration type.
        ///</summary>
        public string SupportedConfigurationType { get; set; }

        ///<summary>
        ///Gets the supported interface types
        ///</summary>
        string IConnectionPoint.SupportedInterfaceTypes
        {
            get { return m_interfaceType; }
        }

        /// <summary>
        /// Gets actual address
        /// </summary>
        public IOamAddress Address { get; private set; }

        public string ActualAdressString
        {
            // Text form of the current address, produced by the address type's own ToString.
            get { return this.Address.ToString(); }
        }

        /// <summary>
        /// Returns the same display name that IConnectionPoint.SupportedInterfaceTypes reports.
        /// </summary>
        public string ActualInterfaceType
        { get { return this.m_interfaceType; } }
        #endregion

        #region members

        /// <summary>
        /// The configuration's display name, set by both constructors.
        /// </summary>
        private string m_interfaceType;
        /// <summary>
        /// From the HMI application attributes in the device constructor, or from the
        /// "DeviceType::" extra address entry in the node constructor.
        /// </summary>
        private string m_deviceType;
        /// <summary>
        /// From the logical container's core attributes in the device constructor, or from the
        /// "DeviceName::" extra address entry in the node constructor.
        /// </summary>
        private string m_deviceName;
        #endregion
    }
    #endregion // HmiConnectionPoint
}
