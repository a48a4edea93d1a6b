/*
 * Implements Connect for classic HMI nodes by checking, through device proxies from a factory,
 * whether the node's transfer setting is valid. It first tries the proxy created for the node,
 * unless the node comes from the online life list. It then falls back to a stack of candidate
 * proxies and records the runtime type of the first one that validates in the factory. Connect
 * returns 0 on success and 1 otherwise; Disconnect always returns 0.
 */
namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
    using Siemens.Automation.OnlineAccess.OnlineInterface;
    using Siemens.Automation.OnlineAccess.OnlineInterface.Custom;
    using Siemens.Welrator.Hmi.Transfer.Interfaces;
    using Siemens.Welrator.Hmi.Transfer.LifeDeviceProxy;
    using System;
    using System.Collections.Generic;


    public class HmiClassicConnectionExtension : IOamConnectionExtension, IServiceProvider
    {
        #region members
        private INode m_node;
        private string m_connectionType;
        /// <summary>
        /// The factory supplies both the single proxy and the fallback stack, and it receives the
        /// runtime type that finally validates.
        /// </summary>
        private ILifeDeviceProxyFactory m_proxyFactory;
        #endregion

        #region Ctor
        public HmiClassicConnectionExtension(INode node, string connectionType, ILifeDeviceProxyFactory proxyFactory)
        {

            this.m_node = node;
            this.m_connectionType = connectionType;
            this.m_proxyFactory = proxyFactory;
        }

        /// <summary>
        /// Uses the shared LifeDeviceProxyFactory singleton when no factory is supplied.
        /// </summary>
        public HmiClassicConnectionExtension(INode node, string connectionType): this(node, connectionType, LifeDeviceProxyFactory.Singleton)
        {                
        }
        #endregion

        #region IOamConnectionExtension Members
        int IOamConnectionExtension.Connect()
        {            
            //check for a valid connection and set the runtime type of the device
            int retVal = 1;
            // The proxy may be null; every later use checks for that.
            ILifeDeviceProxy proxy = m_proxyFactory.Create(this.m_node);
            LifeDeviceInfo devInfo = null;
            bool isOnlineLifeListNode = this.m_node.Source.HasFlag(OamSourceType.Online);
            string deviceType = string.Empty;            
            // deviceType keeps its "DeviceType::" prefix and may be null when no entry exists;
            // only whether it is blank matters below.
            if (this.m_node.Address is IServiceProvider)
            {
                IOamAddressExtension addressExt = (this.m_node.Address as IServiceProvider).GetService(typeof(IOamAddressExtension)) as IOamAddressExtension;
                if (addressExt != null)
                    deviceType = addressExt.ExtraAddressData.Find(s => s.StartsWith("DeviceType::"));
            }
            
            // Online life-list nodes never test this proxy, because the flag check short-circuits
            // before IsValidTransferSetting.
            if (proxy != null && !isOnlineLifeListNode && proxy.IsValidTransferSetting(out devInfo))
            {
                retVal = 0;
            }           
            else
            {
                // Cannot avoid the following statement  in case of "add device by TransferUI"
                if (!isOnlineLifeListNode && !string.IsNullOrWhiteSpace(deviceType) )
                    return retVal;               
                // An offline node without a device type entry, or any online node, falls back to
                // the candidate stack, which may set retVal to 0.
                CreateAndHandleMaxProxyStack(ref retVal, proxy, ref devInfo, isOnlineLifeListNode);
            }

            return retVal;
        }
        /// <summary>
        /// Pops candidates last-pushed first and stops at the first that validates, setting the
        /// factory's runtime type and retVal to 0. For an offline node, a candidate of the same
        /// runtime type as the already-failed proxy is skipped. For example, with stack A, B, C (C
        /// on top) and an initial proxy of B's type, C is tested, then B is skipped, then A is
        /// tested. Null entries are never tested.
        /// </summary>
        private void CreateAndHandleMaxProxyStack(ref int retVal, ILifeDeviceProxy proxy, ref LifeDeviceInfo devInfo, bool isOnlineLifeListNode)
        {
            Stack<ILifeDeviceProxy> maxProxyStack = this.m_proxyFactory.CreateMaxProxyStack(this.m_node);
            while (maxProxyStack != null && maxProxyStack.Count > 0)
            {
                ILifeDeviceProxy lifeDeviceProxy = maxProxyStack.Pop();
                if ((lifeDeviceProxy == null) || proxy == null || lifeDeviceProxy.GetType() != proxy.GetType() || isOnlineLifeListNode)
                {
                    if (lifeDeviceProxy != null && lifeDeviceProxy.IsValidTransferSetting(out devInfo))
                    {
                        // The factory's runtime type changes only for a candidate that validated.
                        this.m_proxyFactory.SetCurrentRuntimeType(lifeDeviceProxy);
                        retVal = 0;
                        return;
                    }
                }                
            }
        }

        string IOamConnectionExtension.ConnectionTypeName
        {
            get
            {
                return this.m_connectionType;
            }
        }

        int IOamConnectionExtension.Disconnect()
        {
            return 0;
        }        
        #endregion

        #region IServiceProvider Members

        object IServiceProvider.GetService(Type serviceType)
        {
            return null;
        }

        #endregion
    }
}
