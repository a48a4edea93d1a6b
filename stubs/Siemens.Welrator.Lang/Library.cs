// Stand-in (part 014): a library as the host's library service holds it: a library root of its kind and master copies, each
// showing the object copied into it (its visible part).
using System;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;

namespace Siemens.Welrator.Lang.Model.OOP
{
    public static class StandInLibrary
    {
        /// <summary>A new library root of the given kind (project library: CoreLibraryRootType.Instance) in its own object store.</summary>
        public static ICoreObject Create(ICoreContext context, string name, object libraryType = null)
        {
            StandInCoreLibAttributes.Register();
            StandInCoreContext.DeclareType(LibraryData.TypeId, typeof(LibraryData));
            StandInCoreContext.DeclareType(LibraryMasterCopyData.TypeId, typeof(LibraryMasterCopyData));
            ICoreObject library = GeneratedCodeHelper.CreateInstance(context, LibraryData.TypeId);
            library.SetName(name);
            ((ICoreLibAttributes)library.GetAttributeSet(typeof(ICoreLibAttributes))).LibraryType = libraryType ?? CoreLibraryRootType.Instance;
            return library;
        }

        /// <summary>A new master copy in the library holding the object made below it, named as that object.</summary>
        public static ICoreObject AddMasterCopy(ICoreObject library, Func<ICoreObject, ICoreObject> createVisiblePart)
        {
            ICoreObject masterCopy = GeneratedCodeHelper.CreateInstance(library.Context, LibraryMasterCopyData.TypeId, library);
            ICoreObject visiblePart = createVisiblePart(masterCopy);
            masterCopy.SetName(visiblePart.GetName());
            ((StandInCoreObject)StandInProxy.TargetOf(masterCopy)).AddLink(CoreLibraryObject.VisibleParts.Id, visiblePart);
            return masterCopy;
        }
    }
}
