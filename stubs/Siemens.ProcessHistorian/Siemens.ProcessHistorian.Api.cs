// Stand-in (see the project file) for the outside types of this namespace that part 012 uses: only the members it calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Siemens.ProcessHistorian.Api
{
    internal static class NamespaceApi { }
}
