using System;
using System.Xml.XPath;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// Represents the base class that provides all the APIs that are used to retrieve configuration data of IDB controls in the form of XML nodes from the storage.
    /// </summary>
    public class BaseGetXmls
    {
        #region Public Methods

        /// <summary>
        /// Gets the provider configuration data.
        /// </summary>
        /// <param name="providerCoreObject">Provider object that contains the configuration.</param>
        /// <returns>Object that represents the XML node.</returns>
        /// <remarks>This method will be overridden to get the configuration data of the provider control from the storage.</remarks>
        public virtual IXPathNavigable GetProviderXmlNode(ICoreObject providerCoreObject)
        {
            // The base implementation always returns null, so callers must handle a missing node
            // unless a subclass overrides this.
            return null;
        }

        /// <summary>
        /// Gets the consumer configuration data.
        /// </summary>
        /// <param name="consumerCoreObject">Consumer object that contains the configuration.</param>
        /// <returns>Object that represents the XML node.</returns>
        /// <remarks>This method will be overridden to get the configuration data of the consumer control from the storage.</remarks>
        public virtual IXPathNavigable GetConsumerXmlNode(ICoreObject consumerCoreObject)
        {
            return null;
        }

        /// <summary>
        /// Gets the settings configuration data of the provider.
        /// </summary>
        /// <param name="settingsCoreObject">Provider settings object that contains the configuration.</param>
        /// <returns>Object that represents the XML node.</returns>
        /// <remarks>This method will be overridden to get the settings configuration data of the provider control from the storage.</remarks>
        public virtual IXPathNavigable GetProviderSettingsXmlNode(ICoreObject settingsCoreObject)
        {
            return null;
        }

        /// <summary>
        /// Returns null here like the other getters; connection nodes exist only where a subclass
        /// overrides this.
        /// </summary>
        public virtual IXPathNavigable GetProviderConnectionXmlNode(ICoreObject providerConnectionCoreObject)
        {
            return null;
        }

        /// <summary>
        /// Returns null here; any consumer connection lookup depends on an override.
        /// </summary>
        public virtual IXPathNavigable GetConsumerConnectionXmlNode(ICoreObject consumerConnectionCoreObject)
        {
            return null;
        }

        /// <summary>
        /// Returns null here; the parameter is a consumer configuration object rather than a
        /// settings object.
        /// </summary>
        public virtual IXPathNavigable GetConsumerSettingsXmlNode(ICoreObject consumerConfig)
        {
            return null;
        }

        #endregion
    }
}
