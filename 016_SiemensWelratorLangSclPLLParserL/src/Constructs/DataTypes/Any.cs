/*
 * Checks that the right side of an assignment to an Any-typed target is allowed, and reports an
 * error when it is not. Validation stops early if the ParameterTypes check or the variable check
 * fails. After that, only two kinds of right side pass: a primary whose first child is a pointer
 * or any literal, or an identifier expression whose type converts implicitly to Any and whose
 * symbolic constant form is accepted.
 */
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Symbol = Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Variable;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    internal class Any : ParameterTypes
    {
        /// <summary>
        /// IsValid
        /// </summary>
        /// <returns></returns>
        public override bool IsValid()
        {
            bool isValid = false;

            if (!base.IsValid())
            {
                ReportError();
                return isValid;
            }

            ISCLExpression rightExpression = RightExpression;
            // IsValidVariable can hand back a different expression through the out parameter, and
            // the later checks use that one. The RightTypeNode used below still comes from the
            // base state.
            if (!UtilityClass.GetInstance.IsValidVariable(SemanticManager, RightExpression, out rightExpression))
            {
                ReportError();
                return isValid;
            }

            // DEF00935806 - Not able to assign Pointer to Any and vice-versa.
            // Check if this is PointerValue (NIL, P#i0.0) or AnyValue (B#16#99).
            if (rightExpression.SI == SCL_SYNTAXINFOTYPE.SCL_SYN_PRIMARY)
            {
                // If the primary has no first base node, the branch leaves isValid false, so the
                // generic error is reported.
                ISCLBaseNode pt = rightExpression.FirstChild as ISCLBaseNode;
                if (pt != null && (pt.SI == SCL_SYNTAXINFOTYPE.SCL_SYN_PRIMARY_POINTER_VALUE
                    || pt.SI == SCL_SYNTAXINFOTYPE.SCL_SYN_PRIMARY_ANY_VALUE))
                {
                    isValid = true;
                }
            }
            else if (Statement.Assignment.IsValidIdentExpression(rightExpression, SemanticManager.LegacyIdentInfoTypeTranslator))
            {
                // Both type tests must pass. The second one converts the right type to the
                // internal data type and compares it with the syntax kind of the first child.
                if(TypeSystemUtil.GetInstance.IsSourceTypeImplicitlyConvertableToAny(RightTypeNode.SplType))
                {
                    ISCLBaseNode primCNode = rightExpression.FirstChild as ISCLBaseNode;
                    if(primCNode != null)
                    {
                        if(TypeSystemUtil.GetInstance.IsSymbolicConstantValidToAny(ConversionHelper.IecplType2DataTypeInternal(RightTypeNode.SplType, false), primCNode.SI))
                        {
                            isValid = true;
                        }
                    }
                }
            }

            // Each path that did not set isValid reaches here, so one error is reported per failed
            // assignment.
            if (!isValid)
            {
                ReportError();
            }

            return isValid;
        }

    }
}
