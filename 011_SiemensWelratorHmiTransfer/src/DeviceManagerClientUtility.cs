/*
 * Reads identity and firmware details of an HMI device from an OMS object tree by walking down
 * from a device-manager object through children of fixed class ids. The Device child leads through
 * a HardwareDescription object to a ProductData object, which supplies the DeviceName and MLFB
 * attributes. The Device child also leads to a Firmware object, which supplies RTCV, and its
 * Version child supplies Build. Each lookup takes the first child of the wanted class. Any missing
 * object or failed read leaves the matching output unchanged, so callers keep whatever value they
 * passed in.
 */
using Siemens.Automation.OMSPlus.Managed;

namespace Siemens.Welrator.Hmi.Transfer
{
    internal class DeviceManagerClientUtility
    {
        /// <summary>
        /// Class ids handed to IsClass when searching children; each value stands for the object
        /// class expected at one level of the tree.
        /// </summary>
        private enum DmClassRids : uint
        {
            None = 0x0,
            Device = 18216,
            HardwareDescription = 18223,
            ProductData = 18238,
            Firmware = 18230,
            Version = 18304
        }

        /// <summary>
        /// Attribute ids that are wrapped in an Aid and read with GetVariable from ProductData,
        /// Firmware or Version objects.
        /// </summary>
        private enum DmAttribAids : uint
        {
            None = 0x0,
            DeviceName = 18452,
            RTCV = 18808,
            Build = 18306,
            MLFB = 18457
        }

        /// <summary>
        /// Fills the three ref strings in place; if there is no Device child, none of them is
        /// touched, so initialise them before the call.
        /// </summary>
        internal static void HandleDeviceChild(ref string strDeviceType, ref string strFirmwareVersion, ref string strRTCV, Object omsObjectDeviceManager)
        {
            Object omsObjectDevice = GetFirstChildOfClass(omsObjectDeviceManager, (uint)DmClassRids.Device);

            if(omsObjectDevice != null)
            {
                HandleProductDataChild(ref strDeviceType, omsObjectDevice);
                HandleFirmwareChild(ref strFirmwareVersion, ref strRTCV, omsObjectDevice);
            }
        }

        /// <summary>
        /// Unlike the other overload, this one always writes all four fields of maintenanceData and
        /// uses empty strings for any value it could not read. For example, a missing Firmware
        /// child leaves ImageVersion and RuntimeVersion as empty strings.
        /// </summary>
        internal static void HandleDeviceChild(ref IMaintenanceData maintenanceData, Object omsObjectDeviceManager)
        {
            string strDeviceType = string.Empty;
            string strFirmwareVersion = string.Empty;
            string strRTCV = string.Empty;
            string mlfb = string.Empty;

            Object omsObjectDevice = GetFirstChildOfClass(omsObjectDeviceManager, (uint)DmClassRids.Device);

            if (omsObjectDevice != null)
            {
                HandleProductDataChild(ref strDeviceType, ref mlfb, omsObjectDevice);
                HandleFirmwareChild(ref strFirmwareVersion, ref strRTCV, omsObjectDevice);
            }

            maintenanceData.DeviceType = strDeviceType;
            maintenanceData.ArticleNumber = mlfb;
            maintenanceData.ImageVersion = strFirmwareVersion;
            maintenanceData.RuntimeVersion = strRTCV;
        }

        private static void HandleProductDataChild(ref string strDeviceType, Object omsObjectDevice)
        {
            Object omsObjectProductData = GetProductDataChild(omsObjectDevice);

            if (omsObjectProductData != null)
            {
                GetAttributeValueOfProductData(ref strDeviceType, omsObjectProductData,
                    DmAttribAids.DeviceName);
            }
        }

        private static void HandleProductDataChild(ref string strDeviceType, ref string strMlfb, Object omsObjectDevice)
        {
            Object omsObjectProductData = GetProductDataChild(omsObjectDevice);

            if (omsObjectProductData != null)
            {
                GetAttributeValueOfProductData(ref strDeviceType, omsObjectProductData,
                    DmAttribAids.DeviceName);
                GetAttributeValueOfProductData(ref strMlfb, omsObjectProductData,
                    DmAttribAids.MLFB);
            }
        }

        /// <summary>
        /// Two-level lookup from Device to HardwareDescription to ProductData; returns null when
        /// either level is absent.
        /// </summary>
        private static Object GetProductDataChild(Object omsObjectDevice)
        {
            Object omsObjectHWDescr = GetFirstChildOfClass(omsObjectDevice, (uint)DmClassRids.HardwareDescription);

            if(omsObjectHWDescr != null)
            {
                return GetFirstChildOfClass(omsObjectHWDescr, (uint)DmClassRids.ProductData);
            }

            return null;
        }

        /// <summary>
        /// Leaves strAttributeValue as it was when the object is null or GetVariable does not
        /// succeed.
        /// </summary>
        private static void GetAttributeValueOfProductData(ref string strAttributeValue, Object omsObjectProductData,
            DmAttribAids aid)
        {
            Error omsError = new Error();

            if(omsObjectProductData != null)
            {
                Value omsValue = new Value();

                omsError = omsObjectProductData.GetVariable(new Aid((uint)aid), omsValue);

                if(omsError.Succeeded == true)
                {
                    omsValue.GetValue(ref strAttributeValue);
                }
            }
        }

        /// <summary>
        /// Scans the direct children in iterator order and returns the first one whose class
        /// satisfies IsClass. Returns null if the iterator cannot be initialised or no child
        /// matches. Only one level is searched, so deeper objects need chained calls as in
        /// GetProductDataChild.
        /// </summary>
        private static Object GetFirstChildOfClass(Object omsObject, uint uintRidClass)
        {
            Iterator omsIterator = new Iterator();

            if (omsIterator.InitForEachChildIterator(omsObject).Succeeded == true)
            {
                while (omsIterator.CurrentObject != null)
                {
                    if (omsIterator.CurrentObject.ClassObject.IsClass(uintRidClass) == true)
                    {
                        return omsIterator.CurrentObject;
                    }

                    // Advance before the next check; the loop ends when CurrentObject becomes null
                    // after the last child.
                    omsIterator.Next();
                }
            }

            return null;
        }

        /// <summary>
        /// RTCV comes from the Firmware object itself and the build string from its Version child.
        /// The two reads are independent, so RTCV can be set while the firmware version stays
        /// unchanged.
        /// </summary>
        private static void HandleFirmwareChild(ref string strFirmwareVersion, ref string strRTCV, Object omsObjectDevice)
        {
            Object omsObjectFirmware = GetFirstChildOfClass(omsObjectDevice, (uint)DmClassRids.Firmware);
            Error omsError = new Error();

            if (omsObjectFirmware != null)
            {
                Value omsValue = new Value();

                omsError = omsObjectFirmware.GetVariable(new Aid((uint)DmAttribAids.RTCV), omsValue);

                if (omsError.Succeeded == true)
                {
                    omsValue.GetValue(ref strRTCV);
                }

                Object omsObjectVersion = GetFirstChildOfClass(omsObjectFirmware, (uint)DmClassRids.Version);

                if (omsObjectVersion != null)
                {
                    omsValue = new Value();

                    omsError = omsObjectVersion.GetVariable(new Aid((uint)DmAttribAids.Build), omsValue);

                    if (omsError.Succeeded == true)
                    {
                        omsValue.GetValue(ref strFirmwareVersion);
                    }
                }
            }
        }
    }
}
