/*
 * Creates the business logic for a core object's server credential properties (database, server
 * name, user name and password). It registers the logic on the core object under the service
 * cookie and returns it.
 */
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    /// <summary>
    /// Server Credentials Factory
    /// </summary>
    public class ServerCredentialsLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        #region IBusinessLogicObjectFactory Members
        /// <summary>
        /// IBusinessLogicObjectFactory's method called to create a business logic object
        /// </summary>
        /// <param name="coreObject">CoreObject</param>
        /// <param name="serviceCookie">Service cookie</param>
        /// <returns>The created extender</returns>
        public Automation.ObjectFrame.BusinessLogic.IBusinessLogicObject CreateBusinessLogicObject(
            ICoreObject coreObject, int serviceCookie)
        {
            // The extender itself lists the four credential properties and hands out their
            // adapters by name, so it goes straight into the data logic.
            ServerCredentialsExtender serverAdapt = new ServerCredentialsExtender(coreObject);
            BaseDataLogic<IPropertyContainerExtender> serverCredntialsLogic = new BaseDataLogic<IPropertyContainerExtender>(serverAdapt, coreObject);
            // Throws InvalidCastException when the core object does not implement
            // IBusinessLogicConnector.
            IBusinessLogicConnector connector = (IBusinessLogicConnector)coreObject;
            // Registration happens before the return, so the core object already holds this logic
            // when the caller receives it.
            connector.SetBusinessLogic(serviceCookie, serverCredntialsLogic);
            return serverCredntialsLogic;
        }
        #endregion
    }
}
