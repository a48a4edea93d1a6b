// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.PlcLanguages.Extensions;
using Siemens.Welrator.PlcLanguages.Store;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.IdentManager.DOLInternal.Utilities
{
    public partial class IdentManagerStaticHelper
    {
        /// <summary>The business logic of a tag object (null for another object).</summary>
        public static dynamic GetBLTag(params object[] args) => (args[0] as ICoreObject)?.GetLogicObject<Siemens.Automation.DomainServices.IBLTag>();
    }
}
