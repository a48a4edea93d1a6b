/*
 * Writes a Pack&Go configuration XML file for an HMI device using the SCS transfer protocol. The
 * root element carries attributes that identify the project and the device. Child elements give
 * the download task path, the language id, the parameters of the selected transfer mode, the
 * supported transfer and ProSave modes, the device mapping file path and the OS update wait time.
 * The device given to the constructor supplies all device data. The working context is used only
 * as a fallback source for the project name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Xml;

using Microsoft.Win32;

using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Transfer.Protocols.Prosave;
using Siemens.Welrator.Hmi.TagServices;

namespace Siemens.Welrator.Hmi.Transfer
{
    public class PackNGoConfigurationWriterSCS : IPackNGoConfigurationWriter
    {
        Siemens.Welrator.Hmi.Utah.Device.IHmiDevice m_device;

        public PackNGoConfigurationWriterSCS(Siemens.Welrator.Hmi.Utah.Device.IHmiDevice device)
        {
            m_device = device;
        }

        void IPackNGoConfigurationWriter.WriteConfiguration(IWorkingContext workingContext, String fileName, List<ITransferMode> transferIfs, ITransferMode selectedTransferMode)
        {
            FileStream fileStream = null;
            try
            {
                // FileMode.Create overwrites any existing file at that path.
                fileStream = File.Open(fileName, FileMode.Create);
                using (XmlTextWriter xmlWriter = new XmlTextWriter(fileStream, System.Text.Encoding.UTF8))
                {
                    // The stream is handed to the XmlTextWriter, whose disposal closes it, so the
                    // local is cleared right after. The finally block then disposes the stream
                    // only if creating the writer itself threw.
                    fileStream = null;
                    xmlWriter.IndentChar = '\t';
                    xmlWriter.Indentation = 1;
                    xmlWriter.Formatting = Formatting.Indented;
                    xmlWriter.WriteStartDocument();
                    // the document element
                    xmlWriter.WriteStartElement("PackNGoConfiguration");
                    // The namespace and the schema location are written as plain attributes that
                    // name the PackNGo schema file.
                    xmlWriter.WriteAttributeString("xmlns", "Siemens.Welrator.Hmi.Transfer.PackNGo");
                    xmlWriter.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                    xmlWriter.WriteAttributeString("xsi:schemaLocation", "Siemens.Welrator.Hmi.Transfer.PackNGo Siemens.Welrator.Hmi.Transfer.PackNGoConfiguration.xsd");

                    // The project name comes from the Name attribute of the device's linked
                    // Environment object. Only if that object or its attribute set is missing does
                    // the project manager serve instead.
                    ICoreObject environmentObject = m_device.CoreObject.GetLinkedObject("Environment", GetLinkedObjectsFlags.CheckForPossibleRelations | GetLinkedObjectsFlags.CheckForCorrectTypes);
                    Boolean projectNameWritten = false;

                    ICoreAttributes attributeSetEnvironment;
                    if (environmentObject != null)
                    {
                        attributeSetEnvironment = environmentObject.GetAttributeSet(typeof(ICoreAttributes)) as ICoreAttributes;
                        if (attributeSetEnvironment != null)
                        {
                            xmlWriter.WriteAttributeString("ProjectName", attributeSetEnvironment.Name);
                            projectNameWritten = true;
                        }
                    }

                    if (!projectNameWritten)
                    {
                        IProjectManager projectManager = workingContext.DlcManager.Load("Siemens.Automation.CommonServices.ProjectManager") as IProjectManager;
                        if (projectManager != null)
                        {
                            // GetDirectoryName yields the folder that contains the current project
                            // path. If the project manager cannot be loaded, the literal Project
                            // is written instead.
                            xmlWriter.WriteAttributeString("ProjectName", Path.GetDirectoryName(projectManager.CurrentProjectPath));
                        }
                        else
                        {
                            xmlWriter.WriteAttributeString("ProjectName", "Project");
                        }
                    }
                    xmlWriter.WriteAttributeString("SupportedTransferProtocol", "SCS");

                    IDeviceTypeInfo deviceTypeInfo = m_device.GetDeviceTypeInfo();
                    // the management data
                    xmlWriter.WriteAttributeString("DeviceName", m_device.HmiStationName);
                    // The device version attribute is the internal version string with a PE
                    // prefix.
                    xmlWriter.WriteAttributeString("DeviceVersion", "PE" + deviceTypeInfo.InternalVersionString);
                    xmlWriter.WriteAttributeString("DeviceType", m_device.DeviceApplicationType);
                    // include the config map
                    DeviceMapping deviceMapping = new DeviceMapping(m_device);
                    // The same DeviceMapping instance later supplies the mapping id for
                    // DeviceMappingPath, so both values come from one mapping.
                    xmlWriter.WriteAttributeString("DeviceTransferName", deviceMapping.ProSaveTransferName);
                    xmlWriter.WriteAttributeString("DeviceInternalName", deviceTypeInfo.InternalName);

                    // the device type specific settings
                    xmlWriter.WriteStartElement("DeviceTypeSpecificSetting");
                    // SCS settings
                    xmlWriter.WriteStartElement("SCS");
                    // the download task path
                    xmlWriter.WriteStartElement("DownloadTaskPath");
                    // The path is relative and built with the platform separator, giving
                    // data\DownloadTask.xml on Windows.
                    xmlWriter.WriteString(Path.Combine("data", "DownloadTask.xml"));
                    xmlWriter.WriteEndElement();
                    // the language id
                    xmlWriter.WriteStartElement("LanguageID");
                    int LCID = DownloadUtils.GetLCID();
                    xmlWriter.WriteString(LCID.ToString());
                    xmlWriter.WriteEndElement();
                    // the transfer parameters
                    xmlWriter.WriteStartElement("TransferParam");
                    // Only the selected mode's parameters are written. They are nested under an
                    // element named after its ModeId, and each parameter becomes an element named
                    // by its TransferParameterID that holds its value.
                    xmlWriter.WriteStartElement(selectedTransferMode.ModeId.ToString());
                    foreach (ITransferParameter param in selectedTransferMode.TransferParameter)
                    {
                        xmlWriter.WriteStartElement(param.TransferParameterID);
                        xmlWriter.WriteString(param.Value);
                        xmlWriter.WriteEndElement();
                    }
                    // These four closes end the mode, TransferParam, SCS and
                    // DeviceTypeSpecificSetting elements, in that order.
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();

                    // information on supported transfer modes
                    xmlWriter.WriteStartElement("SupportedTransferModes");
                    // Both mode lists are written from the same transferIfs, so the supported
                    // transfer modes and the supported ProSave modes always match, with one empty
                    // element per mode.
                    foreach (ITransferMode transferIf in transferIfs)
                    {
                        xmlWriter.WriteStartElement(transferIf.ModeId.ToString());
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();

                    // information on supported modes with the ProSave-layer
                    xmlWriter.WriteStartElement("SupportedProSaveModes");
                    foreach (ITransferMode transferIf in transferIfs)
                    {
                        xmlWriter.WriteStartElement(transferIf.ModeId.ToString());
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();

                    // save the path to the device mapping xml file
                    xmlWriter.WriteStartElement("DeviceMappingPath");
                    // This relative path uses a literal backslash, unlike the Path.Combine used
                    // for the download task path.
                    xmlWriter.WriteString("lib\\DeviceMapping_" + deviceMapping.DeviceMappingID + ".xml");
                    xmlWriter.WriteEndElement();

                    // save the os-update wait time
                    xmlWriter.WriteStartElement("OsUpdateWaitTime");
                    // The device type info lookup returns an object that is cast straight to Int32
                    // before it is written as text.
                    Int32 osUpdateWaitTime = (Int32)m_device.GetDeviceTypeInfo(
                        "Transfer_OsUpdateWaitTime",
                        m_device.DeviceTypeInternal);
                    xmlWriter.WriteString(osUpdateWaitTime.ToString());
                    xmlWriter.WriteEndElement();

                    // end of PackNGoConfiguration
                    xmlWriter.WriteEndDocument();
                }
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Dispose();
                    fileStream = null;
                }
            }
        }
    }
}
