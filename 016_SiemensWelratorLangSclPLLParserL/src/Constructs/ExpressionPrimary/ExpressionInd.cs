namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionPrimary
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Siemens.Welrator.PlcLanguages.SclPLL;
    using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
    using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
    using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
    using Siemens.Welrator.Lang.SclPLLParser.Logic;
    using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes;
    using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Variable;
    using Siemens.Welrator.Lang.API.TypeSystem;
    using Siemens.Welrator.Lang.Model.Idents;
    using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;

    internal sealed class ExpressionInd : ExpressionPrimaryBase
    {
        /// <summary>
        /// Gets the maximum count of nested arrays. 
        /// For example: The maximum value of nested arrays is 8 for the indexed expression, a[1, 2, 3, 4, 5, 6, 8].
        /// </summary>
        private const int m_MaxNestedArrayCount = 8;

        /// <summary>
        /// Gets the maximum count of dimensions. 
        /// For example: The maximum value of dimensions is 6 for the indexed expression, a[1, 2, 3, 4, 5, 6].
        /// </summary>
        private const int m_MaxDimensionCount = 6;

        /// <summary>
        /// The method for validating indexed expression.
        /// </summary>
        /// <param name="semanticManager">Conatains semantic related utilities.
        /// Will NOT be null. Either an object of SemanticManager or of SemanticManagerForStForHmiTags.
        /// </param>
        /// <param name="visitableNode">The node to be validated.
        /// </param> 
        /// <returns> true/false.
        /// </returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            // Set when an identifier follows the indexed target (e.g. a member after the
            // brackets). It is passed on as isArrayOfMultiInstanceCall, so every dimension must
            // then be indexed.
            bool bIsTargetWithIndOperator = false;

            ISCLNode exprIndNode = visitableNode as ISCLNode;
            ISCLExpression indExprNode = visitableNode as ISCLExpression;

            /* For example: If target is MyStruct.MyArray[...], then indexed expression tree is like this:
            * (MyStruct)---> (ElementaryIdentifier) ([)---> (ArrayIndex) ([)---> (OPR(ind)) ([)---> (PrimaryID) 
             * |           (MyArray)     |           (idx)      |           (1)      |               
            * |                         |                      |                    |      
            * v                         v                      v                    v            
            * (OPR(dot)) ([          )  (Expr.list)            (ExprListItem)       (AuxIndEx)
            * | 
            * |
            * (PrimaryID) 
            * (Constant)->(...)            
            * |               
            * |
            * (ExprListItem)
            * 
            * |
            * |
            * (AuxIndEx) */ 

            // Check if the arrayVarNode is an identifier/ indexed expression
            if (TreeTraveller.GetInstance.GetNextSiblingOf(((indExprNode as ISCLNode).FirstChild), SCLNodeType.IDENTIFIERNODE) is ISCLIdent)
            {
                bIsTargetWithIndOperator = true;
            }

            ISCLExpression arrayVarExprNode = (indExprNode as ISCLNode).FirstChild as ISCLExpression;
            if (arrayVarExprNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STCPL200558IncorrectIndexingArrayVariableSymmetry, exprIndNode);
                return false;
            }

            // Check if the array variable expression is a pointer.
            if (arrayVarExprNode.SplType.TypeClass == TypeClass.Pointer)
            {
                ISplReferenceType splReferenceTypePointerType = (ISplReferenceType)(arrayVarExprNode as ISCLNode).FirstChild.Symbol?.TypeInfo.Type;
                if (splReferenceTypePointerType != null)
                {
                    _ = splReferenceTypePointerType.ReferencedType;
                }
            }

            ISCLIdent arrayVarNode = TreeTraveller.GetInstance.GetArrayVariableNode(arrayVarExprNode) as ISCLIdent;
            if (arrayVarNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STCPL200558IncorrectIndexingArrayVariableSymmetry, exprIndNode);
                return false;
            }

            ISymbol arrayVarSymbol = null;

            if (!TryGetSymbol(semanticManager, arrayVarNode, out arrayVarSymbol))
            {
                return false;
            }

            // The cross-reference node is created before the array checks below. It is therefore
            // attached even when the symbol later turns out not to be indexable.
            CheckAndCreateCrossReferenceNode(semanticManager, indExprNode, arrayVarSymbol);

            if (!UtilityClass.GetInstance.IsIndexingStringValidInCurrentCpuAndVersion(semanticManager, arrayVarSymbol)
                || !UtilityClass.GetInstance.IsValidArrayVariable(arrayVarSymbol))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STCPL200510IdentThatIsNoArray, arrayVarNode);
                return false;
            }

            int numberOfIndexes = UtilityClass.GetInstance.GetNumberOfIndexesCount(indExprNode);

            if (IsInvalidArrayDimensionCount(semanticManager, numberOfIndexes, arrayVarSymbol, indExprNode, bIsTargetWithIndOperator))
            {
                return false;
            }

            SetIndExpressionType(semanticManager, numberOfIndexes, arrayVarSymbol, indExprNode);

            // For a dynamic-dimension array the index count must equal the declared dimension
            // count, so partial indexing, which is allowed for fixed arrays, is rejected here.
            // Example: a two-dimensional dynamic array indexed as a[1] fails with this error.
            if (arrayVarSymbol != null && ((ISplArrayType)(arrayVarSymbol.TypeInfo.Type)).HasDynamicDimension)
            {
                if (numberOfIndexes != ((ISplArrayType)(arrayVarSymbol.TypeInfo.Type)).Dimensions.Length)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STCPL200611DynamicSizedArrayOnlyOneDimensionAllowed, arrayVarExprNode);
                    return false;
                }
            }

            // Reached only after the target, index count and result type have been checked. Any
            // early return above leaves the flag unchanged.
            exprIndNode.IsSpecifiedConst = true;

            // The index expressions are checked last, once the result type has been set. A failure
            // here still leaves that type on the node.
            if (!IsValidIndexExpressions(semanticManager, arrayVarExprNode, arrayVarSymbol))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates if the count of nested arrays does not exceed the maximum value supported.
        /// </summary>
        /// <param name="expression">The expression to be validated.</param>
        /// <returns>Returns a bool value i.e false if the count exceeds the maximum value, else true</returns>
        private bool ValidateNestedArraysCount(ISCLExpression expression)
        {
            int arrayCountNested = 0;
            ISCLExpression expressionIndNode = null;

            if (GetExpressionInd(expression, out expressionIndNode))
            {
                expression = expressionIndNode;
            }

            // Each AUXEXPRIND level counts as one nesting level, and child 2 holds the index that
            // may contain the next indexed expression. Example: a[b[c[1]]] counts 3. Nine levels
            // exceed the limit of 8.
            while (expression != null && expression.SI == SCL_SYNTAXINFOTYPE.AUXEXPRIND)
            {
                arrayCountNested++;
                // To traverse if at least one of the index in Ind contains another Ind
                if (expression.GetChild(2) == null)
                {
                    // Without a child 2 there is no index to descend into, so the count stops at
                    // the current level.
                    break;
                }

                expression = (expression.GetChild(2) as ISCLExpression);
                if (GetExpressionInd(expression, out expressionIndNode))
                {
                    expression = expressionIndNode;
                }
            }

            if (arrayCountNested > m_MaxNestedArrayCount)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets the indexed expression reached from the given expression.
        /// </summary>
        /// <param name="expression">The expression to start from.</param>
        /// <param name="expressionIndNode">out parameter which contains the reference to Indexed Expression.</param>
        /// <returns>Returns true if an indexed expression was found, else false</returns>
        private bool GetExpressionInd(ISCLExpression expression, out ISCLExpression expressionIndNode)
        {
            expressionIndNode = null;
            if (expression == null)
            {
                return false;
            }

            // Only primary expression kinds are searched. Any other kind yields false with a null
            // out value.
            if (expression.SI == SCL_SYNTAXINFOTYPE.PRIMB || expression.SI == SCL_SYNTAXINFOTYPE.PRIMD
                || expression.SI == SCL_SYNTAXINFOTYPE.PRIME || expression.SI == SCL_SYNTAXINFOTYPE.PRIMC)
            {
                var expressionNext = expression;
                // This follows the first-child sibling chain down to the first AUXEXPRIND. A node
                // without children ends the walk, and the method then returns false.
                while (expressionNext != null && expressionNext.SI != SCL_SYNTAXINFOTYPE.AUXEXPRIND)
                {
                    if (expressionNext.FirstChild == null)
                    {
                        break;
                    }

                    expressionNext = (ISCLExpression)TreeTraveller.GetInstance.GetNextSiblingOf(expressionNext.FirstChild, SCLNodeType.EXPRESSION);
                }

                if (expressionNext != null && expressionNext.SI == SCL_SYNTAXINFOTYPE.AUXEXPRIND)
                {
                    expressionIndNode = expressionNext;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Validates the string as an integer constant value is within the lower bound and upper bound.
        /// </summary>
        /// <param name="symbol">The symbol containing information about the array</param>
        /// <param name="sclConstValue">The constant expression</param>
        /// <param name="expressionIndex">The position in the array e.g a[1]</param>        
        /// <param name="legacyIdentInfoTypeTranslator">The legacy ident info type translator.</param>
        /// <returns> true if the sclConstant is a valid integer value within the array range; otherwise false.</returns>
        private bool IsConstValueWithInArrayBoundary(ISymbol symbol, string sclConstValue, int expressionIndex, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            // An empty constant text is treated as an internal error and throws, rather than
            // counting as out of range.
            if (sclConstValue.Length == 0)
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.SemanticExceptionConstValueNull, null));
            }

            long indexValue = 0;

            try
            {
                // Text that does not parse as a long, or does not fit in one, counts as out of
                // bounds rather than as an error.
                if (!(long.TryParse(sclConstValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out indexValue)))
                {
                    return false;
                }
            }
            catch (FormatException formatException)
            {
                throw new ParserException(formatException.Message, formatException.InnerException);
            }

            SplArrayDimension[] splArrayDimensions = (symbol.TypeInfo.Type as ISplArrayType)?.Dimensions;

            var arrayTypeOfSymbol = legacyIdentInfoTypeTranslator.TranslateType(symbol);

            // Character elements of a string type are indexed from 1 regardless of the declared
            // lower bound. Example: with an upper bound of 10, indexes 1..10 pass and 0 fails.
            if (arrayTypeOfSymbol.TypeClass == TypeClass.WChar || arrayTypeOfSymbol.TypeClass == TypeClass.Char)
            {
                // expressionIndex selects the dimension, so it must be a valid position in the
                // dimension array.
                if (indexValue < 1 || indexValue > splArrayDimensions[expressionIndex].UpperBound)
                {
                    return false;
                }
            }
            else 
            {
                // Both bounds are inclusive. Example: for ARRAY[-5..5], -5 and 5 pass and 6 fails.
                if (indexValue < splArrayDimensions[expressionIndex].LowerBound || indexValue > splArrayDimensions[expressionIndex].UpperBound)
                {
                    return false;
                }
            }

return true;

        }

        /// <summary>
        /// Checks whether given IndExpr node has a valid array dimension count or not.
        /// </summary>
        /// <param name="semanticManager">An object of SemanticManager or SemanticManagerForStForHmiTags.</param>
        /// <param name="numberOfIndexes">Actual specified index count.</param>
        /// <param name="arrayVarSymbol">The array variable symbol.</param>
        /// <param name="indExprNode">The ind expression node to be validated.</param>
        /// <param name="isArrayOfMultiInstanceCall">Determines whether all dimensions must be indexed.</param>
        /// <returns>true/false.</returns>
        private bool IsInvalidArrayDimensionCount(ISemanticManager semanticManager, int numberOfIndexes, ISymbol arrayVarSymbol, ISCLExpression indExprNode, bool isArrayOfMultiInstanceCall)
        {
            int dimensionCount = UtilityClass.GetInstance.GetDimensionCount(arrayVarSymbol);

            // The count is limited both by the declared dimensions and by the fixed maximum of 6.
            // Example: four indexes on a three-dimensional array fail, and seven indexes fail on
            // any array.
            if (numberOfIndexes > dimensionCount || numberOfIndexes > m_MaxDimensionCount)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STCPL200568CannotIndexArrayVariableNumberOfIndices,
                                                                 indExprNode);
                return true;
            }

            // Fewer indexes than dimensions are allowed only when no identifier follows the
            // target. The result then keeps the array type (see SetIndExpressionType).
            if (isArrayOfMultiInstanceCall && numberOfIndexes < dimensionCount)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STCPL200511ArrayIndexedExprNumber, indExprNode);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sets the data type of the expression Ind.
        /// </summary>
        /// <param name="semanticManager">An object of SemanticManager or SemanticManagerForStForHmiTags.</param>
        /// <param name="numberOfIndexes">Number of indexes in the indexed expression.</param>
        /// <param name="arrayVarSymbol">The array variable symbol.</param>
        /// <param name="indExprNode">An indexed expression node.</param>
        private void SetIndExpressionType(ISemanticManager semanticManager, int numberOfIndexes, ISymbol arrayVarSymbol, ISCLExpression indExprNode)
        {
            IIdentDimensionV2[] identDimensions = UtilityClass.GetInstance.GetDimensions(arrayVarSymbol);


            var arrayType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(arrayVarSymbol);

            // The element type is used only when every dimension is indexed and the target is not
            // an address type. Otherwise the expression keeps the array's own type.
            if (identDimensions != null && numberOfIndexes == UtilityClass.GetInstance.GetDimensionCount(arrayVarSymbol)
                && !SclTypes.TypeAddress.Equals(arrayType))
            {
                switch (arrayType.TypeClass)
                {
                    // Indexing a character string yields a single Char or WChar, not the element
                    // type of the translated symbol.
                    case TypeClass.Char:
                        indExprNode.SplType = semanticManager.CommonTypes.Char;
                        break;
                    case TypeClass.WChar:
                        indExprNode.SplType = semanticManager.CommonTypes.WChar;
                        break;
                    default:
                        // The element type is taken from the symbol on the last child of the
                        // indexed expression.
                        var lastIndex = indExprNode.LastChild.Symbol;
                        indExprNode.SplType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(lastIndex);
                        break;
                }
            }
            else
            {
                indExprNode.SplType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(arrayVarSymbol);
            }
        }

        /// <summary>
        /// Validates the array bounadary of indexed expression.
        /// </summary>
        /// <param name="semanticManager">An object of SemanticManager or SemanticManagerForStForHmiTags.</param>
        /// <param name="arrayVarExprNode">The array variable expression node.</param>
        /// <param name="arrayVarIdentInfo">The array variable identifier info of the array variable.</param>
        /// <returns>true/false.</returns>
        private bool IsValidIndexExpressions(ISemanticManager semanticManager, ISCLNode arrayVarExprNode, ISymbol arrayVarIdentInfo)
        {
            bool isValidIndexExpression = true;
            // The counter starts at -1 so that the first increment gives position 0, which matches
            // the dimension order used in the bounds check.
            int indexCount = -1;

            // Each sibling expression after the array variable is one index, taken from left to
            // right.
            for (ISCLNode indNode = TreeTraveller.GetInstance.GetNextSiblingOf(arrayVarExprNode.NextSib, SCLNodeType.EXPRESSION); indNode != null; indNode = TreeTraveller.GetInstance.GetNextSiblingOf(indNode.NextSib, SCLNodeType.EXPRESSION))
            {
                indexCount++;
                ISCLExpression indexedExpression = indNode as ISCLExpression;
                ISCLExpression primCExpr = TreeTraveller.GetInstance.GetPrimcExpression(indexedExpression);

                bool isConstIndex = false;
                bool isGlobalConst = false;

                if (primCExpr != null && primCExpr.SI == SCL_SYNTAXINFOTYPE.PRIMCCONST)
                {
                    isConstIndex = true;
                }

               // Indexes with an undefined type, such as constants not yet resolved, skip this
               // check. IsValidIndexExpressionType resolves and checks them instead.
               if (!UtilityClass.GetInstance.IsUndefType(indexedExpression.SplType))
                {
                    if (!ValidateNodeType(semanticManager, indexedExpression))
                    {
                        return false;
                    }
                }

                bool isNodeAbsoluteAddress = false;

                // On classic CPUs a bit-typed index is accepted only as an absolute address. When
                // it is, the integer-conversion check that follows is skipped.
                if (!UtilityClass.GetInstance.IsUndefType(indexedExpression.SplType) && (indexedExpression as ISCLNode).IsSpecifiedConst
                    && !ValidateNodeTypeForClassic(semanticManager, indexedExpression, out isNodeAbsoluteAddress))
                {
                    isValidIndexExpression = false;
                }
                else if (!isNodeAbsoluteAddress && !IsValidIndexExpressionType(semanticManager, ref indNode, indexedExpression))
                {
                    isValidIndexExpression = false;
                }
                else
                {
                    var primDExpr = TreeTraveller.GetInstance.GetPrimdExpression(indexedExpression);

                    /// Special handling for Global constants.
                    if (primDExpr?.FirstChild is ISCLBaseNode && UtilityClass.GetInstance.IsSymbolicConstant(((primDExpr.FirstChild as ISCLBaseNode).SI)))
                    {
                        isGlobalConst = true;
                    }

                    // A literal constant is bounds-checked with its own text. A symbolic global
                    // constant is checked with the value read through its sub-expression. At most
                    // one of these two branches runs.
                    if (isConstIndex && !IsValidArrayBoundary(semanticManager, ref indNode, indexedExpression, arrayVarIdentInfo, indexCount))
                    {
                        isValidIndexExpression = false;
                    }
                    /// Special handling for Global constants.
                    else if (isGlobalConst && !IsValidArrayBoundaryForGlobalConst(semanticManager, ref indNode, indexedExpression, arrayVarIdentInfo, indexCount))
                    {
                        isValidIndexExpression = false;
                    }
                    else if (!IsNestedArrayCountWithInRange(semanticManager, ref indNode, indexedExpression))
                    {
                        isValidIndexExpression = false;
                    }
                    else
                    {
                        if (!UtilityClass.GetInstance.IsUndefType(indexedExpression.SplType)
                            && !VariableUtil.GetInstance.IsAddressIdentifierValid(semanticManager, indexedExpression, false, out string identifierType))
                        {
                            semanticManager.ErrorHandler.ReportSemanticError(
                                MessageId.STCPL200585ArrayIndexIncorrectType, indexedExpression, new object[] { identifierType });
                            isValidIndexExpression = false;
                        }

                        // Unlike the other failures, which only mark the result and go on to the
                        // next index, this one stops the loop at once.
                        if (!CheckIsInvalidArrayIndexExpression(semanticManager, indexedExpression))
                        {
                            return false;
                        }
                    }
                }
            }

            return isValidIndexExpression;
        }

        /// <summary>
        /// Validates if the indexed expression is valid array indexed expression by checking type of array variable.
        /// Byte, Word and DWord are not valid array indexed expression.
        /// </summary>
        /// <param name="semanticManager">An object of SemanticManager or SemanticManagerForStForHmiTags.</param>
        /// <param name="indexedExpression">Index expression to be validated.</param>
        /// <returns>true/false.</returns>
        private bool CheckIsInvalidArrayIndexExpression(ISemanticManager semanticManager, ISCLExpression indexedExpression)
        {
            var arrayVarNode = TreeTraveller.GetInstance.GetArrayVariableNode(indexedExpression);
            if (arrayVarNode?.Symbol != null)
            {
                TypeClass type = arrayVarNode.Symbol.TypeInfo.Type.TypeClass;
                if (UtilityClass.GetInstance.IsInvalidArrayIndexOfDerivedWordType(type))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STCPL200583SyntaxError, indexedExpression);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Validates node type
        /// </summary>
        /// <param name="semanticManager">An object of SemanticManager.</param>
        /// <param name="indexedExpression">Index expression to be validated.</param>
        /// <returns>True/false.</returns>
        private bool ValidateNodeTypeForClassic(ISemanticManager semanticManager, ISCLExpression indexedExpression, out bool isExpressionAbsoluteAddress)
        {
            bool isValidType = true;
            isExpressionAbsoluteAddress = false;
            // On non-classic CPUs this check always passes.
            if (UtilityClass.GetInstance.IsClassicCPU(semanticManager.ParserOptions.CurrentCpu))
            {
                // Only index types in the AnyBit category need to be absolute addresses.
                if ((semanticManager.ParserTypeSystem.GetSclTypeNode(indexedExpression.SplType).TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit)
                {
                    // The out flag records the result of the address check, so that the caller can
                    // skip the type-conversion check for addresses.
                    if (!(isExpressionAbsoluteAddress = this.IsExpressionAbsoluteAddress(semanticManager, indexedExpression)))
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(MessageId.STCPL200583SyntaxError, indexedExpression);
                        return false;
                    }
                }
            }

            return isValidType;
        }

        /// <summary>
        /// Validates whether the expression is an absolute address.
        /// </summary>
        /// <param name="semanticManager">An object of SemanticManager.</param>
        /// <param name="expression">The expression to be validated.</param>
        /// <returns>True/false.</returns>
        private bool IsExpressionAbsoluteAddress(ISemanticManager semanticManager, ISCLExpression expression)
        {
            if (expression == null)
            {
                return false;
            }

            IList<SCL_SYNTAXINFOTYPE> expressionTypes = new List<SCL_SYNTAXINFOTYPE>();
            expressionTypes.Add(SCL_SYNTAXINFOTYPE.AUXEXPRPERCENT);
            // A percent expression found under the index makes it an absolute address, whatever
            // its identifier.
            ISCLExpression auxExprPrecent = TreeTraveller.GetInstance.GetExpressionOfGivenSIType(semanticManager, expressionTypes, expression, expression.Symbol);

            var identNode = TreeTraveller.GetInstance.GetIdentNode(expression, semanticManager.LegacyIdentInfoTypeTranslator);
            ISymbol identSymbol = null;
            if (identNode != null)
            {
                identSymbol = identNode.Symbol;
            }

            if (identSymbol != null)
            {
                // An input, output or memory operand counts as an absolute address only when it is
                // global and its symbol is not a variable.
                if (identSymbol.TypeInfo.Range == OperandRange.Input
                    || identSymbol.TypeInfo.Range == OperandRange.Output
                    || identSymbol.TypeInfo.Range == OperandRange.Memory)
                {
                    if (identSymbol.BasicInfo.ScopeType == ScopeType.Global && !SymbolHelper.WrapSymbol(identSymbol).IsVariable)
                    {
                        return true;
                    }
                }
            }

            if (auxExprPrecent != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Validates the type of node.
        /// </summary>
        /// <param name="semanticManager">An object of SemanticManager or SemanticManagerForStForHmiTags.</param>
        /// <param name="expression">The node on which errors are reported.</param>
        /// <param name="indexedExpression">The index expression whose type needs to be validated.</param>
        /// <returns>true/false.</returns>
        private bool IsValidIndexExpressionType(ISemanticManager semanticManager, ref ISCLNode expression, ISCLExpression indexedExpression)
        {
            bool isValidIndexExpression = true;

            // Index values are checked against DInt: constants must convert implicitly to it and
            // must fit its range.
            ISplType dIntType = ((ISplCommonTypes)Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem.LegacyCommonTypesSupport.CommonTypes).DInt;
            ISplType undefType = ((ISplCommonTypes)Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem.LegacyCommonTypesSupport.CommonTypes).Undef;

            if (!UtilityClass.GetInstance.IsUndefType(indexedExpression.SplType))
            {
                var sclIndexedNodeType = semanticManager.ParserTypeSystem.GetSclTypeNode(indexedExpression.SplType);
                // A constant index fails if its type node disagrees with its type class, or if it
                // cannot convert implicitly to DInt under the current conversion mode.
                if ((indexedExpression as ISCLNode).IsSpecifiedConst == true && ((sclIndexedNodeType.SplType.TypeClass != indexedExpression.SplType.TypeClass) || (!semanticManager.ParserTypeSystem.IsImplicitTypeConversionPossibleForAssignmentOperation(dIntType, undefType, indexedExpression.SplType, undefType, undefType, AssignmentType.StatementAssignment, semanticManager.ParserOptions.CurrentTypeConversionMode))))
                {
                    // The ref parameter is set to the failing index, so the caller ends up
                    // pointing at the node the error was reported on.
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STCPL200583SyntaxError, expression = indexedExpression);
                    isValidIndexExpression = false;
                }
            }
            else
            {
                // An index whose type is undefined must come from a constant primary. Without one
                // the index is rejected.
                var primCNode = TreeTraveller.GetInstance.GetPrimcExpression(indexedExpression)?.FirstChild;
                if (primCNode == null)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STCPL200583SyntaxError, expression = indexedExpression);
                    return isValidIndexExpression = false;
                }

                bool isArrayIndexWithdInt = true;

                ISplType[] expectedTypes = { dIntType };

                if (primCNode.Symbol == null)
                {
                    // The constant is resolved with DInt as the expected type. The symbol is
                    // stored only if it resolves and is compatible, so later passes reuse it.
                    ISymbol symbol = semanticManager.IdentCacheChecker.GetConstIdentInfo(primCNode, expectedTypes, out isArrayIndexWithdInt, false);

                    if (symbol != null && isArrayIndexWithdInt)
                    {
                        primCNode.Symbol = symbol;
                    }
                    else
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(MessageId.STCPL200519ArrayIndexNotConst, expression = indexedExpression);
                        return false;
                    }
                }

                // The resolved constant type is applied to the constant and to its parents up to
                // the index expression, so later checks see a defined type.
                semanticManager.ParserTypeSystem.SetTypeForChildAndItsParentsOfConstExpression(semanticManager, semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(primCNode.Symbol), primCNode.Parent as ISCLExpression, indexedExpression, primCNode);

                // A resolved constant that does not fit DInt is reported as a non-constant index
                // error.
                if (!semanticManager.IdentCacheChecker.CheckConstantRange(primCNode.Symbol, dIntType))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STCPL200519ArrayIndexNotConst, expression = indexedExpression);
                    isValidIndexExpression = false;
                }
            }

            return isValidIndexExpression;
        }

        /// <summary>
        /// Check the validity of array boundary when the array index is a constant expression.
        /// </summary>
        /// <param name="expression">The expression to be checked.</param>
        /// <param name="indexedExpression">The index expression to be checked.</param>
        /// <param name="arrayVarIdentInfo">The array variable identifier info.</param>
        /// <param name="indexCount">The index of the array i.e the index position. For eg: The indexCount of: a[1][2][3] is 2 for a[3].</param>
        /// <returns>True/false.</returns>
        private bool IsValidArrayBoundary(ISemanticManager semanticManager, ref ISCLNode expression, ISCLExpression indexedExpression, ISymbol arrayVarIdentInfo, int indexCount)
        {
            bool isValidArrayBoundary = true;

            // Arrays with a dynamic dimension are never bounds-checked here.
            if (((ISplArrayType)(arrayVarIdentInfo.TypeInfo.Type)).HasDynamicDimension)
            {
                return true;
            }

            // Bounds are checked only when the parser options ask for it. The constant text of the
            // index is compared with dimension number indexCount.
            if (semanticManager.ParserOptions.IsArrayBoundaryCheckRequired && !this.IsConstValueWithInArrayBoundary(arrayVarIdentInfo, TreeTraveller.GetInstance.GetConstValue(indexedExpression), indexCount, semanticManager.LegacyIdentInfoTypeTranslator))
            {
                isValidArrayBoundary = false;
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STCPL200513ArrayIndexOutofLimit,
                                                     expression = indexedExpression);
            }

            return isValidArrayBoundary;
        }

        /// <summary>
        /// Check the validity of array boundary for global constant used as an array index.
        /// </summary>
        /// <param name="expression">The expression to be checked.</param>
        /// <param name="indexedExpression">The index expression to be checked.</param>
        /// <param name="arrayVarIdentInfo">The array variable identifier info.</param>
        /// <param name="indexCount">The index of the array i.e the index position. For eg: The indexCount of: a[1][2][3] is 2 for a[3].</param>
        /// <returns>True/false.</returns>
        private bool IsValidArrayBoundaryForGlobalConst(ISemanticManager semanticManager, ref ISCLNode expression, ISCLExpression indexedExpression, ISymbol arrayVarIdentInfo, int indexCount)
        {
            uint primFirstChildSI = 0;
            uint primDExprChildSI = 0;
            string constValue = null;
            // The constant value is read only from a PRIMDSUBEXPR. For other forms, constValue
            // stays null.
            var primDExpr = TreeTraveller.GetInstance.GetPrimdExpression(indexedExpression, ref primDExprChildSI);
            if (primDExpr != null && primDExpr.SI == SCL_SYNTAXINFOTYPE.PRIMDSUBEXPR)
            {
                constValue = TreeTraveller.GetInstance.GetConstValue((primDExpr as ISCLNode).FirstChild, ref primFirstChildSI, ref primDExprChildSI);
            }

            if (((ISplArrayType)(arrayVarIdentInfo.TypeInfo.Type)).HasDynamicDimension)
            {
                return true;
            }

            // The check passes when bounds checking is turned off or the value is within bounds.
            // Otherwise it fails with an out-of-limit error.
            if (!semanticManager.ParserOptions.IsArrayBoundaryCheckRequired || this.IsConstValueWithInArrayBoundary(arrayVarIdentInfo, constValue, indexCount, semanticManager.LegacyIdentInfoTypeTranslator))
            {
                return true;
            }

            semanticManager.ErrorHandler.ReportSemanticError(MessageId.STCPL200513ArrayIndexOutofLimit,
                                     expression = indexedExpression);
            return false;
        }

        /// <summary>
        /// Checks whether nested array count is exceeded or not.
        /// </summary>
        /// <param name="semanticManager">An object of SemanticManager.</param>
        /// <param name="expression">The expression to be checked.</param>
        /// <param name="indexedExpression">The index expression to be checked.</param>
        /// <returns>True/false.</returns>
        private bool IsNestedArrayCountWithInRange(ISemanticManager semanticManager, ref ISCLNode expression, ISCLExpression indexedExpression)
        {
            bool isValidIndexExpression = true;
            // Only indexed and primary forms can nest further arrays. Other index expressions pass
            // without counting.
            if (indexedExpression.SI == SCL_SYNTAXINFOTYPE.AUXEXPRIND || indexedExpression.SI == SCL_SYNTAXINFOTYPE.PRIMB
                            || indexedExpression.SI == SCL_SYNTAXINFOTYPE.PRIME || indexedExpression.SI == SCL_SYNTAXINFOTYPE.PRIMD)
            {
                if (!this.ValidateNestedArraysCount(indexedExpression))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STCPL200509NestedArrayCountExceeded, expression = indexedExpression);
                    isValidIndexExpression = false;
                }
            }

            return isValidIndexExpression;
        }

        /// <summary>
        /// Validates the node type of the expression of the index variable.
        /// </summary>
        /// <param name="semanticManager">An object of SemanticManager or SemanticManagerForStForHmiTags.</param>
        /// <param name="controlVariableExpression">The expression to be validated.</param>
        /// <returns>True/false.</returns>
        private bool ValidateNodeType(ISemanticManager semanticManager, ISCLExpression controlVariableExpression)
        {
            SclTypeNode sclControlVariableNodeType = semanticManager.ParserTypeSystem.GetSclTypeNode(
                controlVariableExpression.SplType);

            // An index must be an integer or bit type, and its type node must agree with its type
            // class. Anything else is reported as a syntax error.
            if (sclControlVariableNodeType.SplType.TypeClass != controlVariableExpression.SplType.TypeClass
                || ((sclControlVariableNodeType.TypeCategory & TypeCategories.AnyInt) != TypeCategories.AnyInt
                && (sclControlVariableNodeType.TypeCategory & TypeCategories.AnyBit) != TypeCategories.AnyBit))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STCPL200583SyntaxError, controlVariableExpression);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks and creates the cross reference node for the array on which indexed expression is specified.
        /// </summary>
        /// <param name="semanticManager">An object of SemanticManager or SemanticManagerForStForHmiTags.</param>
        /// <param name="indExprNode">The indexed expression node.</param>
        /// <param name="arrayVarSymbol">The array variable symbol.</param>
        private void CheckAndCreateCrossReferenceNode(ISemanticManager semanticManager, ISCLExpression indExprNode, ISymbol arrayVarSymbol)
        {
            // No special handling for ES levels below 13
            if ((int)semanticManager.ParserOptions.CurrentESLanguageLevel < 13)
            {
                // Below language level 13 no cross-reference node is created.
                return;
            }

            // In case some modifier like -> or [] or .[] exists
            // For example: MyStruct.MyArr[2]->SubVar1 <br/>
            // This returns the last index -> around myArr
            if (TreeTraveller.GetInstance.GetNextSiblingOf(indExprNode, SCLNodeType.TGTVARMOD) != null)
            {
                // If a target modifier follows this expression, no cross-reference node is created
                // here.
                return;
            }

            // In case this expression is not the one shown below, we don't need to handle any special case.
            // [EXPR -->] ([exprInd] --> [AuxExprInd]) -->Primary <br/>
            ISCLNode lastChildAuxExprInd = (indExprNode as ISCLNode).LastChild;
            // The node is added only when the last child is the auxiliary index parenthesis, since
            // the element dimensions are read from it.
            if (lastChildAuxExprInd == null || lastChildAuxExprInd.ClassType != SCLNodeType.PARENTH_AUXINDEX)
            {
                return;
            }
            //Handle Cross reference ident node
            ISCLNode crossReferenceOptimisedTableNode 
                = semanticManager.IdentCache.NodeCreator.Create(SCLNodeType.PARENTH_CROSSREFERENCEOPTIMISEDTABLE) as ISCLNode;
            (crossReferenceOptimisedTableNode as ISCLBaseNode).SI =
                SCL_SYNTAXINFOTYPE.CROSSREFERRENCEOPTIMISEDTABLE;

            // The dimensions come from the index node, and the symbol is looked up for that
            // element access.
            var identDimensions = semanticManager.IdentCacheChecker.GetArrayDimensions(lastChildAuxExprInd);
            var symbol = semanticManager.IdentCacheChecker.GetIdentOnArrayElementAccess(
                arrayVarSymbol, 
                crossReferenceOptimisedTableNode, 
                identDimensions);
            crossReferenceOptimisedTableNode.Symbol = symbol;

            // The node is inserted even when no symbol is found, so the error below can point at
            // it and show its text.
            lastChildAuxExprInd.InsertAfter(crossReferenceOptimisedTableNode as ISCLNode);

            if (symbol == null)
            {                
                semanticManager.ErrorHandler.ReportSemanticError(
                    MessageId.STCPL200525SymbolNotFoundInCache, 
                    crossReferenceOptimisedTableNode, 
                    crossReferenceOptimisedTableNode.DeepText);
            }
        }
    }
}
