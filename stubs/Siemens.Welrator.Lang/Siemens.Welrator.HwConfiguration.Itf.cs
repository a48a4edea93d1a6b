// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.DataClientInterface;
using Siemens.Welrator.Lang.ProgUnit.DOLExternal;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Welrator.HwConfiguration.Itf
{
    public partial class StartsWithFilter : global::Siemens.Automation.Basics.Browsing.IBrowsingFilter
    {
        public StartsWithFilter(params object[] args) { }
        public StartsWithFilter() { }
        bool global::Siemens.Automation.Basics.Browsing.IBrowsingFilter.MatchesFilter(IBrowsable browsable) { return default; }
    }
}
