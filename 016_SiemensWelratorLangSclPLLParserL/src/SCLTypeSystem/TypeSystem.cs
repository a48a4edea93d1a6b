using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Constant;
using Siemens.Welrator.PlcLanguages.SclPLL;
using sclTreeConst = Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using sclTypeSystem = Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using symbolHandling = Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem
{
    /// <summary>
    /// This class describes types in SCL
    /// </summary>
    public sealed class TypeSystem : ISclParserTypeSystem
    {
        /// <summary>
        /// Object for Type database
        /// </summary>
        private ITypeDatabase m_TypeDataBaseObject;
        /// <summary>
        /// For Error handling
        /// </summary>
        private ISemanticError m_ErrorHandler;
        /// <summary>
        /// Stores the interface instance with which the ITypeDatabase object will be constructed.
        /// </summary>
        private sclTypeSystem.ISclTypeSystem m_SclTypeSystem;
        /// <summary>
        /// The legacy->new identinfo->type translator.
        /// </summary>
        private symbolHandling.ILegacyIdentInfoTypeTranslator m_LegacyIdentInfoTypeTranslator = null;

        /// <summary>
        /// This constructor will initialize Data Object and Error Handler
        /// </summary>
        /// <param name="errorHandler">Error Handler Object</param>
        /// <param name="currentCpu">current PLC's CPU model</param>
        /// <param name="currentLanguageLevel">Language</param>
        /// <param name="isPLC1200V41OrHigher">CPU version PLC1200 >4.5</param>
        /// <param name="isCodedFBlock">PrevCodedFBlock flag for Position type</param>
        /// <param name="isLibMode">WT or ST mode</param>
        /// <param name="isFailSafePlc">CPU model Fail Safe property</param>
        /// <param name="pllInfo">ExtendedTypeList is the Types directly accessible in SCL after loading plcType</param>
        internal TypeSystem(ISemanticError errorHandler, TargetCpu currentCpu, LanguageLevel currentLanguageLevel,
            bool isPLC1200V41OrHigher, bool isCodedFBlock, bool isLibMode, bool isFailSafePlc, IPLLInfo pllInfo)
        {
            // The translator and the type database must both be set before any typing method runs.
            // InitializeTypeDataBaseObject goes through TypeDataBaseObj, so the database is
            // created first.
            this.m_SclTypeSystem = pllInfo.TypeSystem;
            this.m_LegacyIdentInfoTypeTranslator = pllInfo.LegacyIdentInfoTypeTranslator;
            m_TypeDataBaseObject = TypeDataBaseFactory.CreateTypeDataBaseObject(currentCpu);
            InitializeTypeDataBaseObject(currentCpu, currentLanguageLevel, isPLC1200V41OrHigher,
                isCodedFBlock, isLibMode, isFailSafePlc, pllInfo);
            // The error handler is stored last, after the type list is built. Only this
            // constructor sets it.
            m_ErrorHandler = errorHandler;
        }

        /// <summary>
        /// Instances built here have no error handler, so only methods that never report errors
        /// should be used on them.
        /// </summary>
        internal TypeSystem(TargetCpu currentCpu, LanguageLevel currentLanguageLevel,
            bool isPLC1200V41OrHigher, bool isCodedFBlock, bool isLibMode, bool isFailSafePlc, IPLLInfo pllInfo)
        {
            this.m_SclTypeSystem = pllInfo.TypeSystem;
            this.m_LegacyIdentInfoTypeTranslator = pllInfo.LegacyIdentInfoTypeTranslator;
            m_TypeDataBaseObject = TypeDataBaseFactory.CreateTypeDataBaseObject(currentCpu);
            InitializeTypeDataBaseObject(currentCpu, currentLanguageLevel, isPLC1200V41OrHigher,
                isCodedFBlock, isLibMode, isFailSafePlc, pllInfo);
        }

        /// <summary>
        /// Property for Type Database Object
        /// </summary>
        public ITypeDatabase TypeDataBaseObj
        {
            get
            {
                return m_TypeDataBaseObject;
            }
        }

        /// <summary>
        /// SetTypeForBothBinaryExpressionOperands is used to assign type to expression
        /// </summary>
        /// <param name="semanticManager">SemanticManager which contains the iSemanticErrorObject</param>
        /// <param name="exprNode">output Parameter for type assignment</param>
        /// <param name="leftExpressionOperand">Left side expression of binary exp</param>
        /// <param name="rightExpressionOperand">Right side expression of binary exp</param>
        /// <param name="throwError">bool : Boolean, to set throw error flag</param>
        /// <param name="currentOperation">Whether logical or arithmeic operation</param>
        /// <returns>Type Known or unknown</returns>
        public bool SetTypeForBothBinaryExpressionOperands(ISemanticManager semanticManager, ISCLExpression exprNode,
            ISCLExpression leftExpressionOperand, ISCLExpression rightExpressionOperand, bool throwError,
            Operation currentOperation)
        {
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            // Types literal operands on both sides of a binary expression when neither side has a
            // known type. Both sides must be bare constants, optionally behind unary operators.
            bool retVal = false;

            bool leftTypeAssignForConst = false;
            bool rightTypeAssignForConst = false;

            ISCLExpression leftPrimExprNode = null;
            ISCLExpression rightPrimExprNode = null;

            uint leftUnaryPlusCount = 0;
            uint leftUnaryMinusCount = 0;

            uint rightUnaryPlusCount = 0;
            uint rightUnaryMinusCount = 0;

            // Below function checks the left PrimExpr
            leftPrimExprNode = GetUnknownTypedExprPrimcNode(leftExpressionOperand,
               ref leftUnaryMinusCount, ref leftUnaryPlusCount);
            rightPrimExprNode = GetUnknownTypedExprPrimcNode(rightExpressionOperand,
               ref rightUnaryMinusCount, ref rightUnaryPlusCount);

            // Left or Right both branch can not be not known.
            // One Of them has to be known or both branch can be known
            if (leftPrimExprNode == null || rightPrimExprNode == null)
            {
                return retVal = false;
            }

            ISCLNode leftPrimConst = leftPrimExprNode.FirstChild;
            ISCLNode rightPrimConst = rightPrimExprNode.FirstChild;

            // This function is for counting the unary operators count
            GetUnknownTypedConstValue(leftPrimConst,
               ref leftUnaryMinusCount, ref leftUnaryPlusCount);
            GetUnknownTypedConstValue(rightPrimConst,
               ref rightUnaryMinusCount, ref rightUnaryPlusCount);

            ISplType[] compatibleArray = new ISplType[1];
            // Comparison and untyped operations check the literals against the widest arithmetic
            // type. Logical operations use the widest logical type. Any other operation leaves the
            // slot null.
            if (currentOperation == Operation.None || currentOperation == Operation.Comparison)
            {
                compatibleArray[0] = semanticManager.ParserOptions.ArithmeticMax;
            }
            else if(currentOperation == Operation.Logical)
            {
                //const XXXX 0 or const XXXX 1
                compatibleArray[0] = semanticManager.ParserOptions.LogicalMax;
            }

            bool isValidLeftConstValue = false;
            bool isValidRightConstValue = false;
            bool hasConstOperand = false;
            symbolHandling.ISymbol leftConstIdent = semanticManager.IdentCacheChecker.GetConstIdentInfo(leftPrimConst, compatibleArray,
                out isValidLeftConstValue);
            symbolHandling.ISymbol rightConstIdent = semanticManager.IdentCacheChecker.GetConstIdentInfo(rightPrimConst, compatibleArray,
               out isValidRightConstValue);

            // The symbols are attached even when they are invalid, so later passes see what the
            // cache resolved.
            leftPrimConst.Symbol = leftConstIdent;
            rightPrimConst.Symbol = rightConstIdent;

            if (leftConstIdent == null || isValidLeftConstValue == false)
            {
                if (throwError)
                {
                    this.m_ErrorHandler.ReportSemanticError(
                      MessageId.STD_CompileError, leftPrimExprNode);
                }

                leftTypeAssignForConst = false;
            }

            if (rightConstIdent == null || isValidRightConstValue == false)
            {
                if (throwError)
                {
                    this.m_ErrorHandler.ReportSemanticError(
                      MessageId.STD_CompileError, rightPrimExprNode);
                }

                rightTypeAssignForConst = false;
            }

            if (currentOperation == Operation.Logical && leftConstIdent != null && rightConstIdent != null)
            {
                // Literals 0 and 1 on both sides of a logical operation are typed as BOOL instead
                // of a bit string.
                if ((leftConstIdent.ConstantInfo.ValueText.Equals("0", StringComparison.InvariantCultureIgnoreCase) ||
                    leftConstIdent.ConstantInfo.ValueText.Equals("1", StringComparison.InvariantCultureIgnoreCase)) &&
                    (rightConstIdent.ConstantInfo.ValueText.Equals("0", StringComparison.InvariantCultureIgnoreCase) ||
                    rightConstIdent.ConstantInfo.ValueText.Equals("1", StringComparison.InvariantCultureIgnoreCase)))
                {
                    hasConstOperand = true;
                }

            }

            ISplType leftOperandResultType = this.m_LegacyIdentInfoTypeTranslator.TranslateType(leftConstIdent);
            if (isValidLeftConstValue && leftConstIdent != null &&
                !UtilityClass.GetInstance.IsUndefType(leftOperandResultType))
            {
                // Undef as the target lets IsParserHasToChangeTheType choose the type from the
                // constant's own value.
                ISplType comparableTypeLeftRightBranch = ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Undef;

                if (hasConstOperand)
                {
                    comparableTypeLeftRightBranch = ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Bool;
                }
                else
                {

                    UtilityClass.GetInstance.
                                 IsParserHasToChangeTheType(
                                    leftOperandResultType,
                                    ref comparableTypeLeftRightBranch, ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Undef,
                                    leftConstIdent.ConstantInfo.ValueText,
                                    semanticManager.ParserOptions.CurrentCpu);
                }

                SetTypeForChildAndItsParentsOfConstExpression(semanticManager, comparableTypeLeftRightBranch, leftPrimExprNode,
                   leftExpressionOperand, leftPrimExprNode.FirstChild);
                leftTypeAssignForConst = true;
            }
            else
            {
                leftTypeAssignForConst = false;
            }

            ISplType rightOperandResultType = this.m_LegacyIdentInfoTypeTranslator.TranslateType(rightConstIdent);
            if (isValidRightConstValue && rightConstIdent != null &&
                !UtilityClass.GetInstance.IsUndefType(rightOperandResultType))
            {
                ISplType comparableTypeLeftRightBranch = ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Undef;

                if (hasConstOperand)
                {
                    comparableTypeLeftRightBranch = ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Bool;
                }
                else
                {
                    UtilityClass.GetInstance.
                                 IsParserHasToChangeTheType(
                                    rightOperandResultType,
                                    ref comparableTypeLeftRightBranch, ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Undef,
                                    rightConstIdent.ConstantInfo.ValueText,
                                    semanticManager.ParserOptions.CurrentCpu);
                }
                SetTypeForChildAndItsParentsOfConstExpression(semanticManager, comparableTypeLeftRightBranch, rightPrimExprNode,
                   rightExpressionOperand, rightPrimExprNode.FirstChild);
                rightTypeAssignForConst = true;
            }
            else
            {
                rightTypeAssignForConst = false;
            }

            // A comparison, or a logical operation on two 0/1 literals, yields BOOL. Otherwise the
            // result is the widest type used for the range check.
            if (currentOperation == Operation.Comparison || hasConstOperand)
            {
                exprNode.SplType = semanticManager.CommonTypes.Bool;
            }
            else
            {
                exprNode.SplType = compatibleArray[0];
            }

            // Both operands are marked as no longer being plain constants once typing has been
            // attempted, whether or not it succeeded.
            rightExpressionOperand.IsSpecifiedConst = false;
            leftExpressionOperand.IsSpecifiedConst = false;

            // The return value is true only when both sides were typed. One side may have been
            // typed even when false is returned.
            return (leftTypeAssignForConst & rightTypeAssignForConst);
        }

        /// <summary>
        /// SetTypeForSingleBinaryExpressionOperand is used to set type for Simple Binary Expression.
        /// </summary>
        /// <param name="semanticManager">SemanticManager which contains the iSemanticErrorObject</param>
        /// <param name="parentExpression">Parent expression</param>
        /// <param name="knownExpressionOperand">Left/Right - Known Expression</param>
        /// <param name="unknownExpressionOperand">Left/Right - Unknown Expression</param>
        /// <param name="typeOfOperation">Whether logical or arithmeic operation</param>
        /// <returns>Type known or unknown</returns>
        public bool SetTypeForSingleBinaryExpressionOperand(ISemanticManager semanticManager, ISCLExpression parentExpression,
            ISCLExpression knownExpressionOperand, ISCLExpression unknownExpressionOperand, Operation typeOfOperation)
        {
            ISCLExpression primExpr = null;
            uint unaryPlusCount = 0;
            uint unaryMinusCount = 0;

            // Types the single untyped literal operand from the other operand's known type.
            SclTypeNode knownNode = GetSclTypeNode(knownExpressionOperand.SplType);

            // A class mismatch means the known type is not in the database (Void fallback), so
            // nothing is typed.
            if (knownNode.SplType.TypeClass != knownExpressionOperand.SplType.TypeClass)
            {
                return false;
            }

            // Below function checks the unknown PrimExpr
            primExpr = GetUnknownTypedExprPrimcNode(unknownExpressionOperand,
               ref unaryMinusCount, ref unaryPlusCount);
            if (primExpr == null)
            {
                return false;
            }

            ISCLConst primConst = null;
            primConst = primExpr.FirstChild as ISCLConst;

            ISplType[] compatibleArray = new ISplType[1];
            compatibleArray[0] = knownNode.SplType;

            bool isBoolType = false;

            // An integer type taken from a plain constant is not binding. The literal is
            // range-checked against the widest logical or arithmetic type instead, so an untyped
            // operand such as a variable of the same class does not narrow the literal.
            if (knownNode.SplType.TypeClass == TypeClass.INT) //Right type
            {
                if (!knownExpressionOperand.IsSpecifiedConst)
                {
                    if (typeOfOperation == Operation.Logical)
                    {
                        compatibleArray[0] = semanticManager.ParserOptions.LogicalMax; // Bool type
                        isBoolType = true;
                    }
                    else
                    {
                        compatibleArray[0] = semanticManager.ParserOptions.ArithmeticMax;
                    }
                }

            }
            unknownExpressionOperand.IsSpecifiedConst = false;

            bool isConstValueChecked = false;

            // Special types such as durations fall back to the widest arithmetic type for the
            // range check.
            if (Assignment.IsSpecialType(semanticManager, compatibleArray[0]))
            {
                compatibleArray[0] = semanticManager.ParserOptions.ArithmeticMax;
            }
            else if (knownNode.SplType.TypeClass == TypeClass.REAL)
            {
                // A REAL-class type coming from another literal is likewise not binding.
                if (!knownExpressionOperand.IsSpecifiedConst)
                {
                    compatibleArray[0] = semanticManager.ParserOptions.ArithmeticMax;
                }
            }

            symbolHandling.ISymbol constConstIdent = semanticManager.IdentCacheChecker.GetConstIdentInfo(primConst, compatibleArray,
                out isConstValueChecked);
            primConst.Symbol = constConstIdent;
            // An invalid literal is always reported here, unlike the two-operand case, which
            // honours throwError.
            if (constConstIdent == null || isConstValueChecked == false)
            {
                this.m_ErrorHandler.ReportSemanticError(
                   MessageId.STD_CompileError, primConst);
                return false;
            }

            ISplType constOperandResultType = ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Undef;
            UtilityClass.GetInstance.
                         IsParserHasToChangeTheType(
                            this.m_LegacyIdentInfoTypeTranslator.TranslateType(constConstIdent),
                            ref constOperandResultType, compatibleArray[0], constConstIdent.ConstantInfo.ValueText,
                            semanticManager.ParserOptions.CurrentCpu);

            ISplType parentExpressionType = knownNode.SplType;

            // In a logical operation a 0/1 literal becomes BOOL while the parent keeps the known
            // type. Any other value makes the parent take the literal's type.
            if (isBoolType)
            {
                if (constConstIdent.ConstantInfo.ValueText.Equals("0", StringComparison.InvariantCultureIgnoreCase) ||
                    constConstIdent.ConstantInfo.ValueText.Equals("1", StringComparison.InvariantCultureIgnoreCase))
                {
                    constOperandResultType = ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Bool;
                }
                else
                {
                    parentExpressionType = constOperandResultType;
                }
            }
            else if (knownNode.SplType.TypeClass == TypeClass.INT) //Right type
            {
                // When the known integer operand is itself a literal, the parent keeps the known
                // type. Otherwise the parent adopts the literal's resolved type.
                if (!knownExpressionOperand.IsSpecifiedConst)
                {
                    parentExpressionType = constOperandResultType;
                }
            }

            SetTypeForChildAndItsParentsOfConstExpression(semanticManager, constOperandResultType, primExpr,
                   unknownExpressionOperand, primConst);

            parentExpression.SplType = parentExpressionType;

            return true;
        }

        /// <summary>
        /// SetTypeForRightExprOfAssignment is used to set type for Right Expression of the Assignment.
        /// This check is for Explicit Range
        /// </summary>
        /// <param name="semanticManager">SemanticManager which contains the iSemanticErrorObject</param>
        /// <param name="leftType">Assignment Left side - known Type</param>
        /// <param name="expressionOperand">Assignment Right side - Unknown Expression</param>
        /// <param name="isExplicitRangeCheckRequired">Whether Explicit range check is required</param>
        /// <param name="minValue">Explicit Value</param>
        /// <param name="maxValue">Explicit Value</param>
        /// <param name="isConsiderLeftType">Whether the left type is used for the constant</param>
        /// <returns>returns true or false</returns>
        public bool SetTypeForRightExprOfAssignment(ISemanticManager semanticManager, ISplType leftType, ISCLExpression expressionOperand,
            bool isExplicitRangeCheckRequired, double minValue, double maxValue, bool isConsiderLeftType)
        {
            // The explicit-range overload is never BCD and always reports errors.
            return SetTypeForRightExprOfAssignment(semanticManager, leftType, expressionOperand,
                isExplicitRangeCheckRequired, false, null, minValue, maxValue, true, isConsiderLeftType);
        }

        /// <summary>
        /// SetTypeForRightExprOfAssignmentForBCD is used to set type for Right Expression of the Assignment.
        /// This check is for BCD Expression
        /// </summary>
        /// <param name="semanticManager">SemanticManager which contains the iSemanticErrorObject</param>
        /// <param name="leftType">Assignment Left side - known Type</param>
        /// <param name="expressionOperand">Assignment Right side - Unknown Expression</param>
        /// <param name="isExplicitRangeCheckRequired">Whether Explicit range check is required</param>
        /// <param name="constValue">Actual value of the constant</param>
        /// <param name="minValue">Explicit Value</param>
        /// <param name="maxValue">Explicit Value</param>
        /// <returns>returns true or false</returns>
        public bool SetTypeForRightExprOfAssignmentForBCD(ISemanticManager semanticManager, ISplType leftType, ISCLExpression expressionOperand,
            bool isExplicitRangeCheckRequired, string constValue, double minValue, double maxValue)
        {
            // The BCD overload always reports errors and always considers the left type.
            return SetTypeForRightExprOfAssignment(semanticManager, leftType, expressionOperand,
                isExplicitRangeCheckRequired, true, constValue, minValue, maxValue, true, true);
        }

        /// <summary>
        /// This method is for setting the type for Explicit and Implicit route
        /// </summary>
        /// <param name="semanticManager">SemanticManager which contains the iSemanticErrorObject</param>
        /// <param name="leftType">Assignment Left side - known Type</param>
        /// <param name="expressionOperand">Assignment Right side - Unknown Expression</param>
        /// <param name="isExplicitRangeCheckRequired">Whether Explicit range check is required</param>
        /// <param name="isBCD">Whether BCD Flag</param>
        /// <param name="constValue">Actual value of the constant</param>
        /// <param name="minValue">Explicit Value</param>
        /// <param name="maxValue">Explicit Value</param>
        /// <param name="isReportError">Whether error reporting is required from this instance</param>
        /// <param name="isConsiderLeftType">Whether the left type is used for the constant</param>
        /// <returns>returns true or false</returns>
        public bool SetTypeForRightExprOfAssignment(ISemanticManager semanticManager, ISplType leftType, ISCLExpression expressionOperand,
            bool isExplicitRangeCheckRequired = false, bool isBCD = false, string constValue = null, double minValue = 0, double maxValue = 0, bool isReportError = true, bool isConsiderLeftType = false)
        {
            bool retVal = true;
            ISCLExpression primExpr = null;
            ISCLNode primConst = null;
            uint unaryPlusCount = 0;
            uint unaryMinusCount = 0;

            SclTypeNode leftTypeNode = GetSclTypeNode(leftType);

            // A class mismatch means leftType is not in the database (Void fallback).
            if (leftTypeNode.SplType.TypeClass != leftType.TypeClass)
            {
                return retVal = false;
            }

            // Some target types never accept a bare bit or number literal, so these are rejected
            // before the tree is inspected.
            if (!TypeSystemUtil.GetInstance.IsValidTypeForBitNumConstant(leftTypeNode))
            {
                return retVal = false;
            }

            // Below function checks the unknown PrimExpr
            primExpr = GetUnknownTypedExprPrimcNode(expressionOperand,
               ref unaryMinusCount, ref unaryPlusCount);
            if (primExpr == null)
            {
                return retVal = false;
            }

            primConst = primExpr.FirstChild;

            if (primConst.ClassType != sclTreeConst.SCLNodeType.Const)
            {
                return retVal = false;
            }

            // Unsigned, bit-string and BCD-time targets reject any unary plus or minus in front of
            // the literal.
            if (!IsValidBitNumConstantForType(leftTypeNode, unaryPlusCount, unaryMinusCount))
            {
                return retVal = false;
            }

            // TEBase, when present, holds the literal's written form including any base prefix, so
            // base detection prefers it over Text.
            string constExpValueString = primConst.TEBase != null ?
                primConst.TEBase : primConst.Text;

            // A binary, octal or hex literal is never accepted for a duration. For a real target
            // it is typed as the smallest fitting integer, leaving the conversion to real to the
            // assignment.
            if (ConstantBaseUtil.GetInstance.IsBinaryOrOctalOrHexadecimalNumber(constExpValueString))
            {
                if ((leftTypeNode.TypeCategory & TypeCategories.AnyDuration) == TypeCategories.AnyDuration)
                {
                    return retVal = false;
                }
                else if ((leftTypeNode.TypeCategory & TypeCategories.AnyReal) == TypeCategories.AnyReal)
                {
                    return SetAnyIntTypeBasedOnRange(semanticManager, expressionOperand);
                }
            }

            // The explicit-range path only checks the folded BCD value against min and max. It
            // does not type the literal, and a non-BCD call with this flag does nothing and
            // succeeds.
            if (isExplicitRangeCheckRequired)
            {
                if (isBCD)
                {
                    string constValue1 = constValue;

                    if (!ConstantBaseUtil.GetInstance.IsConstValueWithinRange(constValue1, minValue, maxValue
                        , semanticManager.ParserOptions.ParserInterfaceCallType))
                    {
                        retVal = false;
                        //For explicit range we have to check only constant folding
                    }
                }
            }
            else if (isConsiderLeftType)
            {
                // The literal is range-checked against the left type alone and then typed from its
                // value with the left type as the target.
                ISplType[] typeList = new ISplType[1];
                typeList[0] = leftTypeNode.SplType;

                bool isValueChecked = false;
                symbolHandling.ISymbol constIdentResult = semanticManager.IdentCacheChecker.GetConstIdentInfo(primConst, typeList,
                    out isValueChecked);
                if (constIdentResult == null || isValueChecked == false)
                {
                    retVal = false;
                }
                else
                {
                    // set the type for constant
                    ISplType assignedType = ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Undef;
                    UtilityClass.GetInstance.IsParserHasToChangeTheType(
                        m_LegacyIdentInfoTypeTranslator.TranslateType(constIdentResult),
                        ref assignedType, typeList[0], constIdentResult.ConstantInfo.ValueText,
                        semanticManager.ParserOptions.CurrentCpu);

                    SetTypeForChildAndItsParentsOfConstExpression(semanticManager, assignedType, primExpr,
                       expressionOperand, primConst);
                    primConst.Symbol = constIdentResult;
                }
            }
            else
            {

                // Without the left-type option, the constant typing of the assignment decides.
                if (!Assignment.SetTypeForRightConstant(semanticManager, leftType, leftType,
                  primConst, expressionOperand))
                {
                    retVal = false;
                }
            }

            // All failures on the typing paths are reported once, against the primary expression,
            // and only when isReportError is set. The early returns above never report anything.
            if (!retVal)
            {
                if (isReportError)
                {
                    this.m_ErrorHandler.ReportSemanticError(
                   MessageId.STD_CompileError, primExpr);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Unsigned is tried first, so a non-negative literal gets the smallest fitting unsigned
        /// type. Signed types are used only when unsigned typing fails.
        /// </summary>
        public bool SetAnyIntTypeBasedOnRange(ISemanticManager semanticManager, ISCLExpression expression)
        {
            bool retVal = false;

            if (SetUnsignedIntTypeBasedOnRange(semanticManager, expression))
            {
                return retVal = true;
            }
            else if (SetSignedIntTypeBasedOnRange(semanticManager, expression))
            {
                return retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Set Signed Integer type based on the constant folding
        /// </summary>
        /// <param name="semanticManager">SemanticManager which contains the iSemanticErrorObject</param>
        /// <param name="expression">Unknown PrimExpr or Exp</param>
        /// <returns>Boolean status</returns>
        public bool SetSignedIntTypeBasedOnRange(ISemanticManager semanticManager, ISCLExpression expression)
        {
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            bool retValue = false;
            uint unaryPlusCount = 0;
            uint unaryMinusCount = 0;

            List<SclTypeNode> sorted;
            List<SclTypeNode> anySignedIntTypeList = GetSclTypeNodes(TypeCategories.AnySignedInt);

            // Note the ref order: the minus and plus totals land in the opposite variables from
            // their names. Neither value is read afterwards.
            ISCLExpression primExpr = GetUnknownTypedExprPrimcNode(expression,
               ref unaryPlusCount, ref unaryMinusCount);

            if (primExpr == null)
            {
                return false;
            }

            ISCLNode constNode = primExpr.FirstChild;

            if (anySignedIntTypeList.Count == 0)
            {
                return false;
            }
            // The type array follows conversion rank for the cache check. The resulting type is
            // then chosen by size, because GetResultantTypeBasedOnValueRange sorts sorted in
            // place.
            sorted = TypeSystemUtil.GetInstance.SortTypesBasedOnConversionRank(anySignedIntTypeList);

            ISplType[] anySignedIntTypeArray = new ISplType[sorted.Count];
            for (int index = 0; index < sorted.Count; index++)
            {
                anySignedIntTypeArray[index] = sorted[index].SplType;
            }

            bool isValidValue = false;
            symbolHandling.ISymbol constConstIdent = semanticManager.IdentCacheChecker.GetConstIdentInfo(constNode,
                anySignedIntTypeArray, out isValidValue);
            // A symbol that is resolved but out of range is still attached to the node. Only a
            // missing symbol leaves the node untouched.
            if (constConstIdent == null)
            {
                return false;
            }
            constNode.Symbol = constConstIdent;

            ISplType resultType = GetResultantTypeBasedOnValueRange(constConstIdent.ConstantInfo.ValueText, sorted,constNode, 
                semanticManager.ParserOptions.ParserInterfaceCallType);
            if (isValidValue)
            {
                SetTypeForChildAndItsParentsOfConstExpression(semanticManager, resultType, primExpr,
                 expression, constNode);
                // Success means the propagated type is not Undef, which happens when no signed
                // type holds the value.
                retValue = !(primExpr.SplType).Equals(semanticManager.CommonTypes.Undef);
            }
            return retValue;
        }

        /// <summary>
        /// Set Unsigned Integer type based on the constant folding
        /// </summary>
        /// <param name="semanticManager">SemanticManager which contains the iSemanticErrorObject</param>
        /// <param name="expression">Unknown PrimExpr or Exp</param>
        /// <returns>Boolean status</returns>
        public bool SetUnsignedIntTypeBasedOnRange(ISemanticManager semanticManager, ISCLExpression expression)
        {
            bool retValue = false;

            // An unsigned type is never chosen for a literal with any unary operator or a written
            // sign.
            if (TreeTraveller.GetInstance.IsExpressionContainsUnaryMinusUnaryPlus(expression))
            {
                return false;
            }

            //we have check there was no unary + and unary - we can collect any one of the count as all are 0;
            ISCLExpression primExpr = TreeTraveller.GetInstance.GetExprPrimcNodeNestedInPrimE(expression);

            string constExpValueString = primExpr.FirstChild.TEBase != null ?
                primExpr.FirstChild.TEBase : primExpr.FirstChild.Text;

            // A leading sign in the literal text excludes unsigned typing, as does a missing text.
            if (string.IsNullOrEmpty(constExpValueString) || constExpValueString.StartsWith("-", StringComparison.Ordinal) ||
                constExpValueString.StartsWith("+", StringComparison.Ordinal))
            {
                return false;
            }

            List<SclTypeNode> sorted;
            List<SclTypeNode> anyUnsignedIntTypeList = GetSclTypeNodes(TypeCategories.AnyUnsignedInt);

            ISCLNode constNode = primExpr.FirstChild;

            if (anyUnsignedIntTypeList.Count == 0)
            {
                return false;
            }
            sorted = TypeSystemUtil.GetInstance.SortTypesBasedOnConversionRank(anyUnsignedIntTypeList);

            ISplType[] anyUnsignedIntTypeArray = new ISplType[sorted.Count];
            for (int index = 0; index < sorted.Count; index++)
            {
                anyUnsignedIntTypeArray[index] = sorted[index].SplType;
            }

            bool isValidValue = false;
            symbolHandling.ISymbol constConstIdent = semanticManager.IdentCacheChecker.GetConstIdentInfo(constNode,
                anyUnsignedIntTypeArray, out isValidValue);
            if (constConstIdent == null)
            {
                return false;
            }
            constNode.Symbol = constConstIdent;

            ISplType resultType = GetResultantTypeBasedOnValueRange(constConstIdent.ConstantInfo.ValueText, sorted, primExpr.FirstChild,
                semanticManager.ParserOptions.ParserInterfaceCallType);
            if (isValidValue)
            {
                SetTypeForChildAndItsParentsOfConstExpression(semanticManager, resultType, primExpr,
                 expression, primExpr.FirstChild);
                // Success means a fitting unsigned type exists, so a value larger than every
                // unsigned range fails.
                retValue = !UtilityClass.GetInstance.IsUndefType(primExpr.SplType);
            }
            return retValue;
        }

        /// <summary>
        /// Set Unsigned Integer type based on the constant folding for statement's case statement
        /// </summary>
        /// <param name="semanticManager">ISemanticManager</param>
        /// <param name="expression">The primary expression which is to be checked</param>
        /// <param name="knownType">knownType for the Const</param>
        /// <returns>boolean status</returns>
        /// <remarks> This method is used to check the constant range only once.</remarks>
        public bool SetUnsignedIntTypeBasedOnRangeForStatementCase(ISemanticManager semanticManager, ISCLExpression expression,
          ISplType knownType)
        {
            bool retValue = false;

            // Only unary minus disqualifies here. Unary plus is tolerated for case labels, unlike
            // SetUnsignedIntTypeBasedOnRange.
            if (TreeTraveller.GetInstance.IsExpressionContainsUnaryMinus(expression))
            {
                return false;
            }

            // we know there was no unary minus. we can collect any one of the count as all are 0;
            uint unaryMinusCount = 0;
            uint unaryPlusCount = 0;
            ISCLExpression primExpr = TreeTraveller.GetInstance.GetPrimcExpression(expression,
               ref unaryPlusCount, ref unaryMinusCount);
            if (primExpr == null)
            {
                return false;
            }

            string constExpValueString = primExpr.FirstChild.TEBase != null ?
               primExpr.FirstChild.TEBase : primExpr.FirstChild.Text;

            if (string.IsNullOrEmpty(constExpValueString) ||
                constExpValueString.StartsWith("-", StringComparison.Ordinal) || unaryMinusCount > 0)
            {
                return false;
            }

            List<SclTypeNode> sorted;
            List<SclTypeNode> anyUnsignedIntTypeList = GetSclTypeNodes(TypeCategories.AnyUnsignedInt);

            ISCLNode constNode = primExpr.FirstChild;

            if (anyUnsignedIntTypeList.Count == 0)
            {
                return false;
            }
            sorted = TypeSystemUtil.GetInstance.SortTypesBasedOnConversionRank(anyUnsignedIntTypeList);

            ISplType[] anyUnsignedIntTypeArray = null;

            // A known selector type makes it the only allowed range. Otherwise the smallest-rank
            // unsigned type becomes the target passed to IsParserHasToChangeTheType.
            if (!UtilityClass.GetInstance.IsUndefType(knownType))
            {
                anyUnsignedIntTypeArray = new ISplType[1];
                anyUnsignedIntTypeArray[0] = knownType;
            }
            else
            {
                anyUnsignedIntTypeArray = new ISplType[sorted.Count];
                for (int index = 0; index < sorted.Count; index++)
                {
                    anyUnsignedIntTypeArray[index] = sorted[index].SplType;
                }
            }

            bool isValidValue = false;
            symbolHandling.ISymbol IEC5CheckedIdent = semanticManager.IdentCacheChecker.GetConstIdentInfo(constNode,
                anyUnsignedIntTypeArray, out isValidValue);

            if (IEC5CheckedIdent == null)
            {
                return false;
            }
            constNode.Symbol = IEC5CheckedIdent;

            // An out-of-range label keeps its attached symbol but gets no type, and false is
            // returned.
            if (isValidValue)
            {
                ISplType type = ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Undef;
                UtilityClass.GetInstance.IsParserHasToChangeTheType(
                    m_LegacyIdentInfoTypeTranslator.TranslateType(IEC5CheckedIdent),
                    ref type, anyUnsignedIntTypeArray[0], IEC5CheckedIdent.ConstantInfo.ValueText,
                    semanticManager.ParserOptions.CurrentCpu);

                SetTypeForChildAndItsParentsOfConstExpression(semanticManager, type, primExpr,
                 expression, primExpr.FirstChild);
                retValue = !UtilityClass.GetInstance.IsUndefType(primExpr.SplType);
            }
            return retValue;
        }

        /// <summary>
        /// Set Signed Integer type based on the constant folding for statement's case statement
        /// </summary>
        /// <param name="semanticManager">ISemanticManager</param>
        /// <param name="expression">The primary expression which is to be checked</param>
        /// <param name="knownType">knownType for the Const</param>
        /// <returns>boolean to indicate success/failure</returns>
        /// <remarks> This method is used to check the constant range only once.</remarks>
        public bool SetSignedIntTypeBasedOnRangeForStatementCase(ISemanticManager semanticManager, ISCLExpression expression,
          ISplType knownType)
        {
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            bool retValue = false;

            uint unaryMinusCount = 0;
            uint unaryPlusCount = 0;

            List<SclTypeNode> sorted;
            List<SclTypeNode> anySignedIntTypeList = GetSclTypeNodes(TypeCategories.AnySignedInt);

            ISCLExpression primExpr = GetUnknownTypedExprPrimcNode(expression,
               ref unaryMinusCount, ref unaryPlusCount);

            if (primExpr == null)
            {
                return false;
            }

            ISCLNode constNode = primExpr.FirstChild;

            if (anySignedIntTypeList.Count == 0)
            {
                return false;
            }
            sorted = TypeSystemUtil.GetInstance.SortTypesBasedOnConversionRank(anySignedIntTypeList);

            ISplType[] anySignedIntTypeArray = null;

            // The same one-type-or-all rule as the unsigned case variant, using signed types.
            if (!UtilityClass.GetInstance.IsUndefType(knownType))
            {
                anySignedIntTypeArray = new ISplType[1];
                anySignedIntTypeArray[0] = knownType;
            }
            else
            {
                anySignedIntTypeArray = new ISplType[sorted.Count];
                for (int index = 0; index < sorted.Count; index++)
                {
                    anySignedIntTypeArray[index] = sorted[index].SplType;
                }
            }

            bool isValidValue = false;
            symbolHandling.ISymbol constConstIdent = semanticManager.IdentCacheChecker.GetConstIdentInfo(constNode,
                anySignedIntTypeArray, out isValidValue);
            if (constConstIdent == null)
            {
                return false;
            }
            constNode.Symbol = constConstIdent;

            if (isValidValue)
            {
                ISplType type = ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Undef;
                UtilityClass.GetInstance.IsParserHasToChangeTheType(
                    m_LegacyIdentInfoTypeTranslator.TranslateType(constConstIdent),
                    ref type, anySignedIntTypeArray[0], constConstIdent.ConstantInfo.ValueText,
                    semanticManager.ParserOptions.CurrentCpu);

                SetTypeForChildAndItsParentsOfConstExpression(semanticManager, type, primExpr,
                 expression, constNode);
                retValue = !UtilityClass.GetInstance.IsUndefType(primExpr.SplType);
            }
            return retValue;
        }

        /// <summary>
        /// Set BIT type based on the constant folding
        /// </summary>
        /// <param name="semanticManager">SemanticManager which contains the iSemanticErrorObject</param>
        /// <param name="expression">Unknown PrimExpr or Exp</param>
        /// <returns>Boolean status</returns>
        public bool SetBitTypeBasedOnRange(ISemanticManager semanticManager, ISCLExpression expression)
        {
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            //we have check there was no unary + and unary - we can collect any one of the count as all are 0;
            ISCLExpression primExpr = TreeTraveller.GetInstance.GetExprPrimcNodeNestedInPrimE(expression);
            // Signs are rejected before the literal is typed against the widest logical type.
            ISCLNode constNode = primExpr.FirstChild;

            //the default is Bit so no need to check the constNode.TEBase
            string constExpValueString = constNode.TEBase != null ?
                constNode.TEBase : constNode.Text;

            if (string.IsNullOrEmpty(constExpValueString) || constExpValueString.StartsWith("-", StringComparison.Ordinal) ||
                constExpValueString.StartsWith("+", StringComparison.Ordinal))
            {
                return false;
            }

            // Types a literal against the widest logical type. A 0 or 1 literal then becomes BOOL.
            return SetTypeforUnaryNode(semanticManager, constNode, semanticManager.ParserOptions.LogicalMax, expression);
        }

        /// <summary>
        /// To set Type For Unary Nodes
        /// </summary>
        /// <param name="semanticManager">SemanticManager which contains the iSemanticErrorObject</param>
        /// <param name="constNode">constant node</param>
        /// <param name="maxType">LogicalMax or Arithmetic max type</param>
        /// <returns>boolean Status</returns>
        public bool SetTypeforUnaryNode(ISemanticManager semanticManager, ISCLNode constNode,
            ISplType maxType, ISCLExpression expression)
        {
            if (semanticManager == null)
            {
                return false;
            }

            if (constNode == null)
            {
                return false;
            }

            bool retStatus = false;

            ISplType[] compatibleArray = new ISplType[1];
            compatibleArray[0] = maxType;
            //we need to check the semantics for both const and prim const
            bool isValidConstValue = false;
            symbolHandling.ISymbol constConstIdent = semanticManager.IdentCacheChecker.GetConstIdentInfo(constNode, compatibleArray,
               out isValidConstValue);
            // An invalid or unresolved literal leaves the tree and symbol untouched.
            if (constConstIdent != null && isValidConstValue)
            {
                ISplType result = ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Undef;
                // When IsParserHasToChangeTheType leaves the type unchanged, the logical target
                // maps 0 and 1 to BOOL and everything else to the maximum type. Arithmetic always
                // uses the maximum type.
                if (!UtilityClass.GetInstance.
                    IsParserHasToChangeTheType(this.m_LegacyIdentInfoTypeTranslator.TranslateType(constConstIdent),
                         ref result, ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Undef, constConstIdent.ConstantInfo.ValueText,
                         semanticManager.ParserOptions.CurrentCpu))
                {
                    if (maxType == semanticManager.ParserOptions.LogicalMax)
                    {
                        if (constConstIdent.ConstantInfo.ValueText.Equals("0", StringComparison.InvariantCultureIgnoreCase) ||
                           constConstIdent.ConstantInfo.ValueText.Equals("1", StringComparison.InvariantCultureIgnoreCase))
                        {
                            result = ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Bool;
                        }
                        else
                        {
                            result = maxType;
                        }
                    }
                    else
                    {
                        result = maxType;
                    }

                }

                ISplType type = this.m_LegacyIdentInfoTypeTranslator.TranslateType(constConstIdent);
                // Real literals keep their own class regardless of the branch above. Classic CPUs
                // get REAL even for LREAL literals.
                if (type.TypeClass == TypeClass.LREAL || type.TypeClass == TypeClass.REAL)
                {
                    if (type.TypeClass == TypeClass.LREAL)
                    {
                        if(UtilityClass.GetInstance.IsClassicCPU(semanticManager.ParserOptions.CurrentCpu))
                        {
                            result = ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Real;
                        }
                        else
                        {
                            result = type;
                        }
                    }
                    else
                    {
                        result = type;
                    }
                }

                // The propagation starts at the constant's direct parent, which must be an
                // expression node.
                SetTypeForChildAndItsParentsOfConstExpression(semanticManager, result,
                                      constNode.Parent as ISCLExpression,
                                      expression, constNode);
                constNode.Symbol = constConstIdent;
                retStatus = true;
            }
            return retStatus;
        }

        /// <summary>
        /// Set the type for if and timeout
        /// </summary>
        /// <param name="semanticManager">ISemanticManager</param>
        /// <param name="expression">expression</param>
        /// <returns>Boolean status</returns>
        public bool SetTypeForConditionalExpression(ISemanticManager semanticManager, ISCLExpression expression)
        {
            // Conditions accept only an unsigned-looking literal equal to 0 or 1, which is then
            // typed BOOL. Any other literal gets no type and yields false.
            bool retStatus = false;
            if (TreeTraveller.GetInstance.IsExpressionContainsUnaryMinusUnaryPlus(expression))
            {
                return retStatus;
            }
            //we know there was no unary + and unary - we can collect any one of the count as all are 0;
            ISCLExpression primExpr = TreeTraveller.GetInstance.GetExprPrimcNodeNestedInPrimE(expression);
            SclTypeNode maxType = GetSclTypeNode(semanticManager.ParserOptions.ArithmeticMax);
            ISCLNode primConst = primExpr.FirstChild;

            string constExpValueString = primConst.TEBase != null ?
                primConst.TEBase : primConst.Text;

            if (string.IsNullOrEmpty(constExpValueString) || constExpValueString.StartsWith("-", StringComparison.Ordinal) ||
                constExpValueString.StartsWith("+", StringComparison.Ordinal))
            {
                return retStatus;
            }

            ISplType[] typeList = new ISplType[1];
            typeList[0] = maxType.SplType;
            bool isValueChecked = false;
            symbolHandling.ISymbol constIdentResult = semanticManager.IdentCacheChecker.GetConstIdentInfo(primConst, typeList,
                out isValueChecked);
            if (constIdentResult != null || isValueChecked == true)
            {
                if (constIdentResult.ConstantInfo.ValueText.Equals("1", StringComparison.InvariantCultureIgnoreCase) ||
                    constIdentResult.ConstantInfo.ValueText.Equals("0", StringComparison.InvariantCultureIgnoreCase))
                {
                    SetTypeForChildAndItsParentsOfConstExpression(semanticManager, ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Bool, primExpr,
                       expression, primExpr.FirstChild);
                    retStatus = true;
                }
                // The symbol is attached even when the literal is not 0 or 1.
                primConst.Symbol = constIdentResult;
            }
            return retStatus;
        }

        /// <summary>
        /// Type assignment for the FOR statement end value
        /// </summary>
        /// <param name="semanticManager">ISemanticManager</param>
        /// <param name="leftTypeNode">The known type of the control variable</param>
        /// <param name="expressionOperand">Expression end value for FOR stmt</param>
        /// <returns>boolean status</returns>
        public bool SetTypeForConditionalExpressionOfForStatement(ISemanticManager semanticManager, SclTypeNode leftTypeNode, ISCLExpression expressionOperand)
        {
            uint unaryPlusCount = 0;
            uint unaryMinusCount = 0;

            // Below function checks the unknown PrimExpr
            ISCLExpression primExpr = GetUnknownTypedExprPrimcNode(expressionOperand,
               ref unaryMinusCount, ref unaryPlusCount);
            if (primExpr == null)
            {
                return false;
            }

            ISCLNode primConst = primExpr.FirstChild;

            // This function is for counting the unary operators count
            GetUnknownTypedConstValue(primConst,
               ref unaryMinusCount, ref unaryPlusCount);

            // FOR end values are typed only for integer control variables. The unary counts
            // collected above are not used for this decision.
            if ((leftTypeNode.TypeCategory & TypeCategories.AnyInt) != TypeCategories.AnyInt)
            {
                return false;
            }

            ISplType[] typeList = new ISplType[1];
            typeList[0] = leftTypeNode.SplType;
            bool isValueChecked = false;
            symbolHandling.ISymbol constIdentResult = semanticManager.IdentCacheChecker.GetConstIdentInfo(primConst, typeList,
                out isValueChecked);
            primConst.Symbol = constIdentResult;
            if (constIdentResult != null || isValueChecked == true)
            {
                // The end value must fit the control variable's type. Any type change during
                // propagation (symbol override) that leaves Undef fails.
                if (ConstantBaseUtil.GetInstance.IsConstValueWithinRange(this.m_ErrorHandler, constIdentResult.ConstantInfo.ValueText, leftTypeNode,
                    primExpr.FirstChild, semanticManager.ParserOptions.ParserInterfaceCallType))
                {
                    SetTypeForChildAndItsParentsOfConstExpression(semanticManager, leftTypeNode.SplType, primExpr,
                        expressionOperand, primExpr.FirstChild);
                    if (!UtilityClass.GetInstance.IsUndefType(primExpr.SplType))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Type assignment for the Case statement selection expression
        /// </summary>
        /// <param name="semanticManager">ISemanticManager</param>
        /// <param name="selectionExpression">Selection expression for Case stmt</param>
        /// <returns>Boolean status</returns>
        public bool SetTypeForSelectionExpressionOfCaseStatement(ISemanticManager semanticManager, ISCLExpression selectionExpression)
        {
            bool retVal = true;

            uint unaryPlusCount = 0;
            uint unaryMinusCount = 0;

            // Undef as the requested type lets the propagation fall back to the constant symbol's
            // own type.
            ISplType result = ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Undef;

            ISCLExpression primExpr = null;

            primExpr = GetUnknownTypedExprPrimcNode(selectionExpression,
               ref unaryPlusCount, ref unaryMinusCount);
            if (primExpr == null)
            {
                return false;
            }

            ISCLNode primConst = primExpr.FirstChild;

            ISplType[] compatibleArray = new ISplType[1];
            compatibleArray[0] = semanticManager.ParserOptions.ArithmeticMax;

            bool isValidValue = false;
            symbolHandling.ISymbol constConstIdent = semanticManager.IdentCacheChecker.GetConstIdentInfo(primConst, compatibleArray,
                out isValidValue);
            primConst.Symbol = constConstIdent;
            if (constConstIdent == null || isValidValue == false)
            {
                retVal = false;
            }
            else
            {
                SetTypeForChildAndItsParentsOfConstExpression(semanticManager, result, primExpr,
                   selectionExpression, primExpr.FirstChild);
            }

            // Success is judged from the selector's final type, so an Undef symbol type also
            // fails.
            if (selectionExpression.SplType.Equals(semanticManager.CommonTypes.Undef))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// For a sigle expression value
        /// </summary>
        /// <param name="semanticManager">ISemanticManager</param>
        /// <param name="selectionExpressionType">Resultant selection expression's type</param>
        /// <param name="expression">Unknown expression to which the type need to be set</param>
        /// <returns>Boolean status</returns>
        public bool SetTypeForValueExpressionOfCaseStatement(ISemanticManager semanticManager,
            ISplType selectionExpressionType,
            ISCLExpression expression)
        {
            bool retVal = false;

            // An unsigned selector allows only unsigned labels. Any other selector tries signed
            // first and then unsigned, both restricted to the selector's own type when it is
            // known.
            if ((GetSclTypeNode(selectionExpressionType).TypeCategory & TypeCategories.AnyUnsignedInt) == TypeCategories.AnyUnsignedInt)
            {
                if (SetUnsignedIntTypeBasedOnRangeForStatementCase(semanticManager, expression, selectionExpressionType))
                {
                    return retVal = true;
                }
            }
            else
            {
                if (SetSignedIntTypeBasedOnRangeForStatementCase(semanticManager, expression, selectionExpressionType))
                {
                    return retVal = true;
                }
                if (SetUnsignedIntTypeBasedOnRangeForStatementCase(semanticManager, expression, selectionExpressionType))
                {
                    return retVal = true;
                }
            }

            return retVal;
        }

        /// <summary>
        /// SetTypeForChildAndItsParentsOfConstExpression is used to assign type to all child/parents
        /// </summary>
        /// <param name="semanticManager">SemanticManager which contains the iSemanticErrorObject</param>
        /// <param name="type">type to Set</param>
        /// <param name="child">Child node</param>
        /// <param name="parent">Parent</param>
        /// <param name="constNode">constNode has to be assigned for the type</param>
        public void SetTypeForChildAndItsParentsOfConstExpression(ISemanticManager semanticManager, ISplType type,
            ISCLExpression child, ISCLExpression parent, ISCLNode constNode)
        {
            // A symbol already resolved for the constant takes priority. The requested type is
            // kept only when its class differs from the symbol's and the constant's value passes
            // the range check for it. Otherwise the symbol's own type is used.
            if (constNode.Symbol != null)
            {
                ISplType identType = this.m_LegacyIdentInfoTypeTranslator.TranslateType(constNode.Symbol);
                if (!UtilityClass.GetInstance.IsUndefType(type) && type.TypeClass != identType.TypeClass)
                {
                    if (!semanticManager.IdentCacheChecker.CheckConstantRange(constNode.Symbol, type))
                    {
                        type = identType;
                    }
                }
                else
                {
                    type = identType;
                }
            }

            // On classic CPUs an LREAL constant whose value also fits REAL is narrowed to REAL.
            // This runs after the symbol override, so it also applies when the symbol itself is
            // LREAL.
            if (UtilityClass.GetInstance.IsClassicCPU(semanticManager.ParserOptions.CurrentCpu) &&
                type.TypeClass == TypeClass.LREAL && semanticManager.IdentCacheChecker.CheckConstantRange(constNode.Symbol, ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Real))
            {
                type = ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Real;
            }

            // Undef leaves the constant's SI untouched. The expression nodes below still receive
            // Undef, which lets callers detect failure through SplType.
            if (!UtilityClass.GetInstance.IsUndefType(type))
            {
                SetSiTypeOfPrimcConstant(constNode, type);
            }

            // Propagates the type upward from child to parent, inclusive. The parent must be an
            // ancestor of child reached through expression nodes, or the walk leaves the subtree.
            child.SplType = type;
            ISCLExpression tempParent = child;
            while (tempParent != null && tempParent != parent)
            {
                tempParent = tempParent.Parent as ISCLExpression;
                tempParent.SplType = type;
            }

            return;
        }

        /// <summary>
        /// SetSiTypeOfPrimcConstant is used to assign type to primc const
        /// </summary>
        /// <param name="constNode">const node</param>
        /// <param name="type">SI type</param>
        public void SetSiTypeOfPrimcConstant(ISCLNode constNode, ISplType type)
        {
            SclTypeNode typeNode;
            // An unknown type yields the Void fallback node, whose SI is UNDEFINED.
            typeNode = GetSclTypeNode(type);
            (constNode as ISCLBaseNode).SI = typeNode.SIType;
        }

        /// <summary>
        /// Get Type for Given type name from Type Database Object
        /// </summary>
        public SclTypeNode GetSclTypeNode(SCL_SYNTAXINFOTYPE siType)
        {
            // Find type in Assignment compatibility
            SclTypeNode retNode = TypeDataBaseObj.SclTypeList.Find(
              delegate (SclTypeNode typeNode)
              {
                  return typeNode.SIType == siType;
              });

            if (retNode.SplType == null)
            {
                // List.Find returns the default value when nothing matches, so a null SplType
                // marks a miss. Callers get a Void node with category None instead of null, and no
                // category or size test on it can pass.
                retNode = new SclTypeNode(new SclTypeName(), SCL_SYNTAXINFOTYPE.UNDEFINED,
                    TypeCategories.None, sclTypeSystem.LegacyCommonTypesSupport.CommonTypes.Void,
                    0, null, null,
                    0, 0, 0, sclTypeSystem.LegacyCommonTypesSupport.CommonTypes.Void);
            }

            return retNode;
        }

        /// <summary>
        /// Get the SCL type node list based on the given type category
        /// </summary>
        /// <param name="typeCategory">type category</param>
        /// <returns>SCL type node list</returns>
        public List<SclTypeNode> GetSclTypeNodes(TypeCategories typeCategory)
        {
            // Find type in Assignment compatibility
            return TypeDataBaseObj.SclTypeList.FindAll(
              delegate (SclTypeNode typeNode)
              {
                  // Category is a flag set, so a type matches when it carries every bit of the
                  // requested category. Combined categories narrow the result.
                  return (typeNode.TypeCategory & typeCategory) == typeCategory;
              });
        }

        /// <summary>
        /// Get the SCL type node list of ANY_NUM types
        /// </summary>
        public List<SclTypeNode> GetSclTypeNodesOfAnyNum()
        {
            // Find type in Assignment compatibility
            List<SclTypeNode> typeNodes = TypeDataBaseObj.SclTypeList.FindAll(
              delegate (SclTypeNode typeNode)
              {
                  return (typeNode.TypeCategory & TypeCategories.AnyNum) == TypeCategories.AnyNum;
              });

            // Sort out the type list based on the conversion rank
            TypeSystemUtil.GetInstance.SortTypesBasedOnConversionRank(typeNodes);

            return typeNodes;
        }

        /// <summary>
        /// Get resultant iec type based on the constant range
        /// </summary>
        /// <param name="value">value to check</param>
        /// <param name="typeList">type list where we have to find the resultant type</param>
        /// <returns>resultant type</returns>
        /// <remarks>Selection is always done from the smallest first</remarks>
        public ISplType GetResultantTypeBasedOnValueRange(string value, List<SclTypeNode> typeList, ISCLNode constNode,
            ParserInterfaceCallType checkSemantic)
        {
            if (typeList == null)
            {
                throw new ArgumentNullException("typeList");
            }

            ISplType retValue = ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Undef;

            // A null value or an empty list yields Undef, never null, so callers can test the
            // result with the Undef check.
            if (value == null || typeList.Count == 0)
            {
                return retValue;
            }

            // Let's sort first
            typeList.Sort(
              delegate (SclTypeNode list1, SclTypeNode list2)
              {
                  return (list1.Size.CompareTo(list2.Size));
              }
            );

            // Now, go for actual stuff
            foreach (SclTypeNode compType in typeList)
            {
                if (ConstantBaseUtil.GetInstance.IsConstValueWithinRange(this.m_ErrorHandler, value,
                  compType, constNode, checkSemantic))
                {
                    retValue = compType.SplType;
                    break;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Get resultant iec type based on the constant range
        /// </summary>
        /// <param name="value1">value1 to check</param>
        /// <param name="value2">value2 to check</param>
        /// <param name="value3">value3 to check</param>
        /// <param name="typeList">type list where we have to find the resultant type</param>
        /// <returns>resultant type</returns>
        /// <remarks>Selection is always done from the smallest first</remarks>
        public ISplType GetResultantTypeBasedOnValueRange(string value1, string value2, string value3,
          List<SclTypeNode> typeList, ParserInterfaceCallType checkSemantic)
        {
            if (typeList == null)
            {
                throw new ArgumentNullException("typeList");
            }

            ISplType retValue = ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Undef;

            if (value1 == null || value2 == null || value3 == null || typeList.Count == 0)
            {
                return retValue;
            }

            // Let's sort first
            typeList.Sort(
              delegate (SclTypeNode list1, SclTypeNode list2)
              {
                  return (list1.Size.CompareTo(list2.Size));
              }
            );

            // Now, go for actual stuff
            foreach (SclTypeNode compType in typeList)
            {
                // All three values must fit the same type. The smallest type that holds all of
                // them is chosen, and Undef is returned if none does.
                if (ConstantBaseUtil.GetInstance.IsConstValueWithinRange(this.m_ErrorHandler, value1,
                  compType, null, checkSemantic) &&
                  ConstantBaseUtil.GetInstance.IsConstValueWithinRange(this.m_ErrorHandler, value2,
                  compType, null, checkSemantic) &&
                  ConstantBaseUtil.GetInstance.IsConstValueWithinRange(this.m_ErrorHandler, value3,
                  compType, null, checkSemantic))
                {
                    retValue = compType.SplType;
                    break;
                }
            }

            return retValue;
        }

        /// <summary>
        /// This method get a singed type from a given list, which is compatiable to the giene size
        /// </summary>
        /// <param name="size">size of the parameter</param>
        /// <param name="sigendTypeList">Signed type list</param>
        /// <returns>A signed type, which is compatible to the seize, maybe Undef</returns>
        /// <remarks>The caller has to make sure that the passed signed type list is a signed type list. No extra checking is done for performance wise</remarks>
        public ISplType GetCompatibleSignedIntType(uint size, List<SclTypeNode> sigendTypeList)
        {
            ISplType retValue = ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Undef;

            if (sigendTypeList == null)
            {
                throw new ArgumentNullException("sigendTypeList");
            }

            uint diff = 0;
            // The first loop only seeds the search with any type larger than size. The second loop
            // then narrows it to the smallest strictly larger one. With sizes 4, 2, 8 and size 1,
            // the first loop picks 4 and the second lowers it to 2. If no size exceeds the
            // request, Undef is returned.
            foreach (SclTypeNode type in sigendTypeList)
            {
                if (type.Size > size)
                {
                    diff = type.Size;
                    retValue = type.SplType;
                    break;
                }
            }

            foreach (SclTypeNode compType in sigendTypeList)
            {
                // Strictly greater than size, so a type of exactly the requested size is never
                // chosen.
                if ((compType.Size > size) && (compType.Size < diff))
                {
                    diff = compType.Size;
                    retValue = compType.SplType;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Get the iec type object for a given constant definition
        /// </summary>
        /// <param name="constSyntaxInfoType">The constant definition</param>
        /// <returns>returns the dest type for the constant or undef type, but never null</returns>
        public ISplType GetConstantType(SCL_SYNTAXINFOTYPE constSyntaxInfoType)
        {
            ISplType retValue = ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Undef;

            SclTypeNode node = GetSclTypeNode(constSyntaxInfoType);
            // The SI comparison confirms the lookup hit, because a miss returns the UNDEFINED
            // fallback node.
            if (node.SIType == constSyntaxInfoType)
            {
                retValue = node.SplType;
            }

            return retValue;
        }

        /// <summary>
        /// This method checks whether the object identinfo type(known type) is a possible formal
        /// type, potentially with implicit casting.
        /// </summary>
        /// <param name="semanticManager">current semantic manager</param>
        /// <param name="formalParaTypes">The supported formal types of the identInfoObj</param>
        /// <param name="actualParamExpr">actrual param expr</param>
        /// <param name="formalParaTypeNode">The resulting formal type</param>
        /// <param name="actualParaTypeNode">the actual type node</param>
        /// <returns>True for success</returns>
        public bool GetSuitableFormalAndActualParametersType(ISemanticManager semanticManager, ISplType[] formalParaTypes, ISCLExpression actualParamExpr, ref SclTypeNode formalParaTypeNode, ref SclTypeNode actualParaTypeNode)
        {
            if (formalParaTypes == null)
            {
                throw new ArgumentNullException("formalParaTypes");
            }

            if (actualParamExpr == null)
            {
                throw new ArgumentNullException("actualParamExpr");
            }

            bool retValue = false;
            foreach (ISplType type in formalParaTypes)
            {
                // Formal types are tried in the given order and the first one the literal can be
                // typed as wins. Errors are suppressed, so a failed candidate leaves no message.
                // Earlier failed attempts may still have attached symbols or types to the
                // expression.
                formalParaTypeNode = GetSclTypeNode(type);
                if (formalParaTypeNode.SplType.Equals(type) &&
                   SetTypeForRightExprOfAssignment(semanticManager, type, actualParamExpr, false, false, null, 0, 0, false, false))
                {
                    retValue = true;
                    // The actual type is read back from the expression after typing, so it
                    // reflects the type just assigned.
                    actualParaTypeNode = GetSclTypeNode(actualParamExpr.SplType);
                    break;
                }
            }
            return retValue;
        }

        /// <summary>
        /// Check if two type has compatilbility for implicit conversation for Assignment Operation
        /// Checks whether the source type is assignment compatible with the destination type
        /// </summary>
        /// <param name="destinationType">A Type to check for Danger issue</param>
        /// <param name="destinationExtendedType">
        /// Passed for formal parameters of Functions, Function blocks, Organization blocks
        /// to do extended checks like Any_NUM etc.
        /// </param>
        /// <param name="sourceType">A Type to check for Danger issue</param>
        /// <param name="sourceElementType">
        /// Passed for actual parameters of Functions, Function blocks, Organization blocks,
        /// when the arguments variables are passed in the form of ANY_VAR[index]
        /// </param>
        /// <param name="sourceExtendedType">
        /// Extended Type of the source expression, in case it's an expression like Func1(Actual-Param) or variable.
        /// Used for doing extended semantic, if no extended type is available, then pass undef type.
        /// </param>
        /// <param name="assignmentType">The AssignmentType</param>
        /// <param name="currentTypeConversionMode">The current implicit conversion mode</param>
        /// <param name="isNotSupportedLossyImplicitConversion"> True-if green mode implicit conversion
        ///                                                false-implicit conversion</param>
        /// <returns>True if Implicit type conversation possible else false</returns>
        public bool IsImplicitTypeConversionPossibleForAssignmentOperation(ISplType destinationType,
            ISplType destinationExtendedType, ISplType sourceType, ISplType sourceElementType,
          ISplType sourceExtendedType, AssignmentType assignmentType,
           TypeConversionMode currentTypeConversionMode,
          bool isNotSupportedLossyImplicitConversion = false,
         symbolHandling.ISymbol formalSymbol = null)
        {
            bool retValue = false;
            //if the source and the destination type are equal, then source is always assignable
            if(sourceType == destinationType)
            {
                return true;
            }
            SclTypeNode destinationTypeNode = GetSclTypeNode(destinationType);
            SclTypeNode sourceTypeNode = GetSclTypeNode(sourceType);

            //This code segment is for to fix a defect (Assignment is not happening for a array of Real to an array of Any)
            bool isInvalidDestinationAndSource=
               (destinationTypeNode.SplType != null && !destinationTypeNode.SplType.Equals(destinationType)) ||
               (sourceTypeNode.SplType != null && !sourceTypeNode.SplType.Equals(sourceType));

            if(isInvalidDestinationAndSource)
            {
                return retValue;
            }
            
            //Erroneous case:
            // ANY type source or destination type then the conversion is not possible.
            // But assignment to Variant or Remote type has to be checked
            // For destination type only since source ANY type can not be S7/IEC type
            if (destinationTypeNode.SplType.TypeClass == TypeClass.ANY)
            {
                return TypeSystemUtil.GetInstance.IsSourceTypeImplicitlyConvertableToAny(sourceType);
            }

            //Similarly for POINTER type
            if (destinationTypeNode.SplType.TypeClass == TypeClass.POINTER)
            {
                return TypeSystemUtil.GetInstance.IsSourceTypeImplicitlyConvertableToPointer(assignmentType);
            }

            if (destinationTypeNode.SplType.TypeClass == TypeClass.VARIANT)
            {
                //Since this is implicit validation - we will not allow to form multi-SFB/FB type array 
                if (sourceType.Equals(SclTypes.Array))
                {
                    if (sourceElementType.Equals(SclTypes.Multi_SFB) ||
                        sourceElementType.Equals(SclTypes.Multi_FB))
                    {
                        return false;
                    }
                }
                return TypeSystemUtil.GetInstance.IsSourceTypeImplicitlyConvertableToVariant(sourceType, assignmentType);
            }

            if (destinationTypeNode.SplType.Equals(SclTypes.VariantRef))
            {
                return TypeSystemUtil.GetInstance.IsSourceTypeImplicitlyConvertableToVariantRef(sourceType, assignmentType);
            }

            if (destinationTypeNode.SplType.TypeClass == TypeClass.REM)
            {
                return TypeSystemUtil.GetInstance.IsSourceTypeImplicitlyConvertableToRemote(sourceType);
            }

            // Any source is accepted for a UDT destination at this level.
            if (destinationTypeNode.SplType.TypeClass == TypeClass.UDT)
            {
                return true;
            }

            if (sourceTypeNode.SplType == null || sourceTypeNode.SplType.TypeClass == TypeClass.Undef)
            {
                return retValue;
            }

            retValue = IsImplicitTypeConversionPossible(destinationTypeNode, destinationExtendedType,
                 sourceTypeNode, sourceElementType, sourceExtendedType, currentTypeConversionMode,
                 isNotSupportedLossyImplicitConversion, formalSymbol);

            return retValue;
        }

        /// <summary>
        /// Check if two type has compatilbility for implicit conversation for Assignment Operation
        /// </summary>
        /// <param name="leftSymbol">The left hand's Symbol</param>
        /// <param name="rightSymbol">The right hand's Symbol</param>
        /// <param name="destinationType">A Type to check for Danger issue</param>
        /// <param name="sourceType">A Type to check for Danger issue</param>
        /// <param name="assignmentType">The AssignmentType</param>
        /// <param name="currentTypeConversionMode">The current implicit conversion mode</param>
        /// <param name="isNotSupportedLossyImplicitConversion"> True-if green mode implicit conversion
        ///                                                false-implicit conversion</param>
        /// <returns>True if Implicit type conversation possible else false</returns>
        public bool IsImplicitTypeConversionPossibleForAssignmentOperation(symbolHandling.ISymbol leftSymbol, symbolHandling.ISymbol rightSymbol,
            ISplType destinationType, ISplType sourceType, AssignmentType assignmentType,
            TypeConversionMode currentTypeConversionMode, bool isNotSupportedLossyImplicitConversion = false,
            symbolHandling.ISymbol formalSymbol = null)
        {
            ISplType sourceElementType = this.m_LegacyIdentInfoTypeTranslator.TranslateElementType(rightSymbol);
            ISplType destinationExtendedType = this.m_LegacyIdentInfoTypeTranslator.TranslateExtendedType(leftSymbol);
            ISplType sourceExtendedType = this.m_LegacyIdentInfoTypeTranslator.TranslateExtendedType(rightSymbol);
            // Instance types come only from the symbols. Null symbols give null instance types,
            // which disables the multi-instance FB name match further down.
            var sourceInstanceType = rightSymbol?.TypeInfo.Type as sclTypeSystem.ISclInstanceType;
            var destInstanceType = leftSymbol?.TypeInfo.Type as sclTypeSystem.ISclInstanceType;

            bool retValue = false;
            //if the source and the destination type are equal, then source is always assignable
            if (sourceType == destinationType)
            {
                return retValue = true;
            }
            SclTypeNode destinationTypeNode = GetSclTypeNode(destinationType);
            SclTypeNode sourceTypeNode = GetSclTypeNode(sourceType);

            //This code segment is for to fix a defect (Assignment is not happening for a array of Real to an array of Any)
            bool isInvalidDestinationAndSource =
               (destinationTypeNode.SplType.TypeClass != destinationType.TypeClass)||
               (sourceTypeNode.SplType.TypeClass != sourceType.TypeClass);

            if (isInvalidDestinationAndSource)
            {
                return retValue;
            }

            //Erroneous case:
            // ANY type source or destination type then the conversion is not possible.
            // But assignment to Variant or Remote type has to be checked
            // For destination type only since source ANY type can not be S7/IEC type
            if (destinationTypeNode.SplType.TypeClass == TypeClass.ANY)
            {
                return TypeSystemUtil.GetInstance.IsSourceTypeImplicitlyConvertableToAny(sourceType);
            }

            //Similarly for POINTER type
            if (destinationTypeNode.SplType.TypeClass == TypeClass.POINTER)
            {
                return TypeSystemUtil.GetInstance.IsSourceTypeImplicitlyConvertableToPointer(assignmentType);
            }

            if (destinationTypeNode.SplType.TypeClass == TypeClass.VARIANT)
            {
                //Since this is implicit validation - we will not allow to form multi-SFB/FB type array 
                if (sourceType == SclTypes.Array)
                {
                    if (sourceElementType.TypeClass == TypeClass.MULTI_FB ||
                        sourceElementType.TypeClass == TypeClass.MULTI_SFB)
                    {
                        return false;
                    }
                }
                return TypeSystemUtil.GetInstance.IsSourceTypeImplicitlyConvertableToVariant(sourceType, assignmentType);
            }

            if (destinationTypeNode.SplType.Equals(SclTypes.VariantRef))
            {
                return TypeSystemUtil.GetInstance.IsSourceTypeImplicitlyConvertableToVariantRef(sourceType, assignmentType);
            }

            if (destinationTypeNode.SplType.TypeClass == TypeClass.REM)
            {
                return TypeSystemUtil.GetInstance.IsSourceTypeImplicitlyConvertableToRemote(sourceType);
            }

            if (destinationTypeNode.SplType.TypeClass == TypeClass.UDT)
            {
                return true;
            }

            if (sourceTypeNode.SplType == null || sourceTypeNode.SplType.TypeClass == TypeClass.Undef)
            {
                return retValue;
            }

            retValue = IsImplicitTypeConversionPossible(destinationTypeNode, destinationExtendedType,
                 sourceTypeNode, sourceElementType, sourceExtendedType, currentTypeConversionMode,
                 isNotSupportedLossyImplicitConversion, formalSymbol, sourceInstanceType, destInstanceType);

            return retValue;
        }

        /// <summary>
        /// Check if two type has compatilbility for implicit conversation
        /// </summary>
        /// <param name="destinationType">A Type to check for Danger issue</param>
        /// <param name="destinationExtendedType">
        /// Extended Type of the destination expression
        /// Used for doing extended semantic, if no extended type is available, then pass undef type.
        /// </param>
        /// <param name="sourceType">A Type to check for Danger issue</param>
        /// <param name="sourceElementType">
        /// Passed for actual parameters of Functions, Function blocks, Organization blocks,
        /// when the arguments variables are passed in the form of ANY_VAR[index]
        /// </param>
        /// <param name="sourceExtendedType">
        /// Extended Type of the source expression, in case it's an expression like Func1(Actual-Param) or variable.
        /// Used for doing extended semantic, if no extended type is available, then pass undef type.
        /// </param> 
        /// <param name="currentTypeConversionMode">The current implicit conversion mode</param>
        /// <returns>True if Implicit type conversation possible else false</returns>
        public bool IsImplicitTypeConversionPossible(ISplType destinationType,
         ISplType destinationExtendedType, ISplType sourceType, ISplType sourceElementType,
          ISplType sourceExtendedType, TypeConversionMode currentTypeConversionMode)
        {
            // Only the equality and database checks are made before the table lookup. Generic
            // destinations such as ANY or VARIANT are not special-cased here.
            bool retValue = false;

            //if the source and the destination type are equal, then source is always assignable
            if (sourceType == destinationType)
            {
                return retValue = true;
            }

            SclTypeNode destinationTypeNode = GetSclTypeNode(destinationType);
            SclTypeNode sourceTypeNode = GetSclTypeNode(sourceType);

            bool isInvalidDestinationAndSource =
               (destinationTypeNode.SplType.TypeClass != destinationType.TypeClass) ||
               (sourceTypeNode.SplType.TypeClass != sourceType.TypeClass);

            if (isInvalidDestinationAndSource)
            {
                return retValue = false;
            }

            retValue = IsImplicitTypeConversionPossible(destinationTypeNode, destinationExtendedType,
                               sourceTypeNode, sourceElementType, sourceExtendedType, currentTypeConversionMode);

            return retValue;
        }

        /// <summary>
        /// Checks whether the unary operator is a valid type
        /// </summary>
        /// <param name="typeNode">SCL type node</param>
        /// <param name="currentTypeConversionMode">current type conversion mode</param>
        /// <returns>true if the operator is valid else false</returns>
        public bool IsValidTypeForUnaryPlusOperator(SclTypeNode typeNode, TypeConversionMode currentTypeConversionMode)
        {
            bool isValid = false;
            //Apart from Floating point(Real/LReal) data types, unary plus will be applicable for any signed int
            //and TIME,TOD and DWORD types
            if ((typeNode.TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt ||
                (typeNode.TypeCategory & TypeCategories.AnyReal) == TypeCategories.AnyReal ||
                (typeNode.TypeCategory & TypeCategories.AnyNumericTime) == TypeCategories.AnyNumericTime)
            {
                return isValid = true;
            }

            List<SclTypeNode> sortedType = new List<SclTypeNode>();
            //get the real,lreal and any signed int type,tod and dword, time types
            foreach (SclTypeNode type in this.m_TypeDataBaseObject.SclTypeList)
            {
                if ((type.TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt ||
                    (type.TypeCategory & TypeCategories.AnyReal) == TypeCategories.AnyReal ||
                    (type.TypeCategory & TypeCategories.AnyNumericTime) == TypeCategories.AnyNumericTime)
                {
                    sortedType.Add(type);
                }
            }

            //Sort it, it will help to get the exact type
            TypeSystemUtil.GetInstance.SortTypesBasedOnConversionRank(sortedType);

            //check whether it is convertible on implicit
            foreach (SclTypeNode typeNode1 in sortedType)
            {
                if (IsImplicitTypeConversionPossible(typeNode1.SplType,
                    ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Undef, typeNode.SplType, ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Undef,
                    ((ISplCommonTypes)sclTypeSystem.LegacyCommonTypesSupport.CommonTypes).Undef, currentTypeConversionMode))
                {
                    return isValid = true;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Checks whether the unary operator is a valid type
        /// </summary>
        /// <param name="typeNode">SCL type node</param>
        /// <returns>true if the operator is valid else false</returns>
        public bool IsValidTypeForUnaryMinusOperator(SclTypeNode typeNode)
        {
            bool isValid = false;
            //Apart from Floating point(Real/LReal) data types, unary minus will be applicable for Singed int,Time types
            if ((typeNode.TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt ||
                (typeNode.TypeCategory & TypeCategories.AnyReal) == TypeCategories.AnyReal ||
                (typeNode.TypeCategory & TypeCategories.AnyNumericTime) == TypeCategories.AnyNumericTime)
            {
                return isValid = true;
            }

            //Not required to check - Unary minus is not applicable on Unsigned int - TOD and DWORD like data types.
            if ((typeNode.TypeCategory & TypeCategories.AnyUnsignedInt) == TypeCategories.AnyUnsignedInt)
            {
                return isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// InitializeTypeDataBaseObject
        /// </summary>
        /// <param name="currentCpu">Current PLC CPU model</param>
        /// <param name="currentLanguageLevel">Current language level</param>
        /// <param name="isPLC1200V41OrHigher">is the CPU is PLC1200, then the CPU version has to be >=4.5</param>
        /// <param name="isCodedFBlock">CodedBlockFalg</param>
        /// <param name="isLibMode">Lib or ST Mode</param>
        /// <param name="isFailSafePlc">if it is a failsafe PLC</param>
        /// <param name="pllInfo">ExtendedTypeList is the Types directly accessible in SCL after loading plcType which may be NULL.</param>
        public void InitializeTypeDataBaseObject(TargetCpu currentCpu, LanguageLevel currentLanguageLevel,
           bool isPLC1200V41OrHigher, bool isCodedFBlock, bool isLibMode, bool isFailSafePlc, IPLLInfo pllInfo)
        {
            TypeDataBaseObj.CreateSclTypeList(currentCpu, currentLanguageLevel,
                isPLC1200V41OrHigher, isCodedFBlock, isLibMode, isFailSafePlc, pllInfo);
        }

        /// <summary>
        /// Get the PrimExpr Node
        /// </summary>
        /// <param name="expressionOperand">expression to search in</param>
        /// <param name="unaryPlusCount">counted unary plus operators</param>
        /// <param name="unaryMinusCount">counted unary minus operators</param>
        /// <returns>returns PrimExpr</returns>
        /// <remarks>
        /// The Unary operators are counted by unaryMinusCount and unaryPlusCount
        /// </remarks>
        private ISCLExpression GetUnknownTypedExprPrimcNode(ISCLExpression expressionOperand, ref uint unaryPlusCount,
           ref uint unaryMinusCount)
        {
            // Returns null when the operand does not reduce to a primary expression. That null is
            // the normal "no literal to type" result, not an error.
            ISCLExpression primCExpr =
               TreeTraveller.GetInstance.GetPrimcExpression(expressionOperand, ref unaryPlusCount, ref unaryMinusCount);

            if (primCExpr == null || primCExpr.SI != SCL_SYNTAXINFOTYPE.PRIMARY)
            {
                return null;
            }
            // A primary expression that reaches here must wrap a constant. Any other child is an
            // inconsistent tree and aborts parsing with an exception rather than a false result.
            if (primCExpr.FirstChild.ClassType != sclTreeConst.SCLNodeType.Const)
            {
                throw new ParserException(
                    UtilityClass.GetInstance.GetResourceString(
                    ResourceMessage.SemanticExceptionTreeNodeTypeExpected, sclTreeConst.SCLNodeType.Const.ToString()));
            }

            return primCExpr;
        }

        /// <summary>
        /// Checks whether unary +/- operators effectively results to constant or expression
        /// </summary>
        /// <param name="constNode">Const node</param>
        /// <param name="unaryPlusCount">counted unary plus operators</param>
        /// <param name="unaryMinusCount">counted unary minus operators</param>
        /// <returns>value as string</returns>
        private string GetUnknownTypedConstValue(ISCLNode constNode, ref uint unaryPlusCount,
           ref uint unaryMinusCount)
        {
            // Adds to the unary counts already gathered from the expression tree. The counts from
            // the expression and the constant text are accumulated into the same variables.
            return TreeTraveller.GetInstance.GetConstValue(constNode, ref unaryPlusCount, ref unaryMinusCount);
        }

        /// <summary>
        /// Check if two type has compatilbility for implicit conversation
        /// This function compares only the given types in any case does not check the destination types'
        /// SplType property with the coresponding sourceTypeNode and destinationTypeNode
        /// </summary>
        /// <param name="destinationTypeNode">A Type to check for Danger issue</param>
        /// <param name="destinationExtendedType">
        /// Passed for formal parameters of Functions, Function blocks, Organization blocks
        /// to do extended checks like Any_NUM etc.
        /// </param>
        /// <param name="sourceTypeNode">A Type to check for Danger issue</param>
        /// <param name="sourceElementType">
        /// Passed for actual parameters of Functions, Function blocks, Organization blocks,
        /// when the arguments variables are passed in the form of ANY_VAR[index]
        /// </param>
        /// <param name="sourceExtendedType">
        /// Extended Type of the source expression, in case it's an expression like Func1(Actual-Param) or variable.
        /// Used for doing extended semantic, if no extended type is available, then pass undef type.
        /// </param>
        /// <param name="currentTypeConversionMode">current type conversion mode</param>
        /// <param name="isNotSupportedLossyImplicitConversion"> True-if green mode implicit conversion
        ///                                                false-implicit conversion</param>
        /// <param name="formalSymbol">formal symbol</param>
        /// <returns>True if Implicit type conversation possible else false</returns>
        public bool IsImplicitTypeConversionPossible(SclTypeNode destinationTypeNode,
           ISplType destinationExtendedType, SclTypeNode sourceTypeNode,
           ISplType sourceElementType, ISplType sourceExtendedType,
           TypeConversionMode currentTypeConversionMode,
           bool isNotSupportedLossyImplicitConversion = false,
           symbolHandling.ISymbol formalSymbol = null, sclTypeSystem.ISclInstanceType sourceInstaneType = null, sclTypeSystem.ISclInstanceType destInstaneType = null)
        {
            bool retVal = false;
            // Conversion is possible as per S7 IEC implicit conversion table
            // Source type conversion list has to contain the destination type to
            // be protected from dangerous conversions.

            if (sourceTypeNode.ImplicitConversionTypeList.Exists(
                delegate (ISplType tNode)
                {
                    return tNode == destinationTypeNode.SplType;
                })
            )
            {
                return true;
            }

            // Extended mode adds a second table. Lossy mode uses the extended list, with S5TIME
            // allowed only to and from TIME. Green mode uses its own list and has no S5TIME
            // exception.
            if (currentTypeConversionMode == TypeConversionMode.ExtendedMode)
            {
                if (!isNotSupportedLossyImplicitConversion)
                {
                    if (sourceTypeNode.SplType.TypeClass == TypeClass.S5TIME ||
                       destinationTypeNode.SplType.TypeClass == TypeClass.S5TIME)
                    {
                        // In lossy extended mode any S5TIME pair is decided here alone, so the
                        // extended table is never consulted for S5TIME.
                        return SpecificSematicsForS5TimeAssignment(sourceTypeNode, destinationTypeNode);
                    }
                    else if (sourceTypeNode.ExtendedModeImplicitConversionTypeList.Exists(
                    delegate (ISplType tNode)
                    {
                        return tNode == destinationTypeNode.SplType;
                    })
                   )
                    {
                        return true;
                    }
                }
                else if (sourceTypeNode.ExtendedGreenModeImplicitConversionTypeList.Exists(
                    delegate (ISplType tNode)
                    {
                        return tNode == destinationTypeNode.SplType;
                    })
                   )
                {
                    return true;
                }
            }

            // Check with S7 IEC extended conversion table onlty if the source
            // type is a STRING type
            if (sourceTypeNode.SplType.TypeClass == TypeClass.STRING)
            {

                // For passing Standard function block to Generic FB's
                // there is special rule that the formal Parmas type can be FB name "FB1"
                symbolHandling.ISymbol formalIdInfoObj = formalSymbol;
                symbolHandling.IParameterInfo paramDeclInfo = null;

                if (destinationTypeNode.SplType.TypeClass == TypeClass.FB ||
                    destinationTypeNode.SplType.TypeClass == TypeClass.SFB)
                {
                    if (formalIdInfoObj != null)
                    {
                        paramDeclInfo = formalIdInfoObj.ParameterInfo;
                    }
                    // An FB or SFB formal declared with a type template name accepts the string
                    // source.
                    if (paramDeclInfo != null && !string.IsNullOrEmpty(paramDeclInfo.TypeTemplateName))
                    {
                        return true;
                    }
                }
                else if (UtilityClass.GetInstance.IsIecType(destinationTypeNode.SplType))
                {
                    // For IEC destinations, both extended types must be known and share a class.
                    if (!UtilityClass.GetInstance.IsUndefType(destinationExtendedType) &&
                       !UtilityClass.GetInstance.IsUndefType(sourceExtendedType) &&
                       (destinationExtendedType.TypeClass == sourceExtendedType.TypeClass))
                    {
                        return true;
                    }
                }
                // There is a specal rule for Array [..] of FB/SFB types.
                else if (destinationTypeNode.SplType.Equals(SclTypes.Multi_FB) ||
                         destinationTypeNode.SplType.Equals(SclTypes.Multi_SFB))
                {
                    ISplType destinationExtendedType1 = destInstaneType?.InstanceOf;
                    ISplType sourceExtendedType1 = sourceInstaneType?.InstanceOf;
                    // Multi-instance arrays match when both instance types name the same FB.
                    if(destinationExtendedType1 != null && sourceExtendedType1 != null)
                    {
                        if (destinationExtendedType1.Name == sourceExtendedType1.Name)
                        {
                            return true;
                        }
                    }                   
                }
                // An element type equal to the destination also allows the conversion.
                if (!UtilityClass.GetInstance.IsUndefType(sourceElementType) && (sourceElementType == destinationTypeNode.SplType))
                {
                    return true;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Check if two type has compatilbility for implicit or extended conversation
        /// </summary>
        /// <param name="destinationTypeNode">A Type to check for Danger issue</param>
        /// <param name="sourceTypeNode">A Type to check for Danger issue</param>
        /// <param name="assignmentType">Assignment type enuam</param>
        /// <returns>boolean status</returns>
        public bool IsImplicitOrExtendedConversionPossible(SclTypeNode destinationTypeNode, SclTypeNode sourceTypeNode,
            AssignmentType assignmentType)
        {
            //Erroneous case:
            // ANY type source or destination type then the conversion is not possible.
            // But assignment to Variant or Remote type has to be checked
            // For destination type only since source ANY type can not be S7/IEC type
            if (destinationTypeNode.SplType.TypeClass == TypeClass.ANY)
            {
                return TypeSystemUtil.GetInstance.IsSourceTypeImplicitlyConvertableToAny(sourceTypeNode.SplType);
            }

            //Similarly for POINTER type
            if (destinationTypeNode.SplType.TypeClass == TypeClass.POINTER)
            {
                return TypeSystemUtil.GetInstance.IsSourceTypeImplicitlyConvertableToPointer(assignmentType);
            }

            if (destinationTypeNode.SplType.TypeClass == TypeClass.VARIANT)
            {
                return TypeSystemUtil.GetInstance.IsSourceTypeImplicitlyConvertableToVariant(sourceTypeNode.SplType, assignmentType);
            }

            if (destinationTypeNode.SplType.Equals(SclTypes.VariantRef))
            {
                return TypeSystemUtil.GetInstance.IsSourceTypeImplicitlyConvertableToVariantRef(sourceTypeNode.SplType, assignmentType);
            }

            if (destinationTypeNode.SplType.TypeClass == TypeClass.REM)
            {
                return TypeSystemUtil.GetInstance.IsSourceTypeImplicitlyConvertableToRemote(sourceTypeNode.SplType);
            }

            // Conversion is possible as per S7 IEC implicit conversion table
            // Source type conversion list has to contain the destination type to
            // be protected from dangerous conversions.
            if (sourceTypeNode.ImplicitConversionTypeList != null &&
              sourceTypeNode.ImplicitConversionTypeList.Exists(
                delegate (ISplType tNode)
                {
                    return Equals(tNode, destinationTypeNode.SplType);
                })
            )
            {
                return true;
            }

            if (sourceTypeNode.ExtendedModeImplicitConversionTypeList != null &&
             sourceTypeNode.ExtendedModeImplicitConversionTypeList.Exists(
               delegate (ISplType tNode)
               {
                   return Equals(tNode, destinationTypeNode.SplType);
               })
           )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// For Specific Semantics for S5Time Assignment
        /// </summary>
        public bool SpecificSematicsForS5TimeAssignment(SclTypeNode sourceTypeNode,
           SclTypeNode destinationTypeNode)
        {
            // S5TIME converts only to TIME and back. Every other pair involving S5TIME is refused.
            if (((sourceTypeNode.SplType.TypeClass == TypeClass.S5TIME)
             && (destinationTypeNode.SplType.TypeClass == TypeClass.TIME)) ||
             ((sourceTypeNode.SplType.TypeClass == TypeClass.TIME)
             && (destinationTypeNode.SplType.TypeClass == TypeClass.S5TIME)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// IsValidBitString
        /// </summary>
        public bool IsValidBitNumConstantForType(SclTypeNode leftTypeNode, uint unaryPlusCount, uint unaryMinusCount)
        {
            bool retValue = true;

            // Unsigned, bit-string and BCD-time targets refuse any unary operator. All other
            // categories accept it.
            if ((leftTypeNode.TypeCategory & TypeCategories.AnyUnsignedInt) == TypeCategories.AnyUnsignedInt ||
               (leftTypeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit ||
               (leftTypeNode.TypeCategory & TypeCategories.AnyBcdTime) == TypeCategories.AnyBcdTime)
            {
                if (unaryPlusCount > 0 || unaryMinusCount > 0)
                {
                    return retValue = false;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Initialize Type System
        /// </summary>
        /// <param name="currentCpu">current target cpu</param>
        /// <param name="currentLanguageLevel">current Language level</param>
        /// <param name="isPLC1200V41OrHigher">bool</param>
        /// <param name="isCodedFBlock">bool</param>
        /// <param name="isLibMode">bool</param>
        /// <param name="isFailSafePlc">bool</param>
        /// <param name="pllInfo">ExtendedTypeList is the Types directly accessible in SCL after loading plcType</param>
        public void InitializeTypeSystem(TargetCpu currentCpu, LanguageLevel currentLanguageLevel,
           bool isPLC1200V41OrHigher, bool isCodedFBlock, bool isLibMode, bool isFailSafePlc, IPLLInfo pllInfo)
        {
            // Replaces the whole database for a new CPU or language level. Nodes obtained earlier
            // from the old SclTypeList are not updated.
            m_TypeDataBaseObject = TypeDataBaseFactory.CreateTypeDataBaseObject(currentCpu);
            InitializeTypeDataBaseObject(currentCpu, currentLanguageLevel, isPLC1200V41OrHigher,
             isCodedFBlock, isLibMode, isFailSafePlc, pllInfo);
        }

        /// <summary>
        /// Get the proper type based on the name
        /// </summary>
        /// <param name="typeName">short or full type name</param>
        /// <returns>Type for Given type name from Type Database Object</returns>
        public SclTypeNode GetSclTypeNode(string typeName)
        {
            // Returns the first entry whose full or short name matches. STRING and WSTRING names
            // carry their length, so they must be looked up by name here rather than by type.
            return TypeDataBaseObj.SclTypeList.Find(typeNode => typeNode.FullTypeName == typeName || typeNode.ShortTypeName == typeName);
        }

        /// <summary>
        /// Get type for the given iec type
        /// </summary>
        /// <param name="type">iec type object</param>
        /// <returns>Type for Given type name from Type Database Object, Undef if not found </returns>
        /// <remarks>
        /// If the iec type is STRING or WSTRING then please use GetSclTypeNode(string typeName)
        /// since for STRING and WSTRING the length is taken into the ShortTypeName and FullTypeName but not into the type info.
        /// </remarks>
        public SclTypeNode GetSclTypeNode(ISplType type)
        {
            SclTypeNode retNode;
            // Any is the only class matched by full equality, because several Any entries can
            // share a TypeClass. Every other class returns the first entry of that class in
            // SclTypeList, so list order decides which variant is found.
            if (type.TypeClass == TypeClass.Any)
            {
                // point comparing for any for 255 is needed
                retNode = TypeDataBaseObj.SclTypeList.Find(typeNode => typeNode.SplType.Equals(type));
            }
            else
            {
                //non any: direct comparing enums is a good performance improoving
                retNode = TypeDataBaseObj.SclTypeList.Find(typeNode => typeNode.SplType.TypeClass == type.TypeClass);
            }

            // List.Find returns the default value when no entry matches, so a null SplType marks a
            // miss. A Void node is returned so callers never get null. Because every type except
            // Any is matched by TypeClass alone, callers compare the returned TypeClass with the
            // one they asked for to tell a real hit from this fallback.
            if (retNode.SplType == null)
            {

                retNode = new SclTypeNode(new SclTypeName(), SCL_SYNTAXINFOTYPE.UNDEFINED,
                    TypeCategories.None,
                    sclTypeSystem.LegacyCommonTypesSupport.CommonTypes.Void, 0, null, null, 0, 0, 0, sclTypeSystem.LegacyCommonTypesSupport.CommonTypes.Undef);
            }

            return retNode;
        }

        /// <summary>
        /// Based on the unery plus and minus available check if it is valid
        /// </summary>
        /// <param name="typeCategory">type category</param>
        /// <param name="expression">expression</param>
        /// <returns>if any unary plus and minus not allowed based on the type then return true else false</returns>
        public bool IsUnaryPlusOrMinusInvalidForCurrentType(TypeCategories typeCategory, ISCLExpression expression)
        {
            bool retValue = false;
            //This method has to be called only for unsigned int, bit, bcd datatypes
            if ((typeCategory & TypeCategories.AnyUnsignedInt) == TypeCategories.AnyUnsignedInt ||
                (typeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit ||
                (typeCategory & TypeCategories.AnyBcdTime) == TypeCategories.AnyBcdTime)
            {
                //if a unary operator is present then it is invalid for this type without any further check
                if (TreeTraveller.GetInstance.IsExpressionContainsUnaryMinusUnaryPlus(expression))
                {
                    return retValue = true;
                }

                ISCLExpression primcExpr = null;

                if ((primcExpr = TreeTraveller.GetInstance.IsExpressionContainsPrimC(expression)) != null)
                {
                    string constValue = TreeTraveller.GetInstance.GetConstValue(primcExpr.FirstChild);
                    if (string.IsNullOrEmpty(constValue) || constValue.StartsWith("+", StringComparison.Ordinal) ||
                         constValue.StartsWith("-", StringComparison.Ordinal))
                    {
                        return retValue = true;
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Get the SclTypeNodeList from the given data type list
        /// </summary>
        /// <param name="dataTypeList">data type list</param>
        /// <returns>SclTypeNode list</returns>
        /// <remarks>It returns empty list if there isn't any match with the 
        /// given data type list</remarks>
        public List<SclTypeNode> GetSclTypeNodeListFromDataTypeList(List<DataType> dataTypeList)
        {
            if (dataTypeList == null)
            {
                throw new ArgumentNullException("dataTypeList");
            }

            List<SclTypeNode> sclTypeNodeList = new List<SclTypeNode>();
            foreach (DataType type in dataTypeList)
            {
                SclTypeNode sclTypeNode = this.GetSclTypeNode(this.m_LegacyIdentInfoTypeTranslator.GetSplTypeFromSclDataType(type));

                // A node is kept only when it maps back to the same DataType, which drops Void
                // fallbacks and class-only matches.
                if (ConversionHelper.IecplType2DataTypeInternal(sclTypeNode.SplType, false) == type)
                {
                    sclTypeNodeList.Add(sclTypeNode);
                }
            }

            // The result is ordered by conversion rank. An input with no matches gives an empty
            // list.
            sclTypeNodeList = TypeSystemUtil.GetInstance.SortTypesBasedOnConversionRank(sclTypeNodeList);

            return sclTypeNodeList;
        }

        /// <summary>
        /// Get the SCL type node list from the given DataType array
        /// </summary>
        /// <param name="dataTypeArray">DataType array</param>
        /// <returns>SCL type node list</returns>
        /// <remarks>It returns empty list if there isn't any match with the 
        /// given data type list</remarks>
        public List<SclTypeNode> GetSclTypeNodeListFromDataTypeArray(DataType[] dataTypeArray)
        {
            if (dataTypeArray == null)
            {
                throw new ArgumentNullException("dataTypeArray");
            }

            return GetSclTypeNodeListFromDataTypeList(dataTypeArray.ToList());
        }

        /// <summary>
        /// Get the SclTypeNode based on the given ITypeCategory and size
        /// </summary>
        /// <param name="typeCategory">TypeCategory</param>
        /// <param name="size">size of the object</param>
        /// <returns>SclTypeNode</returns>
        public SclTypeNode GetDataTypeBasedOnTypeCategoryAndSize(TypeCategories typeCategory, uint size)
        {
            SclTypeNode retNode = TypeDataBaseObj.SclTypeList.Find(
              delegate (SclTypeNode typeNode)
              {
                  // Returns the first entry with this exact size that carries every bit of the
                  // category, so SclTypeList order decides between equally sized types.
                  return typeNode.Size == size && (typeNode.TypeCategory & typeCategory) == typeCategory;
              });

            if (retNode.SplType == null)
            {
                // List.Find returns the default value when nothing matches. A Void node with size
                // 0 and category None stands in for the miss.
                retNode = new SclTypeNode(new SclTypeName(), SCL_SYNTAXINFOTYPE.UNDEFINED,
                    TypeCategories.None, sclTypeSystem.LegacyCommonTypesSupport.CommonTypes.Void,
                    0, null, null,
                    0, 0, 0, sclTypeSystem.LegacyCommonTypesSupport.CommonTypes.Void);
            }

            return retNode;
        }
    }
}
