/*
 * Keeps one multi-language details text per client id for a single comparison result, all starting
 * empty. The indexer setter replaces a client's stored text. Reading the App entry also prefixes a
 * standard text, which is rebuilt from the compare result on every read and never stored. For tag
 * entities that standard text lists each differing property in a fixed order, separated by spaces.
 * Other objects get a not-supported, equal or different message, or for block interfaces a
 * supervision-change message.
 */
using System;
using System.Collections.Generic;

using Siemens.Automation.Basics;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Defines the details texts.
    /// </summary>
    public class DetailsTexts : IDetailsTexts
    {
        #region Members

        /// <summary>
        /// The result of the comparison.
        /// </summary>
        private readonly IECPLCompareResult m_CompareResult;

        /// <summary>
        /// The representation of the details texts (for differences and equalities).
        /// </summary>
        private readonly Dictionary<ClientId, MultiLanguageString> m_DetailsTexts = new Dictionary<ClientId, MultiLanguageString>();

        #endregion Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DetailsTexts" /> class.
        /// </summary>
        /// <param name="compareResult">The compare result.</param>
        public DetailsTexts(IECPLCompareResult compareResult)
        {
            // The result object is only referenced here; it is read again on each App read, so
            // later changes to it show in the standard text.
            this.m_CompareResult = compareResult;
            // Seeding every defined ClientId means the getter cannot fail with a missing key for a
            // defined id. An integer cast to ClientId outside the enum would still throw.
            foreach (ClientId clientId in Enum.GetValues(typeof(ClientId)))
            {
                this.m_DetailsTexts.Add(clientId, (MultiLanguageString) string.Empty);
            }
        }

        #endregion Constructors

        #region Indexer

        /// <summary>
        /// Gets or sets the <see cref="MultiLanguageString"/> with the specified client id.
        /// </summary>
        /// <value>
        /// The <see cref="MultiLanguageString"/>.
        /// </value>
        /// <param name="clientId">The client id.</param>
        /// <returns>
        ///   Multi Language String.
        /// </returns>
        public MultiLanguageString this[ClientId clientId]
        {
            get
            {
                // Only App gets the standard prefix; every other client gets its stored text
                // unchanged.
                if (clientId == ClientId.App)
                {
                    // Computed afresh on each read, so the text tracks the current state of the
                    // compare result.
                    MultiLanguageString standardDetailsText = this.CreateStandardDetailsText();
                    // The whitespace check avoids a leading space when there is no standard text,
                    // for example a tag entity whose compared properties all match.
                    if (!string.IsNullOrWhiteSpace(standardDetailsText.ToString()))
                    {
                        // Example: standard text "A" and stored text "B" give "A B". An empty
                        // stored text still leaves a trailing space after "A".
                        return standardDetailsText + (MultiLanguageString) " " + this.m_DetailsTexts[clientId];
                    }

                    return this.m_DetailsTexts[clientId];
                }

                return this.m_DetailsTexts[clientId];
            }

            set
            {
                this.m_DetailsTexts[clientId] = value;
            }
        }

        #endregion Indexer

        #region Private functions

        /// <summary>
        /// Creates the standard details text.
        /// </summary>
        /// <returns>The multi language string.</returns>
        private MultiLanguageString CreateStandardDetailsText()
        {
            // An unsupported comparison returns before any property result or object type is read.
            if (!this.m_CompareResult.IsSupported)
            {
                return new MultiLanguageString("ComparisonIsNotSupported", "Siemens.Welrator.Lang.BlockLogic", "Siemens.Welrator.PlcLanguages.BlockLogic.MenuService");
            }

            MultiLanguageString details = (MultiLanguageString) string.Empty;
            // Stays true until a property text is appended, so separator spaces go only between
            // items, never before the first.
            bool emptyString = true;
            // Tag entities are itemised whatever IsEqual says. If no compared property is reported
            // as false, the result stays empty and no equal or different message is used.
            if (this.m_CompareResult.CoreObjectType1 == IECPLComparerObjectTypes.TagEntity)
            {
                IPropertyComparisonResults results = this.m_CompareResult.Results;

                bool result;
                // A property that TryGet cannot find counts as not compared. Only a found result
                // of false adds text.
                if (results.TryGet(ComparedProperty.TagType, out result) && !result)
                {
                    emptyString = false;
                    details += new MultiLanguageString("CompareTagType", "Siemens.Welrator.Lang.BlockLogic", "Siemens.Welrator.PlcLanguages.BlockLogic.MenuService");
                }

                if (results.TryGet(ComparedProperty.TagTable, out result) && !result)
                {
                    // Example: if TagType and TagTable both differ, the result is the tag-type
                    // text, a space, then the tag-table text.
                    if (!emptyString)
                    {
                        details += (MultiLanguageString) " ";
                    }

                    emptyString = false;
                    details += new MultiLanguageString("CompareTagTagTable", "Siemens.Welrator.Lang.BlockLogic", "Siemens.Welrator.PlcLanguages.BlockLogic.MenuService");
                }

                if (results.TryGet(ComparedProperty.Datatype, out result) && !result)
                {
                    if (!emptyString)
                    {
                        details += (MultiLanguageString) " ";
                    }

                    emptyString = false;
                    details += new MultiLanguageString("CompareTagDatatype", "Siemens.Welrator.Lang.BlockLogic", "Siemens.Welrator.PlcLanguages.BlockLogic.MenuService");
                }

                if (results.TryGet(ComparedProperty.Value, out result) && !result)
                {
                    if (!emptyString)
                    {
                        details += (MultiLanguageString) " ";
                    }

                    emptyString = false;
                    details += new MultiLanguageString("CompareTagValue", "Siemens.Welrator.Lang.BlockLogic", "Siemens.Welrator.PlcLanguages.BlockLogic.MenuService");
                }

                if (results.TryGet(ComparedProperty.Address, out result) && !result)
                {
                    if (!emptyString)
                    {
                        details += (MultiLanguageString) " ";
                    }

                    emptyString = false;
                    details += new MultiLanguageString("CompareTagAddress", "Siemens.Welrator.Lang.BlockLogic", "Siemens.Welrator.PlcLanguages.BlockLogic.MenuService");
                }

                if (results.TryGet(ComparedProperty.HmiSetting, out result) && !result)
                {
                    if (!emptyString)
                    {
                        details += (MultiLanguageString) " ";
                    }

                    emptyString = false;
                    details += new MultiLanguageString("CompareTagHmiSetting", "Siemens.Welrator.Lang.BlockLogic", "Siemens.Welrator.PlcLanguages.BlockLogic.MenuService");
                }

                // Comment is checked last, so emptyString is not updated after it; nothing later
                // reads the flag.
                if (results.TryGet(ComparedProperty.Comment, out result) && !result)
                {
                    if (!emptyString)
                    {
                        details += (MultiLanguageString) " ";
                    }

                    details += new MultiLanguageString("CompareTagComment", "Siemens.Welrator.Lang.BlockLogic", "Siemens.Welrator.PlcLanguages.BlockLogic.MenuService");
                }
            }
            else
            if (this.m_CompareResult.IsEqual)
            {
                details = new MultiLanguageString("CompareObjectsEqualItems", "Siemens.Welrator.Lang.BlockLogic", "Siemens.Welrator.PlcLanguages.BlockLogic.MenuService");
            }
            else
            {
                // Only a block interface gets the specific supervision text; no other property is
                // inspected here.
                if (this.m_CompareResult.CoreObjectType1 == IECPLComparerObjectTypes.BlockInterface)
                {
                    IPropertyComparisonResults results = this.m_CompareResult.Results;

                    bool result;
                    if (results.TryGet(ComparedProperty.DBSupervision, out result) && !result)
                    {
                        emptyString = false;
                        details += new MultiLanguageString("ID_CHANGE_SUPERVISION", "Siemens.Welrator.Lang.BlockLogic", "Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.Feedback");
                    }
                }

                // The generic difference text is the fallback when nothing specific was appended,
                // such as a block interface with matching supervision or any other object type.
                if (emptyString)
                {
                    details = new MultiLanguageString("CompareObjectsDifferentItems", "Siemens.Welrator.Lang.BlockLogic", "Siemens.Welrator.PlcLanguages.BlockLogic.MenuService");
                }
            }

            return details;
        }

        #endregion Private functions
    }
}
