/*
 * Builds and caches HTTP transfer addresses whose payload is an HttpTransferData holding an
 * address, a user and an SSL flag. CreateFromDevice fills a new HttpTransferData from the device's
 * HTTP settings. CreateFromCustom takes a caller-built one after checking its IsValid flag. Both
 * factories look the key up in the static cache first and then replace AddressData on the found or
 * new instance, so repeated calls keep one object per key with the most recent data. ToString
 * shows the stored HTTP address.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Transfer.OamCustom.Interfaces;
using System.Runtime.InteropServices;

namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
    public class HmiHttpAddress : HmiAddressBase, IOamAddress, IHmiHttpAddress
    {
        #region private members

        /// <summary>
        /// Shared cache keyed by identifier. No code here removes entries, so an instance stays
        /// cached for the rest of the process.
        /// </summary>
        private static Dictionary<string, HmiHttpAddress> AddressDictionary = new Dictionary<string, HmiHttpAddress>();

        #endregion

        #region public properties

        public HttpTransferData AddressData
        {
            get;
            set;
        }

        #endregion

        #region private constructor

        /// <summary>
        /// Private so only the factories create instances, each with an Identifier and a cache
        /// entry.
        /// </summary>
        private HmiHttpAddress()
        {
        }

        #endregion

        #region public methods

        public static HmiHttpAddress CreateFromDevice(IHmiDevice device, IOamConfiguration configuration)
        {
            if (device == null || configuration == null)
            {
                return null;
            }

            // create a unique identifier using the Device Identifier and the configuration targetIHmi
            string identifier = GetProjectId(device.Context, device.Target) + configuration.ConfigurationType;

            // Find the address in the dictionary with the specified identifier.
            HmiHttpAddress oamAddress = null;

            // Find the device.
            if (AddressDictionary.ContainsKey(identifier))
            {
                // found it - return it.
                oamAddress = AddressDictionary[identifier];
            }
            else
            {
                oamAddress = new HmiHttpAddress();
                oamAddress.Identifier = identifier;

                //Add it to the dictionary.
                AddressDictionary.Add(identifier, oamAddress);
            }

            // A new data object is built on every call instead of editing the cached one, so
            // anyone holding the previous AddressData keeps its old values.
            HttpTransferData tmpData = new HttpTransferData();

            tmpData.Address = (string)device.HttpAddress;
            tmpData.User = (string)device.HttpUserName;
            // The device's HTTP settings are cast to string and bool and read afresh each time
            // this factory is called.
            tmpData.UseSSL = (bool)device.HttpUseSSL;

            oamAddress.AddressData = tmpData;

            return oamAddress;
        }

        public static HmiHttpAddress CreateFromCustom(IHmiBusinessLogicObject device, IOamConfiguration configuration, HttpTransferData addressData)
        {
            // If addressData is not valid, the method returns null before the key is built, so the
            // cache is not touched.
            if (device == null || configuration == null || !addressData.IsValid)
            {
                return null;
            }

            // create a unique identifier using the Device Identifier and the configuration targetIHmi
            string identifier;

            // Devices use the same key form as CreateFromDevice and so share its cache entry.
            // Other business objects use their core object's Guid.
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
            HmiHttpAddress oamAddress = null;

            // Find the device.
            if (AddressDictionary.ContainsKey(identifier))
            {
                // found it - return it.
                oamAddress = AddressDictionary[identifier];
            }
            else
            {
                oamAddress = new HmiHttpAddress();
                oamAddress.Identifier = identifier;

                //Add it to the dictionary.
                AddressDictionary.Add(identifier, oamAddress);
            }

            oamAddress.AddressData = addressData;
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
                return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiHttpAddress";
            }
        }

        public string Identifier
        {
            get;
            private set;
        }

        public bool IsValid()
        {
            // Always reports valid; the stored address is not checked.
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
            // Depends on AddressData having been set, which both factories do before returning the
            // instance.
            return this.AddressData.Address;
        }

        #endregion
    }
}
