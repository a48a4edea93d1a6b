/*
 * Maps a resolved ISplType to a new validator object for assignments whose target has that type,
 * choosing the class from the type's TypeClass in one switch. Each call constructs a new instance
 * and the factory keeps no state, so every caller gets its own object. Types without a dedicated
 * TypeClass case are matched in the default branch by Equals against four SclTypes members, in a
 * fixed order. Anything still unmatched gets UnknownType, so the method never returns null.
 */
using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionPrimary;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;


namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    /// <summary>
    /// The class is sealed and is used only through its static method; it declares no instance
    /// members.
    /// </summary>
    internal sealed class DataTypeFactory
    {
        /// <summary>
        /// dataType must be non-null, because its TypeClass is read before any branch. Every case
        /// assigns objectOfDataType, so the initial null is never returned.
        /// </summary>
        internal static IDataType GetDataTypeObject(ISplType dataType)
        {
            IDataType objectOfDataType = null;
            // The switch keys only on TypeClass, so two types with the same class, such as two
            // different UDTs, get the same validator class. Any distinction between them is left
            // to the validator.
            switch (dataType.TypeClass)
            {
                case TypeClass.Any:
                    {
                        objectOfDataType = new Any();
                        break;
                    }
                case TypeClass.ARef:
                    {
                        objectOfDataType = new ARef();
                        break;
                    }
                  case TypeClass.Array:
                    {
                        objectOfDataType = new Array();
                        break;
                    }
           
                case TypeClass.Bcd8:
                    {
                        objectOfDataType = new Bcd8();
                        break;
                    }
                case TypeClass.Bcd16:
                    {
                        objectOfDataType = new Bcd16();
                        break;
                    }
                case TypeClass.Bcd32:
                    {
                        objectOfDataType = new Bcd32();
                        break;
                    }
                case TypeClass.Bcd64:
                    {
                        objectOfDataType = new Bcd64();
                        break;
                    }
                // The BlockDb validator accepts a target from the parameter section and otherwise
                // compares structures, so DB-typed targets are not checked with Struct's rules.
                case TypeClass.BlockDb:
                    {
                        objectOfDataType = new BlockDB();
                        break;
                    }
                // The BlockFb and BlockFc validators run the same base check and then the same
                // shared FB/FC check, so these two cases behave alike.
                case TypeClass.BlockFb:
                    {
                        objectOfDataType = new BlockFB();
                        break;
                    }
                case TypeClass.BlockFc:
                    {
                        objectOfDataType = new BlockFC();
                        break;
                    }
                // The BlockOb validator rejects every assignment, and it reports an error only
                // when its base check fails.
                case TypeClass.BlockOb:
                    {
                        objectOfDataType = new BlockOB();
                        break;
                    }
                // The BlockSdb, BlockSfb and BlockSfc validators all delegate to one shared check
                // after the base check.
                case TypeClass.BlockSdb:
                    {
                        objectOfDataType = new BlockSDB();
                        break;
                    }
                case TypeClass.BlockSfb:
                    {
                        objectOfDataType = new BlockSFB();
                        break;
                    }
                case TypeClass.BlockSfc:
                    {
                        objectOfDataType = new BlockSFC();
                        break;
                    }
                // BlockUdt and Struct targets use the same StructUDTSemantics path for struct-like
                // sources.
                case TypeClass.BlockUdt:
                    {
                        objectOfDataType = new BlockUDT();
                        break;
                    }
                case TypeClass.Bool:
                    {
                        objectOfDataType = new Bool();
                        break;
                    }
                case TypeClass.Byte:
                    {
                        objectOfDataType = new Byte();
                        break;
                    }
                // Char here is this namespace's Char validator, not System.Char, because C#
                // searches the enclosing namespace before the using directives. The same holds for
                // String and Type below.
                case TypeClass.Char:
                    {
                        objectOfDataType = new Char();
                        break;
                    }
                case TypeClass.WChar:
                    {
                        objectOfDataType = new WChar();
                        break;
                    }
                case TypeClass.Counter:
                    {
                        objectOfDataType = new Counter();
                        break;
                    }
                // The Date, TOD and Time validators expose an equivalent integer type through
                // ISpecialType: UInt, UDInt and DInt respectively.
                case TypeClass.Date:
                    {
                        objectOfDataType = new Date();
                        break;
                    }
                case TypeClass.DInt:
                    {
                        objectOfDataType = new DInt();
                        break;
                    }
                case TypeClass.Dt:
                    {
                        objectOfDataType = new DT();
                        break;
                    }
                case TypeClass.DTL:
                    {
                        objectOfDataType = new DTL();
                        break;
                    }
                case TypeClass.DWord:
                    {
                        objectOfDataType = new DWord();
                        break;
                    }
                case TypeClass.Int:
                    {
                        objectOfDataType = new Int();
                        break;
                    }
                case TypeClass.LDT:
                    {
                        objectOfDataType = new LDT();
                        break;
                    }
                case TypeClass.LInt:
                    {
                        objectOfDataType = new LInt();
                        break;
                    }
                case TypeClass.LReal:
                    {
                        objectOfDataType = new LReal();
                        break;
                    }
                case TypeClass.LTime:
                    {
                        objectOfDataType = new LTime();
                        break;
                    }
                case TypeClass.LTOD:
                    {
                        objectOfDataType = new LTOD();
                        break;
                    }
                case TypeClass.LWord:
                    {
                        objectOfDataType = new LWord();
                        break;
                    }
                // MultiFb and MultiSfb validators both end in FBTRefSemantics. Only MultiFb
                // accepts an identifier whose first child is SSI_STATEMENT_SC without running it.
                case TypeClass.MultiFb:
                    {
                        objectOfDataType = new MultiFB();
                        break;
                    }
                case TypeClass.MultiSfb:
                    {
                        objectOfDataType = new MultiSFB();
                        break;
                    }
                case TypeClass.Pointer:
                    {
                        objectOfDataType = new Pointer();
                        break;
                    }
                case TypeClass.Real:
                    {
                        objectOfDataType = new Real();
                        break;
                    }
               case TypeClass.Remote:
                    {
                        objectOfDataType = new Remote();
                        break;
                    }
                case TypeClass.S5Time:
                    {
                        objectOfDataType = new S5Time();
                        break;
                    }
                case TypeClass.SInt:
                    {
                        objectOfDataType = new SInt();
                        break;
                    }
               
                // The String validator runs AnyStringCategoryToAnyStringCategorySemantics. For
                // String or Char sources, it skips a second report when a string-to-string error
                // was already reported.
                case TypeClass.String:
                    {
                        objectOfDataType = new String();
                        break;
                    }
                case TypeClass.WString:
                    {
                        objectOfDataType = new WString();
                        break;
                    }
                case TypeClass.Struct:
                    {
                        objectOfDataType = new Struct();
                        break;
                    }
                case TypeClass.Time:
                    {
                        objectOfDataType = new Time();
                        break;
                    }
                case TypeClass.Timer:
                    {
                        objectOfDataType = new Timer();
                        break;
                    }
                case TypeClass.TOD:
                    {
                        objectOfDataType = new TOD();
                        break;
                    }
                // Classes such as UDInt, UInt, USInt, SInt, DWord, LReal and Word map to
                // ElementaryTypes subclasses with no members of their own, so they use only the
                // inherited checks.
                case TypeClass.UDInt:
                    {
                        objectOfDataType = new UDInt();
                        break;
                    }
                case TypeClass.UInt:
                    {
                        objectOfDataType = new UInt();
                        break;
                    }
                case TypeClass.ULInt:
                    {
                        objectOfDataType = new ULInt();
                        break;
                    }
                case TypeClass.USInt:
                    {
                        objectOfDataType = new USInt();
                        break;
                    }
                   case TypeClass.Variant:
                    {
                        objectOfDataType = new Variant();
                        break;
                    }
                case TypeClass.Word:
                    {
                        objectOfDataType = new Word();
                        break;
                    }
                // VaRef declares no members and uses the ParameterTypes checks.
                case TypeClass.VaRef:
                    {
                        objectOfDataType = new VaRef();
                        break;
                    }
                   case TypeClass.FbTRef:
                    {
                        objectOfDataType = new FBTRef();
                        break;
                    }
                // The Reference validator always returns true from IsValid and signals a mismatch
                // only by reporting an error.
                case TypeClass.Reference:
                    {
                        objectOfDataType = new Reference(); 
                        break;
                    }
                // This branch is reached only for type classes with no case above. The Equals
                // checks run in order and the first match wins, so a type equal to
                // SclTypes.TypeRef never reaches the later tests.
                default:
                    {
                        if (dataType.Equals(SclTypes.TypeRef))
                        {
                            objectOfDataType = new TypeRef();
                        }
                        else if (dataType.Equals(SclTypes.TypeAddress))
                        {
                            objectOfDataType = new TypeAddress();
                        }
                        else if (dataType.Equals(SclTypes.Type))
                        {
                            objectOfDataType = new Type();
                        }
                        else if (dataType.Equals(SclTypes.VariantRef))
                        {
                            // VariantRef is the only one of the four SclTypes matches with its own
                            // IsValid. TypeRef, TypeAddress and Type, like UnknownType, inherit
                            // the ParameterTypes checks unchanged.
                            objectOfDataType = new VariantRef();
                        }
                        else
                        {
                            // This is the fallback for every unrecognised type, so callers always
                            // get an object whose IsValid they can call.
                            objectOfDataType = new UnknownType();
                        }
                        break;
                    }
            }

            return objectOfDataType;
        }
    }
}
