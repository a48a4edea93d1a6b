// Stand-in (see the project file) for the outside types of this namespace that part 012 uses: only the members it calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Opc.Da
{
    public partial class Server : Opc.Server { }
    public partial class BrowseElement { }
    public partial class BrowseFilters { }
    public partial class BrowsePosition { }
}
