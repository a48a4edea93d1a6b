// Stand-in (part 014): engineering host framework; only the members part 014 calls.
using Siemens.Automation.DomainModel;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Automation.ObjectFrame;
using System;
using System.Collections.Generic;

namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
    public partial interface IConnection
    {
    }

    public partial interface IExpandoAttributeAccess
    {
    }

    public partial interface ILanguageServiceProvider
    {
    }

    public partial interface IOMSConnection
    {
    }

    public partial interface IOamBlock
    {
    }

    public partial interface IOnlineBlock
    {
    }

    public partial interface ITargetInfoProvider
    {
    }
}
