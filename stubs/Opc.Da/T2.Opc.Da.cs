// Stand-in (see the project file) for the outside types of this namespace that part 012 uses: only the members it calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Opc.Da
{
    public partial class ItemProperty { }
    public partial class Property { }
}
namespace Opc
{
    public partial class Server
    {
        public string Name { get; set; }
        public URL Url { get; set; }
    }
}
