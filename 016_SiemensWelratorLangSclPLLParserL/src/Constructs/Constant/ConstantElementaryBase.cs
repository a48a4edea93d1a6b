using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Constant
{
    /// <summary>
    /// Checks an elementary literal (boolean, integer in any radix, bit string, real): a literal whose
    /// form fixes its type (SINT#5, TRUE) gets the type of its syntax kind, the enclosing expression
    /// takes that type, and the value must lie in the type's range. An untyped literal is typed by
    /// its use.
    /// </summary>
    class ConstantElementaryBase : ConstantBase
    {
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            var constNode = visitableNode as ISCLNode;
            if (semanticManager == null || constNode == null)
            {
                return false;
            }
            if (!constNode.IsSpecifiedConst)
            {
                return true;
            }

            ISplType constType;
            if (!TryTypeConstant(semanticManager, constNode, out constType))
            {
                return false;
            }

            SclTypeNode sclTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(constType);
            ISymbol symbol = constNode.Symbol;
            string text = symbol?.ConstantInfo?.ValueText ?? constNode.TEBase ?? constNode.Text;
            if (!ConstantBaseUtil.GetInstance.IsConstValueWithinRange(semanticManager.ErrorHandler, text, sclTypeNode, constNode,
                semanticManager.ParserOptions.ParserInterfaceCallType))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.CONST_OUT_OF_RANGE, constNode);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gives the literal the type of its syntax kind (a kind that names no type: the type of its
        /// constant information, as for TRUE or LINT#5) and hands that type to the enclosing
        /// expression; a literal without a type is a structural error.
        /// </summary>
        protected static bool TryTypeConstant(ISemanticManager semanticManager, ISCLNode constNode, out ISplType constType)
        {
            constType = semanticManager.ParserTypeSystem.GetConstantType(constNode.SI);
            if (UtilityClass.GetInstance.IsUndefType(constType) && constNode.Symbol != null)
            {
                constType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(constNode.Symbol);
            }
            if (UtilityClass.GetInstance.IsUndefType(constType))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STRUCTURAL_ERROR, constNode);
                return false;
            }
            var parent = constNode.Parent as ISCLExpression;
            if (parent != null)
            {
                parent.SplType = constType;
                parent.IsSpecifiedConst = constNode.IsSpecifiedConst;
            }
            return true;
        }
    }

    /// <summary>
    /// Checks a date, time or time-of-day literal; the range check of the base class validates the
    /// literal's fields for its time type.
    /// </summary>
    class ConstantDateTime : ConstantElementaryBase
    {
    }

    /// <summary>
    /// Checks a character or string literal: its range (length, character value) and that every
    /// character can be encoded for the target CPU.
    /// </summary>
    class ConstantCharString : ConstantElementaryBase
    {
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            if (!base.DoSemantics(semanticManager, visitableNode))
            {
                return false;
            }
            return SplitStringandCheckEncodedValue((ISCLNode)visitableNode, semanticManager);
        }
    }

    /// <summary>
    /// Checks the NIL literal: it only carries its pointer type, there is no value to range-check.
    /// </summary>
    class ConstantNil : ConstantElementaryBase
    {
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            var constNode = visitableNode as ISCLNode;
            ISplType constType;
            return semanticManager != null && constNode != null && TryTypeConstant(semanticManager, constNode, out constType);
        }
    }

    /// <summary>
    /// Checks a pointer literal (P#...): like NIL it is typed by its syntax kind only.
    /// </summary>
    class ConstantPHash : ConstantNil
    {
    }
}
