// Stand-in (part 014): the browsable-collection members part 014 calls.
namespace Siemens.Automation.Basics.Browsing
{
    public partial interface IBrowsableCollection
    {
        BrowsableCollectionBehavior Behavior { get; }
        bool ApplyFilter(IBrowsingFilter filter);
        bool ApplySorter(IBrowsingSorter sorter);
    }
}
