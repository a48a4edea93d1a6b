// Stand-in (part 014): engineering host framework; only the members part 014 calls.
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
