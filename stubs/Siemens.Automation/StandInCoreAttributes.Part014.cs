// Stand-in (part 014): the name among the core attributes of an object, as the compare matchers read it.
namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreAttributes
    {
        public string Name { get { return m_Object.GetName(); } set { m_Object.SetName(value); } }
    }
}
