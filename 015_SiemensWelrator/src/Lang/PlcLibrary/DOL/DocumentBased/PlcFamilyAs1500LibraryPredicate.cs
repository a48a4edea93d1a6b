using Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryModel;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.LibraryModel;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased
{
    /// <summary>
    /// A <see cref="LibraryPredicate"/> for testing whether a library belongs to the 1500 PLC family.
    /// </summary>
    internal class PlcFamilyAs1500LibraryPredicate : LibraryPredicate
    {
        /// <inheritdoc/>
        public override bool Matches(ILibrary library)
        {
            // A null library is treated as "does not match" rather than throwing, so the predicate
            // can be applied to lists that may contain null entries.
            if (null == library)
            {
                // Returning false leaves null entries out of any 1500-family selection instead of
                // stopping the whole filter.
                return false;
            }

            // Only an exact Family1500 value matches. Every other PlcFamily value, including any
            // default or unset value, gives false.
            return library.PlcFamily == PlcFamily.Family1500;
        }
    }
}
