/*
 * Lists the kinds of objects that compare code groups by. Most kinds have a MasterCopy
 * counterpart. The values are implicit and count up from OB as 0.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    public enum ObjectType
    {
        OB,
        CB,
        Mth,
        FB,
        FC,
        DB,
        TO,
        Udt,
        Tag,
        TagTable,
        Unit,
        ControllerTarget,
        OBMasterCopy,
        CBMasterCopy,
        FBMasterCopy,
        FCMasterCopy,
        DBMasterCopy,
        TOMasterCopy,
        UdtMasterCopy,
        TagTableMasterCopy,
        UnitMasterCopy,
        DocumentMasterCopy,
        Document,
        /// <summary>
        /// Unknown is 23. Inserting a member anywhere earlier shifts every later value.
        /// </summary>
        Unknown
    }
}
