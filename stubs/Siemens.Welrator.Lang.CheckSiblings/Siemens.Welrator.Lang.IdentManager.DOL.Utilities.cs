// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IdentManager.DOL.Utilities): only the members the parts call.
namespace Siemens.Welrator.Lang.IdentManager.DOL.Utilities
{
    public partial class AccessPath : System.Collections.Generic.List<object>
    {
        public AccessPath(object parts) : base(System.Linq.Enumerable.Cast<object>((System.Collections.IEnumerable)parts)) { }
    }

}
