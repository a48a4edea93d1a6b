// Stand-in: helper types of the outside SCL front end (conversions, message tables, symbol internals) that part 016 calls.
using System;
using System.Linq;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.PlcLanguages.SclPLL
{
    /// <summary>A parser message: its symbolic code is its name.</summary>
    public sealed partial class SclParserMessage
    {
        public SclParserMessage(string code) { ErrorCodeSymbol = code; }
        public string ErrorCodeSymbol { get; }
    }

    public static partial class SclParserMsg
    {
        public static readonly SclParserMessage SP_NOT_FOUND = new SclParserMessage("SP_NOT_FOUND");
        public static readonly SclParserMessage S_ILLEGAL_PARAMETER_VALUE = new SclParserMessage("S_ILLEGAL_PARAMETER_VALUE");
        public static readonly SclParserMessage S_ILLEGAL_SYMBOL = new SclParserMessage("S_ILLEGAL_SYMBOL");
        public static readonly SclParserMessage S_INVALID_QUALIFIER = new SclParserMessage("S_INVALID_QUALIFIER");
        public static readonly SclParserMessage S_INVALID_SFB_INPUTPARAM_PROPERTY = new SclParserMessage("S_INVALID_SFB_INPUTPARAM_PROPERTY");
        public static readonly SclParserMessage S_INVALID_SFB_PROPERTY = new SclParserMessage("S_INVALID_SFB_PROPERTY");
        public static readonly SclParserMessage S_SFB_INVALID_TEMP = new SclParserMessage("S_SFB_INVALID_TEMP");
    }

    public static partial class DataAndError
    {
        public const string Syntax_Error_NaturNumberDimensions = "Syntax_Error_NaturNumberDimensions";
    }

    public sealed partial class MessageInfo
    {
        public BlockLogicError MessageId { get; set; }
        public int MessageNumber { get; set; }
    }

    public static partial class MessageId_Hash
    {
        public static MessageInfo GetMessageInfo(BlockLogicError id) => new MessageInfo { MessageId = id, MessageNumber = (int)id };
    }

    public enum SCL_EXTENDED_SYNTAXINFOTYPE
    {
        ConstIni = 100000,
    }

    public static partial class SYMTP
    {
        /// <summary>The syntax kind a constant gets when its type is invalid.</summary>
        public const SCL_SYNTAXINFOTYPE SIINVALIDTYPE = SCL_SYNTAXINFOTYPE.UNDEFINED;
    }

    public enum ParameterArea
    {
        None = 0,
        Memory = 1,
    }

    public enum DeclarationSection
    {
        InVar = 0,
    }

    public sealed partial class MLCFeatureToggles
    {
        public static MLCFeatureToggles Instance { get; } = new MLCFeatureToggles();
        /// <summary>Multilingual comments are on.</summary>
        public bool IsON { get; set; } = true;
    }

    /// <summary>Conversions between the type system's types and the front end's data types.</summary>
    public static partial class ConversionHelper
    {
        public static DataType TypeClass2DataType(TypeClass typeClass, bool strict)
        {
            DataType result;
            return Enum.TryParse(typeClass.ToString(), true, out result) ? result : default(DataType);
        }

        public static DataType IecplType2DataTypeInternal(ISplType type, bool strict)
        {
            var specific = type as ISclSpecificType;
            if (specific != null) return specific.DataType;
            return type == null ? default(DataType) : TypeClass2DataType(type.TypeClass, strict);
        }

        public static IIdentDimensionV2[] IecplArrayDimensionsToIdentDimensionV2(SplArrayDimension[] dimensions, ISplType elementType)
        {
            return dimensions?.Select(d => (IIdentDimensionV2)new IdentDimension(d.LowerBound, d.UpperBound)).ToArray();
        }
    }

    public sealed partial class IdentDimension : IIdentDimensionV2
    {
        public IdentDimension(int low, int high) { LowBound = low; HighBound = high; }
        public int LowBound { get; }
        public int HighBound { get; }
    }

    public static partial class IecplTypeHelper
    {
        public static int GetStringLengthOfStringOrArrayOfString(ISplType type)
        {
            var array = type as ISplArrayType;
            if (array != null) return GetStringLengthOfArrayElement(array);
            return (type as ISplStringType)?.Length ?? -1;
        }

        public static int GetStringLengthOfArrayElement(ISplArrayType type)
        {
            return (type?.ElementType as ISplStringType)?.Length ?? -1;
        }
    }

    public static partial class LegacyIdentInfoPropertyTranslations
    {
        public static DataType TranslateElementType(ISymbol symbol)
        {
            var array = symbol?.TypeInfo?.Type as ISplArrayType;
            return ConversionHelper.IecplType2DataTypeInternal(array != null ? array.ElementType : symbol?.TypeInfo?.Type, false);
        }
    }

    public partial interface ISplStringType : ISplType
    {
        int Length { get; }
    }

    public partial interface ISplReferenceType : ISplType
    {
        ISplType ReferencedType { get; }
    }

    public partial interface ISplSwType : ISplType
    {
        uint Rid { get; }
    }

    public partial interface ISclInstructionType : ISplType
    {
    }
}

namespace Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2
{
    public partial interface ISymbolInternal : ISymbol
    {
        object DataSource { get; }
    }

    public partial interface IParentSymbolDataSource
    {
        ISymbol ParentSymbol { get; }
    }

    public partial interface IIdentDataSource
    {
        object Ident { get; }
    }

    public partial interface IInterfaceAccess
    {
    }

    public partial interface ITreeOperand
    {
        string Name { get; }
    }

    public partial interface IWelratorStorageExtended : IIdent
    {
        ParameterArea AccessedArea { get; }
    }

    public partial class IdentInfoFromIecplType
    {
    }
}
