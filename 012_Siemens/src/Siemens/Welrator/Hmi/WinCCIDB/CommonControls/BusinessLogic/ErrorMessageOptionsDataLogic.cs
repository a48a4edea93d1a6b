using System;

using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.ModelType;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    /// <summary>
    /// ErrorMessageOptionsDataLogic
    /// </summary>
    internal class ErrorMessageOptionsDataLogic : IBusinessLogicObject, IServiceProvider
    {
        private ErrorMessageOptionsExtender m_ErrorMessageOptionsExt;
        private ICoreObject m_CoreObject; 

        /// <summary>
        /// Constructor, keeps the extender and the core object of a single instance
        /// </summary>
        /// <param name="sendingOptionsExt">sendingOptionsExt</param>
        /// <param name="coreObject">coreObject</param>
        public ErrorMessageOptionsDataLogic(ErrorMessageOptionsExtender sendingOptionsExt, ICoreObject coreObject)
        {
            m_ErrorMessageOptionsExt = sendingOptionsExt;
            CoreObject = coreObject;
        }

        /// <summary>
        /// CoreObject 
        /// </summary>
        public ICoreObject CoreObject
        {
            get
            {
                return m_CoreObject;
            }

            set
            {
                m_CoreObject = value;
            }
        }

        /// <summary>
        /// GetService gets the services of the ErrorMessageOptionsExtender
        /// </summary>
        /// <param name="serviceType">serviceType</param>
        /// <returns>object</returns>
        public object GetService(Type serviceType)
        {
            // Only the property container extender is exposed. Every other service type gives
            // null.
            if (serviceType == typeof(IPropertyContainerExtender))
            {
                return m_ErrorMessageOptionsExt;
            }
            return null;
        }
    }
}
