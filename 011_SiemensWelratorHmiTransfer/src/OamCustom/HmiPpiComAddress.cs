/*
 * Builds and caches serial transfer addresses whose only payload is a baud rate from
 * SerialBaudRateEnum. CreateFromDevice asks DownloadUtils for the best rate for the device, while
 * CreateFromCustomData maps a caller-supplied integer through DownloadUtils. Each factory reuses
 * the cached instance for its key and overwrites the rate, so the last call for a given device and
 * configuration type decides what every holder sees. ToString turns the rate into display text
 * through the GetString extension in HmiTransferAddressDataExtender.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Transfer.OamCustom.Interfaces;
using System.Runtime.InteropServices;
using Siemens.Welrator.HwConfiguration.Hmi.Model;

namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
    public class HmiPpiComAddress : HmiAddressBase, IOamAddress, IHmiPpiComAddress
    {
        #region private members

        /// <summary>
        /// Static cache shared by both factories. Whether a call creates or reuses an instance
        /// depends only on the key.
        /// </summary>
        private static Dictionary<string, HmiPpiComAddress> AddressDictionary = new Dictionary<string, HmiPpiComAddress>();

        #endregion

        #region public properties

        /// <summary>
        /// Set by each factory call. The enum value also decides the text returned by ToString.
        /// </summary>
        public SerialBaudRateEnum AddressData
        {
            get;
            set;
        }

        #endregion

        #region private constructor

        private HmiPpiComAddress()
        {
        }

        #endregion

        #region public methods

        public static HmiPpiComAddress CreateFromDevice(IHmiDevice device, IOamConfiguration configuration)
        {
            // Null arguments return null before the cache is consulted.
            if (device == null || configuration == null)
            {
                return null;
            }

            // create a unique identifier using the Device Identifier and the configuration targetIHmi
            string identifier = GetProjectId(device.Context, device.Target) + configuration.ConfigurationType;

            // Find the address in the dictionary with the specified identifier.
            HmiPpiComAddress oamAddress = null;

            // Find the device.
            if (AddressDictionary.ContainsKey(identifier))
            {
                // found it - return it.
                oamAddress = AddressDictionary[identifier];
            }
            else
            {
                oamAddress = new HmiPpiComAddress();
                oamAddress.Identifier = identifier;

                // Add it to the dictionary.
                AddressDictionary.Add(identifier, oamAddress);
            }

            // Applied on both branches, so a cached instance picks up the rate chosen for the
            // device at this call.
            oamAddress.AddressData = DownloadUtils.GetBestBaudRateFromDevice(device);

            return oamAddress;
        }

        public static HmiPpiComAddress CreateFromCustomData(IHmiBusinessLogicObject device, IOamConfiguration configuration, int baudRate)
        {
            // The integer is not checked here; its conversion is left to MapIntToBaudRate.
            if (device == null || configuration == null)
            {
                return null;
            }

            // create a unique identifier using the Device Identifier and the configuration targetIHmi
            string identifier;

            // Devices get the same key as in CreateFromDevice, so the two factories update one
            // shared instance per device. Other objects use their core object's Guid.
            IHmiDevice hmiDevice = device as IHmiDevice;

            if (hmiDevice != null)
            {
                identifier = GetProjectId(hmiDevice.Context, hmiDevice.Target) + configuration.ConfigurationType;
            }
            else
            {
                identifier = device.CoreObject.Guid + configuration.ConfigurationType;
            }

            // Find the address in the dictionary with the specified identifier.
            HmiPpiComAddress oamAddress = null;

            // Find the device.
            if (AddressDictionary.ContainsKey(identifier))
            {
                // found it - return it.
                oamAddress = AddressDictionary[identifier];
            }
            else
            {
                oamAddress = new HmiPpiComAddress();
                oamAddress.Identifier = identifier;

                // Add it to the dictionary.
                AddressDictionary.Add(identifier, oamAddress);
            }

            oamAddress.AddressData = DownloadUtils.MapIntToBaudRate(baudRate);

            return oamAddress;
        }

        #endregion

        #region IOamAddress Members

        public OamAddressFamily Family
        {
            get
            {
                return OamAddressFamily.Custom;
            }
        }

        public string FamilyName
        {
            get
            {
                return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiComAddress";
            }
        }

        public string Identifier
        {
            get;
            private set;
        }

        public bool IsValid()
        {
            // Always valid; the rate is not checked.
            return true;
        }

        public OamSourceType Source
        {
            get
            {
                return OamSourceType.Online;
            }
        }

        #endregion

        #region override methods

        public override string ToString()
        {
            // A rate outside the five cases handled by GetString produces an empty string.
            return this.AddressData.GetString();
        }

        #endregion
    }
}
