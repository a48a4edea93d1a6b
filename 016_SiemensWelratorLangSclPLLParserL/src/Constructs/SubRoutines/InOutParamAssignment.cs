/*
 * Checks a single in/out parameter assignment in a call. DoSemantics stores the callee's ident
 * info, finds the formal identifier and the actual ALL_PARAMETER among the node's children and
 * rejects an assignOp child. It then resolves the formal's symbol and validates the actual's
 * address, and on compile calls tracks output initialization. Finally it types the actual and runs
 * the shared parameter-assignment semantics. The ValidateSectionSpecificSemantics override handles
 * mismatched elementary types: it errors on a classic CPU and otherwise requires implicit
 * conversion in both directions.
 */
using System;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.ExtendedTypeCheck;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Variable;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
using Siemens.Welrator.PlcLanguages;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using static Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem.LegacyCommonTypesSupport;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
	internal class InOutParamAssignment : ParamAssignment
	{
		public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
		{
			if (semanticManager == null)
			{
				throw new ArgumentNullException("semanticManager");
			}

			var sclNode = visitableNode as ISCLNode;
			var subNode = visitableNode as ISCLBaseNode;
			if (subNode == null)
			{
				semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEM_ALL_FIX_ME, sclNode);
				return false;
			}

			// Callee ident info is instance state read by later steps; it is cleared again after
			// the assignment semantics run.
			this.SetCalleeIdentInfo(this.GetCalleeIdentInfo(subNode, semanticManager), semanticManager.LegacyIdentInfoTypeTranslator);

			if (this.GetCalleeIdentInfo() == null)
			{
				return false;
			}

			var symPa = TreeTraveller.GetInstance.GetNextSiblingOf(subNode.FirstChild, SCLNodeType.SclIdentifier) as ISCLSymPa;
			if (symPa == null)
			{
				semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEM_ALL_FIX_ME, sclNode);
				return false;
			}

			ISCLExpression aExp = TreeTraveller.GetInstance.GetNextSiblingOf(subNode.FirstChild, SCLNodeType.ALL_PARAMETER) as ISCLExpression;
			if (aExp == null)
			{
				return false;
			}

			// Any assignOp child is rejected with STP_SEM_188; without one, a missing CLOSE_PAR is
			// only rejected when the formal identifier is visible.
			var node = TreeTraveller.GetInstance.GetNextSiblingOf(subNode.FirstChild, SCLNodeType.assignOp);
			if (node != null)
			{
				semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEM_188, node);
				return false;
			}
			else
			{
				node = TreeTraveller.GetInstance.GetNextSiblingOf(subNode.FirstChild, SCLNodeType.CLOSE_PAR);
				if (node == null && symPa.Visible)
				{
					semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEM_188, node);
					return false;
				}
			}

			ISymbol calleeSymbol;
			if (!TryGetSymbol(semanticManager, symPa, out calleeSymbol))
			{
				return false;
			}

			//To check formal parameter explicitly
			if (VariableUtil.GetInstance.IsAddressIdentifierValid(semanticManager, aExp, true, out var retStr) == false)
			{
				semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEM_257, aExp);
				return false;
			}
			// Output tracking applies only to compile calls whose block language equals IgnoreOn.
			// The warning check must come before marking the symbol initialized, or it could never
			// fire.
			if (semanticManager.ParserOptions.IsCompileCall)
			{
				if (semanticManager.ParserOptions.BlockLanguage == semanticManager.ParserOptions.IgnoreOn)
				{
					ISymbol rightSymbol = null;
					Statement.Assignment.GetRightIdentInfoIfAny(semanticManager, aExp, out rightSymbol);

					semanticManager.OutputInitializationStateChecker.CheckAndWarnForUnInitializedOutputVariable(aExp, rightSymbol);
					semanticManager.OutputInitializationStateChecker.InitializedOutputVariable(rightSymbol);
				}
			}
			// A formal that defines the return type ends the checks with success, skipping typing
			// of the actual and all assignment checks.
			if (ParamAssignmentUtility.GetInstance.IsFormalParameterDefinesReturnType(calleeSymbol))
			{
				return true;
			}

			if (!ParamAssignmentUtility.GetInstance.VisitAllChildrenOfActualParameterAndSetType(aExp, calleeSymbol, semanticManager))
			{
				return false;
			}

			// Called with weak checking off and Undef as the extra type.
			var retVal = this.DoParameterAssignmentSemantics(semanticManager, subNode, symPa, aExp, calleeSymbol, false, ((ISplCommonTypes)CommonTypes).Undef);

			SetCalleeIdentInfo(null, semanticManager.LegacyIdentInfoTypeTranslator);

			return retVal;
		}

		protected override bool CheckParameterType(ISemanticManager semanticManager)
		{
			return this.ValidateParameterTypes(semanticManager);
		}

		protected override bool ValidateSectionSpecificSemantics(ISemanticManager semanticManager, ISymbol rightSymbol, ISymbol leftSymbol, ExtendedTypeChecker extendedTypeChecker)
		{
			bool retVal = true;
			// Weak-type candidates skip every check below.
			if (IsCandidateForWeakTypeChecking)
				return true;

			//INOUT parameter: Need not check for VOID | STRUCT | ARRAY | HEX. This is because when function returns Undefined, it will always be implicitly convertible
			//to the INOUT parameter
			if ((this.LeftTypeNode.TypeCategory & TypeCategories.AnyElementary) == TypeCategories.AnyElementary)
			{
				if ((this.RightTypeNode.TypeCategory & TypeCategories.AnyElementary) == TypeCategories.AnyElementary)
				{
					if (!this.LeftTypeNode.SplType.Equals(this.RightTypeNode.SplType))
					{
						// Marked before either outcome, so the flag is set even when an error
						// follows.
						IsImplicitCheckAlreadyPerformed = true;
						if (UtilityClass.GetInstance.IsClassicCPU(semanticManager.ParserOptions.CurrentCpu))
						{
							semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEM_14, this.ParamAssignNode);
							return retVal = false;
						}
						// The first call passes the right type then the left, and the second swaps
						// them, so the value must convert both ways. For example, an actual whose
						// type converts only one way to the formal's type under the current
						// conversion mode fails one of the two calls with STP_SEM_20.
						retVal = semanticManager.ParserTypeSystem.IsImplicitTypeConversionPossibleForAssignmentOperation(
							leftSymbol, rightSymbol, this.RightTypeNode.SplType,
							this.LeftTypeNode.SplType, AssignmentType.ParameterAssignment,
							semanticManager.ParserOptions.CurrentTypeConversionMode,
							IsNotSupportedLossyImplicitConversion);
						if(!retVal)
						{
							semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEM_20,
							this.ParamAssignNode, extendedTypeChecker.GetExtendedTypeforErrorReporting(this.GetLeftSymbolInfo(), this.LeftTypeNode).Name,
							(null == this.GetLeftSymbolInfo()) ? this.RightTypeNode.SplType.Name :
							extendedTypeChecker.GetExtendedTypeforErrorReporting(this.GetLeftSymbolInfo(), this.RightTypeNode).Name);
							return false;
						}

						// Reverse direction of the check above, with the error text built from the
						// right-hand symbol info.
						retVal = semanticManager.ParserTypeSystem.IsImplicitTypeConversionPossibleForAssignmentOperation(
							leftSymbol, rightSymbol, this.LeftTypeNode.SplType,
							this.RightTypeNode.SplType, AssignmentType.ParameterAssignment,
							semanticManager.ParserOptions.CurrentTypeConversionMode,
							IsNotSupportedLossyImplicitConversion);
						if (!retVal)
						{
							semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEM_20,
							this.ParamAssignNode,
							null == this.GetRightSymbolInfo() ? this.RightTypeNode.SplType.Name : extendedTypeChecker.GetExtendedTypeforErrorReporting(this.GetRightSymbolInfo(), this.RightTypeNode).Name,
							extendedTypeChecker.GetExtendedTypeforErrorReporting(this.GetRightSymbolInfo(), this.LeftTypeNode).Name);
							return false;
						}
					}
				}
			}
			return retVal;
		}
	}
}
