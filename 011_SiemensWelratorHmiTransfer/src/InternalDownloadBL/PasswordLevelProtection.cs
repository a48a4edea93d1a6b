using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using Siemens.Automation.Basics.Xml;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Security;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// Implementation for the interface `IPasswordLevelProtection`
    /// </summary>
    internal class PasswordLevelProtection : IPasswordLevelProtection
    {
        #region Private fields

        private ICertificateHandling certificateHandling;
        private string downloadTaskFilePath;

        #endregion Private fields

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="downloadTaskPath">download task path</param>
        /// <param name="certHandling">certificate handling handlers</param>
        public PasswordLevelProtection(string downloadTaskPath, ICertificateHandling certHandling)
        {
            downloadTaskFilePath = downloadTaskPath;
            certificateHandling = certHandling;
        }

        #endregion Constructor
        #region IPasswordLevelProtection  Members

        /// <summary>
        /// Gets path of the pem file.
        /// </summary>
        public string PemFilePath => Path.Combine(Path.GetDirectoryName(downloadTaskFilePath), @"config\CertStore\own\private");

        /// <summary>
        /// Delete the PrivateKeyPemFile
        /// </summary>
        /// <returns>true if found and deleted, otherwise false</returns>
        public bool DeletePrivateKeyPemFile()
        {
            // initialization
            bool pemFileDeleted = false;

            if (!Directory.Exists(PemFilePath))
            {
                return pemFileDeleted;
            }

            var dirInfo = new DirectoryInfo(PemFilePath.ToString());
            // The extension filter drops files that match "*.pem" only through the short-name or
            // prefix behaviour of the wildcard, such as ".pemx".
            FileInfo[] fileArray = dirInfo.GetFiles("*.pem").Where(p => p.Extension == ".pem").ToArray();
            if (fileArray.Any())
            {
                foreach (var item in fileArray)
                {
                    File.Delete(item.FullName);
                    // The flag is set only after a delete succeeds, so an exception from
                    // File.Delete skips the XML cleanup.
                    pemFileDeleted = true;
                }
            }

            // Remove download task from the download task file
            if (pemFileDeleted)
            {
                RemoveFromDownloadTaskXml();
            }

            // return fileDeleted
            return pemFileDeleted;
        }
        
        /// <summary>
        /// Gets the private key pem file.
        /// </summary>
        /// <param name="hmiObject">hmi object</param>
        /// <returns>path of the pem file</returns>
        public string GetPrivateKeyPemFile(IHmiObject hmiObject)
        {
            // variable initialization
            var pemFilePath = string.Empty;

            if (!Directory.Exists(PemFilePath))
            {
                // The directory is created ahead of time so the certificate handler can write the
                // key file into it.
                Directory.CreateDirectory(PemFilePath);
            }


            pemFilePath = this.certificateHandling.GetPrivateKeyPemFile(hmiObject, PemFilePath);

            // Add download task to the download task file
            if (File.Exists(pemFilePath))
            {
                this.AppendToDownloadTaskXml(pemFilePath);
            }

            return pemFilePath;
        }

      #endregion IPasswordLevelProtection Members

      #region Private methods

        /// <summary>
        /// Method to remove a download task entry from DownloadTask.xml.
        /// </summary>
        private void RemoveFromDownloadTaskXml()
        {
            try
            {
                SecureXmlDocument document = new SecureXmlDocument();
                document.Load(downloadTaskFilePath);
                List<XmlNode> nodeForDeletion;
                XmlNode root = FetchPemXmlNodes(document, out nodeForDeletion);

                if (nodeForDeletion.Count > 0)
                {
                    foreach (var node in nodeForDeletion)
                    {
                        root.RemoveChild(node);
                    }
                }

                // The document is saved even when no node was removed.
                document.Save(downloadTaskFilePath);
            }
            catch (XmlException xmlFileException)
            {
                // Only XML parse errors are logged; file access errors propagate to the caller.
                DownloadUtils.LogException(this, xmlFileException);
            }
        }

        /// <summary>
        /// Fetch xml downloadtask file pem file nodes, store pem file nodes to nodeForDeletion and return root element of downloadtask file.
        /// </summary>
        /// <param name="document">SecureXmlDocument</param>
        /// <param name="nodeForDeletion"> node which need to be deleted</param>
        /// <returns>Returns the node</returns>
        private static XmlNode FetchPemXmlNodes(SecureXmlDocument document, out List<XmlNode> nodeForDeletion)
        {
            // This throws if the document has no DownloadTask root element, because root is
            // dereferenced on the next line.
            XmlNode root = document.SelectSingleNode("./DownloadTask");
            nodeForDeletion = new List<XmlNode>();
            foreach (XmlNode sn in root.ChildNodes)
            { 
                if (sn.Name.Equals("FullDownload") && sn.InnerText.EndsWith(".pem"))
                {
                    // Matches are collected first and removed afterwards, because removing
                    // children while looping over ChildNodes would disturb the loop.
                    nodeForDeletion.Add(sn);
                }
            }

            return root;
        }

        /// <summary>
        /// Method to add a download task entry In DownloadTask.xml.
        /// </summary>
        /// <param name="filePath">filepath</param>
        private void AppendToDownloadTaskXml(string filePath)
        {
            try
            {
                SecureXmlDocument document = new SecureXmlDocument();
                document.Load(downloadTaskFilePath);
                XmlNode root = document.DocumentElement;
                //checks if there is any pem file node exist in downloadtask.xml only delete pem file nodes.
                List<XmlNode> nodeForDeletion;
                XmlNode node = FetchPemXmlNodes(document, out nodeForDeletion);

                // Any existing .pem entry blocks a new one, even one naming a different file, so
                // at most one entry is added.
                if (nodeForDeletion.Count > 0)
                {
                    //No need to add node if pem file nodes already exist
                    return;
                }

                XmlElement newXmlNode = document.CreateElement("FullDownload");
                // The path is stored relative to the task file's directory, which matches the
                // location given by PemFilePath.
                newXmlNode.InnerText = $@"config\CertStore\own\private\{Path.GetFileName(filePath)}";
                root.AppendChild(newXmlNode);
                document.Save(downloadTaskFilePath);
            }
            catch (XmlException xmlFileException)
            {
                DownloadUtils.LogException(this, xmlFileException);
            }
        }
        #endregion Private methods
    }
}
