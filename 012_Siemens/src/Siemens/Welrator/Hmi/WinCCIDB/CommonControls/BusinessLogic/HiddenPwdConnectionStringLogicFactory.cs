/*
 * Creates the business logic that adds the masked connection-string property to a core object. The
 * adapter is wrapped in a generic extender and then in a data logic object, which is registered on
 * the core object under the given service cookie and returned.
 */
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    /// <summary>
    /// Factory class for connection string with hidden password
    /// </summary>
    public class HiddenPwdConnectionStringLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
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
            // The adapter reads the core object's property container in its constructor, so the
            // entries present at this moment decide which inner adapters it can use.
            HiddenPwdConnectionString connectionString = new HiddenPwdConnectionString(coreObject);
            
            Common.ExtenderBase connStrExtender = new Common.ExtenderBase(connectionString);

            BaseDataLogic<IPropertyContainerExtender> serverCredntialsLogic = 
                new BaseDataLogic<IPropertyContainerExtender>(connStrExtender, coreObject);

            // Throws InvalidCastException if the core object does not implement
            // IBusinessLogicConnector, before any registration takes place.
            IBusinessLogicConnector connector = (IBusinessLogicConnector)coreObject;
            
            // The instance registered under the cookie is the same one handed back to the caller.
            connector.SetBusinessLogic(serviceCookie, serverCredntialsLogic);
            return serverCredntialsLogic;
        }
        #endregion
    }
}
