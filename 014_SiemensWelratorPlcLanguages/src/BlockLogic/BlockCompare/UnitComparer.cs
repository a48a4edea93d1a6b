/*
 * Compares two units by running the base comparison and then a fingerprint comparison, and offers
 * a static helper that compares two comment attributes culture by culture.
 */
using System;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.PlcLanguages.FingerprintService;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal class UnitComparer : IECPLComparer
    {
        #region Constructor

        public UnitComparer(IHelper helper) : base(helper) {}

        #endregion
        #region Methods

        internal override void Compare(IECPLCompareResult compareResult)
        {
            base.Compare(compareResult);
            CompareFingerprints(compareResult);
        }

        /// <summary>
        /// An online comparison checks the cultures in the offline target's culture list. An
        /// offline comparison requires both sides to have the same number of cultures, with every
        /// right culture also present on the left. Texts differ only when both are non-empty and
        /// unequal, so "abc" against "" counts as equal while "abc" against "abd" returns false.
        /// </summary>
        internal static bool IsCommentEqual(CoreTextAttribute leftComments, CoreTextAttribute rightComments, ICoreObject offlineTarget, bool isOnlineCompare)
        {
            System.Globalization.CultureInfo[] cultures;

            if (isOnlineCompare)
            {
                var hwcnFacade = HwcnMethodFacade.Create(offlineTarget.GetWorkingContext());
                cultures = hwcnFacade.GetTargetCultureList(offlineTarget).ToArray();
            }
            else
            {
                cultures = leftComments.GetAllCultures().ToArray();

                var otherCultures = rightComments.GetAllCultures();
                // A different culture count returns false before any text is compared.
                if (otherCultures.Length != cultures.Length)
                    return false;

                for (int idx = 0; idx < otherCultures.Length; idx++)
                {
                    var cultureInfo = otherCultures[idx];

                    if (!cultures.Contains(cultureInfo))
                        return false;
                }
            }

            for(int idx2 = 0; idx2 < cultures.Length; idx2++)
            {
                var culture = cultures[idx2];

                var comment1 = leftComments[culture];
                var comment2 = rightComments[culture];
                if (comment1 != comment2)
                {
                    if (!String.IsNullOrEmpty(comment1) && !String.IsNullOrEmpty(comment2))
                        return false;
                }
            }
            return true;
        }
        #endregion
    }
}
