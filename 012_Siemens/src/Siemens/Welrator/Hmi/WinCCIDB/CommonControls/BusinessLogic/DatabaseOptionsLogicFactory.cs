/*
 * Builds the business logic that gives a core object its database-options property. The adapter is
 * wrapped in a generic extender, the extender in a data logic object, and that logic is registered
 * on the core object before being returned.
 */
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    /// <summary>
    /// Database Option factory class
    /// </summary>
    public class DatabaseOptionsLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        #region IBusinessLogicObjectFactory Members
        /// <summary>
        /// IBusinessLogicObjectFactory's method
        /// called to create a business logic object
        /// </summary>
        /// <param name="coreObject">CoreObject</param>
        /// <param name="serviceCookie">Service cookie</param>
        /// <returns>The created extender</returns>
        public Automation.ObjectFrame.BusinessLogic.IBusinessLogicObject CreateBusinessLogicObject(
            ICoreObject coreObject, int serviceCookie)
        {
            DatabaseOptionsAdapter databaseOptions = new DatabaseOptionsAdapter(coreObject);

            // The extender presents the single adapter as a property container extension.
            Common.ExtenderBase dbOptionsExtender = new Common.ExtenderBase(databaseOptions);

            BaseDataLogic<IPropertyContainerExtender> databaseLogic = new BaseDataLogic<IPropertyContainerExtender>(
                                                                                        dbOptionsExtender, coreObject);

            // The core object must implement IBusinessLogicConnector; otherwise this cast throws
            // InvalidCastException before anything is registered.
            IBusinessLogicConnector connector = (IBusinessLogicConnector)coreObject;

            // Registering under the caller's service cookie ties the logic to that service slot on
            // the core object, and the same instance is returned.
            connector.SetBusinessLogic(serviceCookie, databaseLogic);
            return databaseLogic;
        }
        #endregion
    }
}
