// Stand-in for the engineering host framework (Siemens.Automation.CoreServices.Filter): only the members the parts call.
namespace Siemens.Automation.CoreServices.Filter
{
    public partial interface IQueryEnumerator : System.IDisposable, System.Collections.IEnumerable
    {
    }

    public partial interface IQueryParameterCollection
    {
        dynamic this[string arg0] { get; set; }
    }

}
