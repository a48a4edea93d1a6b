using System.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
	/// <summary>
	/// Provides summary state adapters for a folder.
	/// </summary>
	/// <remarks>
	/// Allows lazy creation of adapters, when needed for property evaluation.
	/// </remarks>
	class SummaryStateAdaptersProviderForTagsFolderCoreObject : SummaryStateAdaptersProviderForCoreObject
	{
		#region Construction and Destruction

		public SummaryStateAdaptersProviderForTagsFolderCoreObject(ICoreObject owner, IFolderCoreObjectChildCollectionObserver collectionObserver, ICoreExtensionFacade coreExtensionFacade)
			: base(owner, collectionObserver, coreExtensionFacade)
		{
		}

		#endregion

		#region Public memeber
		/// <summary>
		/// The tags folder reports its own compare state. The owner is the only adapter source, and
		/// neither children nor online-only objects are queried.
		/// </summary>
		public override IEnumerable<IPropertyAdapter> GetChildPropertyAdapters()
		{
			return GetAdaptersFromChildren(new List<ICoreObject> {m_Owner}, typeof(IOnlineObjectData).FullName + ".CompareState");
		}
		#endregion
	}
}
