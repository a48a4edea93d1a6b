// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService.Handles;
using Siemens.Welrator.Lang.Documents.UI.Browsables;
using Siemens.Welrator.Lang.Toolbox.Tia;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService
{
    public partial interface ISplDocumentHandleService
    {
        Siemens.Automation.ObjectFrame.ICoreObject TryGetDocumentHandle(object documentId);
    }

    public partial interface IUnitDocumentBrowsableResolver
    {
        IEnumerable<Siemens.Automation.Basics.Browsing.IBrowsable> Resolve(Siemens.Automation.ObjectFrame.ICoreObject unit, Func<SplDocument, bool> predicate);
    }

    public partial class SplDocument
    {
        public dynamic Id { get; set; }
    }
}
