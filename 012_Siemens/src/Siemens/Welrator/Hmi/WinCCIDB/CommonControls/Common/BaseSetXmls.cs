using System.Xml.XPath;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// Represents the base class that provides all the APIs that are used to update configuration data of IDB controls in the storage in the form of XML nodes.
    /// </summary>
    public class BaseSetXmls
    {
        #region Public Methods
        /// <summary>
        /// Sets the provider configuration data in the persistence store.
        /// </summary>
        /// <param name="providerCoreObject">Object that represents the configuration in the core object model.</param>
        /// <param name="providerXmlNode">Object that represents the configuration in the XML node model.</param>
        /// <returns>True, if the configuration data is updated successfully in the persistence store.</returns>
        /// <remarks>This method will be overridden to update the configuration data of the provider control in the persistence store.</remarks>
        public virtual bool SetProviderCoreObject(ICoreObject providerCoreObject, IXPathNavigable providerXmlNode)
        {
            // The base implementation stores nothing and reports failure, so callers must treat
            // false as nothing having been saved.
            return false;
        }

        /// <summary>
        /// Sets the consumer configuration data in the persistence store.
        /// </summary>
        /// <param name="consumerCoreObject">Object that represents the configuration in the core object model.</param>
        /// <param name="consumerXmlNode">Object that represents the configuration in the XML node model.</param>
        /// <returns>True, if the configuration data is updated successfully in the persistence store.</returns>
        /// <remarks>This method will be overridden to update the configuration data of the consumer control in the persistence store.</remarks>
        public virtual bool SetConsumerCoreObject(ICoreObject consumerCoreObject, IXPathNavigable consumerXmlNode)
        {
            // Reports failure until a subclass overrides it.
            return false;
        }

        /// <summary>
        /// Sets the settings configuration data of the provider in the persistence store.
        /// </summary>
        /// <param name="settingsCoreObject">Object that represents the configuration in the core object model.</param>
        /// <param name="settingsXmlNode">Object that represents the configuration in the XML node model.</param>
        /// <returns>True, if the configuration data is updated successfully in the persistence store.</returns>
        /// <remarks>This method will be overridden to update the settings configuration data of the provider control in the persistence store.</remarks>
        public virtual bool SetProviderSettingsCoreObject(ICoreObject settingsCoreObject, IXPathNavigable settingsXmlNode)
        {
            // Reports failure until a subclass overrides it.
            return false;
        }

        /// <summary>
        /// Writes nothing and returns false unless overridden.
        /// </summary>
        public virtual bool SetProviderConnectionCoreObject(ICoreObject providerConnectionCoreObject, IXPathNavigable providerConnectionXmlNode)
        {
            return false;
        }

        /// <summary>
        /// Writes nothing and returns false unless overridden.
        /// </summary>
        public virtual bool SetConsumerConnectionCoreObject(ICoreObject consumerConnectionCoreObject, IXPathNavigable consumerConnectionXmlNode)
        {
            return false;
        }

        /// <summary>
        /// Writes nothing and returns false unless overridden.
        /// </summary>
        public virtual bool SetConsumerSettingsCoreObject(ICoreObject consumerConfigCoreObject, IXPathNavigable consumerSettingsXmlNode)
        {
            return false;
        }

        #endregion
    }
}
