/*
 * Checks binary arithmetic and comparison expressions and works out their result type. The two
 * operand expressions sit in protected fields, which derived operator classes fill. The helper
 * methods read them without null checks, so they must be set before those helpers run.
 * SetResultantTypeOfCompOrArithExpression picks one of four virtual hooks from the CPU family and
 * the type conversion mode. Every hook returns false here, so only an override can derive a type.
 * IsLeftTypeNodeAnyInt decides which operand is the integer side and which is the real side. The
 * bit-type check reports the error and sets the inherited IsErrorReported flag.
 */
#region Using Directives


using System.Linq;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

#endregion

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs
{
    /// <summary>
    /// Base class for the following operators:
    ///    MUL, DIV, PLUS, MINUS, MOD
    ///    EQ, NOTEQ, GREATEROREQUAL, LESSTHAN, GREATERTHAN, LESSTHANOREQUAL
    /// </summary>
    internal class ExpComparisionArithematicBase: ExpressionBase
    {

        #region Member Variables
       
        /// <summary>
        /// Left operand of the binary expression, null until a derived class assigns it.
        /// IsLeftTypeNodeAnyInt reads its IsSpecifiedConst flag, and the bit-type check uses it as
        /// the error location.
        /// </summary>
        protected ISCLExpression m_LeftOperandNode = null;
        /// <summary>
        /// Right operand, used like the left one: IsLeftTypeNodeAnyInt reads it when the left type
        /// is not AnyInt, and the bit-type check uses it as the error location.
        /// </summary>
        protected ISCLExpression m_RightOperandNode = null;
        
        #endregion

        #region Properties
        /// <summary>
        /// Plain accessor over m_LeftOperandNode with no checks, so derived classes may use either
        /// the property or the field.
        /// </summary>
        protected ISCLExpression LeftOperandNode
        {
            get
            {
                return this.m_LeftOperandNode;
            }
            set
            {
                this.m_LeftOperandNode = value;
            }
        }

        protected ISCLExpression RightOperandNode
        {
            get
            {
                return this.m_RightOperandNode;
            }
            set
            {
                this.m_RightOperandNode = value;
            }
        }
        #endregion
        
        
        #region Member Methods
        /// <summary>
        /// 
        /// Sets the Result Expression Node Type for the three operators namely 
        ///   PLUS, MINUS, MOD
        ///  
        /// step 1 : Type can be result of binary operation only if 
        ///          type is compatible with LeftOperandNode and RightOperandNode datatype
        ///          
        ///          3.4.1.1 => Data Type Widening( Integral Types,Floating Point Types)
        ///          3.4.1.5 => LanguageDetails.TypeConversionOff (LanguageDetails.TypeConversionMode==ON)
        ///          3.4.1.3 => Any Type(AnyInt,AnyBit,AnyReal,AnyNum)
        ///  
        /// 
        /// </summary>
        protected bool SetResultantTypeOfCompOrArithExpression(ISemanticManager semanticManager,
                                                               SclTypeNode leftTypeNode,
                                                               SclTypeNode rightTypeNode,
                                                               ISCLExpression expressionNode,
                                                               bool isLeftTransformedFromBitType,
                                                               bool isRightTransformedFromBitType)
        {
            // Stays false when no branch below matches, for example a CPU that is neither classic
            // nor plus, or a conversion mode other than Standard or Extended. The caller then sees
            // "no type derived".
            var isTypeDerived = false;

            // The classic CPU test runs first, so a CPU that met both predicates would take the
            // classic branch.
            if (UtilityClass.GetInstance.IsClassicCPU(semanticManager.ParserOptions.CurrentCpu))
            {
                if (semanticManager.ParserOptions.CurrentTypeConversionMode ==
                    TypeConversionMode.StandardMode)
                {
                    // Standard conversion mode goes to the hook named "IECOn" and Extended mode to
                    // the one named "IECOff". The same pairing holds in the plus CPU branch.
                    isTypeDerived = SetResultantTypeForClassicCpuOnIECOnMode(semanticManager,
                                                                             expressionNode,
                                                                             leftTypeNode,
                                                                             rightTypeNode);
                }
                else if (semanticManager.ParserOptions.CurrentTypeConversionMode == 
                    TypeConversionMode.ExtendedMode)
                {
                    isTypeDerived = SetResultantTypeForClassicCpuOnIECOffMode(semanticManager, 
                                                                              expressionNode, 
                                                                              leftTypeNode, 
                                                                              rightTypeNode);
                }
            }
            else if (UtilityClass.GetInstance.IsPlusCPU(semanticManager.ParserOptions.CurrentCpu))
            {
                if (semanticManager.ParserOptions.CurrentTypeConversionMode == 
                    TypeConversionMode.StandardMode)
                {
                    // Only the plus CPU, standard mode hook gets the bit-type transformation
                    // flags. An override can hand them to
                    // IsTheOperandTransformedFromBitTypeToUnSignedIntType.
                    isTypeDerived = SetResultantTypeForPlusCpuOnIECOnMode(semanticManager,
                                                                          expressionNode,
                                                                          leftTypeNode,
                                                                          rightTypeNode,
                                                                          isLeftTransformedFromBitType,
                                                                          isRightTransformedFromBitType);
                }
                else if (semanticManager.ParserOptions.CurrentTypeConversionMode ==
                    TypeConversionMode.ExtendedMode)
                {
                    isTypeDerived = SetResultantTypeForPlusCpuOnIECOffMode(semanticManager,
                                                                           expressionNode,
                                                                           leftTypeNode,
                                                                           rightTypeNode);
                }
            }
            // The result of whichever hook ran. The expression node's type is changed only inside
            // a hook.
            return isTypeDerived;
        }
        
        /// <summary>
        /// 
        /// This method will be implemented in derived class for each of bin operations(comparision + arithmetic)
        /// and for each bin op will do specific semantic check then set expression type by invoking CalculateCommonType
        /// 
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="expressionNode"></param>
        /// <param name="leftTypeNode"></param>
        /// <param name="rightTypeNode"></param>
        /// <returns></returns>
        protected virtual bool SetResultantTypeForClassicCpuOnIECOnMode(ISemanticManager semanticManager,
                                                                        ISCLExpression expressionNode,
                                                                        SclTypeNode leftTypeNode,
                                                                        SclTypeNode rightTypeNode)
        {
            // Default for operators that do not override this hook: it reports no type derived and
            // leaves expressionNode unchanged.
            return false;
        }
     
        /// <summary>
        /// Classic CPU, extended conversion mode hook. By default it returns false and sets no
        /// type.
        /// </summary>
        protected virtual bool SetResultantTypeForClassicCpuOnIECOffMode(ISemanticManager semanticManager,
                                                                         ISCLExpression expressionNode,
                                                                         SclTypeNode leftTypeNode,
                                                                         SclTypeNode rightTypeNode)
        {
            return false;
        }
     
        /// <summary>
        /// Plus CPU, standard conversion mode hook. It is the only hook that gets the flags saying
        /// whether each operand was turned from a bit type into an unsigned integer. By default it
        /// returns false.
        /// </summary>
        protected virtual bool SetResultantTypeForPlusCpuOnIECOnMode(ISemanticManager semanticManager,
                                                                     ISCLExpression expressionNode,
                                                                     SclTypeNode leftTypeNode,
                                                                     SclTypeNode rightTypeNode,
                                                                     bool isLeftTransformedFromBitType,
                                                                     bool isRightTransformedFromBitType)
        {
            return false;
        }

        /// <summary>
        /// Plus CPU, extended conversion mode hook. By default it returns false and sets no type.
        /// </summary>
        protected virtual bool SetResultantTypeForPlusCpuOnIECOffMode(ISemanticManager semanticManager,
                                                                      ISCLExpression expressionNode,
                                                                      SclTypeNode leftTypeNode,
                                                                      SclTypeNode rightTypeNode)
        {
            return false;
        }
                                
        /// <summary>
        /// Splits the operands into an integer side and a real side. If the integer-side operand's
        /// IsSpecifiedConst flag is false, the expression takes the real side's type and the method
        /// returns true. Example: left type carries all AnyInt flags and
        /// LeftOperandNode.IsSpecifiedConst is false; then anyIntTypeNode is left, anyRealTypeNode
        /// is right, and expressionNode.SplType becomes the right type. The ref parameters are
        /// never reassigned.
        /// </summary>
        protected virtual bool IsLeftTypeNodeAnyInt(ISemanticManager semanticManager,
                                                    ref ISCLExpression expressionNode,
                                                    ref SclTypeNode leftTypeNode,
                                                    ref SclTypeNode rightTypeNode,
                                                    out SclTypeNode anyIntTypeNode,
                                                    out SclTypeNode anyRealTypeNode)
        {
            // A mask test that needs every AnyInt bit set in the left category; a partial overlap
            // counts as not AnyInt.
            if ((leftTypeNode.TypeCategory & TypeCategories.AnyInt) == TypeCategories.AnyInt)
            {
                anyIntTypeNode = leftTypeNode;
                anyRealTypeNode = rightTypeNode;
                if (!this.LeftOperandNode.IsSpecifiedConst)
                {
                    // The result takes the real operand's type, so a mixed integer and real
                    // operation is typed as the real side.
                    expressionNode.SplType = anyRealTypeNode.SplType;
                    return true;
                }
            }
            else
            {
                // Taken whenever the left type lacks the AnyInt bits. The right side is then
                // treated as the integer side without testing its category.
                anyIntTypeNode = rightTypeNode;
                anyRealTypeNode = leftTypeNode;
                if (!this.RightOperandNode.IsSpecifiedConst)
                {
                    expressionNode.SplType = anyRealTypeNode.SplType;
                    return true;
                }
            }
            // Reached when the integer-side operand has IsSpecifiedConst set. The out values are
            // still assigned, so the caller gets the split but no type is set on expressionNode.
            return false;
        }
        
        /// <summary>
        /// Checks if any of the operand of arithmetic expression is transformed to unsigned int from bit type
        /// Reports sementic error and returns true if it is transformed else returns false.
        /// </summary>
        /// <param name="semanticManager">Semantic Manager Interface</param>
        /// <param name="isLeftTransformedFromBitType">True if left is transformed from bit type to unsigned int type else false</param>
        /// <param name="isRightTransformedFromBitType">True if right is transformed from bit type to unsigned int type else false</param>
        /// <returns></returns>
        protected bool IsTheOperandTransformedFromBitTypeToUnSignedIntType(ISemanticManager semanticManager, bool isLeftTransformedFromBitType, bool isRightTransformedFromBitType)
        {
            // The left operand is checked first. If both flags are true, only one error is
            // reported, on the left operand, and the method returns true at once.
            if (isLeftTransformedFromBitType)
            {
                // Sets the inherited error flag before reporting, so the expression records that
                // it failed semantic checking.
                IsErrorReported = true;
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.TypeValidationBinaryOp2, LeftOperandNode);
                return true;
            }
            if (isRightTransformedFromBitType)
            {
                IsErrorReported = true;
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.TypeValidationBinaryOp2, RightOperandNode);
                return true;
            }
            return false;
        }
        #endregion

    }
}
