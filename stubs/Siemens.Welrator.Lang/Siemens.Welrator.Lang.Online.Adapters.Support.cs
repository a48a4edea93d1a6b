// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.CommonServices.GenericBrowser.Extensions;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices.OnlineTreeService;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Filter;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.Lang.Toolbox.Extensions;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using System;
using System.Linq;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.Online.Adapters.Support
{
    public static partial class IBrowsableTypeInfoExtender
    {
        /// <summary>Whether the browsable type is the type of that full name or a kind of it.</summary>
        public static bool IsTypeOf(IBrowsableTypeInfo typeInfo, string fullName)
        {
            return typeInfo != null && fullName != null && (typeInfo.TypeName == fullName || typeInfo.GetBaseTypes().Any(baseType => IsTypeOf(baseType, fullName)));
        }
    }
}
