using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.Compare.UI.DetailedCompare;
using Siemens.Welrator.PlcLanguages.Utilities;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>The compare helper as the compare starters ask it: what kind of object a compared object is, whether a root is
    /// online and whether its PLC is supported (the block compare's own helper answers).</summary>
    public partial class CompareHelperFacade
    {
        internal static ICompareHelperFacade Instance { get; } = new Helper();
    }

    /// <summary>
    /// Decides whether "start detailed compare" is enabled for a pair of objects: both of one kind that the detailed compare
    /// editors show (tags folders, tag tables, data types, named value type documents, data blocks, classes, methods, code
    /// blocks), code blocks and classes unprotected, code blocks of one type and language; library objects stand for the
    /// element they hold; an online right side only on a PLC the compare supports.
    /// </summary>
    public partial class DetailedCompareEnabledStateChecker
    {
        private readonly ICompareHelperFacade m_CompareHelper;
        private readonly IDetailedCompareHelper m_DetailedCompareHelper;
        private readonly IIecplFacade m_IecplFacade;

        internal DetailedCompareEnabledStateChecker(ICompareHelperFacade compareHelper, IDetailedCompareHelper detailedCompareHelper, IIecplFacade iecplFacade)
        {
            m_CompareHelper = compareHelper;
            m_DetailedCompareHelper = detailedCompareHelper;
            m_IecplFacade = iecplFacade;
        }

        public bool ShouldBeEnabled(ICoreObject left, ICoreObject right, IBrowsable rightRoot)
        {
            left = ElementToCompare(left);
            right = ElementToCompare(right);
            if (left == null || right == null)
            {
                return false;
            }
            if (rightRoot != null && m_CompareHelper.IsOnline(rightRoot) && m_CompareHelper.HasUnsupportedStatus(rightRoot))
            {
                return false;
            }
            // Technological objects are compared by their properties only.
            if (m_CompareHelper.IsTechnologicalObject(left) || m_CompareHelper.IsTechnologicalObject(right))
            {
                return false;
            }
            if (m_CompareHelper.IsTagsFolder(left) || m_CompareHelper.IsTagsFolder(right))
            {
                return m_CompareHelper.IsTagsFolder(left) && m_CompareHelper.IsTagsFolder(right);
            }
            if (m_CompareHelper.IsTagTable(left) || m_CompareHelper.IsTagTable(right))
            {
                return m_CompareHelper.IsTagTable(left) && m_CompareHelper.IsTagTable(right)
                    && (!m_DetailedCompareHelper.IsOnlineTagTable(right) || m_DetailedCompareHelper.TargetSupportsOnlineTagTables(right));
            }
            if (m_CompareHelper.IsUdt(left) || m_CompareHelper.IsUdt(right))
            {
                return m_CompareHelper.IsUdt(left) && m_CompareHelper.IsUdt(right);
            }
            if (m_CompareHelper.IsNamedValueTypeDocument(left) || m_CompareHelper.IsNamedValueTypeDocument(right))
            {
                return m_CompareHelper.IsNamedValueTypeDocument(left) && m_CompareHelper.IsNamedValueTypeDocument(right);
            }
            // Protected data blocks still show their data.
            if (m_CompareHelper.IsDataBlockData(left) || m_CompareHelper.IsDataBlockData(right))
            {
                return m_CompareHelper.IsDataBlockData(left) && m_CompareHelper.IsDataBlockData(right);
            }
            if (m_CompareHelper.IsClassData(left) || m_CompareHelper.IsClassData(right))
            {
                return m_CompareHelper.IsClassData(left) && m_CompareHelper.IsClassData(right) && !IsProtected(left) && !IsProtected(right);
            }
            bool methods = m_CompareHelper.IsMethodData(left) && m_CompareHelper.IsMethodData(right);
            bool codeBlocks = m_CompareHelper.IsCodeBlockData(left) && m_CompareHelper.IsCodeBlockData(right);
            return (methods || codeBlocks && m_DetailedCompareHelper.BlockTypesAreMatching(left, right))
                && !IsProtected(left) && !IsProtected(right)
                && m_DetailedCompareHelper.BlockLanguagesAreMatching(left, right);
        }

        /// <summary>A library object stands for the element it holds; null when the compare does not support that element.</summary>
        private ICoreObject ElementToCompare(ICoreObject coreObject)
        {
            if (coreObject == null || !m_IecplFacade.IsInsideLibraryEnvironment(coreObject))
            {
                return coreObject;
            }
            ICoreObject element = m_DetailedCompareHelper.GetInnerCoreObjectFromLibraryType(coreObject);
            return element != null && m_DetailedCompareHelper.IsSupportedElementFromLibrary(element) ? element : null;
        }

        private bool IsProtected(ICoreObject coreObject)
        {
            return m_DetailedCompareHelper.IsKnowHowProtected(coreObject) || m_DetailedCompareHelper.IsSystemKnowHowProtected(coreObject);
        }
    }
}
