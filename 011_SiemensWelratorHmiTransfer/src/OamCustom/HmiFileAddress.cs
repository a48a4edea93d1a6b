/*
 * Builds and caches file-transfer target addresses whose payload is a directory path, with one
 * address per device and configuration type. The device factory copies the device's file target
 * directory. The custom factory first checks a caller-supplied path with PathValidator and returns
 * null without touching the cache when that check fails. Both factories reuse a cached instance
 * when the key already exists and then overwrite its AddressData, so every holder of that instance
 * sees the latest path. IsValid checks the stored directory again at call time instead of relying
 * on the earlier validation.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Transfer.OamCustom.Interfaces;
using System.Runtime.InteropServices;
using System.IO;

namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
    public class HmiFileAddress : HmiAddressBase, IOamAddress, IHmiFileAddress
    {
        #region private members

        /// <summary>
        /// Cache shared by all callers for the life of the process. Keys are the identifiers built
        /// in the factories, so a repeat call with the same device and configuration type returns
        /// the same object instead of a new one.
        /// </summary>
        private static Dictionary<string, HmiFileAddress> AddressDictionary = new Dictionary<string, HmiFileAddress>();

        #endregion

        #region public properties

        public string AddressData
        {
            get;
            set;
        }

        #endregion

        #region private constructor

        /// <summary>
        /// Private so instances come only from the factories, which give each one an Identifier and
        /// register it in the cache.
        /// </summary>
        private HmiFileAddress()
        {
        }

        #endregion

        #region public methods

        public static HmiFileAddress CreateFromDevice(IHmiDevice device, IOamConfiguration configuration)
        {
            // If either argument is missing, the method returns null before any key is built, so
            // nothing is added to the cache.
            if (device == null || configuration == null)
            {
                return null;
            }

            // Find the address in the dictionary with the specified identifier.
            HmiFileAddress oamAddress = null;
            // create a unique identifier using the Device Identifier and the configuration target
            string identifier = GetProjectId(device.Context, device.Target) + configuration.ConfigurationType;

            // Find the device.
            if (AddressDictionary.ContainsKey(identifier))
            {
                // found it - return it.
                oamAddress = AddressDictionary[identifier];
            }
            else
            {
                oamAddress = new HmiFileAddress();
                oamAddress.Identifier = identifier;

                // Add it to the dictionary.
                AddressDictionary.Add(identifier, oamAddress);
            }

            // Runs on both the cached and the new branch, so an existing instance is updated to
            // the device's current target directory.
            oamAddress.AddressData = (string)device.FileTargetDir;
            return oamAddress;
        }

        public static HmiFileAddress CreateFromCustomData(IHmiBusinessLogicObject device, IOamConfiguration configuration, string addressString)
        {
            if (device == null || configuration == null || string.IsNullOrEmpty(addressString))
            {
                return null;
            }

            // Find the address in the dictionary with the specified identifier.
            HmiFileAddress oamAddress = null;

            // An overlong or non-existent path skips the cache completely and the method returns
            // null. Passing the configuration lets the validator discard its share cache when the
            // configuration object changes.
            if (PathValidator.IsValid(addressString, configuration))
            {
                // create a unique identifier using the Device Identifier and the configuration targetIHmi
                string identifier;

                // Devices get the same key as in CreateFromDevice, so both factories share one
                // entry per device. Other business objects fall back to their core object's Guid.
                IHmiDevice hmiDevice = device as IHmiDevice;

                if (hmiDevice != null)
                {
                    identifier = GetProjectId(hmiDevice.Context, hmiDevice.Target) + configuration.ConfigurationType;
                }
                else
                {
                    identifier = device.CoreObject.Guid + configuration.ConfigurationType;
                }

                // Find the device.
                if (AddressDictionary.ContainsKey(identifier))
                {
                    // found it - return it.
                    oamAddress = AddressDictionary[identifier];
                }
                else
                {
                    oamAddress = new HmiFileAddress();
                    oamAddress.Identifier = identifier;

                    // Add it to the dictionary.
                    AddressDictionary.Add(identifier, oamAddress);
                }

                oamAddress.AddressData = addressString;
            }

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
                return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiFileAddress";
            }
        }

        public string Identifier
        {
            get;
            private set;
        }

        public bool IsValid()
        {
            // Checks the file system at call time, so a directory removed after creation makes the
            // address invalid even though the factory accepted it.
            return !string.IsNullOrEmpty(AddressData) && Directory.Exists(AddressData);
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
            // Returns an empty string rather than the stored path.
            return string.Empty;
        }

        #endregion
    }
}
