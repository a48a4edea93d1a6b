using System;
using System.Globalization;

using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionPrimary
{
    /// <summary>
    /// Class to handle the semantic checking of expression
    /// </summary>
    internal sealed class ExpressionDot : ExpressionPrimaryBase
    {
        /// <summary>
        /// Checks the semantic error for the expressions
        /// </summary>
        /// <param name="semanticManager">Semantic Manager</param>
        /// <param name="visitableNode">Visitable node</param>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            #region Code Contracts
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }
            #endregion Code contracts

            bool isSemanticSuccess = true;
            var node = visitableNode as ISCLNode;

            var dotExprNode = visitableNode as ISCLExpression;
            if (dotExprNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.Scl20021311, node);
                return false;
            }
            ISCLNode dotOp = null;
            // Without a comma-typed sibling after the first child there is no member part, so the
            // node is not a member access.
            dotOp = TreeTraveller.GetInstance.GetNextSiblingOf(dotExprNode.FirstChild, SCLNodeType.Comma);
            if (dotOp == null)
            {
                //handle 'result' identifier here 'result' holds within semantics of operand 'funcdecl'
                if ((node.Parent != null) && (node.Parent.ClassType == SCLNodeType.ExpressionSign))
                {
                    return true;
                }

                semanticManager.ErrorHandler.ReportSemanticError(MessageId.Scl20021311, node);
                return false;
            }

            // A subroutine-call sibling after the operator is accepted without further checks in
            // this method.
            var structmemFuncNode = TreeTraveller.GetInstance.GetNextSiblingOf(dotOp, SCLNodeType.SubroutineCallInfoExpression) as ISCLIdent;
            if (structmemFuncNode != null)
            {
                return true;
            }

            var memVarNodetemp = dotExprNode.FirstChild as ISCLExpression;
            if (memVarNodetemp == null)
            {
                return false;
            }

            var memVarNode = TreeTraveller.GetInstance.GetStructVariableNode(memVarNodetemp, semanticManager.LegacyIdentInfoTypeTranslator) as ISCLIdent;
            if (memVarNode == null)
            {
                return false;
            }
            #region Static forms cannot be accessed using instance calls
            // if symbol is static and expression is of the form x.y, report an error.
            if ((memVarNode.Symbol != null) 
                && !memVarNode.Symbol.IsInstanceCallConsistent())
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.Scl20021311, memVarNode);
                return false;
            }
            #endregion

            //variant static forms can be accessed only by variant pointer. Check this condition 
            if (memVarNode.ClassType == SCLNodeType.IdentMemory)
            {
                var isNotVariantHandlingCall = true;
                var mexpr = node;
                // The loop climbs past every enclosing expression to the first non-expression
                // ancestor, which decides the context.
                while (mexpr is ISCLExpression)
                {
                    mexpr = (ISCLNode)mexpr.Parent;
                }

                if (mexpr.ClassType == SCLNodeType.ExpressionIdentAddress)
                {
                    //get the variant methodnode name to check about variant handling methods
                    var accessMethod = (ISCLNode)mexpr.Parent;
                    if (accessMethod.ClassType == SCLNodeType.SubroutineCallParameters)
                    {
                        // The callee name is upper-cased with the invariant culture so the lookup
                        // ignores case and locale.
                        var varmthdname = TreeTraveller.GetInstance.GetPreviousSiblingOf(accessMethod, 
                            SCLNodeType.IdentUnqualified).Symbol.BasicInfo.DisplayName.ToUpper(CultureInfo.InvariantCulture);

                        StandardFunctionCategory stdFunCat = StandardFunctionCategory.None;
                        var stdFunc = new StandardFunctionCall();
                        stdFunc.AddAllVariantHandlingMethods();                    
                        // An unknown name leaves stdFunCat as None, so the access is rejected.
                        stdFunc.FunNameToFunCategoryMapTable.TryGetValue(varmthdname, out stdFunCat);

                        if (stdFunCat == StandardFunctionCategory.VariantHandlingFunction)
                        {
                            isNotVariantHandlingCall = false;
                        }
                    }
                }
                // isNotVariantHandlingCall stays true unless the callee is a variant handling function; in every other
                // context the memory access is an error.
                if (isNotVariantHandlingCall)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.Scl20021320, memVarNode);
                    return false;
                }
            }

            // A symbol that resolved but is marked invalid gets its own message rather than a type
            // error.
            if (memVarNode.Symbol != null && !memVarNode.Symbol.BasicInfo.IsValid)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.Scl30021301, memVarNode);
                return false;
            }            

            // The left operand's type must already be set, because its semantics run before this
            // node's.
            var parentType = ((ISCLExpression)dotExprNode.FirstChild).SplType;

            //check for struct  //FB>>FB
            if (!UtilityClass.GetInstance.IsStructType(parentType) && !UtilityClass.GetInstance.IsIecType(parentType))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.Scl20021320, dotExprNode.FirstChild);
                return false;
            }

            #region Code after semantics

            // A true result means an access error was already reported, so the whole check fails
            // whatever isSemanticSuccess holds.
            if (CheckPllNodeAndDoSemantics(semanticManager, ref isSemanticSuccess, node, dotExprNode, dotOp, (ISCLExpression)dotExprNode.FirstChild, memVarNode))
            {
                return false;
            }

            #endregion

            return isSemanticSuccess;
        }

        /// <summary>
        /// Returns true only when an accessibility error was reported or the member part is
        /// missing; member type results go out through isSemanticSuccess.
        /// </summary>
        private bool CheckPllNodeAndDoSemantics(ISemanticManager semanticManager, ref bool isSemanticSuccess, ISCLNode pllNode, 
            ISCLExpression dotExprNode, ISCLNode dotOp, ISCLExpression parentExprNode, ISCLIdent parentNode)
        {
            // Both the dot expression and its left operand are marked as specified constants
            // before member checks run.
            dotExprNode.IsSpecifiedConst = true;
            parentExprNode.IsSpecifiedConst = true;

            //Whether the Child is a variable, call a function of another struct or enum variable
            //such as ....X.Y or ...F1().Y or ...A[1].Y or ...T1.F2().Y, ...
            ISCLIdent retaccess = null;
            retaccess = TreeTraveller.GetInstance.GetNextSiblingOf(dotOp, SCLNodeType.IdentMember) as ISCLIdent;

            ISCLExpression structfuncnode = TreeTraveller.GetInstance.GetNextSiblingOf(dotOp, SCLNodeType.ExpressionMethodInstanceCall) as ISCLExpression;

            if (retaccess != null)
            {
                isSemanticSuccess = CheckStructMemberVariable(semanticManager, dotExprNode, parentNode, retaccess);
            }
            else if (structfuncnode != null)
            {
                isSemanticSuccess = CheckStructMemberFunction(dotExprNode, structfuncnode);
            }
            else
            {
                // An unqualified identifier after the operator means the error lies on an outer
                // level, so nothing is reported here.
                var faultyIdent = TreeTraveller.GetInstance.GetNextSiblingOf(dotOp, SCLNodeType.IdentUnqualified);

                //If the expression .Identifier is the following, do not check:
                //X<faulty ident on a higher level>.F1().U.I1,
                if (faultyIdent != null)
                {
                    return true;
                }

                // A second error is not reported when the following node already carries a syntax
                // or semantic error.
                if (dotOp.NextSib == null || (!dotOp.NextSib.HasError && !dotOp.NextSib.HasSemanticError))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.Scl20021311, pllNode);
                }

                return true;
            }
            if (CheckPLLNode(pllNode))
            {
                //SCL accessibility rules and TO's
                //doing here
                if (!retaccess?.Symbol?.StructuralInfo?.IsTOAccessible ?? false)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(BlockLogicError.BlockLogicAccessInvalid, pllNode);
                    return true;
                }
                //Accessibility violation - check & report error if SCL block is accessing 
                //a private method/attribute of another FB/FC/... (OB30237)
                ISymbol symbol = retaccess?.Symbol;
                if (symbol != null
                    && symbol.CompileInfo.Ident != null
                    && symbol.CompileInfo.Ident.IdentState == IdentState.Private)
                {
                    // Private members are checked against the chain of method-call expressions
                    // that encloses the member.
                    parentExprNode = retaccess.Parent as ISCLExpression;
                    //return if no parent or if parent not expression or parent is method call.
                    var validForAccessTest = true;

                    while (parentExprNode != null && parentExprNode.ClassType == SCLNodeType.ExpressionMethodInstanceCall)
                    {
                        // A member reached through an EXPR_IS_EXPR call is exempt from the private
                        // access test.
                        if (parentExprNode.SI == SCL_SYNTAXINFOTYPE.EXPR_IS_EXPR)
                        {
                            validForAccessTest = false;
                            break;
                        }
                        else if (parentExprNode.SI == SCL_SYNTAXINFOTYPE.EXPR_BRACKET)
                        {
                            // Bracketed calls are climbed through; a bracket with no parent ends
                            // the climb and the test still applies.
                            if (parentExprNode.Parent == null)
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }                           
                        parentExprNode = parentExprNode.Parent as ISCLExpression;
                    }

                    if (validForAccessTest)
                    {
                        //report error.
                        semanticManager.ErrorHandler.ReportSemanticError(BlockLogicError.BlockLogicAccessInvalid, pllNode);
                        return true;
                    }
                }
            }
            return false;
        }

        //Check valid combinations of dot expression
        //Possible Invalid Combination can be X.Y, X.Y.Z since valid combination has to be X.F().Z, X.Y().Z, X.F().Y
        //and X.Y, X.F() allowed since this expression is a sub expression and parent expression  identifen is used
        private bool CheckPLLNode(ISCLNode pllNode)
        {
            //last identifier, symbol check
            if (pllNode.Parent.ClassType != SCLNodeType.ExpressionMethodInstanceCall)
            {
                return true;
            }

            //Valid condition, this two check is necessary to know left side variable is subexpression or not.
            if (pllNode.Parent.ClassType == SCLNodeType.ExpressionMethodInstanceCall
                    && ((ISCLExpression)pllNode.Parent).SI != SCL_SYNTAXINFOTYPE.EXPR_BRACKET)
            {
                //This condition is for X.F().Y
                if (pllNode.Parent.Parent != null && pllNode.Parent.Parent.ClassType != SCLNodeType.ExpressionMethodInstanceCall)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// This method checks for structural member variable and their accessibility and validation
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <param name="dotExprNode">Dot expression node</param>
        /// <param name="parentNode">Parent node</param>
        /// <param name="memVarNode">Member variable node</param>
        /// <returns>true if struct member variable is success otherwise false</returns>
        private bool CheckStructMemberVariable(ISemanticManager semanticManager, ISCLExpression dotExprNode, ISCLIdent parentNode, ISCLIdent memVarNode)
        {
            //            X.Y
            ISymbol memberSymbol;
            // The member is resolved before the parent; either failure stops the check with no
            // further error here.
            if (!TryGetSymbol(semanticManager, memVarNode, out memberSymbol))
            {
                return false;
            }

            ISymbol parentSymbol;
            if (!TryGetSymbol(semanticManager, parentNode, out parentSymbol))
            {
                return false;
            }

            var expType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(memberSymbol);
            var parentType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(parentSymbol);

            //Constants can also be accessed through instances....
            if ((expType.TypeClass == TypeClass.Enum && parentType.TypeClass == TypeClass.Enum)
                    ||(expType.TypeClass == TypeClass.DataContainer && parentType.TypeClass == TypeClass.DataContainer))
            {
                return true;
            }
            // The member's owner comes from its data source; if there is none, structSymbol is
            // null and the access is rejected.
            var structSymbol = (((ISymbolInternal)memberSymbol).DataSource as IParentSymbolDataSource)?.ParentSymbol;
            //check if the struct member belongs to struct or FB instance
            if (structSymbol == null || structSymbol.SymbolID != parentNode.SymbolId)
            {
                //report message: The variable '%s' is not defined in this structure 
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.Scl20021320, memVarNode);
                return false;
            }
            //check for multiple instance 
            if (parentNode.SI == SCL_SYNTAXINFOTYPE.IDENT_REFVAR
                || (parentNode.SI == SCL_SYNTAXINFOTYPE.IDENT_HOT && parentType.TypeClass == TypeClass.DB))
            {
                if (memVarNode.SI == SCL_SYNTAXINFOTYPE.IDENT_MULTIINSTANCE)
                {
                    dotExprNode.SI = SCL_SYNTAXINFOTYPE.EXPR_MULTIINSTANCE;
                }
            }
            // The dot expression takes the member's type, so the chain X.Y.Z gets the type of its
            // last member.
            dotExprNode.SplType = expType;
            return true;
        }

        private bool CheckStructMemberFunction(ISCLExpression dotExprNode, ISCLExpression structfuncnode)
        {
            // A method call in the chain gives the dot expression the type already set on the call
            // node.
            var xtype = structfuncnode.SplType;
            dotExprNode.SplType = xtype;
            return true;
        }
     }
}
