// Stand-in for the sibling block interface model (Siemens.Welrator.Lang.PLInternal.BlockInterface): a library block's interface root part (the version data of its interface:
// when it was modified, the PLC families and compiler it is for), held by the block.
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Intl
{
    public partial class InterfaceVersionRootData
    {
        public const string FullName = "Siemens.Welrator.PlcLanguages.BlockLogic.Intl.InterfaceVersionRootData";
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3111);
    }
}

namespace Siemens.Welrator.Lang.PLInternal.BlockInterface
{
    public partial class InterfaceModelHelper
    {
        /// <summary>The interface root part a library block holds (none for a block without one).</summary>
        private static ICoreObject LibraryRootPartOf(ICoreObject part)
        {
            if (part == null) return null;
            return ((IEnumerable<ICoreObject>)part.GetChildren()).FirstOrDefault(c => c.IsTypeOf(Siemens.Welrator.PlcLanguages.BlockLogic.Intl.InterfaceVersionRootData.FullName));
        }
    }
}

namespace Siemens.Welrator.Lang.Model.Structures
{
    public partial interface IInterfaceLibraryData
    {
        /// <summary>The compiler the library block's interface is for.</summary>
        string Compiler { get; set; }
    }
}
