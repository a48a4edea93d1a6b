/*
 * Validation for elementary types. IsValid always accepts and defers to the implicit check flag.
 * Protected helpers let subclasses check constant string length. A string constant on the right is
 * measured and compared with the maximum length allowed for the left variable. An overflow reports
 * a dedicated error and records that fact in a flag that subclasses can read.
 */
using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionPrimary;
using Symbol = Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Constant;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    internal class ElementaryTypes : BaseTypes
    {
        /// <summary>
        /// Set only by ProcessConstantStringLength, and never cleared afterwards, so it stays true
        /// for the rest of this instance's life.
        /// </summary>
        private bool m_IsStringToStringErrorReported;

        protected bool IsStringToStringErrorReported
        {
            get
            {
                return m_IsStringToStringErrorReported;
            }
        }

        public override bool IsValid()
        {
            bool isValid = true;
            IsImplicitCheckRequired = true;
            return isValid;
        }

        protected bool AnyStringCategoryToAnyStringCategorySemantics()
        {
            bool isValid = true;

            TypeClass typeClass = LeftTypeNode.SplType.TypeClass;
            // String and WString targets skip the length check entirely, so it applies only to
            // other string-like targets.
            if (typeClass == TypeClass.String || typeClass == TypeClass.WString)
            {
                // assign any string category to string/wstring always allowed
                return isValid = true;
            }

            ISCLExpression exprPrimcRhs = TreeTraveller.GetInstance.GetPrimcExpression(RightExpression);
            // A right side with no constant primary is not measured and is accepted.
            if (exprPrimcRhs == null)
                return isValid;

            isValid = ProcessConstantStringLength(SemanticManager, AssignmentNode, LeftTypeNode.SplType, LeftSymbol, exprPrimcRhs);

            return isValid;
        }

        private bool ProcessConstantStringLength(ISemanticManager sematicManager, ISCLNode assignNode, ISplType leftType, Symbol leftSymbol, ISCLExpression expressionPrimC)
        {
            // A left symbol outside the StringLike category is accepted without measuring.
            if (!leftSymbol.TypeInfo.Type.IsOfCategory(TypeCategory.StringLike))
                return true;

            ISCLNode note = TreeTraveller.GetInstance.GetNextSiblingOf(expressionPrimC.FirstChild, SCLNodeType.SCL_CCOMP);
            Symbol consSymbol = note.Symbol;
            // A constant symbol supplies its value text. Without one, the node's own text is used,
            // and the type below falls back to String.
            string stringValueRhs = (consSymbol != null) ? consSymbol.ConstantInfo?.ValueText : note.TEBase;

            ISplType rhsSplType = (consSymbol == null) ? LegacyCommonTypesSupport.CommonTypes.String : sematicManager.LegacyIdentInfoTypeTranslator.TranslateType(consSymbol);
            string substringWithOutQuotes = ConstantCharStringUtil.GetInstance.GetSubStringWithOutQuotes(stringValueRhs);
            int lengthOfString = 0;
            // The length is taken after the quotes are removed, and the count depends on the right
            // type class. For example, if the constant measures 4 and the left maximum is 2, then
            // 4 > 2 and the error below is reported.
            lengthOfString = UtilityClass.GetInstance.GetStringLength(substringWithOutQuotes, rhsSplType.TypeClass);

            //lets check length of LHS string
            int valMaxStringLength = ConstantCharStringUtil.GetInstance.GetAllowedMaxStringLength(sematicManager, leftType, leftSymbol);

            // DEF 703905
            if (lengthOfString > valMaxStringLength)
            {
                // The message shows both sizes, for example the right type name with [4] and the
                // left type with [2].
                sematicManager.ErrorHandler.ReportSemanticError(MessageId.SCL80000020, assignNode, expressionPrimC.SplType.Name + "[" + lengthOfString + "]", leftType + "[" + valMaxStringLength + "]");
                m_IsStringToStringErrorReported = true;
                return false;
            }

            return true;
        }

        protected bool IsValidForCharAndWChar()
        {
            if (!AnyStringCategoryToAnyStringCategorySemantics())
            {
                // If the length error above already fired, the generic ReportError error is added
                // on top of it.
                ReportError();
                return false;
            }
            return true;
        }

    }
}
