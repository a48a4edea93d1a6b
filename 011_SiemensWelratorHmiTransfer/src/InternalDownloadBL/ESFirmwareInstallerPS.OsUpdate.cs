using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>The automatic OS update of the installer through the maintenance tool.</summary>
    public partial class ESFirmwareInstallerPS
    {
        /// <summary>
        /// Updates the device's operating system with the image: the tool's texts become messages, a failure is reported
        /// with its signature error, and after the update the device is waited for.
        /// </summary>
        private bool DoAutoOsUpdate(IMessageHandler messageHandler)
        {
            string imagePath = string.IsNullOrEmpty(ImageFilePath) ? m_deviceMapping.ImageFilePath : ImageFilePath;
            Queue<string> messageQueue = new Queue<string>();
            ProSaveEvSetDlgTextHandler onText = (command, text) => { lock (messageQueue) messageQueue.Enqueue(text); };
            ProSaveAutomationEx.EvSetDlgText += onText;
            ProSaveAutomationEx.EvExecCmdFinished += OnActionEnd;
            Finished = false;
            bool executed;
            try
            {
                object languageId = CultureInfo.CurrentUICulture.LCID;
                object error = GetError();
                object reserved = m_logDevice;
                executed = ProSaveAutomationEx.ExecuteCmd(m_deviceMapping.ProSaveDeviceName, "OSUPDATE", m_linkName, m_linkParams,
                    "\"" + imagePath + "\"", 1, ref languageId, ref error, ref reserved);
            }
            finally
            {
                ProSaveAutomationEx.EvSetDlgText -= onText;
                ProSaveAutomationEx.EvExecCmdFinished -= OnActionEnd;
            }
            HandleMessages(messageHandler, messageQueue);
            if (!executed)
            {
                object lastError = null;
                object errorId = 0u;
                object internalErrorId = 0u;
                if (ProSaveAutomationEx.GetLastError(ref lastError, ref errorId, ref internalErrorId))
                {
                    CheckSignatureError(messageHandler, errorId);
                }
                return false;
            }
            Thread.Sleep(DeviceTurnOffTime());
            return WaitForDeviceStartAfterOsUpdate();
        }
    }
}
