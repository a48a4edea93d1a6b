/*
 * Publishes one property, the error message handling option, to the property container framework.
 * The constructor creates an ErrorMessageOptionsAdapter for the given core object. Properties
 * reports that adapter's PropertyName, and the indexer returns the adapter only when asked for
 * that name. ErrorMessageOptionsDataLogic returns this extender when it is asked for
 * IPropertyContainerExtender.
 */
using System;
using System.Collections.Generic;

using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.ModelType;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.PropertyContainerModel;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Automation.Basics;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    /// <summary>
    /// ErrorMessageOptionsExtender
    /// </summary>
    internal class ErrorMessageOptionsExtender : IPropertyContainerExtender
    {
        /// <summary>
        /// Holds the same text as the adapter's PropertyName. Properties and the indexer compare
        /// against the adapter's value, not against this constant.
        /// </summary>
        internal const string Extender = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IErrorMessageAttributesExt.ErrorMessageHandlingOption";
        private ErrorMessageOptionsAdapter m_ErrorMessageOptionAdap;

        /// <summary>
        /// ErrorMessageOptionsExtender constructor
        /// </summary>
        /// <param name="coreObject">coreObject</param>
        public ErrorMessageOptionsExtender(ICoreObject coreObject)
        {
            m_ErrorMessageOptionAdap = new ErrorMessageOptionsAdapter(coreObject);
        }

        #region IPropertyContainerExtender Members

        /// <summary>
        /// ObjectChanged
        /// </summary>
        public event EventHandler ObjectChanged;

        /// <summary>
        /// List of Properties stored
        /// </summary>
        public IList<string> Properties
        {
            get
            {
                // Builds a new one-item list on every call, so a caller can change it without
                // affecting the extender.
                string[] list = { m_ErrorMessageOptionAdap.PropertyName};
                return new List<string>(list);
            }
        }

        /// <summary>
        /// Returns m_ErrorMessageOptionAdap if name is the PropertyName of the adapter, otherwise null
        /// </summary>
        /// <param name="name">name of property</param>
        /// <returns>IPropertyAdapter</returns>
        public IPropertyAdapter this[string name]
        {
            get
            {
                // Uses an exact, case-sensitive comparison. Any other name, including null, yields
                // null.
                if (m_ErrorMessageOptionAdap != null && name == m_ErrorMessageOptionAdap.PropertyName)
                {
                    return m_ErrorMessageOptionAdap;
                }
                return null;
            }
        }
        #endregion
    }
}
