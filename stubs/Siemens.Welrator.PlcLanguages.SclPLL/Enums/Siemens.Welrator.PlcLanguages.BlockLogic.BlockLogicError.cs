// Stand-in: BlockLogicError of the outside SCL front end / type system; its names are those 016 reads.
namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    public enum BlockLogicError
    {
        BLC_PLL_004349 = 0,
        BLC_PLL_004529 = 1,
        BLC_PLL_005193 = 2,
        BLR_INVALID_CONSTANT_RANGE = 3,
        BLR_R_READ_ONLY_VIOLATION = 4,
        BL_EN_OLD_SYNTAX = 5,
        BL_NO_IMPLICIT_PASSING_OF_REGISTERS = 6,
        BlockLogicAccessInvalid = 7,
        BsclAccessToInternalNotPossible = 8,
        CFBL_A_RIGHT_NOT_RESOLVED_SYMBOL = 9,
        CFBL_SYMBOL_ONLY_IN_LOADMEMORY = 10,
        DATATYPE_IN_ACTUAL_AND_FORMAL_PARAM_DOES_NOT_MATCH = 11,
        FORBIDDEN_CALL_OF_F_BLOCK = 12,
        FORBIDDEN_CALL_OF_NON_F_BLOCK = 13,
        MRDS_CCOMPILER_BAD = 14,
        MRDS_CCOMPILER_FOR_VARIANT = 15,
        MRDS_CCOMPILER_VARIANT_NOT_ACC = 16,
        MRDS_CCOMPILER_WRITTEN = 17,
        MRDS_CCOMPILER_WRITTEN_ACCESS = 18,
        NOT_CHECKED_CALL_OF_NON_F_BLOCK = 19,
        PARAM_MUST_BE_SPECIFIED_CONST = 20,
        Parameter_NoConstant_FunctionCallError = 21,
        Parameter_NonDereferenceableType = 22,
        Parameter_NotFlattenedArray = 23,
        Parameter_PointerConformity = 24,
        SF_UNSUPPORTED_OPER_WITH_EXTENDED_MEMORY = 25,
        STR2_IDENT_NOT_ACCESSIBLE_C2 = 26,
        Variant_InvalidAssign = 27,
    }
}
