// Stand-in for the sibling ident manager of a block (symbol table of its accesses): holds no idents, so the ident checks find nothing.
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow
{
    public partial class IdentManager : IIdentManager
    {
        public dynamic ExternalContext { get; set; }
        public dynamic WorkingContext { get; set; }

        public IDisposable Register(object mode) { return new Registration(); }

        public System.Collections.IEnumerable GetIdentsByType(Type identType, bool arg1, object searchMode) { return new List<object>(); }

        private sealed class Registration : IDisposable { public void Dispose() { } }
    }
}
