// Stand-in: DataTypeConditions of the outside SCL front end / type system; its names are those 016 reads.
namespace Siemens.Welrator.PlcLanguages.PLInterface
{
    [System.Flags]
    public enum DataTypeConditions : long
    {
        BLOCK = 1L << 0,
        BitInsideArrayOrANYFieldOrNullFunction = 1L << 1,
        BitInsideYFieldOrNullFunction = 1L << 2,
        BitOrAnyFieldOrNullFunction = 1L << 3,
        BitOrYFieldOrNullFunction = 1L << 4,
        COND_ANY_INTEGER = 1L << 5,
        COND_ANY_REAL = 1L << 6,
        COND_EQUAL = 1L << 7,
        DCondPointee = 1L << 8,
        D_PointerComplex = 1L << 9,
        D_SupportedLossyImplicitConversion = 1L << 10,
        InputTypeEqualsOutputtype = 1L << 11,
        NOT_FLATTENED_BLOCK = 1L << 12,
        NO_REAL_CONSTANT = 1L << 13,
        NO_REF_TO_COMP = 1L << 14,
        NO_VARIANT = 1L << 15,
        NoConstant = 1L << 16,
        NoImplicitConversionAtAll = 1L << 17,
        ONLYCHARCONDITION = 1L << 18,
        ONLYWCHARCONDITION = 1L << 19,
        POINTERCONFORMITY = 1L << 20,
        POINTERCONFORMITYELEMENTWISE = 1L << 21,
        POINTERCONFORMITYSYMBOLICASSIGNMENT = 1L << 22,
        READONLY_OR_CONSTANT = 1L << 23,
        UntypedNoneType = 1L << 24,
        VariableOrSpecifiedConstant = 1L << 25,
        no_nstats_no_ntemps = 1L << 26,
        variable_dynamicbounds = 1L << 27,
        variant_notnullenough = 1L << 28,
    }
}
