/*
 * Pairs a root datapoint identifier with a view type, both fixed at construction.
 */
using Siemens.Pvss.Types;

namespace Siemens.Pvss.Mgr.Intern
{
	internal class CacheGmsView
	{
		public DpIdentifier m_Root;

		public eCnsViewType m_ViewType;

		public CacheGmsView(DpIdentifier root, eCnsViewType viewType)
		{
			m_Root = root;
			m_ViewType = viewType;
		}
	}
}
