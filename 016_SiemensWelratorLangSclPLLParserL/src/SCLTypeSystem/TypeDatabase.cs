/*
 * Holds a list of SclTypeNode objects and fills, for one node at a time, three lists of target
 * types: ImplicitConversionTypeList, ExtendedModeImplicitConversionTypeList and
 * ExtendedGreenModeImplicitConversionTypeList. CreateImplicitTypeConversionList reads the node's
 * SplType.TypeClass and uses a switch to pick one virtual CreateImplicitTypeConversionListFor...
 * method. It then adds the Type and TypeAddress cases by comparing the SplType itself. Each
 * per-type method only calls Add, with types taken from the CommonTypes property, from static
 * SclTypes members, or from TypeClass2SplType, which asks LegacyIdentInfoTypeTranslator. Those two
 * properties are shared state and must be assigned before any node is processed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem
{
  /// <summary>
  /// Abstract base that cannot be created directly, and its constructor is internal, so only
  /// derived types in this assembly can build one. The conversion table lives in virtual methods,
  /// so a derived database can change the lists for one type class without touching the switch.
  /// CreateImplicitTypeConversionList itself is not virtual, which fixes the method each class maps
  /// to.
  /// </summary>
  abstract class TypeDatabase : ITypeDatabase
  {
    /// <summary>
    /// Left to derived classes. None of the flags, nor the pllInfo argument, is read anywhere in
    /// this base class, so their meaning is set entirely by the override. An override can replace
    /// the whole list through the protected SclTypeList setter.
    /// </summary>
    public abstract void CreateSclTypeList(TargetCpu currentCpu, LanguageLevel currentLanguageLevel, bool isPLC1200V41OrHigher, bool isCodedFBlock, bool isLibMode, bool isFailSafePlc, IPLLInfo pllInfo);

    /// <summary>
    /// Backing list for SclTypeList. It starts empty rather than null, so readers can enumerate it
    /// before CreateSclTypeList has run.
    /// </summary>
    List<SclTypeNode> m_SclTypeList = new List<SclTypeNode>();

    /// <summary>
    /// Created once with the database and never replaced, since TypeNodeCreator has only a getter.
    /// Every caller of the property shares this one instance.
    /// </summary>
    TypeNodeCreator m_TypeNodeCreator = new TypeNodeCreator();

    /// <summary>
    /// Does no setup. CommonTypes, LegacyIdentInfoTypeTranslator and SclTypeSystem stay null until
    /// someone assigns them, so they must be set before CreateImplicitTypeConversionList or
    /// TypeClass2SplType is used.
    /// </summary>
    internal TypeDatabase()
    {
    }

    /// <summary>
    /// Returns the live list, not a copy, so callers that add or remove nodes change the database's
    /// own contents.
    /// </summary>
    public List<SclTypeNode> SclTypeList
    {
      get 
      {
        return m_SclTypeList;
      }
      // Only derived classes can swap in a different list object. Code still holding the reference
      // from an earlier get keeps seeing the old list after a swap.
      protected set
      {
        m_SclTypeList = value;
      }
    }

    public TypeNodeCreator TypeNodeCreator
    {
      get
      {
        return m_TypeNodeCreator;
      }
    }

    /// <summary>
    /// Source of nearly every type added below. If it is null, the first per-type method that runs
    /// throws a NullReferenceException as soon as it reads a member such as CommonTypes.Int.
    /// </summary>
    public ISplCommonTypes CommonTypes { get; set; }

    /// <summary>
    /// Used only through TypeClass2SplType, for classes such as TypeClassLTOD, TypeClassVariant and
    /// TypeClassTimer that are not taken from CommonTypes here. It must be set before any node of
    /// those classes, or of a class that lists them, is processed.
    /// </summary>
    public ILegacyIdentInfoTypeTranslator LegacyIdentInfoTypeTranslator { get; set; }

    /// <summary>
    /// Not read anywhere in this class; it is only stored here for other code to use.
    /// </summary>
    public ISclTypeSystem SclTypeSystem { get; set; }

    /// <summary>
    /// Worked example: a node whose SplType.TypeClass is TypeClassInt is dispatched here. It ends
    /// with base list [Int, DInt, Real] and extended list [Word], and its extended-green list gets
    /// nothing. As in most methods here, the first entry is the node's own type.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForInt(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Int);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.DInt);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Real);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Word);
    }

    /// <summary>
    /// DInt's base list holds only DInt, so unlike the Int case, Int and Real are not base targets.
    /// Time goes into both the extended and the extended-green list. In every method of this class,
    /// each extended-green entry also appears in the same method's extended list, so keep the two
    /// in step when editing either.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForDInt(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.DInt);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.DWord);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Time);
      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.Time);
    }

    /// <summary>
    /// Real accepts only itself. LReal is not listed as a target, and no extended entries are
    /// added.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForReal(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Real);
    }

    /// <summary>
    /// Bool converts only to itself and has no entries in either extended list.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForBool(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Bool);
    }

    /// <summary>
    /// Byte reaches the wider bit strings and the three BCD types in the base list. Bcd8 comes from
    /// the static SclTypes, while Bcd16 and Bcd32 come from CommonTypes. The extended and
    /// extended-green lists receive the same three types: DInt, Int and Char. This method also
    /// serves TypeClassBitAccessByte.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForByte(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Byte);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Word);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.DWord);
      typeNode.ImplicitConversionTypeList.Add(SclTypes.Bcd8);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Bcd16);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Bcd32);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.DInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Int);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Char);
      
      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.DInt);
      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.Int);
      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.Char);
    }

    /// <summary>
    /// Also serves TypeClassBitAccessWord. DInt and Date go into both extended lists, while Int and
    /// Byte are extended-only and are not repeated in the extended-green list.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForWord(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Word);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.DWord);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.DInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Int);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Byte);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Date);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.DInt);
      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.Date);      
    }

    /// <summary>
    /// Also serves TypeClassBitAccessDWord. The extended-green list receives nothing for DWord
    /// nodes, even though five types are listed as extended targets.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForDWord(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.DWord);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.DInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Byte);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Word);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Time);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Time_Of_Day);
    }

    /// <summary>
    /// Time and DInt list each other as extended targets, and DWord also lists Time. Of Time's two
    /// extended targets, only DInt is carried into the extended-green list.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForTime(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Time);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.DInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.DWord);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.DInt);
    }

    /// <summary>
    /// Date lists Word in both extended lists, and the Word method lists Date in both as well, so
    /// the pair converts either way in those modes.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForDate(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Date);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Word);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.Word);
    }

    /// <summary>
    /// Time_Of_Day lists DWord in both extended lists. The DWord method lists Time_Of_Day only in
    /// its extended list, so the reverse direction is missing from extended-green.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForTOD(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Time_Of_Day);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.DWord);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.DWord);
    }

    /// <summary>
    /// Char's base list includes String, so a Char can stand where a String is expected. Byte is
    /// added to both extended lists.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForChar(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Char);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.String);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Byte);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.Byte);
    }

    /// <summary>
    /// String accepts only itself; no method here lists a conversion from String to Char.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForString(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.String);
    }

    /// <summary>
    /// Block_DB and TypeClassBlockDBAny share the same three base entries, in a different order.
    /// The last entry goes through TypeClass2SplType, so LegacyIdentInfoTypeTranslator must already
    /// be set when a Block_DB node is processed.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForBlockDB(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Block_DB);
      typeNode.ImplicitConversionTypeList.Add(SclTypes.Multi_FB);

      typeNode.ImplicitConversionTypeList.Add(TypeClass2SplType(TypeClass.TypeClassBlockDBAny));
    }

    /// <summary>
    /// Called for TypeClassBlockDBAny. Besides the entries it shares with Block_DB, it lists UInt.
    /// The UInt method lists the TypeClassBlockDBAny type in return, so the two reach each other in
    /// the base list.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForDBANY(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(TypeClass2SplType(TypeClass.TypeClassBlockDBAny));
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Block_DB);
      typeNode.ImplicitConversionTypeList.Add(SclTypes.Multi_FB);

      // This is the only non-block type in the lists of any block class.
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.UInt);
    }

    /// <summary>
    /// Block_SDB accepts itself and Multi_FB, but not the TypeClassBlockDBAny type that Block_DB
    /// lists.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForBlockSDB(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Block_SDB);
      typeNode.ImplicitConversionTypeList.Add(SclTypes.Multi_FB);
    }

    /// <summary>
    /// S5Time lists Word in both extended lists. The Word method does not list S5Time, so this
    /// direction holds one way only.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForS5Time(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.S5Time);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Word);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.Word);
    }

    /// <summary>
    /// Date_And_Time accepts only itself. DTL and LDT reach it through their own extended lists,
    /// not the other way round.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForDT(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Date_And_Time);
    }

    /// <summary>
    /// Timer and Counter take their single entry from the type class through TypeClass2SplType
    /// rather than from CommonTypes.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForTimer(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(TypeClass2SplType(TypeClass.TypeClassTimer));
    }

    protected virtual void CreateImplicitTypeConversionListForCounter(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(TypeClass2SplType(TypeClass.TypeClassCounter));
    }

    protected virtual void CreateImplicitTypeConversionListForBlockFC(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Block_FC);
    }

    protected virtual void CreateImplicitTypeConversionListForBlockFB(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Block_FB);
    }

    /// <summary>
    /// An SFC node accepts Block_SFC and Block_FC, and the SFB method below does the same with
    /// Block_SFB and Block_FB. Block_FC and Block_FB accept only their own type, so the reverse
    /// direction is not listed.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForBlockSFC(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Block_SFC);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Block_FC);
    }

    protected virtual void CreateImplicitTypeConversionListForBlockSFB(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Block_SFB);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Block_FB);
    }

    /// <summary>
    /// Any and Pointer each accept only themselves and add no extended entries.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForAny(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Any);
    }

    protected virtual void CreateImplicitTypeConversionListForPointer(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Pointer);
    }

    /// <summary>
    /// SInt has a wide signed base list: every larger signed integer plus Real and LReal. The
    /// unsigned, bit-string and character types appear only in the extended list. Of those, only
    /// Word, DWord and LWord are repeated in the extended-green list, so Byte, Char and the
    /// unsigned types stay extended-only.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForSInt(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.SInt);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Int);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.DInt);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Real);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.LReal);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.LInt);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.USInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.UInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.UDInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.ULInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LWord);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Byte);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Word);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.DWord);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Char);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.WChar);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.Word);
      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.DWord);
      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.LWord);
    }

    /// <summary>
    /// USInt's base list covers the wider unsigned and signed integers plus Real and LReal. Its
    /// extended-green list keeps everything from its extended list except SInt: DWord, Word, Byte,
    /// Char, WChar and LWord.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForUSInt(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.USInt);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.UInt);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.UDInt);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.LInt);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.ULInt);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.LReal);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Real);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.DInt);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Int);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.SInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LWord);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.DWord);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Word);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Byte);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Char);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.WChar);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.DWord);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.Word);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.Byte);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.Char);
      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.WChar);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.LWord);
    }

    /// <summary>
    /// UInt's base list includes DInt and Real, so a UInt reaches them without extended mode, while
    /// Int and SInt are extended-only. The extended-green list keeps DWord, Date, Word and LWord,
    /// but not Byte, USInt or the character types.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForUInt(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.UInt);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.LInt);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.ULInt);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.Real);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.LReal);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.UDInt);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.DInt);
      // This entry, together with the UInt entry in the TypeClassBlockDBAny method, links the two
      // classes both ways. It requires LegacyIdentInfoTypeTranslator to be set even for plain UInt
      // nodes.
      typeNode.ImplicitConversionTypeList.Add(TypeClass2SplType(TypeClass.TypeClassBlockDBAny));

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Int);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.SInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LWord);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.USInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.DWord);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Word);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Byte);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Date);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Char);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.WChar);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.DWord);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.Date);
      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.Word);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.LWord);
    }

    /// <summary>
    /// UDInt's base list is narrower than that of USInt and UInt: Real and DInt move to the
    /// extended list, leaving LReal, LInt and ULInt as the only wider base targets. Real is the one
    /// numeric type kept in the extended-green list, next to DWord and LWord.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForUDInt(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.UDInt);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.LReal);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.LInt);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.ULInt);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Real);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.DInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Int);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.SInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LWord);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.UInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.USInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.DWord);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Word);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Byte);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Time);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Time_Of_Day);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Char);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.WChar);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.Real);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.DWord);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.LWord);
    }

    /// <summary>
    /// LReal converts only to itself in the base list. Every integer type, Real and LWord are
    /// extended-only, and no extended-green entries are added.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForLReal(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.LReal);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Real);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.DInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Int);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.SInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.UDInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.UInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.USInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.ULInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LWord);
    }

    /// <summary>
    /// WChar accepts WString in the base list, as Char accepts String. The extended-green list
    /// keeps every integer type except SInt and USInt, plus LWord, DWord and Word, but not Byte.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForWChar(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.WChar);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.WString);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.DInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Int);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.SInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.ULInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.UDInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.UInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.USInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LWord);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.DWord);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Word);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Byte);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.LInt);
      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.Int);
      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.DInt);
      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.ULInt);
      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.UDInt);
      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.UInt);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.LWord);
      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.DWord);
      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.Word);
    }

    /// <summary>
    /// WString lists WChar as an extended target, while the String method has no matching entry for
    /// Char.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForWString(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.WString);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.WChar);
    }

    /// <summary>
    /// DTL lists only itself in the base list and reaches Date_And_Time in extended mode. LDT lists
    /// DTL in its base list, so the base relation between them runs one way only.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForDTL(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.DTL);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Date_And_Time);
    }

    /// <summary>
    /// Variant and the remote class are resolved through TypeClass2SplType, so both need the
    /// translator to be set.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForVariant(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(TypeClass2SplType(TypeClass.TypeClassVariant));
    }

    protected virtual void CreateImplicitTypeConversionListForRemote(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(TypeClass2SplType(TypeClass.TypeClassAnyRemote));
    }

    /// <summary>
    /// Shared by TypeClassMulti_FB and TypeClassMulti_SFB. A Multi_SFB node therefore gets Multi_FB
    /// first, then its own type, then the type mapped from TypeClassBlockFBAny, then FBTRef.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForMulti_FB(SclTypeNode typeNode)
    {
		    typeNode.ImplicitConversionTypeList.Add(SclTypes.Multi_FB);
		    typeNode.ImplicitConversionTypeList.Add(SclTypes.Multi_SFB);
		    typeNode.ImplicitConversionTypeList.Add(TypeClass2SplType(TypeClass.TypeClassBlockFBAny));
        typeNode.ImplicitConversionTypeList.Add(CommonTypes.FBTRef);
    }

    /// <summary>
    /// Reached after the switch rather than from it. A node gets these entries if its SplType
    /// equals SclTypes.Type or its class is TypeClassType. The entries mix one translated type with
    /// two static SclTypes members.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForType(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(TypeClass2SplType(TypeClass.TypeClassType));
      typeNode.ImplicitConversionTypeList.Add(SclTypes.Type);
      typeNode.ImplicitConversionTypeList.Add(SclTypes.TypeRef);
    }

    /// <summary>
    /// TypeAddress nodes get only TypeRef and do not get their own type.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForTypeAddress(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(SclTypes.TypeRef);
    }

    /// <summary>
    /// ULInt's base list holds only itself. The other integer types, both reals, the bit strings,
    /// LTime, LDT, the TypeClassLTOD type and the character types are all extended-only. The
    /// extended-green list keeps LReal, Real and LWord.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForULInt(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.ULInt);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LReal);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Real);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.DInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Int);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.SInt);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.UDInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.UInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.USInt);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LWord);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.DWord);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Word);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Byte);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LTime);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LDT);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(TypeClass2SplType(TypeClass.TypeClassLTOD));

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Char);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.WChar);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.LReal);
      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.Real);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.LWord);
    }

    /// <summary>
    /// LInt follows the ULInt layout, but its extended-green list keeps Real, LReal and LTime
    /// instead of LWord. LInt and ULInt list each other only as extended targets.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForLInt(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.LInt);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Real);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LReal);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.SInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Int);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.DInt);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.USInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.UInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.UDInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.ULInt);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Byte);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Word);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.DWord);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LWord);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LTime);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LDT);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(TypeClass2SplType(TypeClass.TypeClassLTOD));

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Char);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.WChar);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.Real);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.LReal);
      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.LTime);
    }

    /// <summary>
    /// LWord lists every integer type, LReal, the smaller bit strings, LTime, LDT, the
    /// TypeClassLTOD type and the character types as extended targets. Real is absent, unlike in
    /// the ULInt and LInt methods. The extended-green list keeps only ULInt and LDT.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForLWord(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.LWord);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LReal);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.DInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Int);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.SInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.ULInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.UDInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.UInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.USInt);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.DWord);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Word);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Byte);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LTime);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LDT);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(TypeClass2SplType(TypeClass.TypeClassLTOD));

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Char);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.WChar);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.ULInt);
      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.LDT);
    }

    /// <summary>
    /// LTime lists Time only as an extended target. The Time method does not list LTime at all, so
    /// a conversion from Time to LTime is not recorded here.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForLTime(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.LTime);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.ULInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LWord);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Time);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LDT);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(TypeClass2SplType(TypeClass.TypeClassLTOD));

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.LInt);
    }

    /// <summary>
    /// LDT accepts DTL in the base list and reaches Date_And_Time and LTime in the extended list.
    /// Only LWord is carried into the extended-green list.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForLDT(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.LDT);
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.DTL);

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.ULInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LWord);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LTime);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Date_And_Time);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.LWord);
    }

    /// <summary>
    /// Both TypeClassLTOD entries go through TypeClass2SplType, so the type appears in both the
    /// base and the extended list. Time_Of_Day is extended-only. The extended-green list keeps
    /// LInt, ULInt and LWord.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForLTOD(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(TypeClass2SplType(TypeClass.TypeClassLTOD));

      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.ULInt);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LWord);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(TypeClass2SplType(TypeClass.TypeClassLTOD));
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.LTime);
      typeNode.ExtendedModeImplicitConversionTypeList.Add(CommonTypes.Time_Of_Day);

      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.LInt);
      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.ULInt);
      typeNode.ExtendedGreenModeImplicitConversionTypeList.Add(CommonTypes.LWord);
    }

    /// <summary>
    /// TypeClassAlarmSD maps to DWord only. Unlike nearly every other class, the node's own type is
    /// not added.
    /// </summary>
    protected virtual void CreateImplicitTypeConversionListForAlarmSd(SclTypeNode typeNode)
    {
      typeNode.ImplicitConversionTypeList.Add(CommonTypes.DWord);
    }

    /// <summary>
    /// Entry point for one node. It is protected, so only derived classes call it. It neither
    /// clears nor checks the node's three lists, so new entries follow whatever the lists already
    /// hold. A type class that no case names gets nothing from the switch, but can still receive
    /// entries from the two checks after it.
    /// </summary>
    protected void CreateImplicitTypeConversionList(SclTypeNode typeNode)
    {
      // Reads typeNode.SplType.TypeClass directly. Both typeNode and its SplType must therefore be
      // non-null on entry, or a NullReferenceException is thrown before any list changes.
      switch (typeNode.SplType.TypeClass)
      {
        #region elementary types

      case TypeClass.TypeClassInt:
        CreateImplicitTypeConversionListForInt(typeNode);
        break;

      case TypeClass.TypeClassDInt:
        CreateImplicitTypeConversionListForDInt(typeNode);
        break;

      case TypeClass.TypeClassReal:
        CreateImplicitTypeConversionListForReal(typeNode);
        break;

      case TypeClass.TypeClassBool:
        CreateImplicitTypeConversionListForBool(typeNode);
        break;

      case TypeClass.TypeClassByte:
        CreateImplicitTypeConversionListForByte(typeNode);
        break;

      case TypeClass.TypeClassWord:
        CreateImplicitTypeConversionListForWord(typeNode);
        break;

      case TypeClass.TypeClassDWord:
        CreateImplicitTypeConversionListForDWord(typeNode);
        break;

      case TypeClass.TypeClassS5Time:
        CreateImplicitTypeConversionListForS5Time(typeNode);
        break;
	
      case TypeClass.TypeClassTime:
        CreateImplicitTypeConversionListForTime(typeNode);
        break;
		
      case TypeClass.TypeClassDate:
        CreateImplicitTypeConversionListForDate(typeNode);
        break;			

      case TypeClass.TypeClassTOD:
        CreateImplicitTypeConversionListForTOD(typeNode);
        break;
	
      case TypeClass.TypeClassDT:
        CreateImplicitTypeConversionListForDT(typeNode);
        break;

      case TypeClass.TypeClassChar: 
        CreateImplicitTypeConversionListForChar(typeNode);
        break;

      case TypeClass.TypeClassString:
        CreateImplicitTypeConversionListForString(typeNode);
        break;
      
      case TypeClass.TypeClassTimer:
        CreateImplicitTypeConversionListForTimer(typeNode);
        break;
      
      case TypeClass.TypeClassCounter:
        CreateImplicitTypeConversionListForCounter(typeNode);
        break;
      #endregion elementary types

      #region Block types
      case TypeClass.TypeClassBlockFC:
        CreateImplicitTypeConversionListForBlockFC(typeNode);
        break;
      
      case TypeClass.TypeClassBlockFB:
        CreateImplicitTypeConversionListForBlockFB(typeNode);
        break;
      
      case TypeClass.TypeClassBlockDB:
        CreateImplicitTypeConversionListForBlockDB(typeNode);
        break;
      
      case TypeClass.TypeClassBlockDBAny:
        CreateImplicitTypeConversionListForDBANY(typeNode);
        break;
      
      case TypeClass.TypeClassBlockSFC:
        CreateImplicitTypeConversionListForBlockSFC(typeNode);
        break;
      
      case TypeClass.TypeClassBlockSFB:
        CreateImplicitTypeConversionListForBlockSFB(typeNode);
        break;
      
      case TypeClass.TypeClassBlockSDB:
        CreateImplicitTypeConversionListForBlockSDB(typeNode);
        break;
      #endregion Block types        

      case TypeClass.TypeClassAny:
        CreateImplicitTypeConversionListForAny(typeNode);
        break;
      
      case TypeClass.TypeClassPointer:
        CreateImplicitTypeConversionListForPointer(typeNode);
        break;
      
      // The bit-access variants reuse the plain Byte, Word and DWord methods, so their lists name
      // the plain type, not the bit-access one. For example, a TypeClassBitAccessWord node ends
      // with base list [Word, DWord]. An override of one of those three methods also changes the
      // matching bit-access variant.
      case TypeClass.TypeClassBitAccessByte:
        CreateImplicitTypeConversionListForByte(typeNode);
	  	  break;
	  
      case TypeClass.TypeClassBitAccessWord:
        CreateImplicitTypeConversionListForWord(typeNode);
	  	  break;
	  
      case TypeClass.TypeClassBitAccessDWord:
        CreateImplicitTypeConversionListForDWord(typeNode);
	  	  break;

      case TypeClass.TypeClassSInt:
        CreateImplicitTypeConversionListForSInt(typeNode);
        break;

      case TypeClass.TypeClassUSInt:
        CreateImplicitTypeConversionListForUSInt(typeNode);
        break;

      case TypeClass.TypeClassUInt:
        CreateImplicitTypeConversionListForUInt(typeNode);
        break;

      case TypeClass.TypeClassUDInt:
        CreateImplicitTypeConversionListForUDInt(typeNode);
        break;

      case TypeClass.TypeClassLReal:
        CreateImplicitTypeConversionListForLReal(typeNode);
        break;

      case TypeClass.TypeClassDTL:
        CreateImplicitTypeConversionListForDTL(typeNode);
        break;

      case TypeClass.TypeClassWChar:
        CreateImplicitTypeConversionListForWChar(typeNode);
        break;

      case TypeClass.TypeClassWString:
        CreateImplicitTypeConversionListForWString(typeNode);
        break;

      case TypeClass.TypeClassVariant:
        CreateImplicitTypeConversionListForVariant(typeNode);
        break;

      case TypeClass.TypeClassAnyRemote:
        CreateImplicitTypeConversionListForRemote(typeNode);
        break;

      // Two labels share one method; a Multi_SFB node receives exactly the same entries as a
      // Multi_FB node.
      case TypeClass.TypeClassMulti_FB:
      case TypeClass.TypeClassMulti_SFB:
        CreateImplicitTypeConversionListForMulti_FB(typeNode);
        break;

      case TypeClass.TypeClassULInt:
        CreateImplicitTypeConversionListForULInt(typeNode);
  	  	break;

      case TypeClass.TypeClassLInt:
      	CreateImplicitTypeConversionListForLInt(typeNode);
      	break;

      case TypeClass.TypeClassLWord:
        CreateImplicitTypeConversionListForLWord(typeNode);
	  	  break;
	  
      case TypeClass.TypeClassLTime:
        CreateImplicitTypeConversionListForLTime(typeNode);
  	  	break;

      case TypeClass.TypeClassLDT:
        CreateImplicitTypeConversionListForLDT(typeNode);
  	  	break;
	  
      case TypeClass.TypeClassLTOD:
        CreateImplicitTypeConversionListForLTOD(typeNode);
  	  	break;

      case TypeClass.TypeClassAlarmSD:
        CreateImplicitTypeConversionListForAlarmSd(typeNode);
        break; 
     }

      // This check runs after the switch, so it adds to whatever the switch added rather than
      // replacing it. Because the condition is a single OR, a node that both equals SclTypes.Type
      // and has class TypeClassType still gets the Type entries only once.
      if (typeNode.SplType != null)
      {
        if (typeNode.SplType.Equals(SclTypes.Type) || (typeNode.SplType.TypeClass == TypeClass.TypeClassType))
        {
          CreateImplicitTypeConversionListForType(typeNode);
        }
      }
      
      // Matched by Equals against the static SclTypes.TypeAddress, not by type class. The test is
      // independent of the Type check above, so nothing here stops both from adding entries to one
      // node.
      if ( (typeNode.SplType != null) && (typeNode.SplType.Equals(SclTypes.TypeAddress)))
      {
        CreateImplicitTypeConversionListForTypeAddress (typeNode);
      }
    }
    #region TypeClassSubst
    /// <summary>
    /// Hands the class straight to LegacyIdentInfoTypeTranslator.GetSplTypefromTypeClass, with no
    /// caching or null handling. A null translator throws here, and whatever the translator
    /// returns, including null, is what the caller adds to its list.
    /// </summary>
    protected ISplType TypeClass2SplType(TypeClass typeClass)
    {
      return LegacyIdentInfoTypeTranslator.GetSplTypefromTypeClass(typeClass);
    }
    #endregion TypeClassSubst
  }


}
