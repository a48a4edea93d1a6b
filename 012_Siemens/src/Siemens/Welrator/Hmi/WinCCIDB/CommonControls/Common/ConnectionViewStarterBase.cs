/*
 * Answers requests for the core-object service with the parent of the view's base core object; any
 * other service type gets null.
 */
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    public class ConnectionViewStarterBase : ViewStarterBase
    {
        public override object GetService(System.Type serviceType)
        {
            // If no base core object is set, even a core-object request falls through and returns
            // null.
            if (serviceType == typeof(ICoreObject) && BaseCoreObject != null)
            {
                return base.BaseCoreObject.GetParent();
            }
            return null;
        }
    }
}
