// Stand-in (see the project file) for the outside types of this namespace that part 012 uses: only the members it calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Opc
{
    public partial class Server { }
    public partial struct Specification { }
    public partial class ItemIdentifier { }
    public partial class URL { }
    public partial class ConnectFailedException : Exception { }
    public partial interface IDiscovery { }
}
