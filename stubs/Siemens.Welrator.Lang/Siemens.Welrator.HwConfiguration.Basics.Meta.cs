// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.DomainModel;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.HwConfiguration.Basics.Meta
{
    public partial interface IConfigObjectTypeInfo
    {
        dynamic Name { get; set; }
        dynamic Version { get; set; }
    }

    public partial interface ITypePropertyService
    {
        bool TryGetProperty<T>(object info, string propertyName, out T value);
    }
}
