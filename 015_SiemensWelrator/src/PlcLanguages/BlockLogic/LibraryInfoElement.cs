/*
 * Finds the default data-block name for a code block, first from this element's own per-part
 * settings and otherwise from the elements it derives from. The constructor stores the element
 * node, a part lookup keyed by code block name, and a service that returns other elements by GUID.
 * When the block name is not in the lookup, the method asks each derived element in turn,
 * recursing through the service.
 */
using Siemens.Welrator.Lang.BlockLogic;


namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    internal class LibraryInfoElement : ILibraryInfoElement
    {
        private readonly InternalElementNode m_InternalElementNode;

        /// <summary>
        /// May be null, in which case only the derived elements are searched.
        /// </summary>
        private readonly System.Collections.Generic.IDictionary<string, InternalElementPart> m_PartSpecificaHt;

        private readonly ILibraryContentService m_LibraryContentService;

        public LibraryInfoElement(InternalElementNode internalElementNode, System.Collections.Generic.IDictionary<string, InternalElementPart> partSpecificaHt, ILibraryContentService libraryContentService)
        {
            m_InternalElementNode = internalElementNode;
            m_PartSpecificaHt = partSpecificaHt;
            m_LibraryContentService = libraryContentService;
        }

        public Siemens.Automation.Basics.MultiLanguageString GetDBDefaultName(string s7CodeBlockName)
        {
            // A known block settles the result here, even when that result is null; derived
            // elements are not consulted.
            if ((m_PartSpecificaHt != null) && m_PartSpecificaHt.ContainsKey(s7CodeBlockName))
            {
                // A resource-based name needs all three values to be non-empty: the resource
                // assembly, the resource name and the part's resource ID.
                if ((!string.IsNullOrEmpty(m_InternalElementNode.StringResourceAssembly)
                     && !string.IsNullOrEmpty(m_InternalElementNode.StringResourceName)
                         && !string.IsNullOrEmpty(m_PartSpecificaHt[s7CodeBlockName].DBDefaultNameResID)))
                {
                    Siemens.Automation.Basics.MultiLanguageString res = new Siemens.Automation.Basics.MultiLanguageString(m_PartSpecificaHt[s7CodeBlockName].DBDefaultNameResID, m_InternalElementNode.StringResourceAssembly, m_InternalElementNode.StringResourceName);
                    // The string form is taken before checking validity; if the resource is not
                    // valid, control falls through to use the raw ID.
                    string swResKey = res.ToString();

                    if (res.IsValid)
                    {
                        return (Siemens.Automation.Basics.MultiLanguageString)swResKey;
                    }
                }

                if (string.IsNullOrEmpty(m_PartSpecificaHt[s7CodeBlockName].DBDefaultNameResID))
                {
                    return null;
                }

                // The resource ID itself serves as a literal name.
                return (Siemens.Automation.Basics.MultiLanguageString)m_PartSpecificaHt[s7CodeBlockName].DBDefaultNameResID;
            }
            else
            {
                if (m_InternalElementNode.DerivedFromVersionTypeGuidHt != null)
                {
                    // Keys are tried in the dictionary's order, and the first non-null name wins.
                    foreach (System.Guid derivedFromVersionTypeGuid in m_InternalElementNode.DerivedFromVersionTypeGuidHt.Keys)
                    {
                        ILibraryInfoElement derivedFromInformationElement = m_LibraryContentService.GetLibraryInfoElement(derivedFromVersionTypeGuid);
                        Siemens.Automation.Basics.MultiLanguageString ret = derivedFromInformationElement.GetDBDefaultName(s7CodeBlockName);
                        if (ret != null)
                        {
                            return ret;
                        }
                    }
                }
            }

            // Reached when the block is unknown and no derived element yields a name.
            return null;
        }
    }
}
