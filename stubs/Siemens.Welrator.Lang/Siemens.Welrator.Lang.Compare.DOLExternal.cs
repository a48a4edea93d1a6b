// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.Compare.DOLExternal
{
    public partial interface ISplCompareEntity
    {
    }

    public partial interface ISplCompareEntityId
    {
    }

    public partial interface ISplCompareExtensionIdentifier
    {
        dynamic Compare(params object[] args);
        string Id { get; }
        object GetDetailedCompareValue(object entity);
    }

    public partial interface ISplCompareResult
    {
    }

    public partial interface ISplCoreObjectCompareEntity : Siemens.Welrator.Lang.Compare.DOLExternal.ISplCompareEntity
    {
    }

    public partial interface ISplDocumentCompareEntity : Siemens.Welrator.Lang.Compare.DOLExternal.ISplCompareEntity
    {
    }
}
