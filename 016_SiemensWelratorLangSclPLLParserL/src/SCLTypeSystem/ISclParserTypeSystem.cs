using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes;

using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem
{
    #region EXPORTED INTERFACE

    /// <summary>
    /// All the methods will be exposed by SCLParser for SCLTypeSystem
    /// </summary>
    public interface ISclParserTypeSystem
    {
        #region Methods & Properties related to TypeSet

        /// <summary>
        /// Property for ITypeDatabase from Type System Library.
        /// </summary>
        ITypeDatabase TypeDataBaseObj { get; }

        #endregion

        #region Methods & Properties related to SCL Type Set (ISclTypeSet)

        /// <summary>
        /// Checks and sets the semantics for both binary expression operands
        /// </summary>
        bool SetTypeForBothBinaryExpressionOperands(ISemanticManager semanticManager, ISCLExpression exprNode, ISCLExpression leftExpressionOperand, ISCLExpression rightExpressionOperand, bool throwError, Operation currentOperation);

        /// <summary>
        /// Checks and sets the semantics for known expression operands
        /// </summary>
        bool SetTypeForSingleBinaryExpressionOperand(ISemanticManager semanticManager, ISCLExpression parentExpression, ISCLExpression knownExpressionOperand, ISCLExpression unknownExpressionOperand, Operation typeOfOperation);

        /// <summary>
        /// Checks and sets the semantics for right-side expression in assignment
        /// </summary>
        bool SetTypeForRightExprOfAssignment(ISemanticManager semanticManager, ISplType leftType, ISCLExpression expressionOperand, bool isExplicitRangeCheckRequired, double minValue, double maxValue, bool isConsiderLeftType);

        /// <summary>
        /// BCD assignment. The constant is also passed as text alongside the min/max range.
        /// </summary>
        bool SetTypeForRightExprOfAssignmentForBCD(ISemanticManager semanticManager, ISplType leftType, ISCLExpression expressionOperand,
                                                                                       bool isExplicitRangeCheckRequired, string constValue, double minValue, double maxValue);


        /// <summary>
        /// Full overload. isBCD selects BCD handling, and isReportError controls whether a failed
        /// check is reported.
        /// </summary>
        bool SetTypeForRightExprOfAssignment(ISemanticManager semanticManager, ISplType leftType, ISCLExpression expressionOperand,
                                               bool isExplicitRangeCheckRequired = false, bool isBCD = false, string constValue = null, double minValue = 0, double maxValue = 0, bool isReportError = true, bool isConsiderLeftType = false);

        /// <summary>
        /// SetAnyIntTypeBasedOnRange
        /// </summary>
        bool SetAnyIntTypeBasedOnRange(ISemanticManager semanticManager, ISCLExpression expression);

        /// <summary>
        /// SetSignedIntTypeBasedOnRange
        /// </summary>
        bool SetSignedIntTypeBasedOnRange(ISemanticManager semanticManager, ISCLExpression expression);

        /// <summary>
        /// Unsigned counterpart of SetSignedIntTypeBasedOnRange.
        /// </summary>
        bool SetUnsignedIntTypeBasedOnRange(ISemanticManager semanticManager, ISCLExpression expression);

        /// <summary>
        /// Case-statement variant. knownType supplies the type the expression must fit.
        /// </summary>
        bool SetUnsignedIntTypeBasedOnRangeForStatementCase(ISemanticManager semanticManager, ISCLExpression expression, ISplType knownType);

        bool SetSignedIntTypeBasedOnRangeForStatementCase(ISemanticManager semanticManager, ISCLExpression expression, ISplType knownType);
        /// <summary>
        /// SetBitTypeBasedOnRange
        /// </summary>
        bool SetBitTypeBasedOnRange(ISemanticManager semanticManager, ISCLExpression expression);

        /// <summary>
        /// SetTypeforUnaryNode to all unary nodes of constant.
        /// </summary>
        bool SetTypeforUnaryNode(ISemanticManager semanticManager, ISCLNode constNode, ISplType maxType, ISCLExpression expression);

        /// <summary>
        /// SetTypeForConditionalExpression
        /// </summary>
        bool SetTypeForConditionalExpression(ISemanticManager semanticManager, ISCLExpression expression);

        /// <summary>
        /// SetTypeForConditionalExpressionOfForStatement
        /// </summary>
        bool SetTypeForConditionalExpressionOfForStatement(ISemanticManager semanticManager, SclTypeNode leftTypeNode, ISCLExpression expressionOperand);

        /// <summary>
        /// Sets the presedence and proper type Info for selection expression of a case statement
        /// </summary>
        bool SetTypeForSelectionExpressionOfCaseStatement(ISemanticManager semanticManager, ISCLExpression selectionExpression);

        /// <summary>
        /// Sets the proper type Info for value expression of a case list element of a case statement
        /// </summary>
        bool SetTypeForValueExpressionOfCaseStatement(ISemanticManager semanticManager, ISplType selectionExpressionType, ISCLExpression expression);

        /// <summary>
        /// Assigns type to child and then to parent expressions of a constant expression.
        /// </summary>
        void SetTypeForChildAndItsParentsOfConstExpression(ISemanticManager semanticManager, ISplType type, ISCLExpression child, ISCLExpression parent, ISCLNode constNode);

        void SetSiTypeOfPrimcConstant(ISCLNode constNode, ISplType type);

        /// <summary>
        /// Overloads resolve a type node by syntax-info type, by name or by ISplType.
        /// </summary>
        SclTypeNode GetSclTypeNode(SCL_SYNTAXINFOTYPE siType);
        /// <summary>
        /// TypeCategories is a flag set, so a combined value may be passed as the category.
        /// </summary>
        List<SclTypeNode> GetSclTypeNodes(TypeCategories typeCategory);
        List<SclTypeNode> GetSclTypeNodesOfAnyNum();

        /// <summary>
        /// Checks value range of string and accordingly type is assigned to respective constant expression node.
        /// </summary>
        ISplType GetResultantTypeBasedOnValueRange(string value, List<SclTypeNode> typeList, ISCLNode constNode, ParserInterfaceCallType checkSemantic);

        /// <summary>
        /// Computes the common type for the range passed in the method
        /// </summary>
        ISplType GetResultantTypeBasedOnValueRange(string value1, string value2, string value3, List<SclTypeNode> typeList, ParserInterfaceCallType checkSemantic);

        /// <summary>
        /// Picks a type from sigendTypeList by size in bytes or bits, depending on the
        /// implementation.
        /// </summary>
        ISplType GetCompatibleSignedIntType(uint size, List<SclTypeNode> sigendTypeList);

        /// <summary>
        /// Returns the Type for the constant based on the SyntaxInfo Type
        /// </summary>
        ISplType GetConstantType(SCL_SYNTAXINFOTYPE constSyntaxInfoType);

        /// <summary>
        /// Both ref nodes are outputs, filled with the matching formal and actual parameter types.
        /// </summary>
        bool GetSuitableFormalAndActualParametersType(ISemanticManager semanticManager, ISplType[] formalParaTypes, ISCLExpression actualParamExpr, ref SclTypeNode formalParaTypeNode, ref SclTypeNode actualParaTypeNode);

        /// <summary>
        /// This methods checks whether the implicit conversion for an assignment is possible or no.
        /// </summary>
        bool IsImplicitTypeConversionPossibleForAssignmentOperation(ISplType destinationType, ISplType destinationExtendedType, ISplType sourceType, ISplType sourceElementType, ISplType sourceExtendedType, AssignmentType assignmentType, TypeConversionMode currentTypeConversionMode, bool isNotSupportedLossyImplicitConversion = false, ISymbol formalSymbol = null);

        /// <summary>
        /// This methods checks whether the implicit conversion for an assignment is possible or no
        /// </summary>
        bool IsImplicitTypeConversionPossibleForAssignmentOperation(ISymbol leftSymbol, ISymbol rightSymbol, ISplType destinationType, ISplType sourceType, AssignmentType assignmentType, TypeConversionMode currentTypeConversionMode, bool isNotSupportedLossyImplicitConversion = false, ISymbol formalSymbol = null);

        /// <summary>
        /// This methods checks whether the implicit conversion is possible or no.
        /// </summary>
        bool IsImplicitTypeConversionPossible(ISplType destinationType, ISplType destinationExtendedType,
            ISplType sourceType, ISplType sourceElementType, ISplType sourceExtendedType, TypeConversionMode currentTypeConversionMode);

        /// <summary>
        /// This methods checks if unary Plus operator is invalid for a category or not
        /// </summary>
        bool IsValidTypeForUnaryPlusOperator(SclTypeNode typeNode, TypeConversionMode currentTypeConversionMode);

        /// <summary>
        /// This methods checks if unary minus operator is valid for a category or not
        /// </summary>
        bool IsValidTypeForUnaryMinusOperator(SclTypeNode typeNode);

        /// <summary>
        /// Takes the same arguments as InitializeTypeSystem.
        /// </summary>
        void InitializeTypeDataBaseObject(TargetCpu currentCpu, LanguageLevel currentLanguageLevel, bool isPLC1200V41OrHigher, bool isCodedFBlock, bool isLibMode, bool isFailSafePlc, IPLLInfo pllInfo);

        /// <summary>
        /// Node-based form of the check. The lossy-conversion flag, the formal symbol and the
        /// instance types are optional and default to false or null.
        /// </summary>
        bool IsImplicitTypeConversionPossible(SclTypeNode destinationTypeNode, ISplType destinationExtendedType, SclTypeNode sourceTypeNode, ISplType sourceElementType, ISplType sourceExtendedType, TypeConversionMode currentTypeConversionMode, bool isNotSupportedLossyImplicitConversion = false, ISymbol formalSymbol = null, ISclInstanceType sourceInstaneType = null, ISclInstanceType destInstaneType = null);

        /// <summary>
        /// The assignment type is passed so that extended conversions can be allowed for some
        /// assignment kinds.
        /// </summary>
        bool IsImplicitOrExtendedConversionPossible(SclTypeNode destinationTypeNode, SclTypeNode sourceTypeNode, AssignmentType assignmentType);

        bool SpecificSematicsForS5TimeAssignment(SclTypeNode sourceTypeNode, SclTypeNode destinationTypeNode);

        /// <summary>
        /// The counts of unary plus and minus signs applied to the constant affect whether it is
        /// valid for the type.
        /// </summary>
        bool IsValidBitNumConstantForType(SclTypeNode leftTypeNode, uint unaryPlusCount, uint unaryMinusCount);

        /// <summary>
        /// Must run before the lookup methods that depend on the type database.
        /// </summary>
        void InitializeTypeSystem(TargetCpu currentCpu, LanguageLevel currentLanguageLevel, bool isPLC1200V41OrHigher, bool isCodedFBlock, bool isLibMode, bool isFailSafePlc, IPLLInfo pllInfo);

        SclTypeNode GetSclTypeNode(string typeName);
        SclTypeNode GetSclTypeNode(ISplType type);

        /// <summary>
        /// Decides from the category, with the expression available for context.
        /// </summary>
        bool IsUnaryPlusOrMinusInvalidForCurrentType(TypeCategories typeCategory, ISCLExpression expression);

        /// <summary>
        /// Converts DataType values to type nodes. The list and array overloads are equivalent.
        /// </summary>
        List<SclTypeNode> GetSclTypeNodeListFromDataTypeList(List<DataType> dataTypeList);
        List<SclTypeNode> GetSclTypeNodeListFromDataTypeArray(DataType[] dataTypeArray);

        /// <summary>
        /// Looks up a type node by its category and size.
        /// </summary>
        SclTypeNode GetDataTypeBasedOnTypeCategoryAndSize(TypeCategories typeCategory, uint size);

        #endregion
    }

    #endregion EXPORTED INTERFACE

    /// <summary>
    /// Enum for the operation priority while setting type to the expression operands
    /// Arithmetic > Logical > Comparison
    /// </summary>
    public enum Operation
    {
        /// <summary>
        /// Arithmetic is value 0, so a default or uninitialised Operation reads as Arithmetic. The
        /// declared order matches the priority order given in the summary.
        /// </summary>
        Arithmetic,

        Logical,

        /// <summary>
        /// Comparison is the highest numeric value and the lowest priority. Adding a member between
        /// existing ones shifts the numbers of the members after it.
        /// </summary>
        Comparison,

        None = Arithmetic
    }

    /// <summary>
    /// OperationType repeats the three Operation members in the same order and adds Assignment and
    /// None. Values 0 to 2 of the two enums therefore match by name.
    /// </summary>
    public enum OperationType
    {
        Arithmetic,

        Logical,

        Comparison,

        Assignment,

        /// <summary>
        /// None is last (value 4) rather than zero, so default(OperationType) is Arithmetic, not
        /// None.
        /// </summary>
        None
    }

    /// <summary>
    /// Ranks are ordered by magnitude, and the gaps of 1000 leave room for new classes between
    /// existing ones.
    /// </summary>
    public enum TypeClassConversionRank
    {
        /// <summary>
        /// None is 0 and ranks below AnyBit, which is 1.
        /// </summary>
        None = 0,
        AnyBit = 1,
        /// <summary>
        /// AnyByteAlignedString and AnyWordAlignedString share 1000, so the two compare equal.
        /// ToString or Enum.GetName on that value may yield either name.
        /// </summary>
        AnyByteAlignedString = 1000,
        AnyWordAlignedString = 1000,
        AnyUnsignedInt = 2000,
        AnySignedInt = 3000,
        AnyDuration = 4000,
        AnyTod = 5000,
        AnyReal = 6000,
        AnyDateWithoutTime = 7000,
        AnyDateAndTime = 8000
    }
    /// <summary>
    /// Each member except None is a distinct power of two, so categories can be ORed into a set and
    /// tested with bitwise AND.
    /// </summary>
    [Flags]
    public enum TypeCategories : long
    {
        /// <summary>
        /// With a value of 0, HasFlag(None) is true for every value and (x &amp; None) is always
        /// zero. Test for it with equality instead.
        /// </summary>
        None = 0,                            // 0
        AnySignedInt = 1,                   // 1
        AnyUnsignedInt = 2,
        AnyInt = 4,
        AnyReal = 8,
        AnyNum = 16,
        AnyNumericTime = 32,
        AnyBcdTime = 64,
        AnyDuration = 128,
        AnyTod = 256,
        AnyTime = 512,
        AnyMagnitude = 1024,
        AnyBit = 2048,
        AnyByteAlignedString = 4096,
        AnyWordAlignedString = 8192,
        AnyString = 16384,
        AnyDateWithoutTime = 32768,
        AnyDateAndTime = 65536,
        AnyDate = 131072,
        AnyElementary = 262144,
        AnyDerived = 524288,
        AnyParameter = 1048576,
        AnyVariantType = 2097152,
        AnyVariantWithoutType = 4194304,
        AnyVariantHandling = 8388608,
        AnyNullPointer = 16777216,
        AnyInstance = 33554432,
        AnyVaref = 67108864,
        AnyFbtRef = 134217728,
        AnyRef = 268435456,
        /// <summary>
        /// Any is bit 29. The long base type leaves bits 30 to 62 free for further categories; an
        /// int base would allow only one more positive bit.
        /// </summary>
        Any = 536870912,
    }

    /// <summary>
    /// Which operand of a binary expression has the known type
    /// </summary>
    public enum KnownTypeOperand
    {
        /// <summary>
        /// Left is value 0, so default(KnownTypeOperand) means the left operand.
        /// </summary>
        Left,

        Right
    }
}
