/*
 * Semantic checks for SCL equality and inequality comparisons whose operands need extra type
 * rules: VARIANT or ANY operands, data block and instance types, timer and counter references,
 * structures and arrays. One shared instance, reached through GetInstance, runs every check, and
 * it keeps no state between calls, so each result depends only on the arguments.
 * IsValidPlusPLCSpecificCheck, CheckDBOfSameType and CompairingStructures are the entry points.
 * Each of them hands off to private helpers that read operand types, symbols and syntax-tree nodes
 * through TreeTraveller, UtilityClass and SymbolHelper. The structure path ends in CompareArrays,
 * which reports errors through the semantic manager and sets the caller's isErrorReported flag.
 */
#region Using Directives

using System;
using System.Linq;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using SclNodeType = Siemens.Welrator.PlcLanguages.SclPLL.SCLTree.SCLNodeType;

#endregion Using Directives

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionComparison
{
    /// <summary>
    /// ExpressionComparisionPlus class used to check ExpressionComparison
    /// </summary>
    internal class ExpressionComparisionPlus : ExpressionComparisonBase
    {
        /// <summary>
        /// object of ExpressionComparisionPlus class
        /// </summary>
        private static readonly ExpressionComparisionPlus m_Instance;

        /// <summary>
        /// static constroctor
        /// </summary>
        static ExpressionComparisionPlus()
        {
            // The static constructor builds the only instance once, before the first use of the
            // type; together with the private constructor this makes every caller share this one
            // object.
            m_Instance = new ExpressionComparisionPlus();
        }

        /// <summary>
        /// constroctor
        /// </summary>
        private ExpressionComparisionPlus()
        {
        }

        /// <summary>
        /// object of ExpressionComparisionPlus class
        /// </summary>
        public static ExpressionComparisionPlus GetInstance
        {
            // The property hands out the shared instance created by the static constructor and
            // never creates a new one.
            get
            {
                return m_Instance;
            }
        }

        /// <summary>
        /// This API is to check secondary level check.
        /// </summary>
        /// <param name="leftOperand">leftOperand</param>
        /// <param name="rightOperand">rightOperand</param>
        /// <param name="leftTypeNode">leftTypeNode</param>
        /// <param name="rightTypeNode">rightTypeNode</param>
        /// <param name="operatorNode">operatorNode</param>
        /// <param name="legacyIdentInfoTypeTranslator">legacyIdentInfoTypeTranslator</param>
        /// <returns>returns true or false after checking secondary level check</returns>
        internal bool IsValidPlusPLCSpecificCheck(ISCLExpression leftOperand, ISCLExpression rightOperand, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode, ISCLNode operatorNode, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            // Only = and <> get these extra rules; any other operator goes straight to false, so
            // callers apply their usual type checks to it.
            if ((operatorNode.ClassType == SclNodeType.Equal) || (operatorNode.ClassType == SclNodeType.Unequal))
            {
                //case: V <> NIL, V = NIL
                if (IsConstNilNode(leftOperand, legacyIdentInfoTypeTranslator) || IsConstNilNode(rightOperand, legacyIdentInfoTypeTranslator))
                {
                    // If either side is the NIL constant, the result is false even when the other
                    // side is VARIANT or ANY, so a comparison such as V = NIL is never accepted by
                    // this rule.
                    return false;
                }

                // The helper runs twice with the roles swapped, so VARIANT or ANY may be on either
                // side. The type node passed in belongs to the opposite operand: leftOperand is
                // paired with rightTypeNode, and rightOperand with leftTypeNode.
                if (IsValidComparisonForVariantOrAnyType(leftOperand, rightTypeNode, rightOperand, legacyIdentInfoTypeTranslator) ||
                   IsValidComparisonForVariantOrAnyType(rightOperand, leftTypeNode, leftOperand, legacyIdentInfoTypeTranslator))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// IsValidComparisonForVariantOrAnyType
        /// </summary>
        /// <param name="firstExpr">firstExpr</param>
        /// <param name="firstExprSclType">firstExprSclType</param>
        /// <param name="secondExpr">secondExpr</param>
        /// <param name="legacyIdentInfoTypeTranslator">legacyIdentInfoTypeTranslator</param>
        /// <returns>returns true if the VARIANT/ANY comparison is valid</returns>
        private bool IsValidComparisonForVariantOrAnyType(ISCLExpression firstExpr, SclTypeNode firstExprSclType, ISCLExpression secondExpr, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            //case: VAR <> VAR/ANY <> ANY
            //firstExpr is just ident, sclType of firstExpr is Any_Int,VAR, ...
            if (firstExpr.SplType.TypeClass == TypeClass.Variant || firstExpr.SplType.TypeClass == TypeClass.Any)
            {
                // A test of the form (category & X) == X is true only when every bit of X is set
                // in the other operand's category. The branch is entered when that operand is in
                // the elementary or derived category, or when it is also VARIANT or ANY.
                if ((firstExprSclType.TypeCategory & TypeCategories.AnyElementary) == TypeCategories.AnyElementary ||
                    (firstExprSclType.TypeCategory & TypeCategories.AnyDerived) == TypeCategories.AnyDerived ||
                    secondExpr.SplType.TypeClass == TypeClass.Variant ||
                    secondExpr.SplType.TypeClass == TypeClass.Any)
                {
                    //SYMBOL CONST
                    ISCLNode identNode = TreeTraveller.GetInstance.GetIdentNode(secondExpr, legacyIdentInfoTypeTranslator);
                    // A symbolic constant on the other side rejects the comparison at once, before
                    // any check of pointer constants or primary expressions.
                    if (identNode != null && identNode.Symbol != null)
                    {
                        if (SymbolHelper.IsConstSymbol(identNode.Symbol))
                        {
                            return false;
                        }
                    }

                    // The other operand is checked again, this time as a primary constant
                    // expression. If it is one, its result alone decides the outcome and the later
                    // branch is never reached.
                    identNode = TreeTraveller.GetInstance.GetPrimcExpression(secondExpr);
                    if (identNode != null)
                    {
                        ISCLNode primcChildNode = identNode.FirstChild;
                        // Only a pointer constant as the first child can make the comparison
                        // valid. A missing symbol or missing constant info is treated as
                        // OperandRange.NONE, which the range test below rejects.
                        if (primcChildNode != null && (primcChildNode as ISCLBaseNode).SI == SCL_SYNTAXINFOTYPE.POINTER_CONSTANT)
                        {
                            OperandRange? primcConst = primcChildNode.Symbol?.ConstantInfo?.PointerArea;
                            if (IsValidPhashConstForVariantOrAnyComp(primcConst ?? OperandRange.NONE))
                            {
                                return true;
                            }
                        }
                        // A primary constant that is not a pointer constant, or that has an area
                        // outside the accepted set, makes the comparison invalid.
                        return false;
                    }
                    else if (TreeTraveller.GetInstance.GetPrimcExpression(firstExpr) == null)
                    {
                        //case:
                        //    :...;
                        //FUNCTION_BLOCK FB34555
                        //VAR_TEMP
                        //    x : ANY;
                        //    x1 : VARIANT;
                        //END_VAR
                        //BEGIN
                        //    IF x1 = x THEN
                        //	    ;
                        //    END_IF;
                        //END_FUNCTION_BLOCK
                        //ERROR present
                        // case:    
                        //	if z*z*z*z*z*z = 3 then
                        //z := 12.345;
                        //end_if;
                        //
                        //end_func
                        //error should  not be shown
                        return true;
                    }
                }
            }
            // This is reached when the first operand is not VARIANT or ANY, when neither category
            // nor type condition holds, or when both operands are primary expressions while the
            // second is not a constant.
            return false;
        }

        /// <summary>
        /// IsValidPhashConstForVariantOrAnyComp
        /// </summary>
        /// <param name="range">range</param>
        /// <returns>true or false</returns>
        private bool IsValidPhashConstForVariantOrAnyComp(OperandRange range)
        {
            // Exactly three pointer areas are accepted. Every other OperandRange value, NONE
            // included, gives false.
            return range == OperandRange.QX ||
                   range == OperandRange.IX ||
                   range == OperandRange.VX;
        }

        /// <summary>
        /// IsConstNilNode
        /// </summary>
        /// <param name="exprNode">exprNode</param>
        /// <param name="legacyIdentInfoTypeTranslator">legacyIdentInfoTypeTranslator</param>
        /// <returns>true or false</returns>
        private bool IsConstNilNode(ISCLExpression exprNode, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            // The out-style flag is needed only by the GetSclSymVarNode signature; this method
            // never reads its value.
            bool isSymbolicGlobalVar = false;
            ISCLNode identNode = null;

            // The node is looked up first as a symbolic variable. Only if that fails is it looked
            // up as a primary expression, and then the constant is that node's first child.
            if ((identNode = TreeTraveller.GetInstance.GetSclSymVarNode(exprNode, ref isSymbolicGlobalVar, legacyIdentInfoTypeTranslator)) == null)
            {
                if ((identNode = TreeTraveller.GetInstance.GetPrimcExpression(exprNode)) == null)
                {
                    // If neither lookup finds a node, the operand cannot be a NIL constant.
                    return false;
                }

                // The first child can be null. The "as" cast below then gives null, and the method
                // returns false.
                identNode = identNode.FirstChild;
            }

            ISCLBaseNode constantNode = identNode as ISCLBaseNode;
            // The node counts as NIL only when it is a base node whose syntax info is
            // NIL_CONSTANT; the symbol's type is not taken into account.
            if (constantNode != null && constantNode.SI == SCL_SYNTAXINFOTYPE.NIL_CONSTANT)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// CheckDBOfSameType
        /// </summary>
        /// <param name="leftChildNode">leftChildNode</param>
        /// <param name="rightChildNode">rightChildNode</param>
        /// <param name="isInValid">isInValid</param>
        internal void CheckDBOfSameType(ISCLNode leftChildNode, ISCLNode rightChildNode, ref bool isInValid)
        {
            // Both child nodes must carry a symbol with type info, because no null check is made
            // before these members are read.
            ISplType leftType = leftChildNode.Symbol.TypeInfo.Type;
            ISplType rightType = rightChildNode.Symbol.TypeInfo.Type;

            ISclInstanceType leftTypeTmp = leftType as ISclInstanceType;
            ISclInstanceType rightTypeTmp = rightType as ISclInstanceType;

            // Each class keeps this starting value when the matching side is not an
            // ISclInstanceType. Note the names: leftInstanceTypeClass is filled from the right
            // side's InstanceOf, and rightInstanceTypeClass from the left side's.
            TypeClass leftInstanceTypeClass = (TypeClass)0xFF;
            TypeClass rightInstanceTypeClass = (TypeClass)0xFF;

            if (rightTypeTmp != null)
            {
                leftInstanceTypeClass = rightTypeTmp.InstanceOf.TypeClass;
            }

            if (leftTypeTmp != null)
            {
                rightInstanceTypeClass = leftTypeTmp.InstanceOf.TypeClass;
            }

            // The instance-class rules below apply only when both sides are instance types.
            if (rightTypeTmp != null && leftTypeTmp != null)
            {
                if (rightInstanceTypeClass == TypeClass.Block_DB && leftInstanceTypeClass == TypeClass.Block_DB)
                {
                    // Two Block_DB instances always mark the comparison invalid and return at
                    // once. The later exceptions for VARIANT targets and for identical DBs are
                    // never reached on this path.
                    isInValid = true;
                    return;
                }
                else if (rightInstanceTypeClass == TypeClass.FB_DB && leftInstanceTypeClass == TypeClass.FB_DB ||
                     rightInstanceTypeClass == TypeClass.FC_DB && leftInstanceTypeClass == TypeClass.FC_DB ||
                     UtilityClass.GetInstance.IsIecType(rightInstanceTypeClass) && UtilityClass.GetInstance.IsIecType(leftInstanceTypeClass))
                {
                    // For two FB_DB, two FC_DB or two IEC-type instances, the flag is cleared only
                    // when both symbols have the same RID. Otherwise the caller's value is left as
                    // it was.
                    if (leftChildNode.Symbol.TypeInfo.RID == rightChildNode.Symbol.TypeInfo.RID)
                    {
                        isInValid = false;
                    }
                }
            }

            // Pointers: Check for comparison between VARIANT variable and TO_TARGET DBs
            if (IsValidVariantToDBComparison(leftType, rightType, rightInstanceTypeClass, leftInstanceTypeClass))
            {
                // The instance classes are passed in swapped order. Since the local names are
                // already crossed, the helper gets the left side's class as its
                // leftInstanceTypeClass. Example: a left FC_DB instance compared with a right
                // VARIANT returns true through Case 1.
                isInValid = false;
            }

            //if DB's are same
            if (leftChildNode.Symbol.TypeInfo.RID == rightChildNode.Symbol.TypeInfo.RID)
            {
                // When both symbols share a RID, the comparison is allowed only if the left symbol
                // has block info that does not limit access to symbolic access. If there is no
                // block info, the flag stays as it was.
                if (leftChildNode.Symbol.BlockInfo != null)
                {
                    if (!leftChildNode.Symbol.BlockInfo.OnlySymbolicAccess)
                    {
                        isInValid = false;
                    }
                }
            }
        }

        /// <summary>
        /// IsValidVariantToDBComparison
        /// </summary>
        /// <param name="leftType">type of the left hand side expression</param>
        /// <param name="rightType">type of the right hand side expression</param>
        /// <param name="leftInstanceTypeClass">left hand side type class</param>
        /// <param name="rightInstanceTypeClass">right hand side type class</param>
        /// <returns>booelan result</returns>
        private bool IsValidVariantToDBComparison(ISplType leftType, ISplType rightType, TypeClass leftInstanceTypeClass, TypeClass rightInstanceTypeClass)
        {
            // Case 1: leftType is VARIANT AND rightType is VARIANT TO_TARGET DB
            if (((leftInstanceTypeClass == TypeClass.FC_DB) && (rightType.TypeClass == TypeClass.Variant))
                || ((rightInstanceTypeClass == TypeClass.FC_DB) && (leftType.TypeClass == TypeClass.Variant)))
            {
                // Each case checks both directions: an instance of the given class on one side and
                // a VARIANT on the other. The order of the operands does not matter.
                return true;
            }
            // Case 2 : leftType is VARIANT AND rightType is VARIANT TO_TARGET FB
            if (((leftInstanceTypeClass == TypeClass.FB_DB) && (rightType.TypeClass == TypeClass.Variant))
                || ((rightInstanceTypeClass == TypeClass.FB_DB) && (leftType.TypeClass == TypeClass.Variant)))
            {
                // This case works like Case 1, but for function block instance data blocks.
                return true;
            }

            // Case 3 : leftType is VARIANT AND rightType is VARIANT TO_TARGET DB
            if ((UtilityClass.GetInstance.IsIecType(leftInstanceTypeClass) && (rightType.TypeClass == TypeClass.Variant))
                || (UtilityClass.GetInstance.IsIecType(rightInstanceTypeClass) && (leftType.TypeClass == TypeClass.Variant)))
            {
                // This case accepts any instance class that UtilityClass.IsIecType recognises,
                // paired with VARIANT on the other side.
                return true;
            }
            // Any other pairing, including two VARIANTs with no instance type, gives false.
            return false;
        }

        /// <summary>
        /// This API is Compairing Structures
        /// </summary>
        /// <param name="expressionNode">expressionNode</param>
        /// <param name="leftOperand">leftOperand</param>
        /// <param name="rightOperand">rightOperand</param>
        /// <param name="leftChildNode">leftChildNode</param>
        /// <param name="rightChildNode">rightChildNode</param>
        /// <param name="semanticManager">semanticManager</param>
        /// <param name="operatorNode">operatorNode</param>
        /// <param name="isErrorReported">isErrorReported</param>
        /// <returns>returns true or false after checking Compairing Structures</returns>
        internal bool CompairingStructures(ISCLExpression expressionNode, ISCLExpression leftOperand, ISCLExpression rightOperand, ISCLNode leftChildNode, ISCLNode rightChildNode, ISemanticManager semanticManager, ISCLNode operatorNode, ref bool isErrorReported)
        {
            // Like the VARIANT check, structure and array rules apply only to = and <>. Any other
            // operator returns false, and no error is reported here.
            if ((operatorNode.ClassType == SclNodeType.Equal) || (operatorNode.ClassType == SclNodeType.Unequal))
            {
                //// when comparing Struct of Array and Array of Struct
                if (ComparingStructOfArrayAndArrayOfStruct(leftOperand, rightOperand))
                {
                    //// valid if left side is not an array and right side is an array
                    if ((leftOperand.SplType.TypeClass != TypeClass.Array) && (rightOperand.SplType.TypeClass == TypeClass.Array))
                    {
                        return true;
                    }
                }

                // Two operands of the same timer, sequencer, counter or counter-timer reference
                // class are accepted before the structure rules are checked.
                if (CompareSDT(leftOperand.SplType, rightOperand.SplType))
                {
                     return true;
                }

                // Structures and FB or FC data block references are handled as one group. Both
                // sides must belong to it to reach the name and RID check.
                if ((leftOperand.SplType.TypeClass == TypeClass.Struct) ||
                    (leftOperand.SplType.TypeClass == TypeClass.DataBlockRef_FB) ||
                    (leftOperand.SplType.TypeClass == TypeClass.DataBlockRef_FC))
                {
                    if ((rightOperand.SplType.TypeClass == TypeClass.Struct) ||
                       (rightOperand.SplType.TypeClass == TypeClass.DataBlockRef_FB) ||
                      (rightOperand.SplType.TypeClass == TypeClass.DataBlockRef_FC))
                    {
                        // If either child node has no symbol, this block is skipped and control
                        // falls through to the array comparison.
                        if ((leftChildNode.Symbol != null) && (rightChildNode.Symbol != null))
                        {
                            if ((leftChildNode.Symbol.TypeInfo.Type.Name == rightChildNode.Symbol.TypeInfo.Type.Name) &&
                                (leftChildNode.Symbol.TypeInfo.RID == rightChildNode.Symbol.TypeInfo.RID))
                            {
                                // Matching needs both the type name and the RID to be equal; two
                                // structures with the same name but different RIDs are still
                                // reported.
                                return true;
                            }
                            string leftType = leftChildNode.Symbol.TypeInfo.Type.Name;

                            // An empty type name, as for an anonymous structure, is replaced by
                            // the parent symbol's type name, so the error message shows a readable
                            // name where one exists.
                            if (string.IsNullOrEmpty(leftType) && SymbolHelper.GetParentSymbol(leftChildNode.Symbol) != null)
                            {
                                leftType = SymbolHelper.GetParentSymbol(leftChildNode.Symbol).TypeInfo.Type.Name;
                            }

                            string rightType = rightChildNode.Symbol.TypeInfo.Type.Name;

                            if (string.IsNullOrEmpty(rightType) && SymbolHelper.GetParentSymbol(rightChildNode.Symbol) != null)
                            {
                                rightType = SymbolHelper.GetParentSymbol(rightChildNode.Symbol).TypeInfo.Type.Name;
                            }

                            // The message gets the right type name first and the left one second.
                            // After it is reported, the caller is told an error was raised, and
                            // the method returns false without trying the array rules.
                            semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_42112, expressionNode, rightType, leftType);
                            isErrorReported = true;
                            return false;
                        }
                    }
                }

                // The array comparison runs last. When it returns false, isErrorReported shows
                // whether that result came with a reported error.
                if (ComparingArrays(expressionNode, leftOperand, rightOperand, leftChildNode, rightChildNode, semanticManager, operatorNode, ref isErrorReported))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// CompareSDT
        /// </summary>
        /// <param name="leftOperandType">leftOperandType</param>
        /// <param name="rightOperandType">rightOperandType</param>
        /// <returns>bool value</returns>
        private bool CompareSDT(ISplType leftOperandType, ISplType rightOperandType)
        {
            // The result is true only when both operands have the same one of these four reference
            // classes. A timer compared with a counter, for example, returns false.
            if ((leftOperandType.TypeClass == TypeClass.TimedTimerRef &&
                rightOperandType.TypeClass == TypeClass.TimedTimerRef) ||
                (leftOperandType.TypeClass == TypeClass.TimedSequencerRef &&
                rightOperandType.TypeClass == TypeClass.TimedSequencerRef) ||
                (leftOperandType.TypeClass == TypeClass.CounterRef &&
                rightOperandType.TypeClass == TypeClass.CounterRef) ||
                (leftOperandType.TypeClass == TypeClass.CounterTimerRef &&
                rightOperandType.TypeClass == TypeClass.CounterTimerRef))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ComparingStructOfArrayAndArrayOfStruct
        /// </summary>
        /// <param name="leftOperand">leftOperand</param>
        /// <param name="rightOperand">rightOperand</param>
        /// <returns>bool value</returns>
        private bool ComparingStructOfArrayAndArrayOfStruct(ISCLExpression leftOperand, ISCLExpression rightOperand)
        {
            // The first child of each operand is the node whose symbol holds the declared type.
            // The operand's own SplType is used only for the class test.
            ISplType leftType = leftOperand.SplType;
            ISplType rightType = rightOperand.SplType;
            ISCLNode leftValueNode = leftOperand.FirstChild;
            ISCLNode rightValueNode = rightOperand.FirstChild;

            // Both operands must be structures, or both must be arrays, before their symbols are
            // compared.
            if ((leftType.TypeClass == TypeClass.Struct && rightType.TypeClass == TypeClass.Struct)
                    || (leftType.TypeClass == TypeClass.Array && rightType.TypeClass == TypeClass.Array))
            {
                // Each symbol and its type are checked for null before use. The result is true
                // only when the RID and the type name are both equal.
                if ((leftValueNode != null && rightValueNode != null) && (leftValueNode.Symbol != null
                && rightValueNode.Symbol != null) && (leftValueNode.Symbol.TypeInfo.Type != null
                    && rightValueNode.Symbol.TypeInfo.Type != null)
                        && (rightValueNode.Symbol.TypeInfo.RID == leftValueNode.Symbol.TypeInfo.RID)
                        && (rightValueNode.Symbol.TypeInfo.Type.Name == leftValueNode.Symbol.TypeInfo.Type.Name))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// ComparingArrays
        /// </summary>
        /// <param name="expressionNode">expressionNode</param>
        /// <param name="leftOperand">leftOperand</param>
        /// <param name="rightOperand">rightOperand</param>
        /// <param name="leftChildNode">leftChildNode</param>
        /// <param name="rightChildNode">rightChildNode</param>
        /// <param name="semanticManager">semanticManager</param>
        /// <param name="operatorNode">operatorNode</param>
        /// <param name="isErrorReported">isErrorReported</param>
        /// <returns>true or false</returns>
        private bool ComparingArrays(ISCLExpression expressionNode, ISCLExpression leftOperand, ISCLExpression rightOperand, ISCLNode leftChildNode, ISCLNode rightChildNode, ISemanticManager semanticManager, ISCLNode operatorNode, ref bool isErrorReported)
        {
            // The index counts stay zero unless the operand is a plain identifier expression. In
            // that case UtilityClass supplies the number of indexes already written in the
            // expression, and CompareArrays skips that many dimensions.
            int leftValueExprIndexCount = 0;
            int rightValueExprIndexCount = 0;

            if ((leftOperand as ISCLBaseNode).SI == SCL_SYNTAXINFOTYPE.IDENT_EXPRESSION)
            {
                leftValueExprIndexCount = UtilityClass.GetInstance.GetNumberOfIndexesCount(leftOperand);
            }

            if ((rightOperand as ISCLBaseNode).SI == SCL_SYNTAXINFOTYPE.IDENT_EXPRESSION)
            {
                rightValueExprIndexCount = UtilityClass.GetInstance.GetNumberOfIndexesCount(rightOperand);
            }

            // The array comparison runs only when both operands still have array type after their
            // indexes are applied. Any other pair returns false here without an error.
            if ((leftOperand.SplType.TypeClass == TypeClass.Array) && (rightOperand.SplType.TypeClass == TypeClass.Array))
            {
                // The dimension details come from the child nodes' symbols, not from the
                // expressions, so these are the declared dimensions of the whole array variables.
                if (CompareArrays(expressionNode, leftChildNode.Symbol, rightChildNode.Symbol, leftValueExprIndexCount, rightValueExprIndexCount, semanticManager, operatorNode, ref isErrorReported))
                {
                    return true;
                }
            }

            // The result is false both when the operands are not two arrays and when CompareArrays
            // rejects them.
            return false;
        }

        /// <summary>
        /// CompareArrays
        /// </summary>
        /// <param name="expressionNode">expressionNode</param>
        /// <param name="leftValueSymbol">leftValueSymbol</param>
        /// <param name="rightValueSymbol">rightValueSymbol</param>
        /// <param name="leftValueExprIndexCount">leftValueExprIndexCount</param>
        /// <param name="rightValueExprIndexCount">rightValueExprIndexCount</param>
        /// <param name="semanticManager">semanticManager</param>
        /// <param name="operatorNode">operatorNode</param>
        /// <param name="isErrorReported">isErrorReported</param>
        /// <returns>true or false</returns>
        private bool CompareArrays(ISCLExpression expressionNode, ISymbol leftValueSymbol, ISymbol rightValueSymbol, int leftValueExprIndexCount, int rightValueExprIndexCount, ISemanticManager semanticManager, ISCLNode operatorNode, ref bool isErrorReported)
        {
            // The result is set to true only after the element-type and size checks pass, so the
            // two early error returns both give false.
            bool retVal = false;

            int leftDimensionCount = UtilityClass.GetInstance.GetDimensionCount(leftValueSymbol);
            int rightDimensionCount = UtilityClass.GetInstance.GetDimensionCount(rightValueSymbol);

            IIdentDimensionV2[] leftValueDimensions = UtilityClass.GetInstance.GetDimensions(leftValueSymbol);
            IIdentDimensionV2[] rightValueDimensions = UtilityClass.GetInstance.GetDimensions(rightValueSymbol);

            // Only the first declared dimension is read here, for a quick size check. Span means
            // high bound minus low bound. Example: ARRAY[1..10] gives 10 - 1 = 9.
            int leftValueHighBound = (leftValueDimensions[0]).HighBound;
            int leftValueLowBound = (leftValueDimensions[0]).LowBound;
            int rightValueHighBound = (rightValueDimensions[0]).HighBound;
            int rightValueLowBound = (rightValueDimensions[0]).LowBound;

            int leftIndexSize = leftValueHighBound - leftValueLowBound;
            int rightIndexSize = rightValueHighBound - rightValueLowBound;

            // The element types come from the translator, so ARRAY OF INT compared with ARRAY OF
            // REAL fails on type class before any dimension is looked at.
            ISplType leftValueType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(leftValueSymbol);
            ISplType rightValueType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(rightValueSymbol);

            // Struct elements must also have equal RIDs. Two arrays of different user structures
            // are therefore reported with SCL_23000, together with the operator text and both
            // element type classes.
            if ((leftValueType.TypeClass != rightValueType.TypeClass) || ((leftValueType.TypeClass == TypeClass.Struct) && (rightValueType.TypeClass == TypeClass.Struct) &&
                (leftValueSymbol.TypeInfo.RID != rightValueSymbol.TypeInfo.RID)))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_23000, expressionNode, operatorNode.DeepText, leftValueType.TypeClass, rightValueType.TypeClass);
                isErrorReported = true;
                return retVal;
            }
            else if (leftDimensionCount != rightDimensionCount || (leftIndexSize > 0 && rightIndexSize > 0 && leftIndexSize != rightIndexSize))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_27000, expressionNode, operatorNode.DeepText);
                isErrorReported = true;
                return retVal;
            }

            //Multi-dimensional arrays with dynamic dimensions, e.g. Array[1..5,*] against a user defined Array[1..5,*], are decided in the loop below.
            retVal = true;
            // The right array is read from its own count of written indexes. If only the left
            // expression is indexed, the left array's second dimension is paired with the right
            // array's first.
            int rightDimension = rightValueExprIndexCount;

            // The loop starts after the dimensions already indexed in the expression, so a[1]
            // against b[1] on two-dimensional arrays compares only the remaining dimension. The
            // right-hand position advances in step with the left and stays within the right array.
            for (int leftDimension = leftValueExprIndexCount; leftDimension < leftDimensionCount && rightDimension < rightDimensionCount; leftDimension++)
            {
                // Whether an array has a dynamic dimension is a property of the whole type, so the
                // branch below ends the method on the first pass and no per-dimension checks run
                // for such arrays.
                bool leftHasDynamicDimension = (leftValueSymbol.TypeInfo.Type is ISplArrayType) ? ((ISplArrayType)leftValueSymbol.TypeInfo.Type).HasDynamicDimension : false;
                bool rightHasDynamicDimension = (rightValueSymbol.TypeInfo.Type is ISplArrayType) ? ((ISplArrayType)rightValueSymbol.TypeInfo.Type).HasDynamicDimension : false;

                if (leftHasDynamicDimension || rightHasDynamicDimension)
                {
                    if (leftValueType.TypeClass == rightValueType.TypeClass)
                    {
                        if (leftDimensionCount == rightDimensionCount)
                        {
                            // Equal element classes and equal dimension counts accept the
                            // comparison without comparing bounds, even though a static dimension
                            // on the other side might differ in size.
                            return true;
                        }
                        else
                        {
                            // The errors on this branch are reported without setting
                            // isErrorReported, so the caller's flag keeps whatever value it had.
                            semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_23097, expressionNode);
                            return false;
                        }
                    }
                    else
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_23106, expressionNode);
                        return false;
                    }
                }

                // Each pass reads its own dimension entry on both sides.
                int leftIndex = leftDimension;
                int rightIndex = rightDimension;
                // Sizes are compared as spans, not as bounds, so ARRAY[1..5] matches ARRAY[0..4],
                // since both spans are 4, while ARRAY[1..5] against ARRAY[1..6] is reported with
                // SCL_27000.
                if ((leftValueDimensions[leftIndex].HighBound - leftValueDimensions[leftIndex].LowBound) !=
                    (rightValueDimensions[rightIndex].HighBound - rightValueDimensions[rightIndex].LowBound))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_27000, expressionNode, operatorNode.DeepText);
                    isErrorReported = true;
                    return false;
                }
                // The right position moves only here, so both sides move one dimension per pass.
                rightDimension++;
            }

            // The element class is read from the left side only; this is enough because an earlier
            // check already ensured both sides have the same class.
            if ((leftValueType.TypeClass == TypeClass.Char) || (leftValueType.TypeClass == TypeClass.WChar))
            {
                // For arrays of CHAR/WCHAR the high bounds of the last dimension must match.
                if ((leftValueDimensions[leftDimensionCount - 1].HighBound) != (rightValueDimensions[rightDimensionCount - 1].HighBound))
                {
                    // A high-bound mismatch is rejected without reporting an error. Example:
                    // ARRAY[0..9] OF CHAR against ARRAY[1..10] OF CHAR passes the span checks (9
                    // and 9) but fails here, since 9 is not 10.
                    retVal = false;
                }
            }
            // If the loop ran out early, or did not run at all because every dimension was
            // indexed, the result stays true unless the CHAR or WCHAR check cleared it.
            return retVal;
        }
    }
}
