using System;
using System.Collections.Generic;
using System.Globalization;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.SclPLLParser.Logic.RangeManager;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement
{
    /// <summary>
    ///     Represents the structure and properties of a case statement
    /// </summary>
    internal sealed class StatementCase : StatementBase
    {
        private IRangeManager m_RangeManager;

        private bool m_IsCaseElementBaseValid;

        private TypeClass m_CaseExpressionType;

        /// <summary>
        /// Holds valid combinations of bit-strings for CASE statement
        /// </summary>
        private readonly Dictionary<TypeClass, HashSet<TypeClass>> m_MapOfBitTypeAllowedForCase;

        /// <summary>
        /// Dictionary to hold the mapping of constant syntax info types based on the user defined type of selection expression.
        /// </summary>
        private readonly Dictionary<TypeClass, SCL_SYNTAXINFOTYPE> m_MapOfNodeTypeToSyntaxInfo;

        /// <summary>
        /// Member field to hold the flag to identify whether the CPU option is AS300/400 or not.
        /// </summary>
        private bool m_IsStatementInClassicCPU;

        /// <summary>
        ///     Constructor of CASE statement
        /// </summary>
        public StatementCase()
        {
            m_MapOfNodeTypeToSyntaxInfo = new Dictionary<TypeClass, SCL_SYNTAXINFOTYPE>()
            {
                {TypeClass.USInt, SCL_SYNTAXINFOTYPE.SI_CONSTUSINT},
                {TypeClass.UInt, SCL_SYNTAXINFOTYPE.SI_CONSTUINT},
                {TypeClass.UDInt, SCL_SYNTAXINFOTYPE.SI_CONSTUDINT},
                {TypeClass.ULInt, SCL_SYNTAXINFOTYPE.SI_CONSTULINT},
                {TypeClass.SInt, SCL_SYNTAXINFOTYPE.SI_CONSTSINT},
                {TypeClass.Int, SCL_SYNTAXINFOTYPE.SI_CONSTI},
                {TypeClass.DInt, SCL_SYNTAXINFOTYPE.SI_CONSTDI},
                {TypeClass.Lint, SCL_SYNTAXINFOTYPE.SI_CONSTLI},
                {TypeClass.Byte, SCL_SYNTAXINFOTYPE.SI_CONSTB },
                {TypeClass.Word, SCL_SYNTAXINFOTYPE.SI_CONSTW },
                {TypeClass.Dword, SCL_SYNTAXINFOTYPE.SI_CONSTDW },
                {TypeClass.LWord, SCL_SYNTAXINFOTYPE.SI_CONSTLW },
                {TypeClass.Real, SCL_SYNTAXINFOTYPE.SI_CONSTR },
                {TypeClass.LReal, SCL_SYNTAXINFOTYPE.SI_CONSTLR },
                {TypeClass.Enum, SCL_SYNTAXINFOTYPE.SI_CONST_ENUM }
            };

            m_MapOfBitTypeAllowedForCase = new Dictionary<TypeClass, HashSet<TypeClass>>()
            {
                {TypeClass.Byte, new HashSet<TypeClass> {TypeClass.Byte }},
                {TypeClass.Word, new HashSet<TypeClass> {TypeClass.Byte, TypeClass.Word} },
                {TypeClass.Dword, new HashSet<TypeClass> {TypeClass.Byte, TypeClass.Word, TypeClass.Dword} },
                {TypeClass.LWord, new HashSet<TypeClass> {TypeClass.Byte, TypeClass.Word, TypeClass.Dword, TypeClass.LWord} }
            };
        }

        /// <summary>
        ///     Analyzes semantics of the respective SCL language construct and
        ///     enriches the SCL syntax tree and the symbol table
        /// </summary>
        /// <param name="semanticManager">
        ///     the context of a single syntax check
        /// </param>
        /// <param name="visitableNode">
        ///     the respective SCL node
        /// </param>
        /// <returns>
        ///     true, if succeeding
        /// </returns>
        /// <exception cref="ArgumentException">
        ///     if the given objects context is not maintained
        /// </exception>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            if (semanticManager == null)
            {
                throw new ArgumentNullException(nameof(semanticManager));
            }

            // Per-statement state is reset on every call because one instance may check several
            // CASE statements in turn.
            m_IsCaseElementBaseValid = false;
            m_CaseExpressionType = TypeClass.Void;
            // Read before any type check, since ValidateIfTypeIsValidForCaseStatement consults it.
            m_IsStatementInClassicCPU = semanticManager.ParserOptions.CurrentCpu ==TargetCpu.AS300400;

            var currentNode = visitableNode as ISCLNode;
            var loopStatement = visitableNode as ISCLBaseNode;

            if (loopStatement == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_BASIC_SEMANTIC_NO_NULL, currentNode);
                return false;
            }

            var statementNode = loopStatement as ISCLNode;
            // A branch-list node already marked as erroneous is not checked again, which avoids
            // repeating errors for the same node.
            if (statementNode?.FirstChild == null || semanticManager.ErrorNodesList.Contains(statementNode.FirstChild))
            {
                return false;
            }

            var rootNodeOfCaseExpression = statementNode.FirstChild.FirstChild?.GetNextSibOf(SCLNodeType.Expression) as ISCLExpression;
            var noErrors = DoSemanticsForSelectionExpression(rootNodeOfCaseExpression, semanticManager);

            // Branches are checked only when the selector passed, because branch checks rely on
            // the selector type and on m_IsCaseElementBaseValid set while checking it.
            noErrors = noErrors && DoSemanticsForCaseBranches(loopStatement, semanticManager);

            if (!noErrors)
            {
                return false;
            }

            var somethingAfterSelectExpression = statementNode.FirstChild.FirstChild?.GetNextSibOf(SCLNodeType.Sep);

            if (somethingAfterSelectExpression != null)
            {
                noErrors = StatementUtil.GetInstance.IsValidPragmaAndLabelDefinitonInStatements(semanticManager, somethingAfterSelectExpression);
            }

            return noErrors;
        }

        /// <summary>
        /// Performs semantic based on the selection expression.
        /// </summary>
        /// <param name="selectionNode">First expression node</param>
        /// <param name="semanticManager">Information about the compilation process, including ident managers.</param>
        /// <returns>true if expression is correct, false otherwise</returns>
        private bool DoSemanticsForSelectionExpression(ISCLNode selectionNode, ISemanticManager semanticManager)
        {
            if (selectionNode == null || semanticManager.ErrorNodesList.Contains(selectionNode))
            {
                return false;
            }

            var expression = UnwrapExpression(selectionNode);

            // A selector with no resolved type, such as an untyped literal, is typed against
            // ArithmeticMax before validation.
            if ((UtilityClass.GetInstance.IsUndefType(expression.SplType) && expression.SplType as ISclSpecificType == null) ||
                ((expression.SplType as ISclSpecificType)?.DataType == DataType.UNKNOWN))
            {
                AttachTypeInformation(expression, semanticManager.ParserOptions.ArithmeticMax, semanticManager);
            }

            if (!IsValidTypeForSelectionExpression(expression, semanticManager))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_OPERANDS_NOT_SAME_TYPE, selectionNode);
                return false;
            }

            // Reading an output-periphery operand as the selector is reported separately from the
            // type error, naming PQ/PA.
            if (IsOutputPeriphery(ExtractSymbol(expression)))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_WRONG_DATATYPE_IN_STATEMENT, ((ISCLNode)expression).LastChild, "PQ/PA");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Manages semantic for CASE statement branches
        /// </summary>
        /// <param name="caseStatement">node of CASE statement</param>
        /// <param name="semanticManager">Semantic Manager which holds the information about the compilation process including Ident Managers</param>
        /// <returns>true if all branches of CASE statement are valid</returns>
        private bool DoSemanticsForCaseBranches(ISCLNode caseStatement, ISemanticManager semanticManager)
        {
            var caseExpression = (ISCLExpression)caseStatement.FirstChild.FirstChild.GetNextSibOf(SCLNodeType.Expression);

            var caseElement = ((ISCLNode)caseExpression).GetNextSibOf(SCLNodeType.CaseElemList);

            var rangesAreCorrect = true;
            // A fresh range manager per statement, chosen by the selector type, collects branch
            // ranges to detect overlap.
            m_RangeManager = RangeManagerFactory.GetRangeManager(caseExpression.SplType);

            while (caseElement != null)
            {
                // Branches already marked erroneous are skipped and do not count against the
                // result.
                if (semanticManager.ErrorNodesList.Contains(caseElement))
                {
                    caseElement = caseElement.NextSib?.GetNextSibOf(SCLNodeType.CaseElemList);
                    continue;
                }

                var isBranchCorrect = true;

                isBranchCorrect &= DoSemanticsForRanges(caseElement, caseExpression, semanticManager);

                // checking more than one definition for label/statement pragma
                isBranchCorrect &= StatementUtil.GetInstance.IsValidPragmaAndLabelDefinitonInStatements(semanticManager, caseElement.FirstChild.GetNextSibOf(SCLNodeType.Sep));

                // Only branches that passed their own checks are added; when Add refuses the
                // branch, overlap is only a warning and the branch stays valid.
                if (isBranchCorrect && !m_RangeManager.Add(caseElement))
                {
                    LogWarningForBranch(caseElement, semanticManager.ErrorHandler);
                }

                // All branches are visited even after a failure, so every faulty branch reports
                // its error.
                rangesAreCorrect &= isBranchCorrect;
                caseElement = caseElement.NextSib?.GetNextSibOf(SCLNodeType.CaseElemList);
            }

            return rangesAreCorrect;
        }

        /// <summary>
        /// Runs through all ranges of a branch and starts the semantics
        /// </summary>
        /// <param name="caseElement">node of branch</param>
        /// <param name="selectionExpression">expression of CASE statement</param>
        /// <param name="semanticManager">Semantic Manager which holds the information about the compilation process including Ident Managers</param>
        /// <returns>true if all ranges of a branch are semantic valid</returns>
        private bool DoSemanticsForRanges(ISCLNode caseElement, ISCLExpression selectionExpression, ISemanticManager semanticManager)
        {
            var rangeElement = caseElement.FirstChild.GetNextSibOf(SCLNodeType.RangeElem);
            var temp = true;
            while (rangeElement != null)
            {
                MessageId[] messages;
                switch (rangeElement.FirstChild.ClassType)
                {
                    case SCLNodeType.Expression:
                    {
                        // The first child is itself an Expression, so GetNextSibOf starting there
                        // returns that node.
                        var expression = (ISCLExpression)rangeElement.FirstChild.GetNextSibOf(SCLNodeType.Expression);
                        messages = DoSemanticsForRangeExpression(expression, selectionExpression, semanticManager);

                        LogMessage(messages, expression, semanticManager.ErrorHandler);
                        if (messages[0] != MessageId.STX_NO_ERROR)
                        {
                            temp = false;
                        }

                        break;
                    }
                    case SCLNodeType.Range:
                    {
                        var lowerBound = (ISCLExpression)rangeElement.FirstChild.FirstChild.GetNextSibOf(SCLNodeType.Expression);
                        messages = DoSemanticsForRangeExpression(lowerBound, selectionExpression, semanticManager);

                        // Range bound errors are reported on the whole range node, not on the
                        // single bound.
                        LogMessage(messages, rangeElement.FirstChild, semanticManager.ErrorHandler);
                        if (messages[0] != MessageId.STX_NO_ERROR)
                        {
                            temp = false;
                        }

                        // A missing upper bound yields null, which DoSemanticsForRangeExpression
                        // turns into STX_BASIC_SEMANTIC_NO_NULL.
                        var upperBound = ((ISCLNode)lowerBound).NextSib?.GetNextSibOf(SCLNodeType.Expression) as ISCLExpression;
                        messages = DoSemanticsForRangeExpression(upperBound, selectionExpression, semanticManager);

                        LogMessage(messages, rangeElement.FirstChild, semanticManager.ErrorHandler);
                        if (messages[0] != MessageId.STX_NO_ERROR)
                        {
                            temp = false;
                        }

                        // The order check runs even when a bound failed; it returns no error when
                        // either bound lacks constant text.
                        messages = DoSemanticsForBoundaries(lowerBound, upperBound, selectionExpression);
                        LogMessage(messages, rangeElement.FirstChild, semanticManager.ErrorHandler);

                        if (messages[0] != MessageId.STX_NO_ERROR)
                        {
                            temp = false;
                        }

                        break;
                    }
                    // Any other range element kind makes the branch invalid without reporting a
                    // message.
                    default:
                        temp = false;
                        break;
                }
                rangeElement = rangeElement.NextSib?.GetNextSibOf(SCLNodeType.RangeElem);
            }

            return temp;
        }

        /// <summary>
        /// Checks that node with range expression is valid
        /// </summary>
        /// <param name="rangeExpression">node of range expression</param>
        /// <param name="selectionExpression">node of CASE expression</param>
        /// <param name="semanticManager">Semantic Manager which holds the information about the compilation process including Ident Managers</param>
        /// <returns>MessageId of nature of error, otherwise MessageId which describes no error</returns>
        private MessageId[] DoSemanticsForRangeExpression(ISCLExpression rangeExpression, ISCLExpression selectionExpression,
                                                          ISemanticManager semanticManager)
        {
            if (rangeExpression == null)
            {
                return new[] { MessageId.STX_BASIC_SEMANTIC_NO_NULL };
            }

            var unwrappedRangeExpression = UnwrapExpression(rangeExpression);
            var unwrappedSelectionExpression = UnwrapExpression(selectionExpression);

            // A variable label followed by an identifier part is rejected as a type mismatch.
            if (((ISCLNode)rangeExpression).FirstChild.ClassType == SCLNodeType.AbsoluteVariable ||
                ((ISCLNode)rangeExpression).FirstChild.ClassType == SCLNodeType.SymbolicVariable)
            {
                if (((ISCLNode)rangeExpression).FirstChild.GetNextSibOf(SCLNodeType.Ident) != null)
                {
                    return new[] { MessageId.STX_OPERANDS_NOT_SAME_TYPE };
                }
            }

            var rangeSpecificType = rangeExpression.SplType as ISclSpecificType;
            // An untyped label constant is typed against the selector's type, so e.g. 300 next to
            // a Byte selector fails to match and is reported there.
            if ((UtilityClass.GetInstance.IsUndefType(rangeExpression.SplType) && rangeSpecificType == null) ||
                rangeSpecificType?.DataType == DataType.UNKNOWN)
            {
                if(!AttachTypeInformation(unwrappedRangeExpression, unwrappedSelectionExpression.SplType, semanticManager))
                {
                    return new[] { MessageId.STX_OPERANDS_NOT_SAME_TYPE };
                }
            }

            var rangeExpressionSymbol = ExtractSymbol(unwrappedRangeExpression);
            // Selectors of integer or bit-string type need constant labels that fit the range;
            // otherwise the label is checked against the allowed structured kinds.
            if (m_IsCaseElementBaseValid)
            {
                return DoSemanticsForElementaryTypes(rangeExpressionSymbol, selectionExpression.SplType.TypeClass);
            }

            return DoSemanticsForTypes(rangeExpressionSymbol);
        }

        /// <summary>
        /// Checks for elementary data types if node is correct for range expression
        /// </summary>
        /// <param name="rangeExpressionSymbol">Symbol of range expression</param>
        /// <param name="selectionExpressionType">Data type of CASE statement</param>
        /// <returns>MessageId of nature of error, otherwise MessageId which describes no error</returns>
        private MessageId[] DoSemanticsForElementaryTypes(ISymbol rangeExpressionSymbol, TypeClass selectionExpressionType)
        {
            // Order matters: kind and sign errors are reported as a type mismatch before the range
            // fit, which uses a different message.
            if (!SymbolHelper.IsConstSymbol(rangeExpressionSymbol) || !IsValidCaseType(rangeExpressionSymbol) || !SigningCorrect(rangeExpressionSymbol, selectionExpressionType))
            {
                return new[] { MessageId.STX_OPERANDS_NOT_SAME_TYPE };
            }

            if (!ConstantValueFitsTypeRange(rangeExpressionSymbol, selectionExpressionType))
            {
                return new[] { MessageId.STX_TYPENAME_UNKNOWN };
            }

            // new MessageId[1] holds one default entry; callers read messages[0], so every return
            // path must yield at least one element.
            return new MessageId[1];
        }

        /// <summary>
        /// Checks for user defined data types if node is correct for range expression
        /// </summary>
        /// <param name="rangeExpressionSymbol">Symbol of range expression</param>
        /// <returns>MessageId of nature of error, otherwise MessageId which describes no error</returns>
        private MessageId[] DoSemanticsForTypes(ISymbol rangeExpressionSymbol)
        {
            // Labels reached through an interface access are rejected before their type class is
            // looked at.
            if (((ISymbolInternal)rangeExpressionSymbol)?.DataSource is IIdentDataSource identData && identData.Ident is IInterfaceAccess)
            {
                return new[] { MessageId.STX_OPERANDS_NOT_SAME_TYPE };
            }

            switch (rangeExpressionSymbol.TypeInfo.Type.TypeClass)
            {
                case TypeClass.Struct:
                case TypeClass.FunctionBlock:
                case TypeClass.Udt:
                case TypeClass.Union:
                case TypeClass.SystemDataType:
                case TypeClass.Function:
                case TypeClass.DataBlock:
                case TypeClass.InstanceDataBlock:
                case TypeClass.ArrayDataBlock:
                case TypeClass.IecTimer:
                case TypeClass.IecLTimer:
                case TypeClass.IecCounter:
                case TypeClass.IecSCounter:
                case TypeClass.IecDCounter:
                case TypeClass.IecLCounter:
                case TypeClass.IecUSCounter:
                case TypeClass.IecUCounter:
                case TypeClass.IecUDCounter:
                case TypeClass.Enum:
                    break;
                default:
                    return new[] { MessageId.STX_OPERANDS_NOT_SAME_TYPE};

            }
            // Same single default entry as the success case above; an empty array would break the
            // messages[0] test in the caller.
            return new MessageId[1];
        }

        /// <summary>
        /// Unwraps node till it is of type ISCLExpression
        /// </summary>
        /// <param name="node">Node which needs to be unwrapped</param>
        /// <returns>Node of type ISCLExpression</returns>
        public ISCLExpression UnwrapExpression(ISCLNode node)
        {
            var currentNode = node;
            while (currentNode != null)
            {
                var expression = currentNode as ISCLExpression;
                // A non-expression child ends the walk with null rather than an error.
                if (expression == null)
                {
                    return null;
                }

                // Primary, unary and NOT wrappers are peeled off down to the first expression that
                // is none of these.
                if (((ISCLBaseNode)expression).SI != SCL_SYNTAXINFOTYPE.SI_PRIMARY_EXPR &&
                    ((ISCLBaseNode)expression).SI != SCL_SYNTAXINFOTYPE.SI_UNARY_EXPR &&
                    ((ISCLBaseNode)expression).SI != SCL_SYNTAXINFOTYPE.SI_UNARY_NOT_EXPR)
                {
                    break;
                }
                currentNode = currentNode.FirstChild.GetNextSibOf(SCLNodeType.Expression);
            }

            return currentNode as ISCLExpression;
        }

        /// <summary>
        /// Extract symbol out of node
        /// </summary>
        /// <param name="node">Node from which symbol must be extracted</param>
        /// <returns>Symbol of node, null otherwise</returns>
        private ISymbol ExtractSymbol(ISCLNode node)
        {
            var expression = UnwrapExpression(node);
            if (expression == null)
            {
                return null;
            }

            var currentNode = ((ISCLNode)expression).FirstChild;
            // A Variable node wraps its parts one level deeper, so the search starts at its first
            // child.
            if (currentNode.ClassType == SCLNodeType.Variable)
            {
                currentNode = currentNode.FirstChild;
            }

            ISymbol symbol = null;
            // The first sibling that carries a symbol is taken; null when none does.
            while (currentNode != null)
            {
                if (currentNode.Symbol == null)
                {
                    currentNode = currentNode.NextSib;
                    continue;
                }

                symbol = currentNode.Symbol;
                break;
            }

            return symbol;
        }

        /// <summary>
        /// Checks node of range expression if range is given
        /// </summary>
        /// <param name="lowerBound">node lower boundary of range</param>
        /// <param name="upperBound">node upper boundary of range</param>
        /// <param name="selectionExpression">node of expression for case statement</param>
        /// <returns>MessageId of nature of error, otherwise MessageId which describes no error</returns>
        private MessageId[] DoSemanticsForBoundaries(ISCLExpression lowerBound, ISCLExpression upperBound,
                                                     ISCLExpression selectionExpression)
        {
            var lowerBoundValue = ExtractSymbol(lowerBound)?.ConstantInfo?.ValueText;
            var upperBoundValue = ExtractSymbol(upperBound)?.ConstantInfo?.ValueText;

            // A one-element array starts as the enum default, which callers compare against
            // STX_NO_ERROR to mean "no error".
            var result = new MessageId[1];
            // When either bound has no constant text, the order check is skipped and no error is
            // added; the per-bound checks have already run.
            if (lowerBoundValue == null || upperBoundValue == null)
            {
                return result;
            }

            switch (selectionExpression.SplType.TypeClass)
            {
                case TypeClass.Byte:
                case TypeClass.Word:
                case TypeClass.Dword:
                case TypeClass.ULInt:
                case TypeClass.LWord:
                case TypeClass.USInt:
                case TypeClass.UInt:
                case TypeClass.UDInt:
                    // TryParse results are ignored, so a bound that does not parse as ulong counts
                    // as 0; a negative or non-numeric bound never reports a reversed range here.
                    ulong.TryParse(lowerBoundValue, out var lowerValueUnsignedInteger);
                    ulong.TryParse(upperBoundValue, out var upperValueUnsignedInteger);

                    if (lowerValueUnsignedInteger > upperValueUnsignedInteger)
                    {
                        result = new[] { MessageId.STX_OPERANDS_NOT_SAME_TYPE };
                    }
                    break;

                case TypeClass.Int:
                case TypeClass.DInt:
                case TypeClass.Lint:
                case TypeClass.SInt:
                    // Signed bounds go through double so one parse covers every signed width;
                    // double.Parse throws on text it cannot read, unlike the unsigned branch
                    // above.
                    var lowerBoundFloating = double.Parse(lowerBoundValue, NumberStyles.Any, CultureInfo.InvariantCulture);
                    var upperBoundFloating = double.Parse(upperBoundValue, NumberStyles.Any, CultureInfo.InvariantCulture);

                    // A reversed signed range, such as 5..-3 for an Int selector, is reported with
                    // the same message as a type mismatch.
                    if (lowerBoundFloating > upperBoundFloating)
                    {
                        result = new[] { MessageId.STX_OPERANDS_NOT_SAME_TYPE };
                    }
                    break;

                // Char selectors and every type not listed get no order check, so result keeps its
                // single default entry.
                case TypeClass.Char:
                    break;
            }

            return result;
        }

        /// <summary>
        ///     Attaches the required symbol information to the node.
        /// </summary>
        /// <param name="expression">expression</param>
        /// <param name="selectionExpressionType">Data type of selection expression</param>
        /// <param name="semanticManager">
        ///     the context of a single syntax check
        /// </param>
        private bool AttachTypeInformation(ISCLExpression expression, ISplType selectionExpressionType, ISemanticManager semanticManager)
        {
            var expectedTypeCandidates = new[] { selectionExpressionType };

            // Only literal constants can take a type here; anything else reports no error from
            // this method and returns false.
            if (!(((ISCLNode)expression).FirstChild is SCLConst))
            {
                return false;
            }

            var identIsOk = semanticManager.IdentCacheChecker.GetConstIdentInfo(((ISCLNode)expression).FirstChild,
                                        expectedTypeCandidates,
                                        out var expectedTypeMatched,
                                        false);

            // When the constant cannot take the expected type, the error is reported here on the
            // expression.
            if (!expectedTypeMatched)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_TYPENAME_UNKNOWN, (ISCLNode)expression);
                return false;
            }

            // Type, symbol and syntax info are set together so later passes see the constant with
            // the selector's type.
            expression.SplType = identIsOk.TypeInfo.Type;
            ((ISCLNode)expression).FirstChild.Symbol = identIsOk;
            //Set the syntax info type based on the selection expression type for constant.
            SetSyntaxInfoForConstant(expression);
            return true;
        }

        /// <summary>
        /// Checks if symbol is of output type
        /// </summary>
        /// <param name="symbol">symbol</param>
        /// <returns>true if symbol is of output type, false otherwise</returns>
        private bool IsOutputPeriphery(ISymbol symbol)
        {
            if (symbol == null)
            {
                return false;
            }

            return symbol.TypeInfo.Range == OperandRange.Q;
        }

        /// <summary>
        /// Checks if selection expression of CASE statement is of valid type
        /// </summary>
        /// <param name="expression">expression of CASE statement</param>
        /// <param name="semanticManager">Semantic Manager which holds the information about the compilation process
        /// including Ident Managers.</param>
        /// <returns>true if expression has a valid type, false otherwise</returns>
        private bool IsValidTypeForSelectionExpression(ISCLExpression expression, ISemanticManager semanticManager)
        {
            var internalCaseType = semanticManager.ParserTypeSystem.GetSclTypeNode(expression.SplType);

            // A type the parser type system maps to a different class counts as not allowed.
            if (internalCaseType.SplType?.TypeClass != expression.SplType.TypeClass)
            {
                return false;
            }

            // Integer, variant or bit-string categories pass this gate; the checks below narrow it
            // further.
            if ((internalCaseType.TypeCategory & TypeCategories.AnyInt) != TypeCategories.AnyInt &&
                (internalCaseType.TypeCategory & TypeCategories.AnyVariantType) != TypeCategories.AnyVariantType  && 
                (internalCaseType.TypeCategory & TypeCategories.AnyBit) != TypeCategories.AnyBit)
            {
                return false;
            }
            
            // A binary selector like a + b is judged by its result type alone, since it has no
            // single symbol.
            if (IsBinaryExpression(expression))
            {
                m_IsCaseElementBaseValid = true;

                return ValidateIfTypeIsValidForCaseStatement(expression.SplType.TypeClass);
            }

            var symbol = ExtractSymbol(expression);
            if (symbol == null)
            {
                return false;
            }

            var expressionType = GetSymbolType(symbol);

            if (ValidateIfTypeIsValidForCaseStatement(expressionType))
            {
                m_IsCaseElementBaseValid = true;
                return true;
            }

            // Selectors that are neither integer nor bit-string can still pass as Enum or as a
            // call returning Variant, but then labels are checked as structured kinds, not as
            // constants.
            return IsTypeOfRelatedType(symbol, expressionType);
        }

        /// <summary>
        /// Checks if the expression type is of related type
        /// </summary>
        /// <param name="symbol">Symbol of expression</param>
        /// <param name="expressionType">Data type of selection expression</param>
        /// <returns>true if expression is of related type</returns>
        private bool IsTypeOfRelatedType(ISymbol symbol, TypeClass expressionType)
        {
            // Local symbols never qualify as related types.
            if (symbol.SymbolKind == SymbolKind.Local)
            {
                return false;
            }

            switch (expressionType)
            {
                case TypeClass.Enum:
                    return true;

                case TypeClass.Variant:
                    if ((symbol.StructuralInfo?.ReturnParameter?.TypeInfo.Type as ISclSpecificType)?.DataType ==
                         DataType.SCL_VARIANT)
                    {
                        return true;
                    }
                    break;
            }

            return false;
        }

        /// <summary>
        /// Extracts type from symbol
        /// </summary>
        /// <param name="symbol">Symbol from which type must be extracted</param>
        /// <returns>Data type of symbol</returns>
        private TypeClass GetSymbolType(ISymbol symbol)
        {
            // For instructions, functions and function blocks, the return type is what the
            // selector yields, not the callee's own type.
            if (symbol.TypeInfo.Type is ISclInstructionType)
            {
                if (symbol.InstructionInfo.ReturnParameter != null)
                {
                    return symbol.InstructionInfo.ReturnParameter.TypeInfo.Type.TypeClass;
                }
            }
            else if (symbol.TypeInfo.Type.TypeClass == TypeClass.FunctionBlock ||
                     symbol.TypeInfo.Type.TypeClass == TypeClass.Function)
            {
                if (symbol.StructuralInfo.ReturnParameter != null)
                {
                    return symbol.StructuralInfo.ReturnParameter.TypeInfo.Type.TypeClass;
                }
            }
            return symbol.TypeInfo.Type.TypeClass;
        }

        /// <summary>
        /// Checks if symbol is of valid type for CASE statement
        /// </summary>
        /// <param name="symbol">Symbol to be checked</param>
        /// <returns>true if symbol is of valid type for CASE statement, false otherwise</returns>
        private bool IsValidCaseType(ISymbol symbol)
        {
            var symbolType = symbol.TypeInfo.Type.TypeClass;
            
            // m_CaseExpressionType only holds a bit-string type once
            // ValidateIfTypeIsValidForCaseStatement set it; otherwise it stays Void and the
            // integer switch below decides.
            if (m_MapOfBitTypeAllowedForCase.ContainsKey(m_CaseExpressionType))
            {
                var isSymbolTypeConstantOrNumberOfCharValue = symbol.SymbolKind == SymbolKind.Constant || symbol.SymbolKind == SymbolKind.NumberOfCharValue;

                // A label constant may be no wider than the selector, e.g. a Word selector accepts
                // Byte and Word labels but not Dword. Values that are not typed constants pass by
                // the second clause.
                return m_MapOfBitTypeAllowedForCase[m_CaseExpressionType].Contains(symbolType) || (!isSymbolTypeConstantOrNumberOfCharValue && !symbol.ConstantInfo.IsSpecifiedConst);
            }

            switch (symbolType)
            {
                case TypeClass.Int:
                case TypeClass.DInt:
                case TypeClass.ULInt:
                case TypeClass.Lint:
                case TypeClass.USInt:
                case TypeClass.UInt:
                case TypeClass.UDInt:
                case TypeClass.SInt:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Validates that the specified type is valid for case statement.
        /// </summary>
        /// <param name="type">Type which need to be validated.</param>
        /// <returns>True or false</returns>
        private bool ValidateIfTypeIsValidForCaseStatement(TypeClass type)
        {
            switch (type)
            {
                case TypeClass.Int:
                case TypeClass.DInt:
                case TypeClass.ULInt:
                case TypeClass.Lint:
                case TypeClass.USInt:
                case TypeClass.UInt:
                case TypeClass.UDInt:
                case TypeClass.SInt:
                    return true;

                case TypeClass.Byte:
                case TypeClass.Word:
                case TypeClass.Dword:
                case TypeClass.LWord:
                    // On the classic CPU setting, bit-string selectors are rejected outright and
                    // m_CaseExpressionType stays Void.
                    if (m_IsStatementInClassicCPU)
                    {
                        return false;
                    }
                    // Only the first bit-string type seen is kept, so a later call within the same
                    // DoSemantics run does not overwrite the selector's type.
                    if (m_CaseExpressionType == TypeClass.Void)
                    {
                        m_CaseExpressionType = type;
                    }
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Checks if expression is of binary type
        /// </summary>
        /// <param name="expression">expression which need to be checked for binary type</param>
        /// <returns>true if expression is a binary expression, false otherwise</returns>
        private bool IsBinaryExpression(ISCLExpression expression)
        {
            switch (((ISCLBaseNode)expression).SI)
            {
                case SCL_SYNTAXINFOTYPE.SI_TIMES_DIV:
                case SCL_SYNTAXINFOTYPE.SI_TIMES_DIV_DT:
                case SCL_SYNTAXINFOTYPE.SI_TIMES_MOD:
                case SCL_SYNTAXINFOTYPE.SI_TIMES_MOD_DT:
                case SCL_SYNTAXINFOTYPE.SI_PLUS:
                case SCL_SYNTAXINFOTYPE.SI_PLUS_DT:
                case SCL_SYNTAXINFOTYPE.SI_MINUS:
                case SCL_SYNTAXINFOTYPE.SI_SHL:
                case SCL_SYNTAXINFOTYPE.SI_SHR:
                case SCL_SYNTAXINFOTYPE.SI_ROL:
                case SCL_SYNTAXINFOTYPE.SI_ROR:
                case SCL_SYNTAXINFOTYPE.SI_AND:
                case SCL_SYNTAXINFOTYPE.SI_XOR:
                case SCL_SYNTAXINFOTYPE.SI_OR:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Checks if signed symbol is not used for negative range in case statement or
        /// it uses signed symbol for negative range.
        /// </summary>
        /// <param name="symbol">Symbol which should be checked.</param>
        /// <param name="fittingType">Type on which symbol will be checked.</param>
        /// <returns>True or False</returns>
        private bool SigningCorrect(ISymbol symbol, TypeClass fittingType)
        {
            // Only specified constants are sign-checked; e.g. a signed Int label for a UInt
            // selector is refused, whatever its value.
            if (symbol.ConstantInfo?.IsSpecifiedConst == true)
            {
                if (fittingType == TypeClass.ULInt || fittingType == TypeClass.USInt || fittingType == TypeClass.UInt ||
                    fittingType == TypeClass.UDInt)
                {
                    var symbolTypeClass = symbol.TypeInfo.Type.TypeClass;
                    switch (symbolTypeClass)
                    {
                        case TypeClass.Int:
                        case TypeClass.SInt:
                        case TypeClass.Lint:
                        case TypeClass.DInt:
                            return false;
                        default:
                            break;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Checks if constant given by node of range expression is in the specific data range of CASE expression
        /// E.g.: CASE %IW1 OF
        ///        -1: ...
        ///     END_CASE;
        /// </summary>
        /// <param name="symbol">symbol from range expression</param>
        /// <param name="fittingType">Type on which value should be checked.</param>
        /// <returns>true if symbol suits to case expression, otherwise false</returns>
        private bool ConstantValueFitsTypeRange(ISymbol symbol, TypeClass fittingType)
        {
            // A missing value text becomes the empty string, which every TryParse rejects, so the
            // label does not fit.
            var symbolValue = symbol.ConstantInfo?.ValueText ?? string.Empty;
            switch (fittingType)
            {
                case TypeClass.SInt:
                    // Fit is tested by parsing into the matching .NET type, e.g. 256 fails for
                    // Byte because byte holds 0..255.
                    return sbyte.TryParse(symbolValue, NumberStyles.Any, CultureInfo.InvariantCulture, out _);
                case TypeClass.Byte:
                case TypeClass.USInt:
                    return byte.TryParse(symbolValue, NumberStyles.Any, CultureInfo.InvariantCulture, out _);
                case TypeClass.Int:
                    return short.TryParse(symbolValue, NumberStyles.Any, CultureInfo.InvariantCulture, out _);
                case TypeClass.Word:
                case TypeClass.UInt:
                    return ushort.TryParse(symbolValue, NumberStyles.Any, CultureInfo.InvariantCulture, out _);
                case TypeClass.DInt:
                    return int.TryParse(symbolValue, NumberStyles.Any, CultureInfo.InvariantCulture, out _);
                case TypeClass.Dword:
                case TypeClass.UDInt:
                    return uint.TryParse(symbolValue, NumberStyles.Any, CultureInfo.InvariantCulture, out _);
                case TypeClass.Lint:
                    return long.TryParse(symbolValue, NumberStyles.Any, CultureInfo.InvariantCulture, out _);
                case TypeClass.ULInt:
                case TypeClass.LWord:
                    return ulong.TryParse(symbolValue, NumberStyles.Any, CultureInfo.InvariantCulture, out _);
                // Types not listed, such as Char, never fit.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Logs the message of nature of error in SCL file
        /// </summary>
        /// <param name="messages">enum which describes nature of error, the user should be informed about</param>
        /// <param name="node">node which has invalid construct</param>
        /// <param name="errorHandler">to log messages for user</param>
        private void LogMessage(MessageId[] messages, ISCLNode node, ISemanticError errorHandler)
        {
            foreach (var message in messages)
            {
                if(message != MessageId.STX_NO_ERROR)
                {
                    errorHandler.ReportSemanticError(message, node);
                }
            }
        }

        /// <summary>
        /// Logs the warning that range expressions of branch have a common range
        /// </summary>
        /// <param name="caseElement">branch</param>
        /// <param name="errorLogger">errors</param>
        private void LogWarningForBranch(ISCLNode caseElement, ISemanticError errorLogger)
        {
            var caseRange = caseElement.FirstChild.GetNextSibOf(SCLNodeType.RangeElem);

            while (caseRange != null)
            {
                // Every range of an overlapping branch is warned about, not just the one that
                // overlaps.
                errorLogger.ReportSemanticWarning(MessageId.STX_CASE_RANGES_OVERLAP, caseRange);
                caseRange = caseRange.NextSib?.GetNextSibOf(SCLNodeType.RangeElem);
            }
        }

        /// <summary>
        /// Sets the syntax info based on the data type of selection expression for constant.
        /// </summary>
        /// <param name="constantExpression">Unwrapped expression of case element.</param>
        private void SetSyntaxInfoForConstant(ISCLExpression constantExpression)
        {
            var symbol = ((ISCLNode)constantExpression).FirstChild.Symbol;
            //Get the syntax info type for the selection expression class. 
            if (!m_MapOfNodeTypeToSyntaxInfo.TryGetValue(symbol.TypeInfo.Type.TypeClass, out var symboxInfoType))
            {
                symboxInfoType = 0;
            }
            var constant = (SCLConst)((ISCLNode)constantExpression).FirstChild;
            constant.SI = symboxInfoType;
        }
    }
}
