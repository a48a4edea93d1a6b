// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.ProgramSource;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Siemens.Welrator.PlcLanguages.Model.ProgramSources
{
    public partial class PropertyAdapterExtensions
    {
        public static dynamic EmptyUpdateArgs { get; set; }
    }
}
