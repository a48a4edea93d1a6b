/*
 * Updates a device's operating system from an image file and reports progress and failures through
 * an IMessageHandler. The image is taken from ImageFilePath or, when that is empty, from the
 * device mapping. Install first confirms the image exists, then runs DoAutoOsUpdate, and handles a
 * warning if either step fails. The link parameter from the constructor is the address that
 * PingDevice checks. WaitForDeviceStartAfterOsUpdate repeats that ping up to six times.
 * ProSaveAutomationEx is created on first use, and Finished is set by the action-end handler. The
 * file check, error value and turn-off time are virtual, so a derived class can replace them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using Siemens.Automation.Basics.FileService;
using Siemens.Welrator.HMI.Transfer.PowerServerAutomation.Core;
using Siemens.Welrator.HMI.Transfer.PowerServerAutomation.Old;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using Siemens.Welrator.Hmi.Transfer.Wrapper;
using Timer = System.Timers.Timer;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    public partial class ESFirmwareInstallerPS : IESFirmwareInstaller
    {
        private readonly DeviceMapping m_deviceMapping;
        private readonly string m_logDevice;
        private readonly string m_linkName;
        private readonly string m_linkParams;
        private string m_imageFilePath;

        /// <summary>
        /// A non-empty value here takes precedence over the mapping's image path in ImageExist.
        /// </summary>
        public string ImageFilePath
        {
            get { return m_imageFilePath; }
            set { m_imageFilePath = value; }
        }

        private ProSaveAutomationEx proSaveAutomationEx;
        public ProSaveAutomationEx ProSaveAutomationEx
        {
            get 
            {
                // The instance is created on the first get and reused afterwards. Setting the
                // property replaces what later gets return.
                return proSaveAutomationEx ?? (proSaveAutomationEx = new ProSaveAutomationExClass()); 
            }
            set { proSaveAutomationEx = value; }
        }

        /// <summary>
        /// The value is in milliseconds and is exposed through the overridable DeviceTurnOffTime.
        /// </summary>
        private const int DeviveTurnOffTime = 15000; // 15 sec

        public ESFirmwareInstallerPS(DeviceMapping deviceMapping, string logDevice, string linkName, string linkParam)
        {
            m_deviceMapping = deviceMapping;
            m_logDevice = logDevice;
            m_linkName = linkName;
            m_linkParams = linkParam;
        }

        bool IESFirmwareInstaller.Install(IMessageHandler messageHandler)
        {
            if (messageHandler == null)
                throw new ArgumentNullException("messageHandler");

            // A missing image produces two messages, the skipped-update warning and the
            // prepare-image failure, before returning false.
            if (ImageExist() == false)
            {
                messageHandler.Handle(ScsClientTransferMessageCode.ScsClient_Warning_OSUpdateSkippedSincePCSImageMissing);
                messageHandler.Handle(ScsClientTransferMessageCode.ScsClient_Failed_PreparePCSImage);
                return false;
            }

            if (DoAutoOsUpdate(messageHandler) == false)
            {
                messageHandler.Handle(ScsClientTransferMessageCode.ScsClient_Warning_OSUpdateSkippedSincePCSImageMissing);
                return false;
            }

            return true;
        }

        private bool ImageExist()
        {
            // Example: an empty ImageFilePath falls back to the mapping's path. A null mapping
            // path or a file that does not exist then gives false.
            if (string.IsNullOrEmpty(ImageFilePath) == false)
                return DoesFileExists(ImageFilePath);
            return (string.IsNullOrEmpty(m_deviceMapping.ImageFilePath) == false) &&
                   (File.Exists(m_deviceMapping.ImageFilePath));
        }

        protected virtual bool DoesFileExists(string imagefilepath)
        {
            return File.Exists(ImageFilePath);
        }

        protected virtual object GetError()
        {
            // Supplies a variant that wraps an unsigned zero.
            return RuntimeInteropServiceWrapper.GetVariantWrapper(0u);
        }

        protected virtual int DeviceTurnOffTime()
        {
            return DeviveTurnOffTime;
        }

        /// <summary>
        /// Waits until the device answers a ping after the OS update.
        /// </summary>       
        private bool WaitForDeviceStartAfterOsUpdate()
        {
            // The pings run back to back with no delay between them. Each Send may wait up to 30
            // seconds, so a device that never answers takes about three minutes (6 × 30 s).
            for (int i = 0; i < 6; i++)
            {
                if (PingDevice(m_linkParams))
                    return true;
            }
            return false;
        }

       
        private static void HandleMessages(IMessageHandler messageHandler, Queue<string> messageQueue)
        {
            // The queue is drained under its own lock, first in first out, and each entry is
            // handled as a generic info message. Code that takes the same lock to enqueue waits
            // until draining ends.
            lock (messageQueue)
            {
                while (0 < messageQueue.Count)
                {
                    messageHandler.Handle(ScsServerTransferMessageCode.ScsServer_Info_GenericMessage, new[] { messageQueue.Dequeue() });
                }
            }
        }

        private void CheckSignatureError(IMessageHandler messageHandler, object errorId)
        {
            // The unboxing cast requires errorId to be a boxed uint; any other type throws
            // InvalidCastException. A code that matches none of the three cases produces no
            // message.
            uint uiErrorID = (uint)errorId;
            switch (uiErrorID)
            {                
                case 135200769u:
                    messageHandler.Handle(ScsClientTransferMessageCode.ScsClient_Failed_SignatureInvalid);
                    break;
                case 135200770u:
                    messageHandler.Handle(ScsClientTransferMessageCode.ScsClient_Failed_SignatureExpired);
                    break;
                case 135200771u:
                    messageHandler.Handle(ScsClientTransferMessageCode.ScsClient_Failed_SignatureCorrupted);
                    break;
            }
        }

        /// <summary>
        /// Verifies whether PC is in physically connected and can be communicated by ping.
        /// </summary>
        /// <param name="address">remote station address</param>
        public bool PingDevice(string address)
        {
            const int maxTime = 30000; // 30 Seconds
            var pingSucceed = false;
            var pingSender = new Ping(); // Create a Ping object to communicate with remote device   
            Byte[] buffer = Encoding.ASCII.GetBytes("ping");
            // The TTL is 64 and the do-not-fragment flag is set, so a 4-byte ASCII payload goes
            // out as one packet.
            var options = new PingOptions(64, true); // Use the default Ttl value which is 64, and do not fragment packets

            try
            {
                IPAddress deviceAddress;

                // Only literal IP addresses are pinged. Host names or S7 address strings return
                // false without sending anything.
                if (!IPAddress.TryParse(address, out deviceAddress))
                {
                    return false;
                }
                // This call blocks for up to maxTime milliseconds. Any status other than Success,
                // such as a timeout, leaves the result false.
                PingReply reply = pingSender.Send(deviceAddress, maxTime, buffer, options);
                // Sending  the ping request,waits amount of time for reply
                if (reply.Status == IPStatus.Success)
                    pingSucceed = true;
            }
            catch (PingException)
            {
                // Discard PingExceptions and return with pingSucceed == false;
                pingSucceed = false;
            }
            return pingSucceed;
        }

        #region ProSave event handler

        /// <summary>
        /// Set to true by OnActionEnd; nothing shown here resets it.
        /// </summary>
        public bool Finished { get; set; }        

       

        /// <summary>
        /// Both arguments are ignored. Any completed action marks the operation as finished.
        /// </summary>
        private void OnActionEnd(string sCmd, string sResult)
        {
            Finished = true;
        }

        #endregion
    }          
}
