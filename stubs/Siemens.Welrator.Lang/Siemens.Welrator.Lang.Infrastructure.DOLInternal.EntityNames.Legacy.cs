// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.Infrastructure.DOLInternal.EntityNames.Legacy
{
    public partial interface ICoreObjectValidator
    {
        bool IsVersionedBlockInLib(params object[] args);
    }
}
