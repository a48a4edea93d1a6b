using System;

using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Opens the local web runtime in the default browser through the process wrapper.
    /// </summary>
    public class HmiOpenBrowser : IHmiOpenBrowser
    {
        private const string BrowserUrl = "https://{0}/WebRH";

        /// <remarks>
        /// Introduced in order to provide unit test mocking capabilities for the code that invokes the system to
        /// start up processes like the browser.
        /// </remarks>
        private Siemens.Welrator.Hmi.Transfer.Wrapper.IProcessWrapper m_ProcessWrapper;

        /// <summary>
        /// The wrapper is created lazily so that tests can set a mock first.
        /// </summary>
        internal Siemens.Welrator.Hmi.Transfer.Wrapper.IProcessWrapper ProcessWrapper
        {
            get
            {
                if (m_ProcessWrapper == null)
                {
                    m_ProcessWrapper = new Siemens.Welrator.Hmi.Transfer.Wrapper.ProcessWrapper();
                }
                return m_ProcessWrapper;
            }
            set
            {
                m_ProcessWrapper = value;
            }
        }

        private string WebUrl
        {
            get
            {
                // Take Hostname, because on FQDN split is not possible (contains Dots)
                String hostniPName = System.Net.Dns.GetHostName();
                return String.Format(BrowserUrl, hostniPName);
            }
        }

        /// <summary>
        /// Returns false only on Win32Exception, such as when no program can open the URL; other
        /// exceptions reach the caller.
        /// </summary>
        public bool OpenBrowser()
        {
            try
            {
                ProcessWrapper.StartProcess(WebUrl);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                return false;
            }

            return true;
        }
    }
}
