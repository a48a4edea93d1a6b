// Stand-in (plain) members of Siemens.Automation.ObjectFrame.BusinessLogic that part 012 calls.
using System;

namespace Siemens.Automation.ObjectFrame.BusinessLogic
{
    public partial interface IBusinessLogicConnector
    {
        void SetBusinessLogic(int serviceCookie, object businessLogic);
    }
}
