/*
 * Compares two tags, or a tag against an online tag description, and records each aspect that
 * differs as false in a result keyed by ComparedProperty. Compare works on two core objects: it
 * checks name and object type first and stops on a mismatch. It then compares data type, value or
 * default value, HMI flags and comments through the IBLTag services, then address parts and the
 * parent table name. CompareOnlineTag builds its own result from the left object's IBLTag and the
 * given IBLTag, comparing most strings without regard to case. Both comment checks ignore a
 * culture where both texts are null or empty.
 */
using System;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Utilities;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.PlcLanguages.Extensions;
using Siemens.Welrator.PlcLanguages.Store;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Automation.ObjectFrame.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal sealed class TagComparer : IECPLComparer
    {
        #region Constructor
        public TagComparer(IHelper helper) : base(helper) {}
        #endregion
        #region Methods

        /// <summary>
        /// Results start with Name set to true, and later steps only write mismatches, as false, so
        /// a property that was never checked has no entry. If either core object is null the method
        /// returns with that single true entry.
        /// </summary>
        internal override void Compare(IECPLCompareResult compareResult)
        {
            compareResult.Results[ComparedProperty.Name] = true;
            if (compareResult.CoreObject1 == null || compareResult.CoreObject2 == null)
                return;

            IAttributeSet coreAttributes1, coreAttributes2;
            GetPairAttributes<ICoreAttributes>(compareResult.CoreObject1, compareResult.CoreObject2, out coreAttributes1, out coreAttributes2);
            // Missing core attributes on either side count as a name mismatch: Name becomes false
            // and no other property is compared.
            if (coreAttributes1 == null || coreAttributes2 == null || ((ICoreAttributes)coreAttributes1).Name != ((ICoreAttributes)coreAttributes2).Name)
            {
                compareResult.Results[ComparedProperty.Name] = false; 
                return;
            }
            // compare types
            if (compareResult.CoreObject1.GetObjectType().Name != compareResult.CoreObject2.GetObjectType().Name)
            {
                // Object types are compared by type name. A mismatch is stored under BlockType and
                // skips every later check, so tag data of different kinds is never compared.
                compareResult.Results[ComparedProperty.BlockType] = false; // Using blocktype for compare types
                return;
            }

            IBLTag BLTag1 = IdentManagerStaticHelper.GetBLTag(compareResult.CoreObject1);
            IBLTag BLTag2 = IdentManagerStaticHelper.GetBLTag(compareResult.CoreObject2);
            // If either tag service is missing, the data type, value, HMI and comment checks are
            // all skipped, and only the address and parent table checks below run. Inside the
            // block the checks form an else-if chain: a different DataTypeName marks DataType
            // false and suppresses the value and HMI comparisons, while comments are compared in
            // every case.
            if (BLTag1 != null && BLTag2 != null)
            {
                // compare TagDT
                if (BLTag1.DataTypeName != BLTag2.DataTypeName)
                    compareResult.Results[ComparedProperty.DataType] = false;
                else if (compareResult.CoreObject1.IsTypeOf(typeof(WelratorConstantTagData)) && compareResult.CoreObject2.IsTypeOf(typeof(WelratorConstantTagData)))
                {
                    // Value is compared only when both objects are constant tags. For any other
                    // pair the DefaultValue difference is written under the same Value key.
                    if (BLTag1.Value != BLTag2.Value)
                        compareResult.Results[ComparedProperty.Value] = false;
                }
                else // not a constant
                {
                    // compare DefaultValue
                    if (BLTag1.DefaultValue != BLTag2.DefaultValue)
                        compareResult.Results[ComparedProperty.Value] = false;

                    // compare HMI properties
                    if (BLTag1.HmiStructureTypeRelevant != BLTag2.HmiStructureTypeRelevant || 
                        BLTag1.HmiReadOnly != BLTag2.HmiReadOnly ||
                        BLTag1.HmiVisible != BLTag2.HmiVisible)
                            compareResult.Results[ComparedProperty.HmiAttributes] = false;
                }
                    // compare comment
                if (!CommentsAreEqual(BLTag1, BLTag2))
                    compareResult.Results[ComparedProperty.Comments] = false;
            }

            // compare TagAdresses
            GetPairAttributes<ITagAddress>(compareResult.CoreObject1, compareResult.CoreObject2, out coreAttributes1, out coreAttributes2);
            // Addresses are compared only when both objects carry ITagAddress attributes; if
            // either lacks them, LogicalAddress gets no entry.
            if (coreAttributes1 != null && coreAttributes2 != null && !CheckIfAddressesAreEqual((ITagAddress) coreAttributes1, (ITagAddress) coreAttributes2))
                compareResult.Results[ComparedProperty.LogicalAddress] = false;

            //Check whether the parent table are the same or not
            if (!compareResult.CoreObject1.GetParent().GetName().Equals(compareResult.CoreObject2.GetParent().GetName(), StringComparison.InvariantCultureIgnoreCase))
                compareResult.Results[ComparedProperty.ParentTable] = false;
        }
        #region Static Methods

        /// <summary>
        /// Builds a fresh result for left against right. A name mismatch, found by exact
        /// comparison, returns at once with Name false. If left has no IBLTag service, the result
        /// holds only Name true.
        /// </summary>
        internal static IECPLCompareResult CompareOnlineTag(ICoreObject left, IBLTag right)
        {
            IECPLCompareResult result = new IECPLCompareResult(left, right);
            result.Results[ComparedProperty.Name] = true;
            if (left.GetName() != right.Name)
            {
                result.Results[ComparedProperty.Name] = false;
                return result;
            }

            IBLTag leftTag = left.GetService<IBLTag>();
            if (null == leftTag)
                return result;

            // The left data type name is normalised before the case-insensitive compare:
            // "LTime_Of_Day" becomes "LTOD", otherwise the resolved DataType's name is used,
            // falling back to DataTypeName when DataType or its name is null. For example, a left
            // "LTime_Of_Day" against a right "ltod" is not a mismatch.
            string dataTypeName = leftTag.DataTypeName == "LTime_Of_Day" ? "LTOD" : leftTag.DataType?.Name ?? leftTag.DataTypeName;
            if (String.Compare(dataTypeName, right.DataTypeName, StringComparison.InvariantCultureIgnoreCase) != 0)
                result.Results[ComparedProperty.DataType] = false;

            // compare Target (signalunits might have different ID and Name, so compare Target explicitly)
            if (String.Compare(leftTag.Target, right.Target, StringComparison.InvariantCultureIgnoreCase) != 0)
            {
                // A different Target is stored under BlockType and ends the comparison, so the
                // parent table, value, address, HMI and comment results are never produced for
                // that pair.
                result.Results[ComparedProperty.BlockType] = false;
                return result;
            }

            if (!leftTag.TagTable.GetName().Equals(right.TagTable.GetName(), StringComparison.InvariantCultureIgnoreCase))
                result.Results[ComparedProperty.ParentTable] = false;

            // An exact match on "WelratorConstantTagData" compares only Value. Every other target
            // compares the logical address and the HMI flags instead.
            if (leftTag.Target == ("WelratorConstantTagData"))
            {
                if (String.Compare(leftTag.Value, right.Value, StringComparison.InvariantCultureIgnoreCase) != 0)
                    result.Results[ComparedProperty.Value] = false;
            }
            else
            {
                // compare LogicalAddress
                if (String.Compare(leftTag.LogicalAddress, right.LogicalAddress, StringComparison.InvariantCultureIgnoreCase) != 0)
                   result.Results[ComparedProperty.LogicalAddress] = false;

                if (leftTag.HmiStructureTypeRelevant != right.HmiStructureTypeRelevant ||
                    leftTag.HmiVisible != right.HmiVisible ||
                    leftTag.HmiReadOnly != right.HmiReadOnly)
                    result.Results[ComparedProperty.HmiAttributes] = false;
            }
            // compare comment
            var hwcnFacade = HwcnMethodFacade.Create(left.GetWorkingContext());
            // Cultures come from the culture list of the left object's target, so only that
            // target's languages are checked.
            var cultureList = hwcnFacade.GetTargetCultureList(left.GetTarget());
            var comment1 = leftTag.CommentObject;
            var comment2 = right.CommentObject;
            foreach (System.Globalization.CultureInfo cultureInfo in cultureList)
            {
                var comment1in = comment1[cultureInfo];
                var comment2in = comment2[cultureInfo];

                // A culture is skipped when both comments are null or empty; otherwise the texts
                // must match exactly. The first mismatch sets Comments false and ends the loop.
                // For example, null against "" is skipped, while "" against "x" is a mismatch.
                if (!String.IsNullOrEmpty(comment1in) || !String.IsNullOrEmpty(comment2in))
                    if (comment1in != comment2in)
                    {
                        result.Results[ComparedProperty.Comments] = false;
                        break;
                    }
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Address modes must match. Parts 1 to 3 are compared as strings with empty treated as
        /// "0", parts 4 to 10 with plain equality, and the chain stops at the first difference.
        /// </summary>
        private bool CheckIfAddressesAreEqual(ITagAddress tagAddress1, ITagAddress tagAddress2)
        {
            return (tagAddress1.AddressMode == tagAddress2.AddressMode &&
                    CheckEqualityAtStringParts(tagAddress1.Part1, tagAddress2.Part1) &&
                    CheckEqualityAtStringParts(tagAddress1.Part2, tagAddress2.Part2) &&
                    CheckEqualityAtStringParts(tagAddress1.Part3, tagAddress2.Part3) &&
                    tagAddress1.Part4 == tagAddress2.Part4 &&
                    tagAddress1.Part5 == tagAddress2.Part5 &&
                    tagAddress1.Part6 == tagAddress2.Part6 &&
                    tagAddress1.Part7 == tagAddress2.Part7 &&
                    tagAddress1.Part8 == tagAddress2.Part8 &&
                    tagAddress1.Part9 == tagAddress2.Part9 &&
                    tagAddress1.Part10 == tagAddress2.Part10);
        }
	


        private static bool CheckEqualityAtStringParts(string string1, string string2)
        {
            // Neccessary for backward compatibility and further shortterm changes. 
            
            // SR Versions contained bugs for the behaviour of the default part string contants,
            // which were for the most part "0" and are for SR 2080 "".
            // This can not be corrected with v14 patches for backwards channel compatibility,
            // so for now this solution is implemented.
        
            if (String.IsNullOrEmpty(string1))
                string1 = "0";

            if (String.IsNullOrEmpty(string2))
                string2 = "0";

            // After the substitution, null, "" and "0" all compare equal. So "" against "0" yields
            // true, while "" against "1" yields false.
            return (string1 == string2);
        }
        #region Private Methods

        /// <summary>
        /// Checks the cultures used in the first tag's context, which differ from the target
        /// culture list used by CompareOnlineTag. It returns false at the first culture where at
        /// least one comment is non-empty and the two texts differ, and returns true when no
        /// cultures are in use.
        /// </summary>
        private static bool CommentsAreEqual(IBLTag tag1, IBLTag tag2)
        {
            var comment1 = tag1.CommentObject;
            var comment2 = tag2.CommentObject;

            var language = tag1.GetCoreObject().Context.GetCultureManager();
            var cultureList = language.GetUsedCultures();
            for (int idx = 0; idx < cultureList.Count; idx++)
            {
                var cultureInfo = cultureList[idx];

                var comment1in = comment1[cultureInfo];
                var comment2in = comment2[cultureInfo];

                if (!String.IsNullOrEmpty(comment1in) || !String.IsNullOrEmpty(comment2in))
                    if (comment2in != comment1in)
                        return false;
            }
            return true;
        }

        #endregion
        #endregion
    }
}
