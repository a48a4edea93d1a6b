/*
 * Discovers OPC DA servers and network hosts through one OPC COM server enumerator, shared by
 * callers through a lazily created instance. BrowserOpcServer calls GetServers once for each
 * specification in s_RelevantSpecifications, in the order 3.0, 2.0, 1.0. It appends every non-null
 * server, paired with the specification that found it, to a list the caller supplies. GetServers
 * turns COM and cast errors into a null result so the search can go on, and wraps any other error
 * in IdbcsException. AddHosts asks the same enumerator for host names and returns null if an
 * ApplicationException occurs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Opc;
using Opc.Da;
using Opc.Security;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    public sealed class OpcDataAccessServer
    {
        private IDiscovery m_OpcEnum;
        /// <summary>
        /// Created on the first read of SingletonInstance and returned on every later read.
        /// </summary>
        static OpcDataAccessServer s_SingletonInstance;

        #region SingletonInstance accessor
        /// <summary>
        /// Accessor to the single OpcDataAccessServer instance
        /// </summary>
        public static OpcDataAccessServer SingletonInstance
        {
            get
            {
                if (s_SingletonInstance == null)
                {
                    s_SingletonInstance = new OpcDataAccessServer();
                }
                return s_SingletonInstance;
            }
        }

        #endregion SingletonInstance accessor
        
        public OpcDataAccessServer()
        {
            // This single enumerator serves both the server queries in GetServers and the host
            // query in AddHosts.
            m_OpcEnum = new OpcCom.ServerEnumerator();
        } 

        /// <summary>
        /// Gets the servers of the given specification available on the host.
        /// </summary>
        /// <param name="specification"></param>
        /// <param name="hostName"></param>
        public Opc.Server[] GetServers(Opc.Specification specification, string hostName)
        {
            Opc.Server[] servers = null;
            try
			{
			    if (m_OpcEnum != null)
                {
                    // The browser control passes null as hostName for its Local Server node and a
                    // host node's text for remote hosts.
                    servers = m_OpcEnum.GetAvailableServers(specification, hostName, null);
					return servers;
			    }
			}
			catch (ExternalException ex)
			{
                // The assignment only changes the local parameter, so control reaches the final
                // return and the caller gets null.
                hostName = string.Empty;
			}
			catch (System.InvalidCastException ex)
			{
                hostName = string.Empty;
			}
			catch
			{
				// The original exception is not passed on, so callers see only a bare
				// IdbcsException.
				throw new IdbcsException();
			}
            // Reached only when the enumerator is null or a COM or cast error was caught, and
            // servers is still null then.
            return servers;
        }


        /// <summary>
        /// The order sets the order of entries in the caller's list: DA 3.0 servers first, DA 1.0
        /// servers last.
        /// </summary>
        private static Opc.Specification[] s_RelevantSpecifications = new Opc.Specification[] {
																Opc.Specification.COM_DA_30,
																Opc.Specification.COM_DA_20,
																Opc.Specification.COM_DA_10
           								                    };
        /// <summary>
        /// Appends and never clears foundServers. For example, if DA 3.0 yields two servers and DA
        /// 2.0 yields one, three pairs are added, the two 3.0 pairs first.
        /// </summary>
        public void BrowserOpcServer(List<KeyValuePair<Opc.Specification, Opc.Server>> foundServers, string hostName)
        {
            
                // look for servers for each of the specifications.
                foreach (Opc.Specification specification in s_RelevantSpecifications)
                {
                    
                    try
                    {
                        Opc.Server[] servers = GetServers(specification, hostName);
                        if (servers != null)
                        {
                            // add the servers to the list.
                            foreach (Opc.Server server in servers)
                            {
                                if (server != null)
                                {
                                    foundServers.Add(new KeyValuePair<Opc.Specification, Opc.Server>(specification, server));
                                }
                            }
                        }
                    }

                    catch
                    {
                        // This also catches an IdbcsException thrown by GetServers and replaces it
                        // with a new one, ending the loop over the remaining specifications.
                        throw new IdbcsException();
                    }
               }
            }
       

        #region OpcDa Add Hosts
        /// <summary>
        /// Get list of hosts in the network. 
        /// </summary>
        /// <returns>Returns the list of Hosts</returns>
        public string[] AddHosts()
        {
            string[] hosts = null;
            try
            {
                // Relies on the constructor having set the enumerator, because unlike GetServers
                // there is no null check here.
                hosts = m_OpcEnum.EnumerateHosts();
            }
            catch (System.ApplicationException appe)
            {
                // An ApplicationException gives a null result, so callers must check for null.
                // Other exception types propagate.
                return hosts;
            }
            return hosts;
        }
      
        #endregion

    }
}
