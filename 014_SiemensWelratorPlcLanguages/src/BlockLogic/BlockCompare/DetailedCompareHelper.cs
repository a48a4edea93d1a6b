using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
using Siemens.Welrator.Lang.Compare.UI.DetailedCompare;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.PlcLanguages.Utilities;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>What the compare starters ask of a compared object: protection, block kind and language, library origin.
    /// The answers come from the properties of the object's business-logic block.</summary>
    public partial class DetailedCompareHelper : IDetailedCompareHelper
    {
        internal static IDetailedCompareHelper Instance { get; } = new DetailedCompareHelper();

        private static object BlockProperty(ICoreObject coreObject, string name)
        {
            var block = coreObject == null ? null : IecplUtilitiesFacade.Instance.GetBusinessLogicBlock(coreObject) as IBlock;
            IPropertyContainer properties = block?.GetService<IPropertyContainer>();
            return properties?[name]?.PropertyValue;
        }

        public bool IsKnowHowProtected(ICoreObject coreObject) => BlockProperty(coreObject, "IsKnowHowProtected") is true;

        public bool IsSystemKnowHowProtected(ICoreObject coreObject) => BlockProperty(coreObject, "IsSystemKnowHowProtected") is true;

        /// <summary>Both of one block type (FC, FB, OB...): a block in the project and its counterpart on the PLC device are of two object types.</summary>
        public bool BlockTypesAreMatching(ICoreObject left, ICoreObject right) => left.GetCoreAttributes().Subtype == right.GetCoreAttributes().Subtype;

        public bool BlockLanguagesAreMatching(ICoreObject left, ICoreObject right) => GetBlockLanguage(left) == GetBlockLanguage(right);

        public ProgrammingLanguage GetBlockLanguage(ICoreObject coreObject) => BlockProperty(coreObject, "ProgrammingLanguage") is ProgrammingLanguage language ? language : default(ProgrammingLanguage);

        public bool IsOnlineTagTable(ICoreObject coreObject) => coreObject.GetBrowsableType().TypeName.StartsWith(OnlineEAMTZTagTableData.FullName);

        public bool TargetSupportsOnlineTagTables(ICoreObject coreObject) => coreObject.GetTarget() != null && coreObject.IsOnlineObject();

        public bool AreSameBlockInterface(ICoreObject left, ICoreObject right) => Equals(BlockProperty(left, "InterfaceTimestamp"), BlockProperty(right, "InterfaceTimestamp"));

        public bool IsFromLibrary(ICoreObject coreObject) => ((IIecplFacade)IecplUtilitiesFacade.Instance).IsInsideLibraryEnvironment(coreObject);

        public bool IsSupportedElementFromLibrary(ICoreObject coreObject) => coreObject != null && IecplUtilitiesFacade.Instance.GetBusinessLogicBlock(coreObject) is IBlock;

        /// <summary>
        /// A library type stands for its inner object (the block its default version shows), a library version for the block it
        /// shows; any other object stands for itself.
        /// </summary>
        public ICoreObject GetInnerCoreObjectFromLibraryType(ICoreObject coreObject)
        {
            var helper = new Helper();
            if (coreObject != null && helper.IsLibraryTypeData(coreObject))
                coreObject = helper.GetDefaultVersionOfLibraryType(coreObject);
            return coreObject != null && helper.IsLibraryVersionData(coreObject) ? IecplLibraryTypeHelper.GetMainVisiblePartOfVersionCoreObject(coreObject) : coreObject;
        }
    }
}
