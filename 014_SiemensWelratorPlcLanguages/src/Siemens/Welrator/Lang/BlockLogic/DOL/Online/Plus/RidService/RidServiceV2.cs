/*
 * Computes online RIDs with the same 16/16 prefix-and-number layout as RidServiceV1. Its Constants
 * and UDT_BLOCK prefixes differ, it names the fixed global RIDs in GlobalRID, and it can map a RID
 * back to a block class. GetBlockRid prefers the inherited hook result and falls back to building
 * the RID from the block's class and number. ES info and DB substitute RIDs are not overridden
 * here, so they come unchanged from RidServiceV3.
 */
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.BlockHandling.DOL.Services;
using Siemens.Welrator.Lang.BlockInterface.DOL.Services.MemoryLayoutSignature;
using Siemens.Welrator.Lang.BlockInterface.Internal;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Online.RidService;
using Siemens.Welrator.PlcLanguages.Online.RidService.BlockRidStructures;
using Siemens.Welrator.PlcLanguages.Utilities;


using System;

namespace Siemens.Welrator.Lang.BlockLogic.DOL.Online.Plus.RidService
{
  internal class RidServiceV2 : RidServiceV3
  {
    #region Nested Types

    /// <summary>
    /// High-word prefixes; the block number goes into the low word. GetBlockTypeFromRid depends on
    /// these prefixes being distinct.
    /// </summary>
    [Flags]
    public enum BlockRID : uint
    {
      OB_BLOCK = 0x8A320000,
      OB_BLOCK_HW = 0x8A328000,
      DB_BLOCK = 0x8A0E0000,
      Constants = 0x8A110000,
      FB_BLOCK = 0x8A120000,
      FC_BLOCK = 0x8A130000,
      SDT_BLOCK = 0x09FA0000,
      FBT_BLOCK = 0x89FB0000,
      FCT_BLOCK = 0x89FC0000,
      UDT_BLOCK = 0x89FD0000,
      SFC_BLOCK = 0x09fe0000,
      SFB_BLOCK = 0x09ff0000,
      SDB_BLOCK = 0x09580000,
      EDB_BLOCK = 0x8A200000,
      PIPI = 0x8A140000,
      PIPQ = 0x8A150000,
    }

    /// <summary>
    /// Fixed RIDs that GetConfiguredTypeRid returns for the whole-value inputs 80 to 84.
    /// ContainerChanges is not referenced in this class.
    /// </summary>
    public enum GlobalRID : uint
    {
      IArea = 0x90010000,
      QArea = 0x90020000,
      MArea = 0x90030000,
      S7Timer = 0x90050000,
      S7Counter = 0x90060000,
      ContainerChanges = 0x89A00003,

    }
    #endregion Nested Types

    #region Methods

    public override OnlineRid GetBlockRid (ICoreObject coreObject)
    {
      OnlineRid retVal = new OnlineRid (0);

      if (coreObject == null)
        return (retVal);
      retVal = GetBlockRidFromHook (coreObject);

      // A non-zero hook result wins and is returned unchanged. Zero falls through to the
      // block-class lookup.
      if ((uint)retVal == 0u)
      {
        IIECPLObject iecplObject = IecplUtilities.GetIECPLObject (coreObject);

        if (iecplObject == null)
        {
          return (retVal);
        }
        // Get the rid in LanguageBO level
        retVal = GetBlockRidFromCoreObject (coreObject);
      }
      return (retVal);
    }

    /// <summary>
    /// Example: UDT 12 has RID 0x89FD000C. Masking gives UDT_BLOCK, so the result is 0x91000000 |
    /// 12 = 0x9100000C. Other prefixes miss every case and fall through to the whole-value checks
    /// below.
    /// </summary>
    public override OnlineRid GetConfiguredTypeRid (OnlineRid rid)
    {
      //get block number part
      ushort blockNumber = (UInt16)(uint)rid;
      //extract the block type
      uint blockType = (uint)rid & 0xFFFF0000;
      switch (blockType)
      {
        case (uint)BlockRID.OB_BLOCK: return (new OnlineRid (0x95000000u | blockNumber));
        case (uint)BlockRID.OB_BLOCK_HW: return (new OnlineRid (0x95000000u | blockNumber));
        case (uint)BlockRID.DB_BLOCK: return (new OnlineRid (0x92000000u | blockNumber));
        case (uint)BlockRID.FB_BLOCK: return (new OnlineRid (0x93000000u | blockNumber));
        case (uint)BlockRID.FC_BLOCK: return (new OnlineRid (0x94000000u | blockNumber));
        case (uint)BlockRID.SDT_BLOCK: return (new OnlineRid (0x02000000u | blockNumber));
        case (uint)BlockRID.FBT_BLOCK: return (new OnlineRid (0x96000000u | blockNumber));
        case (uint)BlockRID.FCT_BLOCK: return (new OnlineRid (0x96000000u | blockNumber));
        case (uint)BlockRID.UDT_BLOCK: return (new OnlineRid (0x91000000u | blockNumber));
      }
      // Note the order: 83 maps to S7Counter and 84 maps to S7Timer. Values outside 80 to 84
      // return zero.
      switch ((uint)rid)
      {
        case 80: return ((OnlineRid)(uint)GlobalRID.IArea);
        case 81: return ((OnlineRid)(uint)GlobalRID.QArea);
        case 82: return ((OnlineRid)(uint)GlobalRID.MArea);
        case 84: return ((OnlineRid)(uint)GlobalRID.S7Timer);
        case 83: return ((OnlineRid)(uint)GlobalRID.S7Counter);
      };
      return (new OnlineRid (0));
    }

    /// <summary>
    /// Masks off the block number and matches the high word against BlockRID. Example: 0x8A0E0005
    /// gives 0x8A0E0000, which is DB_Block. Any prefix with no case here, including zero, returns
    /// NotLinkable.
    /// </summary>
    public override BlockClass GetBlockTypeFromRid (OnlineRid blockRid)
    {
      var blockClass = BlockClass.NotLinkable;
      switch ((uint)blockRid & 0xFFFF0000)
      {
        case (uint)BlockRID.OB_BLOCK:
          blockClass = BlockClass.OB_Block;
          break;
        case (uint)BlockRID.DB_BLOCK:
          blockClass = BlockClass.DB_Block;
          break;
        case (uint)BlockRID.FB_BLOCK:
          blockClass = BlockClass.FB_Block;
          break;
        case (uint)BlockRID.FC_BLOCK:
          blockClass = BlockClass.FC_Block;
          break;
        case (uint)BlockRID.SDT_BLOCK:
          blockClass = BlockClass.DBAsStructure;
          break;
        case (uint)BlockRID.FBT_BLOCK:
          blockClass = BlockClass.FBType;
          break;
        case (uint)BlockRID.UDT_BLOCK:
          blockClass = BlockClass.UDT;
          break;
        case (uint)BlockRID.SFC_BLOCK:
          blockClass = BlockClass.SFC_Block;
          break;
        case (uint)BlockRID.SFB_BLOCK:
          blockClass = BlockClass.SFB_Block;
          break;
        case (uint)BlockRID.SDB_BLOCK:
          blockClass = BlockClass.XDB;
          break;
      }

      return blockClass;
    }
    /// <summary>
    /// Builds the same prefix-plus-number RID as RidServiceV1, except that the OB subtype is read
    /// through GetCoreSubtype instead of the ICoreAttributes set.
    /// </summary>
    private static OnlineRid GetBlockRidFromCoreObject (ICoreObject coreObject)
    {
      OnlineRid rid = new OnlineRid (0);

      if (coreObject == null)
        return (rid);

      IIECPLObject iecplObject = IecplUtilities.GetIECPLObject (coreObject);

      if (iecplObject != null)
      {
        // Block classes not listed here leave the RID at zero.
        switch (iecplObject.Blocktype)
        {
          case BlockClass.OB_Block:
            {
              rid = new OnlineRid ((uint)BlockRID.OB_BLOCK);
              // if the subtype is Hardware interrupt set the rid
              if (coreObject.GetCoreSubtype() == "OB.HWProcessInterrupt")
              {
                rid = new OnlineRid ((uint)BlockRID.OB_BLOCK_HW);
              }
              break;
            }
          case BlockClass.FB_Block:
            rid = new OnlineRid ((uint)BlockRID.FB_BLOCK);
            break;
          case BlockClass.FC_Block:
            rid = new OnlineRid ((uint)BlockRID.FC_BLOCK);
            break;
          case BlockClass.DB_Block:
            rid = new OnlineRid ((uint)BlockRID.DB_BLOCK);
            break;
          case BlockClass.FBType:
            rid = new OnlineRid ((uint)BlockRID.FBT_BLOCK);
            break;
          case BlockClass.UDT:
            rid = new OnlineRid ((uint)BlockRID.UDT_BLOCK);
            break;
          case BlockClass.SFC_Block:
            rid = new OnlineRid ((uint)BlockRID.SFC_BLOCK);
            break;
          case BlockClass.SFB_Block:
            rid = new OnlineRid ((uint)BlockRID.SFB_BLOCK);
            break;
          case BlockClass.DBAsStructure:
            rid = new OnlineRid ((uint)BlockRID.SDT_BLOCK);
            break;
          case BlockClass.XDB:
            rid = new OnlineRid ((uint)BlockRID.SDB_BLOCK);
            break;
        }

        // Example: DB 5 becomes 0x8A0E0005, which GetBlockTypeFromRid maps back to DB_Block.
        // Unmapped classes stay zero rather than becoming a bare block number.
        if (((uint)rid) != 0)
        {
          // concat block RID with actual block number
          rid = new OnlineRid ((uint)rid | (uint)iecplObject.Number);
        }
      }
      return (rid);
    }

    #endregion Methods
  }
}
