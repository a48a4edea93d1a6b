using System;
using System.Collections.Generic;
using System.Text;
using Siemens.Welrator.Lang.API;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    // ReSharper disable once UnusedMember.Global
    public class TreeTraveller
    {
        /// <summary>
        /// There is a single shared instance, created in the static constructor. The private
        /// constructor stops any other instance from being made.
        /// </summary>
        private static readonly TreeTraveller m_Instance;
        static TreeTraveller()
        {
            m_Instance = new TreeTraveller();
        }
        private TreeTraveller()
        {

        }

        /// <summary>
        /// Gets the instance of <c><see cref="TreeTraveller" /></c>
        /// </summary>
        /// <value>
        /// The instance of <c><see cref="TreeTraveller" /></c>
        /// </value>
        public static TreeTraveller GetInstance
        {
            get
            {
                return m_Instance;
            }
        }

         /// <summary>
        /// searches for next node of pllNodeType in the Sibling of given startNode  
        /// which is || subroutine call node in <c><see cref="startNode" /></c> 
        /// </summary>
        /// <param name="startNode">The start node.</param>
        /// <param name="type">Node of pllNodeType type.</param>
        /// <returns></returns>
        public ISCLNode GetNextSiblingOf(ISCLNode startNode, SCLNodeType type)
        {
            if (startNode == null)
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.SemanticExceptionStartNodeNull));
            }

            // The sibling search is done by the node itself. This wrapper only adds a check that
            // rejects a null start node with a parser error.
            return startNode.GetNextSibOf(type);
        }

        /// <summary>
        /// searches for previous node of type pllNodeType in the Sibling of given startNode  
        /// which is || subroutine call node in <c><see cref="startNode" /></c> 
        /// </summary>
        /// <param name="startNode">The start node.</param>
        /// <param name="type">Node of pllNodeType type.</param>
        /// <returns></returns>
        public ISCLNode GetPreviousSiblingOf(ISCLNode startNode, SCLNodeType type)
        {
            if (startNode == null)
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.SemanticExceptionStartNodeNull));
            }

            return startNode.GetPrevSibOf(type);
        }

        /// <summary>
        /// To get the previous subroutine call
        /// locium to be in Pragma parsing to get the previous call node 
        /// irrespective if the previous function call is a function block or function
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public ISCLNode GetPreviousSubroutineCallNode(ISCLNode node)
        {
            if (node == null)
            {
                return null;
            }

            ISCLNode callNode = null;
            // The search starts at the previous sibling, so the node itself is never returned.
            node = node.PrevSib;
            ISCLNode tempNode = node;
            while (tempNode != null)
            {
                // The first earlier sibling that is a statement, a simple var or const, or a value
                // reference for a call without a return value counts as the call, whichever kind
                // of subroutine it is.
                if (tempNode.ClassType == SCLNodeType.SCLStatement ||
                    tempNode.ClassType == SCLNodeType.SCLSimpleVarOrConst ||
                    (tempNode.ClassType == SCLNodeType.SCLValueRef &&
                        ((ISCLBaseNode)tempNode).SI == SCL_SYNTAXINFOTYPE.SF_CallNoRetVal))
                {
                    callNode = tempNode;
                    return callNode;
                }

                // The search stops at a node with a syntactic or semantic error, so no call before
                // that node is returned.
                if (tempNode.HasError ||
                    tempNode.HasSemanticError)
                {
                    return callNode;
                }

                tempNode = tempNode.PrevSib;
            }

            return callNode;
        }

        /// <summary>
        /// Gets the structured variablenode.
        /// </summary>
        /// <param name="rootNode">The root node.</param>
        /// <returns>Returns the structured variablenode</returns>
        public ISCLNode GetStructVariableNode(ISCLNode rootNode, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            ISCLExpression exprNode = null;
            ISCLNode symVarNode = null;

            if ((rootNode != null))
            {
                if (rootNode.ClassType == SCLNodeType.SCLStatements ||
                     rootNode.ClassType == SCLNodeType.SCLStatement ||
                     rootNode.ClassType == SCLNodeType.SCLSimpleVarOrConst)
                {
                    return rootNode;
                }

                exprNode = rootNode as ISCLExpression;
                if ((exprNode != null))
                {
                    // This result is overwritten, or kept, depending on the if/else chain that
                    // follows. For an SF_CALL or a named UDT type, the first child wins over this
                    // last child.
                    if ((int)exprNode.SI == (int)SCL_SYNTAXINFOTYPE.SF_SymbolMit1d)
                    {
                        symVarNode = exprNode.LastChild;
                    }
                    if (exprNode.SI == SCL_SYNTAXINFOTYPE.SF_CALL)
                    {
                        symVarNode = exprNode.FirstChild;
                    }
                    else if (IsNamedUdtType(exprNode, legacyIdentInfoTypeTranslator))
                    {
                        symVarNode = exprNode.FirstChild;
                    }
                    else if (exprNode.SI == SCL_SYNTAXINFOTYPE.SF_ExprIndirection)
                    {
                        symVarNode = exprNode.LastChild;
                    }
                    else if (exprNode.SI == SCL_SYNTAXINFOTYPE.SF_Expr)
                    {
                        ISCLNode prefixedId = GetNextSiblingOf(exprNode.FirstChild, SCLNodeType.SCLPrefixedIdent);
                        symVarNode = GetNextSiblingOf(prefixedId, SCLNodeType.SCLIdent);
                    }
                }
            }
            return symVarNode;
        }

        /// <summary>
        /// Get the arrayvariable node.
        /// </summary>
        /// <param name="rootNode">The root node.</param>
        /// <returns>Returns the array variable node</returns>
        public ISCLNode GetArrayVariableNode(ISCLNode rootNode)
        {
            ISCLExpression exprNode = null;
            ISCLNode symVarNode = null;
            exprNode = rootNode as ISCLExpression;

            if ((exprNode != null))
            {
                if (exprNode.SI == SCL_SYNTAXINFOTYPE.SF_CALL)
                {
                    symVarNode = exprNode.FirstChild;
                }
                else if ((int)exprNode.SI == (int)SCL_SYNTAXINFOTYPE.SF_SymbolMit1d)
                {
                    symVarNode = exprNode.LastChild;
                }
                else if (exprNode.SI == SCL_SYNTAXINFOTYPE.SF_ExprIndirection)
                {
                    // An indexed member (s.arr[i]): the array is the member, not the structure.
                    symVarNode = exprNode.LastChild;
                }
                else if (exprNode.SI == SCL_SYNTAXINFOTYPE.SF_Expr)
                {
                    ISCLNode prefixedIdent = GetNextSiblingOf(exprNode.FirstChild, SCLNodeType.SCLPrefixedIdent);
                    symVarNode = GetNextSiblingOf(prefixedIdent, SCLNodeType.SCLIdent);
                }
            }
            return symVarNode;
        }

        /// <summary>
        /// To get the variable treenode from the expression tree when the rootnode is given
        /// </summary>
        /// <param name="rootNode"></param>
		/// <param name="isExprInd"></param>
        /// <returns></returns>
        internal ISCLNode GetSclSymVarNode(ISCLNode rootNode, ref bool isExprInd, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            ISCLExpression exprNode = null;
			ISCLNode symVarNode = null;
            exprNode = rootNode as ISCLExpression;

			// A bare identifier is returned as it is, before any expression handling.
			if (rootNode.ClassType == SCLNodeType.SCLIdent)
			{
				return symVarNode = rootNode;
			}
			else if (exprNode == null)
			{
				return null;
			}
			else if (exprNode.SI == SCL_SYNTAXINFOTYPE.SF_CALL)
			{
				symVarNode = CheckExprNodeFirstChild(exprNode, symVarNode);
			}
			else if (IsNamedUdtType(exprNode, legacyIdentInfoTypeTranslator))
			{
				symVarNode = exprNode.FirstChild;
			}
			else if (CheckExprNodeSI(exprNode))
			{
				if (exprNode.FirstChild != null)
				{
					// Wrapping operators such as parentheses, signs and negation are skipped by
					// recursing into the operand value reference.
					symVarNode = GetSclSymVarNode(exprNode.FirstChild.GetNextSibOf(SCLNodeType.SCLValueRef),
													ref isExprInd, legacyIdentInfoTypeTranslator);
				}
			}
			else if (exprNode.SI == SCL_SYNTAXINFOTYPE.SF_ExprIndirection)
			{
				// The indirection flag is set for the caller and stays true through deeper
				// recursion. GetIdentNode reads it to choose the last identifier.
				isExprInd = true;
				symVarNode = GetSclSymVarNode(exprNode.FirstChild, ref isExprInd, legacyIdentInfoTypeTranslator);
			}
			else if (exprNode.SI == SCL_SYNTAXINFOTYPE.SF_Expr
			         || exprNode.SI == SCL_SYNTAXINFOTYPE.SF_SymbolSel)
			{
				// A true result means that neither an identifier nor an indirect simple var or
				// const was found, so the whole lookup gives null.
				if (GetSclSymVarNodeForDotOrSelSlice(exprNode, ref symVarNode))
				{
					return null;
				}
			}
			else if (exprNode.SI == SCL_SYNTAXINFOTYPE.SF_CallNoRetVal)
			{
				ISCLNode prefixedIdent = GetNextSiblingOf(exprNode.FirstChild, SCLNodeType.SCLPrefixedIdent);
				symVarNode = GetNextSiblingOf(prefixedIdent, SCLNodeType.SCLIdent);
				if (SetSymVarNode(ref symVarNode, prefixedIdent))
				{
					return null;
				}
			}
			else if (exprNode.SI == SCL_SYNTAXINFOTYPE.SF_ExprDot)
			{
				ISCLNode exprNext = GetNextSiblingOf(exprNode.FirstChild, SCLNodeType.SCLValueRef);
				if (exprNext != null)
				{
					symVarNode = GetSclSymVarNode(exprNext, ref isExprInd, legacyIdentInfoTypeTranslator);
				}
			}
			else if (exprNode.SI == SCL_SYNTAXINFOTYPE.SF_SymbolMit1d)
			{
				symVarNode = exprNode.LastChild;
			}
            return symVarNode;
        }


        /// <summary>
        /// Check the exprNode firstchildnode and set the symVarNode
        /// </summary>
        /// <param name="exprNode"></param>
        /// <param name="symVarNode"></param>
        /// <returns></returns>
        private ISCLNode CheckExprNodeFirstChild(ISCLExpression exprNode, ISCLNode symVarNode)
        {
            // We also can get CALLS in expressions, not only in statements.
            if (exprNode.FirstChild.ClassType == SCLNodeType.SCLSimpleVarOrConst || exprNode.FirstChild.ClassType == SCLNodeType.SCLExprOperand)
            {
                symVarNode = exprNode.FirstChild.FirstChild;
            }
            else
            {
                symVarNode = exprNode.FirstChild;
            }
            return symVarNode;
        }

        /// <summary>
        /// To D with . or Sel to slice operator
        /// </summary>
        /// <param name="exprNode"></param>
        /// <param name="symVarNode"></param>
        /// <returns></returns>
        private bool GetSclSymVarNodeForDotOrSelSlice(ISCLExpression exprNode,ref ISCLNode symVarNode)
        {
            // The identifier is looked for after the prefixed identifier. If there is none, an
            // identifier value reference is used in its place, and as a last resort SetSymVarNode
            // tries a simple var or const.
            ISCLNode exprNext = GetNextSiblingOf(exprNode.FirstChild, SCLNodeType.SCLPrefixedIdent);
            symVarNode = GetNextSiblingOf(exprNext, SCLNodeType.SCLIdent);
            if (symVarNode == null)
            {
                ISCLNode sclValueRef = GetNextSiblingOf(exprNext, SCLNodeType.SCLIdentValueRef);
                if (sclValueRef != null)
                {
                    symVarNode = sclValueRef;
                }
            }
            if (SetSymVarNode(ref symVarNode, exprNext))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// To set the symvarNode
        /// </summary>
        /// <param name="symVarNode"></param>
        /// <param name="dotNode"></param>
        /// <returns></returns>
        private bool SetSymVarNode(ref ISCLNode symVarNode, ISCLNode dotNode)
        {
            if (symVarNode == null)
            {
                ISCLNode indirectIdNode = GetNextSiblingOf
                                (dotNode, SCLNodeType.SCLSimpleVarOrConst);
                if (indirectIdNode == null)
                {
                    // This returns true only when every fallback has failed. The ref node then
                    // stays null.
                    return true;
                }
                // For an indirect variable, the result is the first child of the simple var or
                // const and not the wrapping node.
                symVarNode = indirectIdNode.FirstChild;
            }
            return false;
        }

        /// <summary>
        /// Checks if any expression operator exist in the tree
        /// </summary>
        /// <param name="exprNode"></param>
        /// <returns></returns>
        private bool CheckExprNodeSI(ISCLExpression exprNode)
        {
            if (exprNode.SI == SCL_SYNTAXINFOTYPE.SF_ExprParanthesis ||
                exprNode.SI == SCL_SYNTAXINFOTYPE.SF_UnaryMinus ||
                exprNode.SI == SCL_SYNTAXINFOTYPE.SF_UnaryPlus ||
                exprNode.SI == SCL_SYNTAXINFOTYPE.SF_Negation ||
                exprNode.SI == SCL_SYNTAXINFOTYPE.SF_MLFB)
            {
                return true;
            }
            return false;
        }

        /// <summary>Determines whether the specified expression node is named structure UDT type.</summary>
        /// <param name="exprNode">The expression node.</param>        
        /// <returns><c>true</c> if specified expression node is named structure UDT type.</returns>
        internal bool IsNamedUdtType(ISCLBaseNode exprNode, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (exprNode == null)
            {
                throw new ArgumentNullException(nameof(exprNode));
            }

            // This takes effect only when the first child is a simple constant with a bound
            // symbol. Its translated type must be the Type type itself or a UDT.
            if ((exprNode.SI == SCL_SYNTAXINFOTYPE.SF_SymbolSpecConst) &&
                ((ISCLNode)exprNode).FirstChild.ClassType == SCLNodeType.SCLSimpleConst &&
                ((ISCLNode)exprNode).FirstChild.Symbol != null)
            {
                ISplType translatedType = legacyIdentInfoTypeTranslator.TranslateType(((ISCLNode)exprNode).FirstChild.Symbol);
                // If the translator returns null, the TypeClass access throws. The Equals check
                // that comes first does not guard against this.
                return SclTypes.Type.Equals(translatedType) || translatedType.TypeClass == TypeClass.Udt;
            }

            return false;
        }

        /// <summary>To Get PrimcExpression from expression.</summary>
        /// <param name="expression">Expression.</param>
        /// <returns>
        /// Returns PrimC expression when expression is unary minus[-], unary plus [+], Expression or primc node.
        /// </returns>
        public ISCLExpression GetPrimcExpression(ISCLExpression expression)
        {
            uint unaryPlusCount = 0;
            uint unaryMinusCount = 0;
            return GetPrimcExpression(expression, ref unaryPlusCount, ref unaryMinusCount);
        }

        /// <summary>To Get PrimcExpression from expression.</summary>
        /// <param name="expression">Expression.</param>
        /// <param name="unaryPlusCount">unary plus count.</param>
        /// <param name="unaryMinusCount">unary minus count.</param>
        /// <returns>
        /// Returns PrimC expression when expression is unary minus[-], unary plus [+], Expression or primc node.
        /// </returns>
        public ISCLExpression GetPrimcExpression(ISCLExpression expression, ref uint unaryPlusCount, ref uint unaryMinusCount)
        {
            ISCLExpression primcExpression = default(ISCLExpression);
            if (expression != null)
            {
                if (expression.SI == SCL_SYNTAXINFOTYPE.SF_PrimC)
                {
                    primcExpression = expression;
                }
                else if (expression.SI == SCL_SYNTAXINFOTYPE.SF_UnaryMinus)
                {
                    // The count grows before the recursion, so nested signs add up. For example,
                    // "-(-x)" gives a minus count of 2.
                    unaryMinusCount++;
                    expression = GetNextSiblingOf(expression.FirstChild, SCLNodeType.SCLValueRef) as ISCLExpression;
                    primcExpression = GetPrimcExpression(expression, ref unaryPlusCount, ref unaryMinusCount);
                }
                else if (expression.SI == SCL_SYNTAXINFOTYPE.SF_UnaryPlus)
                {
                    unaryPlusCount++;
                    expression = GetNextSiblingOf(expression.FirstChild, SCLNodeType.SCLValueRef) as ISCLExpression;
                    primcExpression = GetPrimcExpression(expression, ref unaryPlusCount, ref unaryMinusCount);
                }
                else if (expression.SI == SCL_SYNTAXINFOTYPE.SF_Negation)
                {
                    expression = GetNextSiblingOf(expression.FirstChild, SCLNodeType.SCLValueRef) as ISCLExpression;
                    primcExpression = GetPrimcExpression(expression, ref unaryPlusCount, ref unaryMinusCount);
                }
                else if (expression.SI == SCL_SYNTAXINFOTYPE.SF_ExprParanthesis)
                {
                    expression = GetNextSiblingOf(expression.FirstChild, SCLNodeType.SCLValueRef) as ISCLExpression;
                    primcExpression = GetPrimcExpression(expression, ref unaryPlusCount, ref unaryMinusCount);
                }
                else
                {
                    // Any other node kind ends the search with null, even if a PrimC lies deeper
                    // in the tree.
                    primcExpression = null;
                }
            }
            return primcExpression;
        }

        /// <summary>To Get PrimdExpression from expression.</summary>
        /// <param name="expression">Expression.</param>
        /// <returns>
        /// Returns PrimD expression when expression is unary minus[-], Expression or primd node.
        /// </returns>
        public ISCLExpression GetPrimdExpression(ISCLExpression expression)
        {
            uint unaryMinusCount = 0;
            return GetPrimdExpression(expression, ref unaryMinusCount);
        }

        /// <summary>To Get PrimdExpression from expression.</summary>
        /// <param name="expression">Expression.</param>
        /// <param name="unaryMinusCount">unary minus count.</param>
        /// <returns>
        /// Returns PrimD expression when expression is unary minus[-], Expression or primd node.
        /// </returns>
        public ISCLExpression GetPrimdExpression(ISCLExpression expression, ref uint unaryMinusCount)
        {
            if (expression == null)
            {
                return null;
            }
            ISCLExpression primdExpression = null;
            ISCLExpression tempExpression = null;
            if (expression != null)
            {
                if (expression.SI == SCL_SYNTAXINFOTYPE.SF_PrimD)
                {
                    primdExpression = expression;
                }
                else if (expression.SI == SCL_SYNTAXINFOTYPE.SF_UnaryMinus ||
                         expression.SI == SCL_SYNTAXINFOTYPE.SF_UnaryPlus ||
                         expression.SI == SCL_SYNTAXINFOTYPE.SF_ExprParanthesis ||
                         expression.SI == SCL_SYNTAXINFOTYPE.SF_Negation)
                {
                    tempExpression = GetNextSiblingOf(expression.FirstChild, SCLNodeType.SCLValueRef) as ISCLExpression;
                    // A minus sign is counted here only when it sits directly over a PrimD whose
                    // first child is a symbolic constant. A minus over a literal or over a nested
                    // expression leaves the count unchanged.
                    if (expression.SI == SCL_SYNTAXINFOTYPE.SF_UnaryMinus &&
                        tempExpression != null && tempExpression.SI == SCL_SYNTAXINFOTYPE.SF_PrimD &&
                         tempExpression.FirstChild != null && UtilityClass.GetInstance.IsSymbolicConstant(((ISCLBaseNode)tempExpression.FirstChild).SI))
                    {
                        unaryMinusCount++;
                    }

                    primdExpression = GetPrimdExpression(tempExpression, ref unaryMinusCount);
                }
                else if (expression.SI == SCL_SYNTAXINFOTYPE.SF_ExprDot)
                {
                    tempExpression = GetNextSiblingOf(expression.FirstChild, SCLNodeType.SCLValueRef) as ISCLExpression;
                    // Descending through a dot starts a fresh count, so a minus sign above the dot
                    // is not carried into this call. The caller's count is left unchanged.
                    primdExpression = GetPrimdExpression(tempExpression);
                }
            }
            return primdExpression;
        }

        /// <summary>Get Expressions Primc of given SI type.</summary>
        /// <param name="siTypesList">Syntax info type List.</param>
        /// <param name="expression">Expression.</param>
        /// <param name="symbol">Symbol.</param>
        /// <returns>
        /// Returns PrimC expression when expression is unary minus[-], unary plus [+], Expression or primc node.
        /// </returns>
        internal ISCLExpression GetExpressionOfGivenSIType(ISemanticManager semanticManager, IList<SCL_SYNTAXINFOTYPE> siTypesList, ISCLExpression expression, ISymbol symbol)
        {
            bool isExprInd = false;
            if (expression == null)
            {
                return null;
            }
            ISCLExpression primcExpression = null;

            if (siTypesList.Contains(expression.SI))
            {
                primcExpression = expression;
            }
            else if (expression.SI == SCL_SYNTAXINFOTYPE.SF_UnaryMinus ||
                     expression.SI == SCL_SYNTAXINFOTYPE.SF_UnaryPlus ||
                     expression.SI == SCL_SYNTAXINFOTYPE.SF_ExprParanthesis)
            {
                expression = GetNextSiblingOf(expression.FirstChild, SCLNodeType.SCLValueRef) as ISCLExpression;
                primcExpression = GetExpressionOfGivenSIType(semanticManager, siTypesList, expression, symbol);
            }
            else if (expression.SI == SCL_SYNTAXINFOTYPE.SF_CALL)
            {
                ISCLNode symVarNode = GetSclSymVarNode(expression, ref isExprInd, semanticManager.LegacyIdentInfoTypeTranslator);
                SclTypeNode typeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(expression.SplType);
                // A call counts as a match only when it calls an address identifier, the symbol
                // translates to a built-in direct function, and the call's type contains every
                // AnyBit category flag.
                if (symVarNode != null && ((ISCLIdent)symVarNode).SI == SCL_SYNTAXINFOTYPE.SF_AddressIdent && symbol != null &&
                    SclTypes.BuildInDirectFunction.Equals(semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(symbol)) &&
                    (typeNode.TypeCategory & TypeCategories.AnyBit) == TypeCategories.AnyBit)
                {
                    primcExpression = expression;
                }
            }
            return primcExpression;
        }
        /// <summary>Gets the valid expression node for paramassignment.</summary>
        /// <param name="expression">The expression.</param>
        /// <returns>
        /// Returns FormalparamExpression, which is valid for Paramassignment
        /// </returns>
        public ISCLExpression GetValidExpressionForParamassignment(ISCLExpression expression)
        {
            if (expression == null)
            {
                return null;
            }

            ISCLExpression exprPrimc = null;
            // Only parentheses are unwrapped here, and signs are kept. For example, "((-x))" gives
            // the unary minus node.
            if (expression.SI == SCL_SYNTAXINFOTYPE.SF_ExprParanthesis)
            {
                expression = GetNextSiblingOf(expression.FirstChild, SCLNodeType.SCLValueRef) as ISCLExpression;
                exprPrimc = GetValidExpressionForParamassignment(expression);
            }
            else
            {
                exprPrimc = expression;
            }
            return exprPrimc;
        }

        /// <summary>To get the const value string.</summary>
        /// <param name="expression">Expression.</param>        
        /// <returns>Returns const value string.</returns>
        public string GetConstValue(ISCLExpression expression)
        {
            uint unaryPlusCount = 0;
            uint unaryMinusCount = 0;
            ISCLExpression primcExpression = null;
            primcExpression = GetPrimcExpression(expression, ref unaryPlusCount, ref unaryMinusCount);
            if (primcExpression != null && primcExpression.SI == SCL_SYNTAXINFOTYPE.SF_SymbolSpecConst)
            {
                return GetConstValue(primcExpression.FirstChild, ref unaryPlusCount, ref unaryMinusCount);
            }
            return null;
        }

        /// <summary>To get the const value string.</summary>
        /// <param name="constNode">Node of SCL_SYNTAXINFOTYPE.SF_SymbolSpecConst type.</param>        
        /// <returns>Returns const value string.</returns>
        public string GetConstValue(ISCLNode constNode)
        {
            uint unaryPlusCount = 0;
            uint unaryMinusCount = 0;
            return GetConstValue(constNode, ref unaryPlusCount, ref unaryMinusCount);
        }

        /// <summary>To get the const value string.</summary>
        /// <param name="constNode">Node of SCL_SYNTAXINFOTYPE.SF_SymbolSpecConst type.</param>
        /// <param name="unaryPlusCount">Unary plus count.</param>
        /// <param name="unaryMinusCount">Unary minus count.</param>
        /// <returns>Returns const value string.</returns>
        public string GetConstValue(ISCLNode constNode, ref uint unaryPlusCount, ref uint unaryMinusCount)
        {
            string value = null;
            if (constNode != null)
            {
                // A constant that is bound to a symbol takes its value text from the symbol's
                // constant info, and a plain literal takes its own text. When the symbol has no
                // constant info, the value is null and the method returns null.
                value = (constNode.Symbol == null) ? constNode.TEBase : constNode.Symbol.ConstantInfo?.ValueText;
            }
            if (value == null)
            {
                return value;
            }

            // A sign written inside the constant text is stripped here and counted together with
            // the unary operators already met on the way down. For example, a text of "-3" under
            // one unary minus counts two minus signs and gives "3".
            if (value.StartsWith("-", StringComparison.Ordinal))
            {
                unaryMinusCount++;
                value = value.Substring(1);
            }
            else if (value.StartsWith("+", StringComparison.Ordinal))
            {
                unaryPlusCount++;
                value = value.Substring(1);
            }
            // Only the parity of minus signs decides the sign, so two minus signs cancel out. For
            // example, "- -5" counts two minus signs and gives "5", while "-(-(-5))" counts three
            // and gives "-5". Unary plus is counted but never changes the result.
            if (unaryMinusCount % 2 == 1)
            {
                // A negated zero is returned as "0" and not "-0", so "-0" and "0" yield the same
                // text.
                if (value != "0")
                {
                    value = "-" + value;
                }
            }
            return value;
        }

        /// <summary>
        /// Gets the PRIMC expression node nested in a PRIME expression type.
        /// </summary>
        /// <param name="expression">
        ///     A PRIME expression type node.
        /// </param>        
        /// <returns> 
        /// Returns PRIMC expression node pointed to by the expression.
        /// </returns>
        public ISCLExpression GetExprPrimcNodeNestedInPrimE(ISCLBaseNode expression)
        {
            while (expression != null)
            {
                if (expression.SI == SCL_SYNTAXINFOTYPE.SF_ExprParanthesis)
                {
                    expression = GetNextSiblingOf(
                        ((ISCLNode)expression).FirstChild, SCLNodeType.SCLValueRef) as ISCLExpression;
                }
                else
                {
                    break;
                }
            }
            return expression as ISCLExpression;
        }
        /// <summary>
        /// Checks whether a PRIMC node is nested in a PRIME expression type.
        /// </summary>
        /// <param name="expression">
        /// Contains a PRIME expression type node.
        /// </param>
        /// <returns>
        /// Returns the expression node nested inside expresssion, if exists. Returns null, if not possible.
        /// </returns>
        public ISCLExpression IsPrimcNestedInPrimE(ISCLExpression expression)
        {
            if (expression == null)
            {
                return null;
            }
            ISCLExpression exprNode = null;
            if (expression.SI == SCL_SYNTAXINFOTYPE.SF_ExprParanthesis)
            {
                // Nested parentheses are unwrapped one level per pass. A null means that no value
                // reference was found inside, and the method then returns null.
                while (expression.SI == SCL_SYNTAXINFOTYPE.SF_ExprParanthesis)
                {
                    expression = GetNextSiblingOf(expression.FirstChild, SCLNodeType.SCLValueRef) as ISCLExpression;
                    if (expression == null)
                    {
                        break;
                    }
                }
                if (expression != null && expression.SI == SCL_SYNTAXINFOTYPE.SF_PrimC)
                {
                    exprNode = expression;
                }
            }
            return exprNode;
        }

        /// <summary>Gets the node count in same sibling level.</summary>
        /// <param name="node">The node.</param>
        /// <param name="typeInfo">The type info.</param>
        /// <returns>Returns the node count in same sibling level</returns>
        public int GetNodeCountInSameSiblingLevel(ISCLNode node, SCLNodeType typeInfo)
        {
            int nodeCount = 0;
            if (node != null)
            {
                ISCLNode firstChild = GetNextSiblingOf(node.FirstChild, typeInfo);
                while (firstChild != null)
                {
                    nodeCount++;
                    // This stops after the last sibling, because GetNextSiblingOf throws on a null
                    // start node.
                    if (firstChild.NextSib == null)
                    {
                        break;
                    }
                    // The search goes on from the next sibling, so the node just counted is not
                    // matched again.
                    firstChild = GetNextSiblingOf(firstChild.NextSib, typeInfo);
                }
            }
            return nodeCount;
        }

        /// <summary>Determines whether [the expression contains unary minus and unary plus] [the specified expression].</summary>
        /// <param name="expression">The expression.</param>
        /// <returns>
        ///   <c>true</c> if [the expression contains unary minus and unary plus] [the specified expression]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsExpressionContainsUnaryMinusUnaryPlus(ISCLExpression expression)
        {
            bool isUnaryMinusUnaryPlus = false;
            if (expression != null)
            {
                if (expression.SI == SCL_SYNTAXINFOTYPE.SF_PrimC)
                {
                    ISCLNode primCNode = expression.FirstChild;
                    // A PrimC is expected to wrap a simple constant. Anything else is treated as a
                    // broken tree and raises an error instead of returning false.
                    if (primCNode.ClassType != SCLNodeType.SCLSimpleConst)
                    {
                        throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.SemanticExceptionTreeNodeTypeExpected, new object[] { SCLNodeType.SCLSimpleConst.ToString() }));
                    }

                    // The base text is used when it is present and the raw text otherwise. A
                    // leading sign in either one counts as a unary sign.
                    string TEBaseOrText = primCNode.TEBase ?? primCNode.Text; // Only SCLSimpleConst type
                    if ((TEBaseOrText.StartsWith("-", StringComparison.Ordinal) ||
                    (TEBaseOrText.StartsWith("+", StringComparison.Ordinal))))
                    {
                        return isUnaryMinusUnaryPlus = true;
                    }
                }
                else if (expression.SI == SCL_SYNTAXINFOTYPE.SF_UnaryMinus ||
                         expression.SI == SCL_SYNTAXINFOTYPE.SF_UnaryPlus)
                {
                    return isUnaryMinusUnaryPlus = true;
                }
                else if (expression.SI == SCL_SYNTAXINFOTYPE.SF_ExprParanthesis)
                {
                    //Hop to last PRIME, since there is PRIME->ValueRef->PRIME->ValueRef->....->PRIME->ValueRef->PRIMC
                    ISCLExpression tempExpression = expression;
                    // Parentheses are skipped so that "((-1))" is still seen as signed. Only the
                    // first node that is not a parenthesis is checked.
                    while (tempExpression != null && tempExpression.SI == SCL_SYNTAXINFOTYPE.SF_ExprParanthesis)
                    {
                        tempExpression = GetNextSiblingOf(tempExpression.FirstChild, SCLNodeType.SCLValueRef) as ISCLExpression;
                    }
                    if (tempExpression != null)
                    {
                        if (tempExpression.SI == SCL_SYNTAXINFOTYPE.SF_PrimC)
                        {
                            ISCLNode primCNode = tempExpression.FirstChild;
                            if (primCNode.ClassType != SCLNodeType.SCLSimpleConst)
                            {
                                throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.SemanticExceptionTreeNodeTypeExpected, new object[] { SCLNodeType.SCLSimpleConst.ToString() }));
                            }

                            string TEBaseOrText = primCNode.TEBase ?? primCNode.Text; // Only SCLSimpleConst type
                            if ((TEBaseOrText.StartsWith("-", StringComparison.Ordinal) ||
                            (TEBaseOrText.StartsWith("+", StringComparison.Ordinal))))
                            {
                                return isUnaryMinusUnaryPlus = true;
                            }
                        }
                        else if (tempExpression.SI == SCL_SYNTAXINFOTYPE.SF_UnaryMinus ||
                                 tempExpression.SI == SCL_SYNTAXINFOTYPE.SF_UnaryPlus)
                        {

                            return isUnaryMinusUnaryPlus = true;
                        }
                    }
                }
            }
            return isUnaryMinusUnaryPlus;
        }

        /// <summary>Determines whether [the expression contains unary minus] [the specified expression].</summary>
        /// <param name="expression">The expression.</param>
        /// <returns>
        ///   <c>true</c> if [the expression contains unary minus] [the specified expression]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsExpressionContainsUnaryMinus(ISCLExpression expression)
        {
            bool isUnaryMinus = false;
            if (expression != null)
            {
                //Check whether PrimC node is with unary minus    
                if (expression.SI == SCL_SYNTAXINFOTYPE.SF_PrimC)
                {
                    ISCLNode primCNode = expression.FirstChild;
                    if (primCNode.ClassType != SCLNodeType.SCLSimpleConst)
                    {
                        throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.SemanticExceptionTreeNodeTypeExpected, new object[] { SCLNodeType.SCLSimpleConst.ToString() }));
                    }
                    if ((primCNode.TEBase ?? primCNode.Text).StartsWith("-", StringComparison.Ordinal)) // Only SCLSimpleConst type
                    {
                        return isUnaryMinus = true;
                    }
                }
                else if (expression.SI == SCL_SYNTAXINFOTYPE.SF_UnaryMinus)
                {
                    return isUnaryMinus = true;
                }
                else if (expression.SI == SCL_SYNTAXINFOTYPE.SF_ExprParanthesis)
                {
                    //Hop to last PRIME, since there is PRIME->ValueRef->PRIME->ValueRef->....->PRIME->ValueRef->PRIMC
                    ISCLExpression tempExpression = expression;
                    while (tempExpression != null && tempExpression.SI == SCL_SYNTAXINFOTYPE.SF_ExprParanthesis)
                    {
                        tempExpression = GetNextSiblingOf(tempExpression.FirstChild, SCLNodeType.SCLValueRef) as ISCLExpression;
                    }
                    if (tempExpression != null)
                    {
                        if (tempExpression.SI == SCL_SYNTAXINFOTYPE.SF_PrimC)
                        {
                            ISCLNode primCNode = tempExpression.FirstChild;
                            if (primCNode.ClassType != SCLNodeType.SCLSimpleConst)
                            {
                                throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.SemanticExceptionTreeNodeTypeExpected, new object[] { SCLNodeType.SCLSimpleConst.ToString() }));
                            }
                            if ((primCNode.TEBase ?? primCNode.Text).StartsWith("-", StringComparison.Ordinal)) // Only SCLSimpleConst type
                            {
                                return isUnaryMinus = true;
                            }
                        }
                        else if (tempExpression.SI == SCL_SYNTAXINFOTYPE.SF_UnaryMinus)
                        {
                            return isUnaryMinus = true;
                        }
                    }
                }
            }
            return isUnaryMinus;
        }

        /// <summary>Determines if the expression or its sub-node contains SF_PrimC.</summary>
        /// <param name="expression">The expression to search.</param>
        /// <returns>
        /// Returns the SF_PrimC node in <c><see cref="expression" /></c> else returns null
        /// </returns>
        public ISCLExpression IsExpressionContainsPrimC(ISCLExpression expression)
        {
            uint unaryPlusCount = 0;
            uint unaryMinusCount = 0;
            ISCLExpression primcExpression = null;
            if (expression != null)
            {
                primcExpression = IsExpressionContainsPrimC(expression, ref unaryPlusCount, ref unaryMinusCount);
            }
            return primcExpression;
        }

        /// <summary>Determines if the expression or its sub-node contains SF_PrimC.
        /// Also gets the number of unary plus or minus sign encountered in process</summary>
        /// <param name="expression">The expression to search.</param>
        /// <param name="unaryPlusCount">To store the number of unary plus signs reached.</param>
        /// <param name="unaryMinusCount">To store the number of unary minus signs reached.</param>
        /// <returns>
        /// Returns the SF_PrimC node in <c><see cref="expression" /></c> else returns null
        /// </returns>
        public ISCLExpression IsExpressionContainsPrimC(ISCLExpression expression, ref uint unaryPlusCount, ref uint unaryMinusCount)
        {
            ISCLExpression primcExpression = null;
            if (expression != null)
            {
                if (expression.SI == SCL_SYNTAXINFOTYPE.SF_PrimC)
                {
                    primcExpression = expression;
                }
                else if (expression.SI == SCL_SYNTAXINFOTYPE.SF_UnaryMinus)
                {
                    unaryMinusCount++;
                    expression = GetNextSiblingOf(expression.FirstChild, SCLNodeType.SCLValueRef) as ISCLExpression;
                    primcExpression = GetPrimcExpression(expression, ref unaryPlusCount, ref unaryMinusCount);
                }
                else if (expression.SI == SCL_SYNTAXINFOTYPE.SF_UnaryPlus)
                {
                    unaryPlusCount++;
                    expression = GetNextSiblingOf(expression.FirstChild, SCLNodeType.SCLValueRef) as ISCLExpression;
                    primcExpression = GetPrimcExpression(expression, ref unaryPlusCount, ref unaryMinusCount);
                }
                else if (expression.SI == SCL_SYNTAXINFOTYPE.SF_Negation)
                {
                    expression = GetNextSiblingOf(expression.FirstChild, SCLNodeType.SCLValueRef) as ISCLExpression;
                    primcExpression = GetPrimcExpression(expression, ref unaryPlusCount, ref unaryMinusCount);
                }
                else if (expression.SI == SCL_SYNTAXINFOTYPE.SF_ExprParanthesis)
                {
                    expression = GetNextSiblingOf(expression.FirstChild, SCLNodeType.SCLValueRef) as ISCLExpression;
                    primcExpression = GetPrimcExpression(expression, ref unaryPlusCount, ref unaryMinusCount);
                }
            }
            return primcExpression;
        }

        /// <summary>To check if the PrimcNode is the child of unary minus.</summary>
        /// <param name="primcNode">Primc Node.</param>        
        /// <returns>Returns true if it is child of unary minus else returns false.</returns>
        public bool IsUnaryMinusParentNodeExists(ISCLNode primcNode)
        {
            if (primcNode == null)
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference));
            }
            bool isUnaryMinus = false;
            // The walk goes up only while the parents are unary-minus or parenthesis value
            // references. Any other wrapper, a unary plus for example, ends the walk with false.
            for (ISCLExpression exprNode = primcNode.Parent as ISCLExpression;
                exprNode != null && (exprNode.ClassType == SCLNodeType.SCLValueRef &&
                    (exprNode.SI == SCL_SYNTAXINFOTYPE.SF_UnaryMinus || exprNode.SI == SCL_SYNTAXINFOTYPE.SF_ExprParanthesis));
                    exprNode = exprNode.Parent as ISCLExpression)
            {
                if (exprNode.SI == SCL_SYNTAXINFOTYPE.SF_UnaryMinus)
                {
                    return isUnaryMinus = true;
                }
            }
            return isUnaryMinus;
        }

        #region a_AISErrorExpression

        /// <summary>Gets the text base for address identifier.</summary>
        /// <param name="startnode">The startnode.</param>
        /// <param name="lastnode">The lastnode.</param>
        /// <returns>Returns the text base for given address identifier node</returns>
        public string GetTEBaseforDBAddressIdentifier(ISCLNode startnode, ISCLNode lastnode)
        {
            if (startnode == null)
            {
                throw new ArgumentNullException("startnode");
            }
            if (lastnode == null)
            {
                throw new ArgumentNullException("lastnode");
            }
            ISCLNode lastNodebtw = startnode.FirstChild.NextSib;
            // The text is put together as the last child of the first child, then everything
            // between the first child's next sibling and the start node's last child, then a dot,
            // then everything from the start node's next sibling up to lastnode, and finally the
            // deep text of lastnode. Blank nodes are written out as the matching number of spaces.
            return string.Concat(startnode.FirstChild.LastChild.TEBase + AddBlankstoTEBase(lastNodebtw, startnode.LastChild) + "."
                                            + AddBlankstoTEBase(startnode.NextSib, lastnode), lastnode.DeepText);
        }

        /// <summary>Checks the tree for address identifier.</summary>
        /// <param name="startnode">The startnode.</param>
        /// <returns>
        /// Returns the node if it has address identifier node
        /// </returns>
        public ISCLNode CheckTreeForAddressIdentifier(ISCLNode startnode)
        {
            if (startnode == null)
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference));
            }

            // The walk follows first children only, so an identifier that sits in a later sibling
            // is never found.
            for (ISCLNode node = startnode; node != null; node = node.FirstChild)
            {
                if (node.ClassType == SCLNodeType.SCLIdent)
                {
                    return node;
                }
                if (node.ClassType == SCLNodeType.SCLDirectVar)
                {
                    // The direct variable is replaced in the tree by its cut first child. This
                    // changes the tree that the caller is holding, and the returned node is the
                    // replacement.
                    ISCLNode lastIdentNode = node.FirstChild.Cut();
                    node = TreeManagerUtil.GetInstance.ReplaceNode(node, lastIdentNode);
                    return node;
                }
            }
            return null;
        }

        /// <summary>Gets the text base for address identifier.</summary>
        /// <param name="startnode">The startnode.</param>
        /// <param name="lastnode">The lastnode.</param>
        /// <returns>Returns the text base with space for given address identifier node</returns>
        public string GetTEBaseforAddressIdentifier(ISCLNode startnode, ISCLNode lastnode)
        {
            if (startnode == null)
            {
                throw new ArgumentNullException("startnode");
            }
            if (lastnode == null)
            {
                throw new ArgumentNullException("lastnode");
            }
            ISCLNode prefixedNode = startnode.Parent.NextSib;
            ISCLNode address = startnode.Parent.Parent;
            // Both runs end at lastnode. The first run starts at the sibling after startnode's
            // parent, and the second starts at the sibling after the grandparent. Spacing is
            // rebuilt from blank nodes and not copied from the source text.
            return string.Concat(startnode.TEBase + AddBlankstoTEBase(prefixedNode, lastnode) +
                                            AddBlankstoTEBase(address.NextSib, lastnode), lastnode.DeepText);
        }

        /// <summary>Determines whether nonstandard parameters are present in identifier node or not.</summary>
        /// <param name="node">The node.</param>
        /// <returns>
        /// Returns true if the node has nonstandard parameter node with error
        /// </returns>
        public bool IsErrorNode(ISCLNode node)
        {
            if (node == null)
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference));
            }
            bool isErrorNode = false;
            if (node.HasError)
            {
                return true;
            }
            // The search covers the whole subtree depth-first and stops at the first node with a
            // syntactic error. Semantic errors are not checked.
            for (ISCLNode child = node.FirstChild; child != null; child = child.NextSib)
            {
                if (IsErrorNode(child))
                {
                    return true;
                }
            }
            return isErrorNode;
        }
        #endregion

        #region a_AISNode

        /// <summary>Tries to check whether the node of PRIME expression type is nested inside a branch of tree or not.</summary>
        /// <param name="tree">The tree.</param>
        /// <param name="pllNodeType">Expected node type.</param>
        /// <param name="requiredNode">The expected node inside.</param>
        /// <returns>
        /// Return true if node of preferred pllNodeType is found.
        /// </returns>
        public bool GetNodeOfPllNodeTypeInTree(ISCLNode tree, SCLNodeType pllNodeType, out ISCLNode requiredNode)
        {
            bool status = false;
            if (tree == null)
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference));
            }

            // The search is pre-order and depth-first, and it returns the first match, which may
            // be the tree root itself.
            if (pllNodeType == tree.ClassType)
            {
                requiredNode = tree;
                return true;
            }

            for (ISCLNode child = tree.FirstChild; child != null; child = child.NextSib)
            {
                if (GetNodeOfPllNodeTypeInTree(child, pllNodeType, out requiredNode))
                {
                    return true;
                }
            }
            requiredNode = null;
            return status;
        }

        /// <summary>Tries to check whether the node of PRIMC expression type is nested inside a branch of tree or not.</summary>
        /// <param name="tree">The tree.</param>
        /// <param name="pllNodeType">Expected node type.</param>
        /// <param name="requiredNode">The expected node inside.</param>
        /// <returns>
        /// Return true if node of preferred pllNodeType is found.
        /// </returns>
        public bool GetNodeOfPllNodeTypeInBranch(ISCLNode tree, SCLNodeType pllNodeType, out ISCLNode requiredNode)
        {
            bool status = false;
            if (tree == null)
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.UnexpectedNullReference));
            }

            for (ISCLNode node = tree; node != null; node = node.FirstChild)
            {
                ISCLExpression expr = node as ISCLExpression;
                // A parenthesis expression is replaced by its innermost contents, and the search
                // starts again from there. Only first children are followed, so siblings are never
                // checked.
                if (expr != null && expr.SI == SCL_SYNTAXINFOTYPE.SF_ExprParanthesis)
                {
                    expr = GetExprPrimcNodeNestedInPrimE(expr);
                    // If the contents unwrap to null, the recursive call throws instead of
                    // reporting no match.
                    return GetNodeOfPllNodeTypeInBranch(expr, pllNodeType, out requiredNode);
                }

                if (pllNodeType == node.ClassType)
                {
                    requiredNode = node;
                    return true;
                }
            }
            requiredNode = null;
            return status;
        }
        #endregion

        #region "Private functions"
        /// <summary>Adds the blankstos text base.</summary>
        /// <param name="node">The node.</param>
        /// <param name="lastnode">The lastnode.</param>
        /// <returns>Returns the text base with blankspaces</returns>
        private string AddBlankstoTEBase(ISCLNode node, ISCLNode lastnode)
        {
            int blank = 0;
            StringBuilder result = new StringBuilder();
            // The walk goes up to lastnode but does not include it, and it stops early when the
            // siblings run out. If lastnode is not a later sibling, the rest of the row is
            // appended.
            while (node != null && node != lastnode)
            {
                if (node.ClassType == SCLNodeType.SCLTerminalBlank)
                {
                    // A blank node adds only its count of spaces. Any other node adds its full
                    // deep text, children included.
                    blank = (node as ISCLBlank).Blanks;
                    for (int i = 0; i < blank; i++)
                    {
                        result.Append(" ");
                    }
                }
                else
                {
                    result.Append(node.DeepText);
                }
                node = node.NextSib;
            }
            return result.ToString();
        }
        #endregion

        /// <summary>Iterate through the whole tree and identify all expression, which are derived from the expression nodes and set its type</summary>
        /// <param name="parentNode">The expression node from which this function starts (should be a root node of an expression tree)</param>
        /// <param name="type">Type of the expression</param>
        /// <returns>return true if all the expression nodes are set with the type else false</returns>
        public bool IdentifyAllExpressionNodeAndSetType(ISemanticManager semanticManager, ISCLExpression parentNode, ISplType type)
        {
            if (parentNode == null)
            {
                return false;
            }
            parentNode.SplType = type;
            if (parentNode.SI == SCL_SYNTAXINFOTYPE.SF_SymbolSpecConst)
            {
                return true;
            }
            // The loop bound comes from LastChild.Index, so a node with no children throws here
            // instead of returning. Only SF_SymbolSpecConst nodes return before this point.
            for (int i = 0; i <= parentNode.LastChild.Index; i++)
            {
                ISCLExpression exprNode = parentNode.GetChild(i) as ISCLExpression;
                if (exprNode != null)
                {
                    // This sets the same type that the recursive call sets again on entry. Both
                    // assignments write the same value.
                    exprNode.SplType = type;
                    IdentifyAllExpressionNodeAndSetType(semanticManager, exprNode, type);
                }
            }
            return true;
        }

        /// <summary>
        /// This function iterate through the whole tree and looks for constant belonging to 
        /// specific expression and sets its type
        /// </summary>
        /// <param name="parentNode">expression node from which the recusion should be started</param>
        /// <param name="type">type of the expression</param>
        /// <returns>return true if all the constant nodes are set with the type else false</returns>
        public bool IdentifyAllConstantNodeAndSetType(ISemanticManager semanticManager, ISCLExpression parentNode, ISplType type)
        {
            //input parameter should not be null
            if (parentNode == null)
            {
                return false;
            }

            if (semanticManager == null)
            {
                return false;
            }

            if (parentNode.SI == SCL_SYNTAXINFOTYPE.SF_SymbolSpecConst)
            {
                bool isWithinRange = false;
                ISCLNode symConstNode = parentNode.FirstChild;
                // The symbol is resolved against the single expected type before the type is
                // passed up to the parent expressions. The type-setting call relies on this
                // symbol.
                symConstNode.Symbol = semanticManager.IdentCacheChecker.GetConstIdentInfo(symConstNode, new ISplType[] { type }, out isWithinRange, false);
                semanticManager.ParserTypeSystem.SetTypeForChildAndItsParentsOfConstExpression(semanticManager, type, symConstNode.Parent as ISCLExpression, parentNode, symConstNode);
                return true;
            }
            // Constants are typed by the leaf handling above, not by this loop. The result of each
            // recursive call is ignored, so a null semantic manager stops the work at the top
            // level only.
            for (int i = 0; i <= parentNode.LastChild.Index; i++)
            {
                ISCLExpression exprNode = parentNode.GetChild(i) as ISCLExpression;
                if (exprNode != null)
                {
                    IdentifyAllConstantNodeAndSetType(semanticManager, exprNode, type);
                }
            }
            return true;
        }

        /// <summary>Is pragma containing line break or not.</summary>
        /// <param name="pragmaNodes"> identing the pragma nodes.</param>        
        /// <returns>Returns true if pragma is containing new line feed(SCLNewline node).</returns>
        public bool IsNewLineNode(ISCLNode pragmaNodes)
        {
            if (pragmaNodes == null)
            {
                return false;
            }

            if (pragmaNodes.ClassType == SCLNodeType.SCLNewline)
            {
                return true;
            }
            return false;
        }

        /// <summary>Converts the sclsymbolvariable node.</summary>
        /// <param name="node">The node.</param>
        /// <returns>
        /// Returns Asolute tempident node
        /// </returns>
        internal ISCLNode GetIdentNode(ISCLNode node, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            bool isExprInd = false;
            ISCLNode symVarNode = GetSclSymVarNode(node, ref isExprInd, legacyIdentInfoTypeTranslator); //Gets the SF_SYMBOL here
            if (isExprInd)
            {
                ISCLNode lastNode;
                // For a dot expression, the identifier is taken as the last child of the
                // grandparent. Otherwise it is the first identifier after the node's first child.
                // In both cases the symbol found before is kept when no such node exists.
                if (((ISCLExpression)node).SI == SCL_SYNTAXINFOTYPE.SF_ExprDot)
                {
                    lastNode = symVarNode.Parent?.Parent?.LastChild;
                }
                else
                {
                    lastNode = node.FirstChild.GetNextSibOf(SCLNodeType.SCLIdent);
                }
                if (lastNode != null)
                {
                    symVarNode = lastNode; // Fetched the last identifier from the symbol
                }
            }
            return symVarNode;
        }

        /// <summary>Gets the left->left->left..most leaf node.</summary>
        /// <param name="exprFirstChild">The expr first child.</param>
        /// <returns>Returns the left->left->left..most leaf node</returns>
        public ISCLNode GetLeftMostLeafNode(ISCLNode exprFirstChild)
        {
            ISCLNode leftMostNode = exprFirstChild;
            // The argument must not be null. A node with no children is returned as it is.
            while (leftMostNode.FirstChild != null)
            {
                leftMostNode = leftMostNode.FirstChild;
            }
            return leftMostNode;
        }
    }
}
