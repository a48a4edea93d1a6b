// Stand-in (plain) members of Siemens.Automation.Basics.Browsing that part 012 calls.
using System;

namespace Siemens.Automation.Basics.Browsing
{
    public partial interface IBrowsableCollection
    {
        int Count { get; }
        IBrowsable this[int index] { get; }
        System.Collections.IEnumerator GetEnumerator();
    }
    public partial interface IFormatterCache
    {
        dynamic GetWritableFormatter(params object[] args);
    }
}
