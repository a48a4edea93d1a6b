using System;
using System.Collections.Generic;
using System.Net;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Model;

namespace Siemens.Welrator.Hmi.Transfer
{
  /// <summary>
  /// Reads panel addresses from the hardware configuration; when a software controller is
  /// installed, addresses come from the PLC station's node instead of the panel.
  /// </summary>
  static class IPAddressHelper
  {
    /// <summary>
    /// Determine the IP address string from the Hmi device, either from WinAC
    /// or from the Hmi device.
    /// ATTENTION: This method returns null of no IP address has been found
    /// Therefore the calling method has to check this result.
    /// </summary>
    /// <param name="device">Hmi device</param>
    /// <returns>IP address String</returns>
    internal static string GetIPAdressFromDeviceAsString(Siemens.Welrator.Hmi.Utah.Device.IHmiDevice device)
    {
      string ipAddress = device.ComputerNameOrIP;
      // A zero device IP address with no software controller keeps ComputerNameOrIP unchanged;
      // otherwise the result is either the configured address or null.
      if (device.DeviceIpAddress != 0 || device.IsWinACMPInstalled)
      {
        // Without a software controller, a null result is returned when no NodeIE address is found
        // in a PC station, even though the device has a nonzero IP.
        if (device.IsWinACMPInstalled || IPAddressHelper.GetDeviceAddressViaIpSuite(device))
        {
          ipAddress = IPAddressHelper.GetIPAdressFromDeviceAsIpAdress(device).ToString();
        }
        else
        {
          ipAddress = null;
        }
      }
      return ipAddress;
    }

    /// <summary>
    /// Determine the sunbet mask from the Hmi device as an IP address.
    /// </summary>
    /// <param name="device">Hmi device</param>
    /// <returns>subnet mask</returns>
    internal static IPAddress GetSubnetMaskFromDeviceAsIpAdress(Siemens.Welrator.Hmi.Utah.Device.IHmiDevice device)
    {
      IPAddress subnetMask = null;
      // A zero mask is reported as null rather than as the address 0.0.0.0.
      if (device.DeviceSubnetMask != 0)
      {
        // Since the long value of the subnet mask represents a normal IP 
        // address format, the wrong "endianess" is on sequence. 
        // In the next step, the bytes will be swapped and the reverted byte array
        // will be put to a new IP address object
        IPAddress originalSubnetMask = new IPAddress(device.DeviceSubnetMask);
        byte[] originalSubnetMaskBytes = originalSubnetMask.GetAddressBytes();
        // The stored value holds the first octet in its most significant byte, while
        // IPAddress(long) reads the least significant byte first; reversing restores the order, so
        // 0xFFFFFF00 becomes 255.255.255.0.
        Array.Reverse(originalSubnetMaskBytes);
        // Create the target IP address object passing the reverted byte array
        subnetMask = new IPAddress(originalSubnetMaskBytes);
      }
      return subnetMask;
    }

    /// <summary>
    /// Determine the IP address from the Hmi device as an IP address.
    /// </summary>
    /// <param name="device">Hmi device</param>
    /// <returns>IP address</returns>
    internal static IPAddress GetIPAdressFromDeviceAsIpAdress(Siemens.Welrator.Hmi.Utah.Device.IHmiDevice device)
    {
      IPAddress ipAddress;
      // With a software controller the address comes only from the PLC station node and falls back
      // to 0; without one it falls back to DeviceIpAddress.
      if (device.IsWinACMPInstalled)
      {
        ipAddress = GetIpFromWinAC(device);
      }
      else
      {
        ipAddress = GetIPAddressFromDeviceItem(device);
      }

      // Since the long value of the IP address represents a normal IP 
      // address format, the wrong "endianess" is on sequence. 
      // In the next step, the bytes will be swapped and the reverted byte array
      // will be put to a new IP address object
      byte[] ipAddressBytes = ipAddress.GetAddressBytes();
      // Same byte reversal as for the subnet mask, applied to whichever source supplied the
      // address.
      Array.Reverse(ipAddressBytes);
      return new IPAddress(ipAddressBytes);
    }
    /// <summary>
    /// This method first of all looks for the existence of a NODEIE
    /// to determine the IP address of the peer device. This is done 
    /// on the assumption that also the peer device configześ a WinAC or
    /// similar connection to the local device of this class
    /// If no NODEIE exists, the IP address is raken rom this  device's
    /// IP address property.
    /// This method is different to to original IPAddress property, because it
    /// uses the target device, which the peer device or WinAcRtx is connected to.
    /// </summary>
    /// <param name="device">hmi device of this class</param>
    /// <returns>IP address</returns>
    private static IPAddress GetIPAddressFromDeviceItem(IHmiDevice device)
    {
      object ipAddresObj = GetDeviceItemIpAddress(device, "NodeIE", "NodeIPAddress");
      // Only a boxed Int64 is accepted; an attribute of any other type falls through to the
      // device's own address.
      if (ipAddresObj != null && ipAddresObj.GetType() == typeof(Int64))
      {
        return new IPAddress((Int64)ipAddresObj);
      }

      return new IPAddress(device.DeviceIpAddress);
    }

    /// <summary>
    /// This method looks for the existence of a NODEIE in the PLC station
    /// to determine the IP address of the peer device. This is done 
    /// on the assumption that also the peer device configześ a WinAC or
    /// similar connection to the local device of this class
    /// If no NODEIE exists, the address 0 is returned.
    /// </summary>
    /// <param name="device">hmi device of this class</param>
    /// <returns>IP address</returns>
    private static IPAddress GetIpFromWinAC(IHmiDevice device)
    {
      IPAddress ipAddress = new IPAddress(0);
      object ipAddressObj = GetWinAcMpAddress(device, "NodeIE", "NodeIPAddress");
      if (ipAddressObj != null && ipAddressObj.GetType() == typeof(Int64))
      {
        ipAddress = new IPAddress((Int64)ipAddressObj);
      }

      return ipAddress;
    }

    /// <summary>
    /// This method retrieves the MPI/DP address of the peer PLC from expanido properties of the S7 connection
    /// accessible from the HMI HW object.
    /// </summary>
    /// <param name="device"></param>
    /// <returns>MPI/DP address</returns>
    public static string GetMpiDpAdressFromDeviceAsString(Siemens.Welrator.Hmi.Utah.Device.IHmiDevice device)
    {
      if (device.IsWinACMPInstalled)
      {
        // Falls back to the device's MPI address when no NodePBMpi node exists or the attribute is
        // missing.
        object mpiAddress = GetWinAcMpAddress(device, "NodePBMpi", "NodePBMpiAddress");
        if (mpiAddress != null)
        {
          return mpiAddress.ToString();
        }
      }
      return device.MPIAddress.ToString();
    }

    /// <summary>
    /// Retrieves a device item node's expando address for a specified HW configuration object type.
    /// </summary>
    /// <param name="device">Hmi device</param>
    /// <param name="configObjectTypeName">config object type</param>
    /// <param name="expandoAddressIdentifier">property name of address property</param>
    /// <returns></returns>
    private static object GetWinAcMpAddress(IHmiDevice device, string configObjectTypeName, string expandoAddressIdentifier)
    {
      if (device.CoreObject.GetParent() == null)
      {
        return null;
      }

      // Retrieve parent object connecting all objects of a station.
      ICoreObject projectNode = device.CoreObject.GetParent().GetParent();
      if (projectNode == null)
      {
        return null;
      }

      // get project (sub) nodes (station, subnet, io system)
      ICoreObjectCollection projectSubnodes = projectNode.GetLinkedObjects(DeviceData.DeviceItems);
      if (projectSubnodes == null)
      {
        return null;
      }

      foreach (ICoreObject subNode in projectSubnodes)
      {
        // Searching for the PLC station object.
        if (subNode.IsTypeOf("Siemens.Welrator.HwConfiguration.Model.S7ControllerTargetData") == true)
        {
          // Searching for a device item node it the PLC station.
          foreach (ICoreObject device_item in subNode.GetLinkedObjects(DeviceData.DeviceItems))
          {
            ICoreObjectCollection nodes = device_item.GetLinkedObjects(DeviceItemData.DeviceItemNodes);
            // Only the first node of each device item is checked, and the first match in any PLC
            // station wins.
            if (nodes.Count > 0)
            {
              IConfigBaseData baseData = nodes[0].GetAttributeSet(typeof(IConfigBaseData)) as IConfigBaseData;
              if (baseData != null && baseData.ConfigObjectTypeName.Equals(configObjectTypeName, StringComparison.InvariantCultureIgnoreCase))
              {
                // Retrieving the node's expando data framework.
                IGenericAttributeSet expandoData = nodes[0].GetAttributeSet(typeof(IPersistentExpandoData)) as IGenericAttributeSet;
                if (expandoData != null)
                {
                  return expandoData.GetAttribute(expandoAddressIdentifier);
                }
              }
            }
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Retrieves a device item node's expando IP address for a specified HW configuration object type.
    /// </summary>
    /// <param name="device">Hmi device</param>
    /// <param name="configObjectTypeName">config object type</param>
    /// <param name="expandoAddressIdentifier">property name of IPAdress property</param>
    /// <returns></returns>
    private static object GetDeviceItemIpAddress(IHmiDevice device, string configObjectTypeName, string expandoAddressIdentifier)
    {
      object ipAddress = null;

      if (device.CoreObject.GetParent() == null)
      {
        return ipAddress;
      }

      // Retrieve parent object connecting all objects of a station.
      ICoreObject projectNode = device.CoreObject.GetParent().GetParent();
      if (projectNode == null)
      {
        return ipAddress;
      }

      // get project (sub) nodes (station, subnet, io system)
      ICoreObjectCollection projectSubnodes = projectNode.GetLinkedObjects(DeviceData.DeviceItems);
      if (projectSubnodes == null)
      {
        return ipAddress;
      }

      IList<ICoreObject> communicationNodeStations = new List<ICoreObject>();
      // Starts at UInt16.MaxValue so the first item with any smaller slot position is appended.
      int currentHighestSlotPosition = UInt16.MaxValue;
      foreach (ICoreObject subNode in projectSubnodes)
      {
        // Searching for PC station
        if (subNode.IsTypeOf("Siemens.Welrator.HwConfiguration.Model.NonProgrammableTargetData") == true)
        {
          // Find device item 
          foreach (ICoreObject device_item in subNode.GetLinkedObjects(DeviceData.DeviceItems))
          {
            // Consider slot position
            IDeviceItemData configData = device_item.GetAttributeSet(typeof(IDeviceItemData)) as IDeviceItemData;
            if (configData != null)
            {
              // Items whose slot number is below every number seen so far go to the end; all
              // others go to the front and are searched first.
              if (currentHighestSlotPosition > configData.PositionNumber)
              {
                currentHighestSlotPosition = configData.PositionNumber;
                communicationNodeStations.Add(device_item);
              }
              else
              {
                // slot postion of device_item is habdled before, 
                // therefore it is independent of its position concerning bus topology
                communicationNodeStations.Insert(0, device_item);
              }
            }            
          }
        }
      }

      foreach (ICoreObject device_item in communicationNodeStations)
      {
        // Find nodes
        ICoreObjectCollection nodes = device_item.GetLinkedObjects(DeviceItemData.DeviceItemNodes);
        if (nodes.Count > 0)
        {
          // Get configuration data for the node
          IConfigBaseData baseData = nodes[0].GetAttributeSet(typeof(IConfigBaseData)) as IConfigBaseData;
          if (baseData != null && baseData.ConfigObjectTypeName.Equals(configObjectTypeName, StringComparison.InvariantCultureIgnoreCase))
          {
            // Retrieving the node's expando data framework.
            IGenericAttributeSet expandoData = nodes[0].GetAttributeSet(typeof(IPersistentExpandoData)) as IGenericAttributeSet;
            if (expandoData != null)
            {
              // do not use the PBMPI settings which already point to the IE device
              // user the connetion with speicified IP Address from network view
              object attrib = expandoData.GetAttribute("PnPnIpSuiteViaOtherPath");
              bool pnpnIpSuiteViaOtherPath = false;
              if (attrib != null)
              {
                // A direct cast; an attribute that is not a bool throws here.
                pnpnIpSuiteViaOtherPath = (bool)attrib;
              }
              if (!pnpnIpSuiteViaOtherPath)
              {
                // A node attached to a subnet ends the search at once; one without a subnet is
                // only a provisional result that later matches overwrite.
                if (baseData.CoreObject.GetLinkedObjects(NodeData.Subnet).Count > 0)
                {
                  ipAddress = expandoData.GetAttribute(expandoAddressIdentifier);
                  break;
                }
                else
                {
                  ipAddress = expandoData.GetAttribute(expandoAddressIdentifier);
                }
              }
            }
          }
        }
      }

      return ipAddress;
    }

    internal static bool GetDeviceAddressViaIpSuite(Siemens.Welrator.Hmi.Utah.Device.IHmiDevice device)
    {
      // The non-short-circuit | means the configuration search runs even when a software
      // controller is installed.
      return device.IsWinACMPInstalled | GetDeviceItemIpAddress(device, "NodeIE", "NodeIPAddress") != null;
    }
  }
}
