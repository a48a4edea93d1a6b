// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics.ComparePO;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.DomainObject;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Interfaces;
using Siemens.Automation.ObjectFrame.Ipo;
using Siemens.Automation.UserProjectManagement.BL.Compare;
using Siemens.Welrator.Lang.Compare.DOLExternal;
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.Compare.DOLInternal
{
    public partial interface ISplCompareEntityProvider
    {
        bool TryGet(params object[] args);
    }
}
