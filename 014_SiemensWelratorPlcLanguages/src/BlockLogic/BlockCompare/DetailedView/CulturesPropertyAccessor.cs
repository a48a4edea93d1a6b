/*
 * Resolves two read-only string properties by name for a target object. A name made of the fixed
 * prefix plus AvailableCultures or SelectedCultures gets a StringPropertyAdapter built on the
 * matching getter, and every other name gives null. Each getter asks Helper.GetCultures for the
 * target's cultures, passing true for available and false for selected, and joins them in LCID
 * order.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using System;
using System.Linq;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
    internal sealed class CulturesPropertyAccessor : IPropertyAdapterAccess
    {
        #region public
        private const string FingerprintAdapterNamePrefix = "PlcLanguages.Globalization.TargetLanguages.";
        /// <summary>
        /// Cached so the indexer can strip the prefix by its length.
        /// </summary>
        private static readonly int AdapterNamePrefixLength = FingerprintAdapterNamePrefix.Length;


        public CulturesPropertyAccessor(ICoreObject target)
        {
            // The target is required because both getters read it.
            if (target == null)
            {
                throw new ArgumentNullException("target", "The parameter must not be NULL!");
            }

            m_Target = target;
            m_Helper = new Helper();
        }

        #endregion public

        #region IPropertyAdapterAccess implementation

        IPropertyAdapter IPropertyAdapterAccess.this[string propertyName]
        {
            get
            {
                if (!propertyName.StartsWith(FingerprintAdapterNamePrefix, StringComparison.InvariantCulture))
                    return null;

                // Example: "PlcLanguages.Globalization.TargetLanguages.SelectedCultures" loses the
                // prefix, leaving "SelectedCultures"; both the prefix and suffix checks are
                // case-sensitive.
                if (propertyName.Remove(0, AdapterNamePrefixLength) == "AvailableCultures")
                {
                    // Passes the method itself, not its result, so the list is built whenever the
                    // adapter invokes it.
                    return new StringPropertyAdapter(propertyName, GetAvailableCultures);
                }
                else if (propertyName.Remove(0, AdapterNamePrefixLength) == "SelectedCultures")
                {
                    return new StringPropertyAdapter(propertyName, GetSelectedCultures);
                }
                else
                    return null;
            }
        }
        #endregion

        #region private

        string GetAvailableCultures()
        {
            var list = m_Helper.GetCultures(m_Target, true);
            // Sorting by LCID gives one order regardless of how GetCultures returns them. The
            // output is each culture's ToString value separated by a comma and space, or an empty
            // string for an empty list.
            return String.Join(", ", (list.OrderBy(a => a.LCID).Select(a => a.ToString())));
        }

        string GetSelectedCultures()
        {
            var list = m_Helper.GetCultures(m_Target, false);
            return String.Join(", ", (list.OrderBy(a => a.LCID).Select(a => a.ToString())));
        }

        private readonly ICoreObject m_Target;
        private Helper m_Helper;

        #endregion
    }
}
