/*
 * Supplies the document-specific hooks of OnlineOnlyObjectExtensionServiceBase. It creates a
 * documents observer wrapped in a self-updating OnlineOnlyBrowsableCollection, and names the
 * single parent relation and single children relation it serves.
 */
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
  /// <summary>
  /// For browsing accesss on online-only objects, but those relations are not from PlcProgramUDTFolder
  /// </summary>
  /// <remarks>To be used in CFC only</remarks>
  internal class OnlineOnlyDocumentsExtensionService : OnlineOnlyObjectExtensionServiceBase
  {
    protected override IBrowsableCollection GetCurrentOnlineOnlyObjects(IWorkingContext workingContext, ICoreObject controllerTarget,
                                                                        ICoreObject navCoreObj, IBrowsingFilter filter, IBrowsingSorter sorter)
    {
      // The returned collection subscribes to this observer and disposes it when the collection
      // itself is disposed.
      var observer = OnlineOnlyObjectsObserver.CreateForDocuments(workingContext, controllerTarget, navCoreObj);
      // The initial contents are the observer's current online-only objects, narrowed by filter.
      return new OnlineOnlyBrowsableCollection(observer, observer.GetCurrentOnlineOnlyObjects(filter), sorter, filter);
    }

    protected override IEnumerable<string> GetOnlineOnlyParentRelations()
    {
      // A single relation name is returned for parent lookups.
      return new[] { "DocumentBrowsableToParent" };
    }


    #region IGenericBrowserBrowsingHandler implementation


    protected override IEnumerable<string> GetOnlineOnlyChildrenRelations()
    {
      // A single relation name is returned for child lookups.
      return new[] { "PLCDataTypesFolderToDocumentBrowsable" };
    }

    #endregion IGenericBrowserBrowsingHandler implementation
  }
}
