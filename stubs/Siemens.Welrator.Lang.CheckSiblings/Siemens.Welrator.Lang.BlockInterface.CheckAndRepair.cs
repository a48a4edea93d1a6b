// Stand-in for the sibling block-interface logic (Siemens.Welrator.Lang.BlockInterface.CheckAndRepair): the declaration (interface) of a block, loaded from its business logic; its check and repair engine is not rebuilt (see Siemens.Welrator.PlcLanguages.Utilities.WrapperException.CheckAndRepair).
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Lang.BlockInterface.CheckAndRepair
{
    public partial class Utilities
    {
        /// <summary>The declaration of the object's block interface; null when the object has no block business logic to load it from.</summary>
        public static IDeclaration GetDeclaration(ICoreObject coreObj)
        {
            return coreObj.GetBusinessLogicBlock() == null ? null : new StandInDeclaration(coreObj);
        }
    }

    /// <summary>A loaded block interface declaration: the object it declares and the working context it lives in.</summary>
    public sealed class StandInDeclaration : IDeclaration, Siemens.Welrator.Lang.Portal.BusinessLogic.IDeclarationStorage
    {
        public StandInDeclaration(ICoreObject coreObject) { CoreObject = coreObject; WorkingContext = coreObject.GetWorkingContext(); IsLoaded = true; }

        public dynamic CoreObject { get; set; }
        public dynamic WorkingContext { get; set; }
        public bool IsLoaded { get; private set; }

        /// <summary>The stand-in keeps no XML parts apart from the object, so there is nothing left to write.</summary>
        public void FlushDirtyXmlParts() { }

        public void UnloadDeclaration(bool discardChanges, bool notify) { IsLoaded = false; }
    }
}

namespace Siemens.Welrator.Lang.BlockInterface
{
    /// <summary>The declaration (interface) of a block.</summary>
    public partial interface IDeclaration
    {
        void FlushDirtyXmlParts();
        void UnloadDeclaration(bool arg0, bool arg1);
    }
}
