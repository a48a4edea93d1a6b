// Stand-in (part 014): the host's browsable collection contract, as part 014 uses it.
using System.Collections;

namespace Siemens.Automation.Basics.Browsing
{
    public partial interface IBrowsableCollection : IEnumerable
    {
        BrowsableCollectionBehavior Behavior { get; }
        void ApplyFilter(IBrowsingFilter filter);
        void ApplySorter(IBrowsingSorter sorter);
    }
}
