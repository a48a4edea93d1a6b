using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Variable;
namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement
{
    /// <summary>
    /// base class for handling different kinds of Statement 
    /// e.g. StatementIf,StatementFor,StatementCase,StatementRepeat,StatementWhile
    /// </summary>
    internal class StatementBase : SclTreeNodeOperatorBase
    {
        /// <summary>
        /// This method is for  checking different  semantics for Statements - handled in derived class only.
        /// </summary>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // Returns true without checking anything; each derived statement type overrides this
            // with its own checks.
            return true;
        }

        /// <summary>
        /// This method returns true if the given node is valid continue or exit
        /// For continue or exit statements, one should check if they are inside one of the loop statements
        /// Documentation says, exit and Continue can be inside compound statements or statement if. not outside the for loops
        /// </summary>
        public virtual bool IsValidJumpStatement(ISCLBaseNode stmt)
        {
            // Any node other than CONTINUE or EXIT returns false, so callers must check the kind
            // before treating false as a misplaced jump.
            if (!(stmt.SI == SCL_SYNTAXINFOTYPE.SCL_CONTINUE || stmt.SI == SCL_SYNTAXINFOTYPE.SCL_EXIT))
            {
                return false;
            }
            ISCLNode parent = stmt.Parent;
            List<SCL_SYNTAXINFOTYPE> listOfAllowedParents = new List<SCL_SYNTAXINFOTYPE>();
            listOfAllowedParents.Add(SCL_SYNTAXINFOTYPE.SCL_FORSTMT);
            listOfAllowedParents.Add(SCL_SYNTAXINFOTYPE.SCL_WHILESTMT);
            listOfAllowedParents.Add(SCL_SYNTAXINFOTYPE.SCL_REPEATSTMT);
            // Walks every ancestor up to the root, so an exit or continue nested in IF or CASE
            // blocks inside a loop is still accepted.
            while (parent != null)
            {
                // Ancestors that are not ISCLBaseNode carry no syntax info and are passed over.
                ISCLBaseNode sclNode = parent as ISCLBaseNode;
                if (sclNode != null && listOfAllowedParents.Contains(sclNode.SI))
                {
                    return true;
                }
                parent = parent.Parent;
            }
            // Reached at the root with no FOR, WHILE or REPEAT ancestor, so the jump is outside
            // any loop.
            return false;
        }

        /// <summary>
        /// Method for checking semantics on repeat and while condition expression
        /// </summary>
        protected bool DoSemanticsForStatementRepeatAndWhile(ISemanticManager semanticManager, ISCLExpression sclExpression)
        {
            bool returnValue = true;

            // An untyped condition is typed first; without this, the boolean check below would
            // reject it with a misleading type name.
            if (UtilityClass.GetInstance.IsUndefType(sclExpression.SplType))
            {
                if (!semanticManager.ParserTypeSystem.SetTypeForConditionalExpression(semanticManager, sclExpression))
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STxSem_NotLegalTypeInExpression, sclExpression, "Undef", DataType.BOOL);
                    return returnValue = false;
                }
            }

            string undefInexp;
            // Address identifiers are checked before the boolean test so that an undefined start
            // address gets its own message rather than a type error.
            if (!VariableUtil.GetInstance.IsAddressIdentifierValid(semanticManager, sclExpression, false, out undefInexp))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STxSem_StartAddressIsUndefInWhenClause, sclExpression, undefInexp);
                return returnValue = false;
            }
            // Also covers conditions that typing gave a non-boolean type; any result other than
            // boolean is rejected.
            if (sclExpression.SplType.TypeClass != TypeClass.TYPE_BOOLEAN)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STxSem_NotLegalTypeInExpression, sclExpression, sclExpression.SplType.Name, TypeClass.TYPE_BOOLEAN);
                return false;
            }
            return returnValue;
        }
    }
}
