// Stand-in for the engineering host framework (Siemens.Automation.Basics): named values, such as a command's arguments.
using System.Collections.Generic;

namespace Siemens.Automation.Basics
{
    public partial class NameObjectCollection : Dictionary<string, object>
    {
        /// <summary>The value stored under the name, or null when there is none; setting it keeps the values (AllValues) in the order they were added.</summary>
        public new object this[string name]
        {
            get { object value; return name != null && TryGetValue(name, out value) ? value : null; }
            set { base[name] = value; AllValues = System.Linq.Enumerable.ToArray(Values); }
        }
    }
}
