/*
 * Keeps one cached transfer address per business object and configuration type for a connection
 * that carries no address data. Create builds the key, adds a new instance only when the key is
 * missing, and returns whatever the cache holds, so repeated calls yield the same object. The
 * address always reports itself valid and shows empty text.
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
    public class HmiPpiUsbAddress : HmiAddressBase, IOamAddress, IHmiPpiUsbAddress
    {
        #region private members

        /// <summary>
        /// Static cache. Each key gets an entry once, and no code here replaces or removes it.
        /// </summary>
        private static Dictionary<string, HmiPpiUsbAddress> AddressDictionary = new Dictionary<string, HmiPpiUsbAddress>();

        #endregion

        #region private constructor

        private HmiPpiUsbAddress()
        {
        }

        #endregion

        #region public methods

        public static HmiPpiUsbAddress Create(IHmiBusinessLogicObject device, IOamConfiguration configuration)
        {
            if (device == null || configuration == null)
            {
                // A missing device or configuration returns null and leaves the cache unchanged.
                return null;
            }

            // create a unique identifier using the Device Identifier and the configuration targetIHmi
            string identifier;

            IHmiDevice hmiDevice = device as IHmiDevice;

            // Devices are keyed by project id plus configuration type, and other business objects
            // by their core object's Guid plus configuration type.
            if (hmiDevice != null)
            {
                identifier = GetProjectId(hmiDevice.Context, hmiDevice.Target) + configuration.ConfigurationType;
            }
            else
            {
                identifier = device.CoreObject.Guid + configuration.ConfigurationType;
            }

            // Find the device.
            if (!AddressDictionary.ContainsKey(identifier))
            {
                // Did not find it create it.
                HmiPpiUsbAddress oamAddress = new HmiPpiUsbAddress();
                oamAddress.Identifier = identifier;

                // Add it to the dictionary.
                AddressDictionary.Add(identifier, oamAddress);
            }

            // Read back from the cache on both paths, so a newly added instance and an existing
            // one are returned the same way.
            return AddressDictionary[identifier];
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
                return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiUsbAddress";
            }
        }

        public string Identifier
        {
            get;
            private set;
        }

        public bool IsValid()
        {
            // There is no data to check, so the address is always valid.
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
            // Empty because there is no address data to show.
            return string.Empty;
        }

        #endregion
    }
}
