// Stand-in for the host framework types of Siemens.Automation.Basics.Browsing used by part 012: only the members it calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Siemens.Automation.Basics.Browsing
{
    public partial interface IBrowsable { }
    public partial interface IBrowsableCollection { }
    public partial interface IBrowsingFilter { }
    public partial interface IBrowsingSorter { }
    public partial interface IBrowsableTypeInfo { string TypeName { get; } }
    public partial interface IFormatterCache { }
}
