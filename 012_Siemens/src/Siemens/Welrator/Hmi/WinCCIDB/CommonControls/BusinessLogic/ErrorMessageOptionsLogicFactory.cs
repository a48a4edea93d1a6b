using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.ModelType;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.ModelService;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.Properties;
using Siemens.Automation.UI;
using Siemens.Automation.UI.Controls;

using System.Windows.Forms;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    /// <summary>
    /// Business logic factory of the error message options. Creates a new instance of
    /// the business logic object and connects it to the core object.
    /// </summary>
    public class ErrorMessageOptionsLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        /// <summary>
        /// Create a new instance of the business logic object
        /// </summary>
        /// <param name="coreObject">coreObject</param>
        /// <param name="serviceCookie">serviceCookie</param>
        /// <returns>logicObject</returns>
        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            // This adapter is never used. The extender creates its own adapter for the same core
            // object.
            ErrorMessageOptionsAdapter optionsAdapter = new ErrorMessageOptionsAdapter(coreObject);
            ErrorMessageOptionsExtender ErrMegOptionsExt = new ErrorMessageOptionsExtender(coreObject);
            ErrorMessageOptionsDataLogic logicObject = new ErrorMessageOptionsDataLogic(ErrMegOptionsExt, coreObject);
            // The cast throws if the core object does not implement IBusinessLogicConnector.
            IBusinessLogicConnector connector = (IBusinessLogicConnector)coreObject;
            // The logic object is registered under the service cookie before it is returned, so
            // the core object can find it again by that cookie.
            connector.SetBusinessLogic(serviceCookie, logicObject);
            return logicObject;
        } 
    }
}
