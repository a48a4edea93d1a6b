/*
 * Types a SEL_SLICE primary expression. DoSemantics finds three parts among the expression's
 * children, using the first child and the opening-bracket and close-bracket node types: a
 * reference node, an index expression before it, and an identifier after it. A missing part or an
 * array-typed index is an error. It then looks up the identifier's symbol and uses that array's
 * element type as the expression's type. DoSematicsForArray may then report slicing of an integer
 * array, but that does not change the result. The node is always marked as a specified constant on
 * every path that reaches the end.
 */
using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionPrimary
{
    /// <summary>
    /// The class of 'SEL_SLICE' ({PRIMARY}) statement
    /// </summary>
    internal sealed class ExpressionSelSlice : ExpressionPrimaryBase
    {
        internal ExpressionSelSlice()
        {
        }

        /// <summary>
        /// Do semantics of the container <see cref="ExpressionSelSlice"/>.
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="visitableNode"></param>
        /// <returns></returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            bool result = false;
            ISCLNode sliceNode = visitableNode as ISCLNode;

            ISCLExpression expressionSlice = visitableNode as ISCLExpression;

            // Anchor node for the following sibling lookups. If it is missing, no slice can be
            // resolved.
            ISCLNode sclSymvarNode = expressionSlice.FirstChild.GetNextSibOf(SCLNodeType.OpeningBracket);
            ISymbol memIdentInfo = null;

            if (sclSymvarNode == null)
            {
                // not 'Array_Var' found => error
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STL20035682, sliceNode);
                return false;
            }

            // The expression before the anchor serves as the array index. An array-typed index is
            // rejected below.
            ISCLExpression arrayIdx =
                sclSymvarNode.GetPrevSibOf(SCLNodeType.Expression) as ISCLExpression;

            if (arrayIdx == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STL20035682, sliceNode);
                return false;
            }

            // The node found after the anchor is used as the identifier whose symbol supplies the
            // element type. It is also the node on which errors are reported.
            ISCLNode plusOrMinusArrayIdx = sclSymvarNode.GetNextSibOf(SCLNodeType.CloseBracket);
            if (plusOrMinusArrayIdx == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STL20035682, sliceNode);
                return false;
            }

            if (arrayIdx.SplType.TypeClass == TypeClass.Array)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STL20035884, plusOrMinusArrayIdx,
                   plusOrMinusArrayIdx.DeepText);
                return false;
            }

            // If the symbol lookup fails, no error is reported here, but result stays false and
            // the element type is not set.
            if (SclTreeNodeOperatorBase.TryGetSymbol(semanticManager,
                    plusOrMinusArrayIdx as ISCLIdent, out memIdentInfo))
            {
                // to adopt the element type of the array
                ISplType elementType =
                    semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(memIdentInfo);

                // An undefined element type is reported as an error rather than being copied to
                // the expression.
                if (UtilityClass.GetInstance.IsUndefType(elementType))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STL20035698, expressionSlice);
                    return false;
                }

                expressionSlice.SplType = elementType;

                result = true;
            }

            // Runs even when the lookup failed. In that case memIdentInfo is null and the method
            // does nothing.
            DoSematicsForArray(semanticManager, memIdentInfo, plusOrMinusArrayIdx);
            // Set after the type check whatever the lookup result, so every path that reaches here
            // marks the node.
            sliceNode.IsSpecifiedConst = true;

            return result;
        }


        /// <summary>
        /// Sub method to check if the base type of an slice expression is not any integer.
        /// </summary>
        /// <param name="semanticManager">
        /// The semantic manager, containing e.g. the error handler.
        /// </param>
        /// <param name="memIdentInfo">
        /// The symbol belonging to the array
        /// </param>
        /// <param name="sclSymVar">
        /// The array node.
        /// </param>
        private void DoSematicsForArray(ISemanticManager semanticManager, ISymbol memIdentInfo, ISCLNode sclSymVar)
        {
            ISymbol parentSymbol = null;
            if (memIdentInfo != null)
            {
                // The parent symbol comes from the data source only when that source exposes one.
                // Otherwise it stays null and the check below is skipped.
                parentSymbol = (((ISymbolInternal)memIdentInfo).DataSource as IParentSymbolDataSource)?.ParentSymbol;
            }
            // The integer check applies only in the default type-conversion mode and only when
            // both the symbol and its parent are known.
            if (semanticManager.ParserOptions.CurrentTypeConversionMode == TypeConversionMode.Default
                    && memIdentInfo != null && parentSymbol != null)
            {
                ISplType splType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(parentSymbol);
                // For an array parent, its element type is tested instead of the array type
                // itself.
                if (splType.TypeClass == TypeClass.Array)
                {
                    splType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(parentSymbol);
                }

                // The masked category must equal the full AnyInt set; for example, an INT element
                // type matches and is reported, while a REAL one does not.
                if ((semanticManager.ParserTypeSystem.GetSclTypeNode(splType).TypeCategory
                        & TypeCategories.AnyInt) == TypeCategories.AnyInt)
                {
                    // No slicing in integer-arrays is allowed.
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STL20035683, sclSymVar, sclSymVar.DeepText);
                }
            }
        }
    }
}
