/*
 * Semantic check for a plain identifier used as a variable inside an expression. It validates the
 * identifier and its enclosing expression, resolves the symbol and translates its type. It rejects
 * built-in functions and undefined types, then writes the type onto the enclosing expression.
 * Array and struct identifiers also get a syntax-info tag. Last, a Return-section value of certain
 * type classes is rejected; errors go through the error handler and the method returns false.
 */
#region Using Directives
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;


using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using SclPll=Siemens.Welrator.PlcLanguages.SclPLL;

#endregion

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Variable
{
    /// <summary>
    /// This class corresponds to new grammar design for calling variable 
    /// </summary>
    internal sealed class SimpleVariable : VariableBase
    {
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            if (semanticManager == null)
            {
                // A null manager throws instead of being reported, because error reporting itself
                // goes through the manager.
                throw new ArgumentNullException("semanticManager");
            }

            // The same node is cast twice: sclNode only serves as the error location when the node
            // is not an identifier.
            var sclNode = visitableNode as ISCLNode;
            var identNode = visitableNode as ISCLIdent;
            ISCLExpression enclosingNode = null;
            var isSemanticSuccess = true;

            if (null == identNode)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SysBugErrorCode, sclNode);
                return isSemanticSuccess = false;
            }

            // The derived type is stored on the parent expression, not on the identifier.
            enclosingNode = (((ISCLNode)identNode).Parent as ISCLExpression);

            if (null == enclosingNode)
            {
                // An identifier under a type-access node is accepted without resolving a symbol
                // and without any error. Any other non-expression parent gives error 1034.
                if (((ISCLNode)identNode).Parent.ClassType == SCLNodeType.TypeAcess)
                {
                    return true;
                }

                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SclSem1034, identNode);
                return false;
            }

            SclPll.SymbolHandlingV2.ISymbol symbol = null;
            // When no symbol is found, the method returns false without reporting anything more
            // here.
            if (!TryGetSymbol(semanticManager, identNode, out symbol))
            {
                return false;
            }

            ISplType type = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(symbol);
            // IEC function calls in SCL expressions:
            // SCLFun = b0SCL_stepfun_4
            // IEC function block calls in SCL expressions: 
            // SCLFub = b0SCL_stepfun_5
            // If the identifier is a SCLFun or SCLFub semantic error 1034 is displayed.
            if (SclTypes.BuildInFunction.Equals(type) ||
                SclTypes.BuildInDirectFunction.Equals(type) ||
                UtilityClass.GetInstance.IsUndefType(type))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SclSem1034, identNode);
                return isSemanticSuccess = false;
            }

            // Set for every identifier that gets past the checks above, whatever branch assigns
            // the type.
            enclosingNode.IsSpecifiedConst = true;
            if (type.TypeClass == TypeClass.Array)
            {
                // Arrays are tagged and the enclosing expression gets the generic SclTypes.Array,
                // not the exact array type. Struct types below keep their full type.
                identNode.SI = SCL_SYNTAXINFOTYPE.TAGGING_ADDRESS_ARRAY;
                enclosingNode.SplType = SclTypes.Array;
            }
            else if (type.TypeClass == TypeClass.Struct ||
                     type.TypeClass == TypeClass.SystemStruct)
            {
                identNode.SI = SCL_SYNTAXINFOTYPE.TAGGING_ADDRESS_UDT;
                enclosingNode.SplType = type;
            }
            else
            {
                enclosingNode.SplType = type;
            }
            // Runs after the enclosing expression is typed, so a failure here still leaves that
            // type in place.
            DoSematicsForSectionReturn(semanticManager, symbol.BasicInfo.Section, type, identNode, ref isSemanticSuccess);

            return isSemanticSuccess;
        }

        private void DoSematicsForSectionReturn(ISemanticManager semanticManager, Section section, ISplType type, ISCLIdent varNode, ref bool isSemanticSuccess)
        {
            // Only these four type classes are limited. Example: a Timer from the Return section
            // gives error 1034 and a false result; an Int from the Return section passes.
            if (type.TypeClass == TypeClass.Timer ||
                type.TypeClass == TypeClass.Counter ||
                type.TypeClass == TypeClass.QualifiedString ||
                type.TypeClass == TypeClass.Pointer)
            {
                if (section == Section.Return)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.SclSem1034, varNode);
                    isSemanticSuccess = false;
                }
            }
        }
    }
}
