/*
 * Builds the child summary-state adapters for a controller target. It reads the objects linked to
 * the owner under FolderParentData.Folders and asks the base class for each object's own online
 * compare-state adapter, so the controller's state is summarised from its folders.
 */
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
	/// <summary>
	///  Provides summary state adapters for a CPU/StationConfiguration(for SH).
	/// </summary>
	/// <remarks>
	/// Allows lazy creation of adapters, when needed for property evaluation.
	/// </remarks>
	class SummaryStateAdaptersProviderForControllerTargetCoreObject : SummaryStateAdaptersProviderForCoreObject
	{
		#region Construction and Destruction

		public SummaryStateAdaptersProviderForControllerTargetCoreObject(ICoreObject owner, IFolderCoreObjectChildCollectionObserver collectionObserver, ICoreExtensionFacade coreExtensionFacade)
			: base(owner, collectionObserver, coreExtensionFacade)
		{
		}

		#endregion

		#region Public memeber
		public override IEnumerable<IPropertyAdapter> GetChildPropertyAdapters()
		{
			IEnumerable<IPropertyAdapter> result = null;
			// The linked-object collection is disposable, so the adapters are requested inside the
			// using block, while the collection is still open.
			using ( var folders = m_Owner.GetLinkedObjects (FolderParentData.Folders ))
			{
				IEnumerable<ICoreObject> coreObjects = folders.Cast<ICoreObject>();
				result = GetAdaptersFromChildren( coreObjects, OnlineOwnCompareStatePropertyAdapterName );
			}
			return result;
		}
		#endregion
	}
}
