/*
 * Internal contract for uncompressing byte arrays and rebuilding sparse-array text; both
 * operations are selected by a DictTypes value.
 */
using Siemens.Welrator.PlcLanguages.PLInterface;

namespace Siemens.Welrator.Lang.BlockLogic.DOL.Online
{
    internal interface IIFRManagerOnlineInternal
    {
        byte[] UncompressByteArray(DictTypes type, byte[] arrayToUncompress);

        string RecreateSparseArrayIFR(Automation.OMSPlus.Managed.Value refData, DictTypes type, uint key = 1);
    }
}
