/*
 * Computes online RIDs for blocks in the older layout, where the upper 16 bits pick the block kind
 * from BlockRID and the lower 16 bits hold the block number. GetBlockRid tries the inherited hook
 * lookup first. Only when that returns zero does it build a RID from the block's class and number.
 * GetConfiguredTypeRid rewrites such a RID into a type RID that keeps the same number. Members not
 * overridden here, including the non-legacy ES info RIDs, come from RidServiceV3.
 */
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.BlockHandling.DOL.Services;
using Siemens.Welrator.Lang.BlockInterface.DOL.Services.MemoryLayoutSignature;
using Siemens.Welrator.Lang.BlockInterface.Internal;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Online.RidService;
using Siemens.Welrator.PlcLanguages.Online.RidService.BlockRidStructures;
using Siemens.Welrator.PlcLanguages.Utilities;


using System;

namespace Siemens.Welrator.Lang.BlockLogic.DOL.Online.Plus.RidService
{
  internal class RidServiceV1 : RidServiceV3
  {
    #region Nested Types

    /// <summary>
    /// Each value is a high-word prefix, and the block number is ORed into the low word. Constants
    /// and UDT_BLOCK differ from the values in RidServiceV2's enum.
    /// </summary>
    [Flags]
    public enum BlockRID : uint
    {
      OB_BLOCK = 0x8A320000,
      OB_BLOCK_HW = 0x8A328000,
      DB_BLOCK = 0x8A0E0000,
      Constants = 0x90B10000,
      FB_BLOCK = 0x8A120000,
      FC_BLOCK = 0x8A130000,
      SDT_BLOCK = 0x09FA0000,
      FBT_BLOCK = 0x89FB0000,
      FCT_BLOCK = 0x89FC0000,
      UDT_BLOCK = 0x8F5C0000,
      SFC_BLOCK = 0x09fe0000,
      SFB_BLOCK = 0x09ff0000,
      SDB_BLOCK = 0x09580000,
      EDB_BLOCK = 0x8A200000,
      PIPI = 0x8A140000,
      PIPQ = 0x8A150000,
    }

    #endregion Nested Types

    #region Methods

    public override OnlineRid GetBlockRid (ICoreObject coreObject)
    {
      OnlineRid retVal = new OnlineRid (0);

      if (coreObject == null)
        return (retVal);
      retVal = GetBlockRidFromHook (coreObject);

      // Zero means the hook produced no RID. A non-zero hook result is returned as it is, without
      // looking at the block class.
      if ((uint)retVal == 0u)
      {
        IIECPLObject iecplObject = IecplUtilities.GetIECPLObject (coreObject);

        // Objects with no IECPL block behind them keep the zero RID.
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
    /// Example: FB 7 has RID 0x8A120007. Masking gives 0x8A120000, which matches FB_BLOCK, so the
    /// result is 0x93000000 | 7 = 0x93000007. OB and OB_BLOCK_HW share one target prefix, and so do
    /// FBT and FCT.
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
      // Inputs 80 to 84 have a zero high word, so they match no case above. Here they are compared
      // as whole values and mapped to fixed RIDs, the same values RidServiceV2 names in GlobalRID.
      // Any other input yields zero.
      switch ((uint)rid)
      {
        case 80: return ((OnlineRid)0x90010000u);
        case 81: return ((OnlineRid)0x90020000u);
        case 82: return ((OnlineRid)0x90030000u);
        case 84: return ((OnlineRid)0x90050000u);
        case 83: return ((OnlineRid)0x90060000u);
      };
      return (new OnlineRid (0));
    }

    public override OnlineRid GetEsInfoRid (EsSourceInfoShape esSourceInfoShape)
    {
      switch (esSourceInfoShape)
      {
        case EsSourceInfoShape.EsLegacySource:
          // This fixed value equals BlockRID.Constants with 1 in the low word.
          return new OnlineRid (0x90B10001u);

        case EsSourceInfoShape.EsFBPsVarSource:
        case EsSourceInfoShape.EsFBPsParamSource:
          return base.GetEsInfoRid (esSourceInfoShape);
      }

      // Reached for any shape other than the three handled above.
      throw new ArgumentOutOfRangeException ("esSourceInfoShape");
    }

    /// <summary>
    /// The signature stays 0 and the RID stays zero when no substitute object is found or the
    /// object is a TRef.
    /// </summary>
    public override OnlineRid GetDbSubstituteRid (ICoreObject coreObject, out ulong signature)
    {
      OnlineRid retVal = new OnlineRid (0);
      signature = 0;
      var dbSubstituteObject = GetDbSubstituteObject (coreObject);
      if (dbSubstituteObject!=null && dbSubstituteObject.IsTRef==false)
      {//get DB number and create DBsubstitute RID
        IIECPLObject iecplObject = (IIECPLObject)((IIecplBusinessLogicFacade)IecplUtilitiesFacade.Instance).GetBusinessLogicBlock (dbSubstituteObject);

        // A substitute without a business-logic block throws instead of returning a zero RID.
        if (iecplObject == null)
        {// Unexpected situation! Should never happen!
          throw new InvalidOperationException ("The object does not provide access to the BlockLogicBL!");
        }
        retVal = CreateDbSubstituteRid (coreObject, dbSubstituteObject);
        // The structure signature is read only after a non-zero RID has been created, so a zero
        // RID always comes with signature 0.
        if ((uint)retVal != 0)
        {
          signature = SignatureFacade.Instance.GetStructureSignature (dbSubstituteObject);
        }
      }
      return (retVal);
    }

    public override BlockClass GetBlockTypeFromRid (OnlineRid blockRid)
    {
      // In this layout every RID maps to NotLinkable, unlike RidServiceV2, which decodes the
      // prefix.
      return BlockClass.NotLinkable;
    }

    private static OnlineRid GetBlockRidFromCoreObject (ICoreObject coreObject)
    {
      OnlineRid rid = new OnlineRid (0);

      if (coreObject == null)
        return (rid);
      // This may be null; the null-conditional check below then leaves an OB as plain OB_BLOCK.
      ICoreAttributes coreAttributes = coreObject.GetAttributeSet (typeof (ICoreAttributes), false) as ICoreAttributes;

      IIECPLObject iecplObject = IecplUtilities.GetIECPLObject (coreObject);

      if (iecplObject != null)
      {
        // Block classes not listed here, such as other type classes, leave the RID at zero.
        switch (iecplObject.Blocktype)
        {
          case BlockClass.OB_Block:
            {
              rid = new OnlineRid ((uint)BlockRID.OB_BLOCK);
              // if the subtype is Hardware interrupt set the rid
              if (coreAttributes?.Subtype == "OB.HWProcessInterrupt")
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

        // Example: FC number 3 becomes 0x8A130000 | 3 = 0x8A130003. The zero check keeps unmapped
        // classes at zero instead of turning them into a bare block number.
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
