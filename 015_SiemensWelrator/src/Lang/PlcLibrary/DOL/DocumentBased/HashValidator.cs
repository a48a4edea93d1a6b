/*
 * Checks a freshly computed library hash against the hex text that HashStore saved under the same
 * attribute name on the library data object. Attach finds that object among the core context's
 * root objects, and it must run before IsEqualToStoredHash. The stored text and the new hash are
 * compared as dash-separated hex strings. A library with no files and no stored hash counts as
 * matching.
 */
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using InternalLib = Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal;
using Siemens.Welrator.PlcLanguages.PLInternal;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased
{
    internal class HashValidator : DlcBase, InternalLib.LibraryModel.IHashValidator
    {
        private ICoreObject m_LibraryDataObj;

        protected override void Attach()
        {
            base.Attach();

            ICoreContext coreContext = WorkingContext.DlcManager.Load("Siemens.Automation.ObjectFrame.CoreContext") as ICoreContext;

            // Get the library Data object (attach additional data to the library object)
            m_LibraryDataObj = PLCLibraryUtilities.GetLibraryDataObject(coreContext.RootObjects);
        }

        public bool IsEqualToStoredHash(byte[] hash, bool libraryContainsFiles)
        {
            string hashValueBase16Encoded = m_LibraryDataObj.GetExpandoAttribute<string>("SystemLibraryHash");
            // A library without files that never had a hash stored passes without any comparison.
            // If the library has files, a missing stored value only matches a null hash.
            if (!libraryContainsFiles && hashValueBase16Encoded == null)
            {
                return true;
            }

            string calculatedHashValue = null;
            // A null hash stays null here, so string.Equals returns true only when no stored value
            // exists either.
            if (hash != null)
            {
                calculatedHashValue = System.BitConverter.ToString(hash);
            }
            // Ordinal comparison of strings in the same format: a stored "0A-FF" and a hash of {
            // 0x0A, 0xFF } give true.
            return string.Equals(calculatedHashValue, hashValueBase16Encoded, System.StringComparison.Ordinal);
        }
    }
}
