/*
 * Supplies the version and supported-device text for a firmware file through three IFileParser
 * implementations, one for each panel kind. The offline comfort parser asks a DeviceManagerClient
 * to read the file in the mapped system folder. The online comfort parser has nothing to read and
 * returns empty strings. The SmaRT offline parser reads the file itself with helper methods from
 * its base class. Both offline parsers do all their work in the constructor, and their properties
 * return the stored results.
 */
using System.IO;

using Siemens.Automation.DomainServices.Interfaces;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces;


namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    //Encapsulates the PDS operations used via DeviceManagements and could not be emulated by FileExtenderPlus
    //This operations are allways used in connection with files located in the systemfolder    
    internal class ComfortOfflineVersionParser : IFileParser
    {
        private string m_version;
        private string m_compatibleDeviceTypes;

        public ComfortOfflineVersionParser(ICoreObject parent, string fileName)
        {
            // With no mapping, both values stay null.
            IDMSMappingInfo systemfolderInfo = DMSHelper.ResolveDirectoryPath(parent);            

            if (systemfolderInfo != null)
            {
                var client = new DeviceManagerClient();

                var dir = Path.Combine(systemfolderInfo.DirectoryPath, fileName);
                string compatibleDeviceTypes;

                // The success flag is not checked, and whatever the out parameters hold is kept.
                // The semicolon list is then put one device per line, so "A;B" gives "A" and "B"
                // on separate lines.
                client.TryGetDeviceInfoFromFirmwareFile(dir, out compatibleDeviceTypes, out m_version);

                //Visual formatting
                m_compatibleDeviceTypes = compatibleDeviceTypes != null ? compatibleDeviceTypes.Replace(";", "\r\n") : null;
            }
        }

        public string Version
        {
            get { return m_version; }
        }

        public string SupportedDevices
        {
            get { return m_compatibleDeviceTypes; }
        }
    }

    //There is no way to emulate Version/Devices for online comfortpanels.
    internal class ComfortOnlineVersionParser : IFileParser
    {
        public string Version
        {
            // Returns an empty string rather than null, unlike the offline parser when no mapping
            // exists.
            get { return ""; }            
        }

        public string SupportedDevices
        {
            get { return ""; }
        }
    }

    internal class SmaRTOfflineVersionParser : SmaRTVersionParser
    {
        /// <summary>
        /// Nothing is read if the mapping or the file is missing, and supported devices are set
        /// only when ReadTypeId reports success.
        /// </summary>
        public SmaRTOfflineVersionParser(ICoreObject parent, string fileName)
        {
            uint firmwareTypeId = 0;
            uint firmwareSubTypeId = 0;
            uint firmwareSubTypeVersion1 = 0;
            uint firmwareSubTypeVersion2 = 0;
            bool result = false;

            var mapping = DMSHelper.ResolveDirectoryPath(parent);
            if (mapping != null)
            {
                //Don't use cardreaderslotinfo directly.
                //Not working for deferred online project          
                string fileNameWholePath = Path.Combine(mapping.DirectoryPath, fileName);

                if (File.Exists(fileNameWholePath))
                {
                    // ReadTypeId and ReadAndSetVersion share one reader and run in this order;
                    // disposing the reader also closes the file stream.
                    using (var binaryReader = new BinaryReader(File.OpenRead(fileNameWholePath)))
                    {
                        result = ReadTypeId(ref firmwareTypeId, ref firmwareSubTypeId, ref firmwareSubTypeVersion1, ref firmwareSubTypeVersion2, binaryReader);
                        ReadAndSetVersion(binaryReader);
                    }
                }
            }

            if (result == true)
            {
                SetSupportedDevices(firmwareTypeId, firmwareSubTypeId, firmwareSubTypeVersion1, firmwareSubTypeVersion2);
            }
        }
    }
}
