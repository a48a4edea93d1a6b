/*
 * Runs the semantic checks for an SCL call to a user-defined function. DoSemantics first requires
 * the visited node to be an identifier and resolves its symbol. It then runs ReportError, the
 * block-safety check, CheckForGrandParent and the implicit-register-passing check in that order,
 * and stops at the first one that fails. If all pass, it hands off to ProcessParameters.
 * ReportError returns the call node's parent through its ref argument, and CheckForGrandParent
 * reads it, so that order must be kept.
 */
using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using TypeClass = Siemens.Welrator.Lang.API.TypeSystem.TypeClass;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
	internal sealed class UserDefinedFunctionCall : FunctionCall
	{
		/// <summary>
		/// Returns true only when every check passes and ProcessParameters succeeds. A null
		/// semanticManager throws ArgumentNullException.
		/// </summary>
		public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
		{
			if (semanticManager == null)
			{
				throw new ArgumentNullException("semanticManager");
			}
			ISCLNode sCLNode = visitableNode as ISCLNode;
			if (!(visitableNode is ISCLIdent iSCLIdent))
			{
				semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SclExpressionCall, sCLNode);

				return false;
			}
			// When lookup fails, an error is reported here only if a symbol came back with invalid
			// basic info; otherwise the method returns false without reporting.
			if (SclTreeNodeOperatorBase.TryGetSymbol(semanticManager, iSCLIdent, out ISymbol symbol) is false)
			{
				if (symbol != null && symbol.BasicInfo.IsValid is false)
				{
					semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCP_SCLResolveSymbolFailedFn, iSCLIdent);
				}

				return false;
			}
			ISCLNode parent = null;
			// This must run before CheckForGrandParent, which dereferences the parent that
			// ReportError assigns.
			if (ReportError(semanticManager, sCLNode, iSCLIdent, symbol, ref parent))
			{
				return false;
			}
			if (!IsSafetyToCallThisBlock(semanticManager, symbol, iSCLIdent))
			{
				return false;
			}
			if (CheckForGrandParent(semanticManager, sCLNode, iSCLIdent, symbol, parent))
			{
				return false;
			}
			// Only the combination of implicit register passing with isDataBlockOn1500 set is
			// rejected, reported as old EN syntax.
			if (symbol != null && UtilityClass.GetInstance.IsImplicitRegisterPassing(symbol, out bool isDataBlockOn1500, semanticManager.ParserOptions.CurrentCpu) && isDataBlockOn1500)
			{
				semanticManager.ErrorHandler.ReportSemanticError(BlockLogicError.BL_EN_OLD_SYNTAX, iSCLIdent);
				return false;
			}
			return ProcessParameters(iSCLIdent, semanticManager);
		}

		/// <summary>
		/// Returns true once it has reported an error. It rejects three cases: a callee type that
		/// is neither Function nor Instruction (system functions excepted), a recursive call on a
		/// classic CPU, and an identifier whose parent is not an expression call.
		/// </summary>
		private bool ReportError(ISemanticManager semanticManager, ISCLNode pllNode, ISCLIdent subNode, ISymbol symbol, ref ISCLNode parent)
		{
			ISplType symbolType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(symbol);
			// Because of the non-null clause, this test can only fail for a non-null symbol.
			if (symbolType.TypeClass != TypeClass.Function && symbolType.TypeClass != TypeClass.Instruction && symbol != null && symbol.SymbolKind != SymbolKind.SystemFunction)
			{
				semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCP_SCLResolveSymbolFailedFn, subNode);
				return true;
			}
			// The symbol is stored even when the recursion check below then fails.
			this.SubNodeSymbol = symbol;
			if (UtilityClass.GetInstance.IsClassicCPU(semanticManager.ParserOptions.CurrentCpu) && IsRecursiveSubRoutineCall(semanticManager.IdentCacheChecker.GetSelfBlock))
			{
				semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCP_SCLResolveSymbolFailedFn, subNode);
				return true;
			}
			parent = subNode.Parent;
			if (parent == null || parent.ClassType != SCLNodeType.SP_ExpressionCall)
			{
				semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SclExpressionCall, pllNode);
				return true;
			}

			return false;
		}

		/// <summary>
		/// The enclosing expression call must sit in an assignment or a variable declaration item.
		/// Returns true after reporting an error.
		/// </summary>
		private bool CheckForGrandParent(ISemanticManager semanticManager, ISCLNode pllNode, ISCLIdent subNode, ISymbol symbol, ISCLNode parent)
		{
			ISCLNode grandParent = parent.Parent;
			if (grandParent == null || (grandParent.ClassType != SCLNodeType.SP_Assignment && grandParent.ClassType != SCLNodeType.SP_VariableDeclarationItem))
			{
				semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SclExpressionCall, pllNode);
				return true;
			}
			ISplType elementType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(symbol);
			if (grandParent.ClassType == SCLNodeType.SP_Assignment)
			{
				(grandParent as ISCLExpression).SplType = elementType;
				grandParent.IsSpecifiedConst = true;
				if (elementType.TypeClass == TypeClass.Pointer || elementType.TypeClass == TypeClass.Any || elementType.TypeClass == TypeClass.Variant || elementType.TypeClass == TypeClass.Reference)
				{
					semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCP_SCLInvalidFunctionReturnType, subNode);
					return true;
				}
			}
			else if (grandParent.ClassType == SCLNodeType.SP_VariableDeclarationItem && elementType.TypeClass != TypeClass.Void)
			{
				semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCP_SCLFunctionReturnValueUnused, subNode);
				return true;
			}
			return false;
		}

		protected override bool ProcessParameters(ISCLIdent subNode, ISemanticManager semanticManager)
		{
			// Any error node following the call's first child aborts parameter processing.
			if (TreeTraveller.GetInstance.GetNextSiblingOf(subNode.Parent.FirstChild, SCLNodeType.SP_ErrorNode) != null)
			{
				return false;
			}
			if (!SclTreeNodeOperatorBase.TryGetSymbol(semanticManager, subNode, out ISymbol symbol))
			{
				return false;
			}
			ISplType returnType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(symbol);
			// Functions, and Instructions with a non-Void element type, go on to the EN check.
			// Every other type returns true at once.
			if (returnType.TypeClass != TypeClass.Function)
			{
				if (returnType.TypeClass != TypeClass.Instruction ||
						semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(symbol).TypeClass == TypeClass.Void)
				{ 
					return true;
				}
			}
			// Fails if an EN formal parameter is present.
			return !IsENFormalParameterPresent(semanticManager, subNode, true);
		}
	}
}
