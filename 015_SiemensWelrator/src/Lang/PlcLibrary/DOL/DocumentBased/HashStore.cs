/*
 * Keeps a hash of the system library as a text attribute on the library data object, where
 * HashValidator reads it back. Attach must run before StoreHashValue, because it looks up that
 * object among the core context's root objects.
 */
using InternalLib = Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.PLInternal;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased
{
    internal class HashStore : DlcBase, InternalLib.LibraryModel.IHashStore
    {
        private ICoreObject m_LibraryDataObj;

        protected override void Attach()
        {
            base.Attach();
            ICoreContext coreContext = WorkingContext.DlcManager.Load("Siemens.Automation.ObjectFrame.CoreContext") as ICoreContext;

            // Get the library Data object (attach additional data to the library object)
            m_LibraryDataObj = PLCLibraryUtilities.GetLibraryDataObject(coreContext.RootObjects);
        }

        public void StoreHashValue(byte[] hashValue)
        {
            // BitConverter writes each byte as two upper-case hex digits joined by dashes, so the
            // bytes 0x0A, 0xFF become "0A-FF". HashValidator encodes its hash the same way, and
            // the two strings must match exactly.
            string hashValueBase16Encoded = System.BitConverter.ToString(hashValue);
            m_LibraryDataObj.SetExpandoAttribute("SystemLibraryHash", hashValueBase16Encoded);
        }
    }
}
