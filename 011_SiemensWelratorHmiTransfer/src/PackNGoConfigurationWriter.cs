using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

using Siemens.Automation.CommonServices;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Transfer
{
    using HwModel = Siemens.Welrator.HwConfiguration.Hmi.Model;

    /// <summary>
    /// Creates special pack 'n go configuration files.
    /// </summary>
    internal abstract class PackNGoConfigurationWriter : IPackNGoConfigurationWriter
    {
        #region private fields

        private IHmiDevice m_device;
        private ITransferMode m_selectedTransferMode;

        #endregion
        #region construction

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="device">Device for which to create the runtime data.</param>
        protected PackNGoConfigurationWriter(IHmiDevice device)
        {
            Device = device;
        }

        #endregion
        #region properties

        /// <summary>
        /// Current device.
        /// </summary>
        protected IHmiDevice Device
        {
            get { return m_device; }
            private set { m_device = value; }
        }
        /// <summary>
        /// Currently selected transfer mode.
        /// </summary>
        protected ITransferMode SelectedTransferMode
        {
            get { return m_selectedTransferMode; }
        }

        #endregion
        #region public interface implementation

        /// <summary>
        /// Creates the writer for a certain device.
        /// </summary>
        /// <param name="device">Device for which to create the writer.</param>
        /// <returns>New instance of the correct writer singleton.</returns>
        public static IPackNGoConfigurationWriter CreateWriter(IHmiDevice device)
        {
            // Create runtime data singleton.
            var deviceInfo = device.GetDeviceTypeInfo("Transfer_TransferProtocol", device.DeviceTypeInternal);
            // The device type info is cast with "as", so a missing or non-string value falls to
            // the default case and throws.
            switch (deviceInfo as string)  
            {
                case "SmaRT":
                    return new PackNGoConfigurationWriterSmaRT(device);

                // "CE" and "ComfortCE" share the same writer.
                case "CE":
                case "ComfortCE":
                    return new PackNGoConfigurationWriterCE(device);

                case "SCS":
                    return new PackNGoConfigurationWriterSCS(device);
                
                default:
                    throw new ArgumentException("Parameter is not a HmiDevice!", "device");
            }
        }
        /// <summary>
        /// Write the special config file.
        /// </summary>
        /// <param name="workingContext">Current working context.</param>
        /// <param name="fileName">File name for which to write.</param>
        /// <param name="transferIfs">List of the available transfer modes.</param>
        /// <param name="selectedTransferMode">Selected transfer mode for which to create data.</param>
        public void WriteConfiguration(IWorkingContext workingContext, string fileName, List<ITransferMode> transferIfs, ITransferMode selectedTransferMode)
        {
            // Stored before writing because the abstract steps read it through
            // SelectedTransferMode.
            m_selectedTransferMode = selectedTransferMode;
            
            // The writer is closed in the finally block, also when an exception occurs while writing.
            XmlTextWriter writer = new XmlTextWriter(fileName, Encoding.UTF8);
            try
            {

            // Make the file readable.
            writer.IndentChar = '\t';
            writer.Indentation = 1;
            writer.Formatting = Formatting.Indented;
            
            // Start.
            writer.WriteStartDocument();
            writer.WriteStartElement("PackNGoConfiguration");
            // Namespace declarations are written as plain attributes so the file matches the
            // referenced schema.
            writer.WriteAttributeString("xmlns", "Siemens.Welrator.Hmi.Transfer.PackNGo");
            writer.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            writer.WriteAttributeString("xsi:schemaLocation", "Siemens.Welrator.Hmi.Transfer.PackNGo Siemens.Welrator.Hmi.Transfer.PackNGoConfiguration.xsd");

            // Read the project name attribute.
            ICoreObject environment = Device.CoreObject.GetLinkedObject("Environment", GetLinkedObjectsFlags.PrimaryLink | GetLinkedObjectsFlags.PrimaryObject);
            bool projectNameIsSet = false;
            if (environment != null)
            {
                ICoreAttributes attributes = environment.GetAttributeSet(typeof(ICoreAttributes)) as ICoreAttributes;
                if (attributes != null)
                {
                    writer.WriteAttributeString("ProjectName", attributes.Name);
                    projectNameIsSet = true;
                }
            }

            // Fallback order: the environment object's name, then the directory of the current
            // project path, then the literal "Project".
            if (!projectNameIsSet)
            {
                IProjectManager prjMgr = workingContext.DlcManager.Load("Siemens.Automation.CommonServices.ProjectManager") as IProjectManager;
                if (null != prjMgr)
                    writer.WriteAttributeString("ProjectName", System.IO.Path.GetDirectoryName(prjMgr.CurrentProjectPath));
                else
                    writer.WriteAttributeString("ProjectName", "Project");
            }

            // Get type info.
            IDeviceTypeInfo typeInfo = Device.GetDeviceTypeInfo();

            // Read the device type attribute.
            writer.WriteAttributeString("DeviceName", m_device.HmiStationName as string);
            writer.WriteAttributeString("DeviceVersion", "PE" + typeInfo.InternalVersionString);
            writer.WriteAttributeString("DeviceType", m_device.DeviceApplicationType);

            var mapping = new DeviceMapping(Device);
            writer.WriteAttributeString("DeviceTransferName", mapping.ProSaveTransferName);
            writer.WriteAttributeString("DeviceInternalName", mapping.DeviceMappingID);

            // Write the device type specific settings. For example, if the transfer mode is CE, we must provide the following settings:
            //  - DoDeltaTransfer
            //  - CompiledProjectPath
            // If we transmit a CE device with S7 protocol, we must additionally provide:
            //  - TransferParam (which contains the transfer mode specific parameters).
            // etc.
            writer.WriteStartElement("DeviceTypeSpecificSetting");
            WriteDeviceTypeSpecificSettings(writer);
            writer.WriteEndElement();

            // Write the supported transfer modes.
            // Example
            //   <SupportedTransferModes>
            //     <ID_MODE_ETHERNET />
            //   </SupportedTransferModes>
            writer.WriteStartElement("SupportedTransferModes");
            foreach (ITransferMode ifs in transferIfs)
            {
                // Each mode id becomes an element name, so it must be a valid XML name.
                writer.WriteStartElement(ifs.ModeId);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            // Write the relative library path.
            // Example
            //   <RelativeLibraryPath>lib\data\tr_ce_hmies.dll</RelativeLibraryPath>
            writer.WriteStartElement("RelativeLibraryPath");
            WriteLibraryPath(writer);
            writer.WriteEndElement();

            // Write the transfer function name.
            // Example
            //   <TransferFunctionName>UtahTransferSecond</TransferFunctionName>
            writer.WriteStartElement("TransferFunctionName");
            WriteTransferFunctionName(writer);
            writer.WriteEndElement();

            // Write the device mapping filename.
            // Example
            //   <DeviceMappingPath>lib\DeviceMapping_CE.xml</DeviceMappingPath>
            writer.WriteStartElement("DeviceMappingPath");
            // Without an explicit mapping file name, the name is built from the internal device
            // type name, e.g. internal name "CE" gives lib\DeviceMapping_CE.xml.
            if (!String.IsNullOrEmpty(mapping.DeviceMappingFileName))
                writer.WriteString(@"lib\" + mapping.DeviceMappingFileName);
            else
                writer.WriteString(@"lib\DeviceMapping_" + typeInfo.InternalName + ".xml");
            writer.WriteEndElement();

            // Write the OS Update wait times.
            // Example
            //   <OsUpdateWaitTime>5</OsUpdateWaitTime>
            writer.WriteStartElement("OsUpdateWaitTime");
            // The device type info value is unboxed as int; any other stored type throws
            // InvalidCastException.
            writer.WriteString(((int)Device.GetDeviceTypeInfo("Transfer_OsUpdateWaitTime", Device.DeviceTypeInternal)).ToString());
            writer.WriteEndElement();

            // End.
            writer.WriteEndElement();
            writer.WriteEndDocument();
            }
            finally
            {
                writer.Close();
            }

            // Write the device type specific configuration, for example the pdata.transfer file for CE devices.
            WriteDeviceTypeSpecificConfiguration();
        }

        #endregion
        #region protected interface

        /// <summary>
        /// Writes the device type specific settings.
        /// </summary>
        /// <param name="writer">A PackNGo configuration writer.</param>
        protected abstract void WriteDeviceTypeSpecificSettings(XmlTextWriter writer);
        /// <summary>
        /// Writes the path to the library.
        /// </summary>
        /// <param name="writer">A PackNGo configuration writer.</param>
        protected abstract void WriteLibraryPath(XmlTextWriter writer);
        /// <summary>
        /// Writes the name for the transfer function.
        /// </summary>
        /// <param name="writer">A PackNGo configuration writer.</param>
        protected abstract void WriteTransferFunctionName(XmlTextWriter writer);
        /// <summary>
        /// Writes the device type specific configuration file.
        /// </summary>
        protected abstract void WriteDeviceTypeSpecificConfiguration();

        #endregion
    }

    /// <summary>
    /// Special PackNGo configuration writer for CE devices.
    /// </summary>
    internal class PackNGoConfigurationWriterCE : PackNGoConfigurationWriter
    {
        #region construction

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public PackNGoConfigurationWriterCE(IHmiDevice device)
            : base(device)
        {
        }

        #endregion
        #region protected interface

        protected override void WriteDeviceTypeSpecificSettings(XmlTextWriter writer)
        {
            // Start the device type specific part.
            writer.WriteStartElement("CE");

            // Determine if we should create a delta transfer.
            writer.WriteStartElement("DoDeltaTransfer");
            // Values other than Active and Inactive leave DoDeltaTransfer empty.
            switch (Device.DeltaTransfer)
            {
                case HwModel.DeltaTransferModeEnum.Active:
                    writer.WriteString("true");
                    break;
                case HwModel.DeltaTransferModeEnum.Inactive:
                    writer.WriteString("false");
                    break;
            }
            writer.WriteEndElement();

            // The path of the compiled project data in generates.
            writer.WriteStartElement("CompiledProjectPath");
            writer.WriteString(@"data\pdata.fwc");
            writer.WriteEndElement();

            writer.WriteStartElement("LanguageID");
            int LanguageID = DownloadUtils.GetLCID();
            writer.WriteString(LanguageID.ToString());
            writer.WriteEndElement();

            // PDZ path.
            writer.WriteStartElement("PdzPath");
            // Back transfer throws, so PdzPath is always written empty.
            if (Device.BackTransfer)
                throw new InvalidOperationException("Backtransfer is not supported at the moment");
            writer.WriteString("");
            writer.WriteEndElement();

            // To Flash
            writer.WriteStartElement("TransferToFlash");
            writer.WriteString("false");
            writer.WriteEndElement();

            // Write the device transfer mode settings.
            writer.WriteStartElement("TransferParam");
            // The selected mode's id becomes the element name and each parameter id a child
            // element holding its value.
            writer.WriteStartElement(SelectedTransferMode.ModeId);
            foreach (ITransferParameter param in SelectedTransferMode.TransferParameter)
            {
                writer.WriteStartElement(param.TransferParameterID);
                writer.WriteString(param.Value);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndElement();

            // End the device type specific part.
            writer.WriteEndElement();
        }
        protected override void WriteLibraryPath(XmlTextWriter writer)
        {
            writer.WriteString(@"lib\tr_ce_hmies.dll");
        }
        protected override void WriteTransferFunctionName(XmlTextWriter writer)
        {
            writer.WriteString("UtahTransferSecond");
        }
        protected override void WriteDeviceTypeSpecificConfiguration()
        {
            // We do nothing for a CE device.
        }

        #endregion
    }

    /// <summary>
    /// Special PackNGo configuration writer for SmaRT devices.
    /// </summary>
    internal class PackNGoConfigurationWriterSmaRT : PackNGoConfigurationWriter
    {
        #region construction

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public PackNGoConfigurationWriterSmaRT(IHmiDevice device)
            : base(device)
        {
        }

        #endregion
        #region protected interface

        /// <summary>
        /// Writes the device type specific settings.
        /// </summary>
        /// <param name="writer">Ther configuration XML.</param>
        protected override void WriteDeviceTypeSpecificSettings(XmlTextWriter writer)
        {
            // Start the device type specific part.
            writer.WriteStartElement("SmaRT");
            // Unlike CE, SmaRT writes only the transfer file path as text of its element.
            writer.WriteString(@"data\pdata.transfer");
            writer.WriteEndElement();
        }
        protected override void WriteLibraryPath(XmlTextWriter writer)
        {
            writer.WriteString(@"lib\tr_smart1.dll");
        }
        protected override void WriteTransferFunctionName(XmlTextWriter writer)
        {
            writer.WriteString("SmartTransferW");
        }
        protected override void WriteDeviceTypeSpecificConfiguration()
        {
            // We have to modify the pdata.transfer, because TIA adds the working directory to the TransferParameter transfer path.
            // ES2 only uses the TransferParameter value and not the absolut path.

            String generatesDir                 = DownloadUtils.GetGeneratesPath(Device);
            String pdataFilesFullName           = Path.Combine(generatesDir, @"pdata.files");
            String pdataTransferFullName        = Path.Combine(generatesDir, @"pdata.transfer");

            // Five slots; unused slots stay null, e.g. Usb fills only slot 0.
            string[] transferParams = new string[5];
            switch (SelectedTransferMode.ModeId)
            {
                case "Serial":
                case "SerialPpi":
                    transferParams[0] = "SERIAL";
                    // Find returns null for a missing parameter, and reading Value then throws
                    // NullReferenceException.
                    ITransferParameter serialParamCom = SelectedTransferMode.TransferParameter.Find(param => param.TransferParameterID.Equals("ComPort"));
                    transferParams[1] = serialParamCom.Value;
                    ITransferParameter serialParamBaud = SelectedTransferMode.TransferParameter.Find(param => param.TransferParameterID.Equals("BaudRate"));
                    transferParams[2] = serialParamBaud.Value;
                    break;

                case "MpiDp":
                    transferParams[0] = "MPI";
                    ITransferParameter mpiParam = SelectedTransferMode.TransferParameter.Find(param => param.TransferParameterID.Equals("StationAddress"));
                    transferParams[1] = mpiParam.Value;
                    break;

                case "Ethernet":
                    transferParams[0] = "ETHERNET";
                    transferParams[1] = "PCNAME";
                    ITransferParameter PcNameParam = SelectedTransferMode.TransferParameter.Find(param => param.TransferParameterID.Equals("PcNameOrIPaddress"));
                    transferParams[2] = PcNameParam.Value;
                    break;

                case "Usb":
                    transferParams[0] = "USB";
                    break;

                case "UsbPpi":
                    transferParams[0] = "SERIAL_VIAUSB-PPICABLE_";
                    break;

                case "Http":
                    transferParams[0] = "HTTP";
                    ITransferParameter httpParam = SelectedTransferMode.TransferParameter.Find(param => param.TransferParameterID.Equals("TargetURL"));
                    transferParams[1] = httpParam.Value;
                    ITransferParameter httpParamUser = SelectedTransferMode.TransferParameter.Find(param => param.TransferParameterID.Equals("LoginName"));
                    transferParams[2] = httpParamUser.Value;
                    break;

                default:
                    throw new NotSupportedException("The transfer mode " + SelectedTransferMode.ModeId + " is not supported!");
            }

            // The transfer files in the generates directory are rewritten in place from the chosen
            // mode's parameters.
            HmiDeviceLoaderSmart.FixTransferInfoFile(transferParams, true, true, pdataFilesFullName, pdataTransferFullName, new DeviceMapping(Device), new StringBuilder());
        }

        #endregion
    }
}
