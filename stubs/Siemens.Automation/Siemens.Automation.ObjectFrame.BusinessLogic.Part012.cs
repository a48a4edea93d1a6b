// Stand-in for the host framework types of Siemens.Automation.ObjectFrame.BusinessLogic used by part 012: only the members it calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Siemens.Automation.ObjectFrame.BusinessLogic
{
    public partial interface IBusinessLogicObject { }
    public partial interface IBusinessLogicObjectFactory { }
    public partial interface IBusinessLogicConnector { }
}
