/*
 * Chooses the summary-state adapter provider for a core object by testing it in a fixed order:
 * core subtype first, then object type against folder, controller target and base unit, with the
 * first match winning. Each provider gets the owner, a child-collection observer obtained for the
 * owner's context and the shared CoreExtensionFacade instance. Controller targets and base units
 * get the same provider class. Any other object gets null, which callers must handle.
 */
using Siemens.Automation.CommonServices.ActionPackage;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using DomainModel = Siemens.Automation.DomainModel;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
  internal class SummaryStateAdaptersProviderFactory
  {
    // factory for the detection of the appropriate adapter provider for a given controller core object
    public static ISummaryStateAdaptersProvider GetAdaptersProviderForCoreObject(ICoreObject owner)
    {
      // The owner must not be null. The subtype test runs before the type tests, so a tags folder
      // gets its own provider even if its type would also match FolderData.
      if (owner.GetCoreSubtype()
          .Equals("ControllerTagsFolder"))
      {
        return new SummaryStateAdaptersProviderForTagsFolderCoreObject(owner,
                                                                       FolderCoreObjectChildCollectionObserver.ForContext(
                                                                         owner.Context),
                                                                       CoreExtensionFacade.Instance);
      }

      IObjectTypeInfo typeInfo = owner.GetObjectType();
      // IsTypeOf checks the type, so derived folder types are matched here as well.
      if (typeInfo.IsTypeOf(DomainModel.FolderData.FullName))
      {
        return new SummaryStateAdaptersProviderForFolderCoreObject(owner,
                                                                   FolderCoreObjectChildCollectionObserver
                                                                     .ForContext(owner.Context),
                                                                   CoreExtensionFacade.Instance);
      }

      if (typeInfo.IsTypeOf(DomainModel.ControllerTargetData.FullName))
      {
        return new SummaryStateAdaptersProviderForControllerTargetCoreObject(owner,
                                                                             FolderCoreObjectChildCollectionObserver
                                                                               .ForContext(owner.Context),
                                                                             CoreExtensionFacade.Instance);
      }

      // Base units get the same controller target provider as the branch above.
      if (owner.GetObjectType()
               .IsTypeOf(DomainModel.BaseUnitData.FullName))
      {
        return new SummaryStateAdaptersProviderForControllerTargetCoreObject(owner,
                                                                             FolderCoreObjectChildCollectionObserver
                                                                               .ForContext(owner.Context),
                                                                             CoreExtensionFacade.Instance);
      }

      // No matching subtype or type gives no provider.
      return null;
    }
  }
}
