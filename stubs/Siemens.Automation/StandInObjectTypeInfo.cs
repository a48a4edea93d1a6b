// Stand-in (part 014): the business logic a type of the host's object store declares by factory service name.
using System.Collections.Generic;

namespace Siemens.Automation.ObjectFrame
{
    public sealed partial class StandInObjectTypeInfo
    {
        /// <summary>The business logic factories the type declares: the stand-in's model types declare none, the start attaches business logic itself.</summary>
        public StandInBusinessLogicInfos BusinessLogicInfos { get; } = new StandInBusinessLogicInfos();
    }

    /// <summary>The factory service names of a type's business logic, in the order of their service cookies.</summary>
    public sealed partial class StandInBusinessLogicInfos
    {
        private readonly List<string> m_ServiceNames = new List<string>();
        public int Count { get { return m_ServiceNames.Count; } }
        public int GetIndex(string serviceName) { return m_ServiceNames.IndexOf(serviceName); }
    }
}
