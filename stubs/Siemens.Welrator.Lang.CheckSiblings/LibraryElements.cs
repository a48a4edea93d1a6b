// Stand-in for the sibling block interface model (Siemens.Welrator.Lang.PLInternal.BlockInterface): the library elements a library
// block's interface uses. A block's library interface (linked by its current library interface relation) holds its members; a member of
// a library element's type names the element by its part name and version and is an instance of the element's block in its library.
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Structures;

namespace Siemens.Welrator.Lang.PLInternal.BlockInterface
{
    public partial class InterfaceModelHelper
    {
        /// <summary>The members of an interface (at any depth) whose type is a library element.</summary>
        public static IEnumerable<ICoreObject> EnumerateAllExternals(ICoreObject iface)
        {
            return Below(iface).Where(m => !string.IsNullOrEmpty(m.GetAttributeSet<IInterfaceLibraryData>().PartName)).ToList();
        }

        /// <summary>The library element a member's type names, as the target (a PLC) holds it: its block of that part name and version; null when the target lacks it.</summary>
        public static object GetLibElementFromRoot(ICoreObject objectToCheck, ICoreObject target)
        {
            string partName = objectToCheck.GetAttributeSet<IInterfaceLibraryData>().PartName;
            System.Guid version = objectToCheck.GetAttributeSet<ICoreTypeObjectAttributes>().VersionId;
            return Below(target).FirstOrDefault(b => (b.IsTypeOf(CodeBlockData.FullName) || b.IsTypeOf(UserTypeData.FullName)) && b.GetAttributeSet<ICoreTypeObjectAttributes>().VersionId == version &&
                string.Equals(string.IsNullOrEmpty(b.GetAttributeSet<IGeneralBlockSourceData>().OriginalPartName) ? b.GetName() : b.GetAttributeSet<IGeneralBlockSourceData>().OriginalPartName, partName, System.StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The library elements (their blocks in the library) that a block's library interface uses and that its PLC lacks.</summary>
        public static IEnumerable<ICoreObject> EnumerateDependentLibElementsToCopyToPlc(ICoreObject partInProject)
        {
            ICoreObject iface = partInProject.GetLinkedObject(Siemens.Welrator.PlcLanguages.Utilities.Toolbox.BlockInterfaceBaseData.CurrentLibraryInterface);
            if (iface == null || partInProject.GetTarget() == null) return Enumerable.Empty<ICoreObject>();
            return EnumerateAllExternals(iface).Where(m => GetLibElementFromRoot(m, partInProject.GetTarget()) == null)
                .Select(m => m.GetLinkedObject((object)CoreObject.IsInstanceOf)).Where(e => e != null).Distinct().ToList();
        }

        private static IEnumerable<ICoreObject> Below(ICoreObject parent)
        {
            return ((IEnumerable<ICoreObject>)parent.GetChildren()).SelectMany(c => new[] { c }.Concat(Below(c)));
        }
    }
}
