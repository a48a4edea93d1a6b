/*
 * Holds only the reference view name given to its constructor.
 */
namespace Siemens.Pvss.Mgr.Intern
{
	internal class CacheGmsAggregator
	{
		public string m_RefViewName;

		public CacheGmsAggregator(string refViewName)
		{
			m_RefViewName = refViewName;
		}
	}
}
