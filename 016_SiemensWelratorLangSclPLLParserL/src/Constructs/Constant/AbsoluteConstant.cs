/*
 * Runs the semantic check for an absolute (literal) constant leaf in the SCL tree. It confirms the
 * leaf sits under a Constant expression and looks up the constant's type from the leaf's syntax
 * kind. It then copies that type and the specified-const flag onto the parent expression and
 * finally range-checks the literal text. Every failure is reported through the semantic manager's
 * ErrorHandler and ends the check with false.
 */
using System;
using Siemens.Welrator.Lang.API.TypeSystem;

using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using ISymbol = Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol;
using LegacyCommonTypesSupport = Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem.LegacyCommonTypesSupport;
using MessageId = Siemens.Welrator.PlcLanguages.SclPLL.MessageId;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Constant
{
    sealed internal class AbsoluteConstant : ConstantElementaryBase
    {
        /// <param name="semanticManager">Instance of semantic Manager</param>
      public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // With no manager there is no error handler to report through, so the check just
            // returns false.
            if (semanticManager == null)
            {
                return false;
            }
            var constNode = visitableNode as ISCLNode;
            ISCLExpression parent;
            ISplType constType = LegacyCommonTypesSupport.CommonTypes.Undef;
            if (constNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STRUCTURAL_ERROR, constNode);
                return false;
            }

            // The type and flags are written onto the parent expression, not the leaf, so the
            // parent must be an ISCLExpression.
            parent = constNode.Parent as ISCLExpression;
            if (parent == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STRUCTURAL_ERROR, constNode);
                return false;
            }

            if (parent.SI != SCL_SYNTAXINFOTYPE.Constant)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STRUCTURAL_ERROR, constNode);
                return false;
            }

            // The type is chosen from the leaf's syntax kind (SI), not from its text; an Undef
            // result means that kind has no constant type and is treated as a structural error.
            constType = semanticManager.ParserTypeSystem.GetConstantType(constNode.SI);
            if (UtilityClass.GetInstance.IsUndefType(constType))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STRUCTURAL_ERROR, constNode);
                return false;

            }
            // The parent's type is replaced only when the leaf is flagged IsSpecifiedConst or the
            // looked-up type class is Undef; otherwise the parent keeps whatever type it already
            // has.
            if (constNode.IsSpecifiedConst || (!constNode.IsSpecifiedConst && constType.TypeClass == TypeClass.Undef))
            {
                parent.SplType = constType;
            }

            // Copied first so that the boolean-literal override just below can still force the
            // flag to true.
            parent.IsSpecifiedConst = constNode.IsSpecifiedConst;

            //mark nodes for true and false constants as specified const
            if (constNode.DeepText.Equals("false", StringComparison.InvariantCultureIgnoreCase) ||
                constNode.DeepText.Equals("true", StringComparison.InvariantCultureIgnoreCase))
                parent.IsSpecifiedConst = true;
            // The range check runs last, so the parent's type and flag are already set even when
            // the value turns out to be out of range.
            return DoSematicsForRange(semanticManager, parent, constType, constNode);
        }
       /// <summary>
       /// Validates the literal's value against the range of its type, using the SclTypeNode that
       /// the parser type system maps the constant type to.
       /// </summary>
       private bool DoSematicsForRange(ISemanticManager semanticManager, ISCLExpression parent, ISplType constType, ISCLNode constNode)
        {
            // When TreeTraveller finds a unary-minus parent, no range check is done here and the
            // method succeeds.
            if (TreeTraveller.GetInstance.IsUnaryMinusParentNodeExists(parent))
            {
                return true;
            }
            
            SclTypeNode sclTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(constType);
            ISymbol symbol = constNode.Symbol;
            // With a symbol, its ConstantInfo value text is used (null when ConstantInfo is
            // absent); without one, the node's TEBase is used.
            string text = symbol == null?constNode.TEBase:symbol.ConstantInfo?.ValueText;

            // The error handler is passed in as well; on failure this method itself adds
            // CONST_OUT_OF_RANGE for the node.
            if (!ConstantBaseUtil.GetInstance.IsConstValueWithinRange(semanticManager.ErrorHandler, text ,sclTypeNode, constNode,
                semanticManager.ParserOptions.ParserInterfaceCallType))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.CONST_OUT_OF_RANGE, constNode);
                return false;
            }
            return true;
        }
    }
}
