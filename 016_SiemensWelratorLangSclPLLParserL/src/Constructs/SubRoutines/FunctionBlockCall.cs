/*
 * Runs semantic checks on a call whose identifier resolves to a block-like symbol. DoSemantics
 * resolves the symbol, accepts only organization block, function, data block or IEC type classes,
 * and runs the safety-library and instance-consistency checks. It then hands a data block to
 * SharedInstanceFunctionBlockCall and the function, organization block and *_BLOCK classes to
 * LocalInstanceFunctionBlockCall, giving each the symbol through SubNodeSymbol.
 * BaseProcessParameters matches the actual parameter list against the formal list before deferring
 * to the base class. DoSemanticsForSharedAndLocalInstanceFunctionCallBlock checks where the
 * identifier sits in the tree before processing parameters.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Variable;
using Siemens.Welrator.PlcLanguages;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
	internal class FunctionBlockCall : SubRoutineCall
	{
		public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
		{
			if (semanticManager == null)
			{
				throw new ArgumentNullException("semanticManager");
			}

			bool retVal = true;
			// Both casts come from the same node, so the fallback sclNode used for error reporting
			// is null whenever the node is not an SCL node at all.
			var sclNode = visitableNode as ISCLNode;
			var subNode = visitableNode as ISCLIdent;

			if (subNode == null)
			{
				semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEM_ALL_FIX_ME, sclNode);
				return false;
			}

			ISymbol callSymbol = null;

			// A failed lookup returns false without a diagnostic here.
			if (!TryGetSymbol(semanticManager, subNode, out callSymbol))
			{
				return false;
			}

			ISplType splType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(callSymbol);
			TypeClass typeClass = splType.TypeClass;

			// Only these type classes may be called this way; anything else is reported as
			// STP_SEM_110 before any symbol state is stored.
			if (typeClass != TypeClass.Organization_Block && typeClass != TypeClass.Function &&
				!UtilityClass.GetInstance.IsIecType(typeClass) && typeClass != TypeClass.DataBlock)
			{
				semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEM_110, subNode);
				return false;
			}

			// Stored before the safety check so that check and later parameter processing can see
			// the resolved symbol.
			this.SubNodeSymbol = callSymbol;

			// Checks for safety libraries.
			if (!this.IsSafetyToCallThisBlock(semanticManager, callSymbol, subNode))
			{
				return false;
			}

			// The consistency check only runs when the identifier node carries its own symbol.
			if (subNode.Symbol != null && !SymbolHelper.IsInstanceCallConsistent(subNode.Symbol))
			{
				semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEM_ALL_FIX_ME, subNode);
				return retVal = false;
			}

			// A type class that passed the filter above but matches no case leaves retVal true.
			switch (typeClass)
			{
				case TypeClass.DataBlock:
					var memberLocalNode = subNode.GetNextSibOf(SCLNodeType.MEMBER_LOCAL) as ISCLBaseNode;
					// When the identifier is followed by a MEMBER_LOCAL node whose syntax info is
					// SCL_MEMBERLOCAL_END, only the symbol's validity and existence are checked
					// and no instance semantics run.
					if (memberLocalNode != null && memberLocalNode.SI == SCL_SYNTAXINFOTYPE.SCL_MEMBERLOCAL_END)
					{
						if (!callSymbol.BasicInfo.IsValid || !callSymbol.BasicInfo.IsExisting)
						{
							var message = callSymbol.BasicInfo.Message;
							semanticManager.ErrorHandler.ReportSemanticError((MessageId)54, subNode);
							return false;
						}
						else
						{
							return true;
						}
					}
					else
					{
						// The shared-instance check runs on a new object, not on this one, so
						// SubNodeSymbol has to be copied into it explicitly.
						var sharedIns = new SharedInstanceFunctionBlockCall()
						{
							SubNodeSymbol = callSymbol
						};
						retVal = sharedIns.DoSemantics(semanticManager, subNode);
					}

					break;
				case TypeClass.Function:
				case TypeClass.Organization_Block:
				case TypeClass.BOOL_BLOCK:
				case TypeClass.BYTE_BLOCK:
				case TypeClass.WORD_BLOCK:
				case TypeClass.TEMPORARY_DATE_TIME_BLOCK:
				case TypeClass.DWORD_BLOCK:
				case TypeClass.S5_TIME_BLOCK:
				case TypeClass.REAL_BLOCK:
				case TypeClass.TIME_BLOCK:
				case TypeClass.DATE_BLOCK:
				case TypeClass.TIME_OF_DAY_BLOCK:
				case TypeClass.CHAR_BLOCK:
				case TypeClass.INT_BLOCK:
				case TypeClass.DINT_BLOCK:
					var localIns = new LocalInstanceFunctionBlockCall()
					{
						SubNodeSymbol = callSymbol
					};
					retVal = localIns.DoSemantics(semanticManager, subNode);
					break;
			}

			// For these three classes the register-passing check below runs on the type symbol;
			// the *_BLOCK classes use the resolved symbol as is.
			if (typeClass == TypeClass.DataBlock || typeClass == TypeClass.Function || typeClass == TypeClass.Organization_Block)
			{
				callSymbol = SymbolHelper.GetTypeSymbol(callSymbol);
			}

			bool isDataBlockOn1500;
			// Implicit register passing only fails the call when the data-block-on-1500 flag comes
			// back set; otherwise the result of the dispatch above stands.
			if (callSymbol != null && UtilityClass.GetInstance.IsImplicitRegisterPassing(callSymbol, out isDataBlockOn1500, semanticManager.ParserOptions.CurrentCpu))
			{
				if (isDataBlockOn1500)
				{
					semanticManager.ErrorHandler.ReportSemanticError(BlockLogicError.BL_NO_IMPLICIT_PASSING_OF_REGISTERS, subNode);
					return false;
				}
			}

			return retVal;
		}

		protected override bool ProcessParameters(ISCLIdent subNode, ISemanticManager semanticManager)
		{
			return this.ProcessParametersFunctionCallAndFunctionBlockCall(subNode);
		}

		protected override bool BaseProcessParameters(ISCLIdent subNode, ISemanticManager semanticManager)
		{
			var retVal = true;

			// The duplicate check reports its own diagnostic, so only false is returned here.
			if (this.IsDuplicateFormalParameterNameExists(semanticManager, this.ParametersList))
			{
				return retVal = false;
			}

			//if the formal parameters are greater then actual
			if (this.ParametersList.Count > this.FormalParametersIdentInfoList.Count)
			{
				semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEM_137, subNode.Parent);
				return retVal = false;
			}
			else
			{
				// If no parameters are passed,
				//pass this info to the  function. so that in
				//generation time we can handle.
				if (this.FormalParametersIdentInfoList.Count >= 0 && this.ParametersList.Count == 0)
				{
					return retVal = this.CheckForAnyMissingMandatoryParameters(subNode, semanticManager);
				}
				else
				{
					// Identify whether the actual parameter contains named parameter. If so report an error
					if (this.FormalParametersIdentInfoList.Count > 1)
					{
						foreach (ISCLNode node in this.ParametersList)
						{
							if (node.ClassType == SCLNodeType.ALL_PARAMETER)
							{
								semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEM_138, subNode.Parent);
								return retVal = false;
							}
						}
					}

					// A single positional argument for a single formal is allowed: the formal is
					// inserted at that argument's index under its parent, so the call reads as a
					// named assignment.
					if (this.FormalParametersIdentInfoList.Count == 1 && this.ParametersList.Count == 1
						&& this.ParametersList[0].ClassType == SCLNodeType.ALL_PARAMETER)
					{
						this.InsertMissingFormalParameter(semanticManager, this.FormalParametersIdentInfoList[0],
							this.ParametersList[0] as ISCLExpression, this.ParametersList[0].Parent, this.ParametersList[0].Index);
						// The tree was changed by the insertion, so the list is read again before
						// it is checked.
						this.ParametersList = GetParametersList(subNode);
					}
				}
			}

			//Specific Check
			retVal = this.CheckForIdentInformationOfParameters(subNode, this.ParametersList, semanticManager);
			// Ordered so the mandatory-parameter check still runs and reports even when the ident
			// check has already failed.
			retVal = this.CheckForAnyMissingMandatoryParameters(subNode, semanticManager) && retVal;

			if (!retVal)
			{
				return retVal;
			}

			retVal = base.BaseProcessParameters(subNode, semanticManager);

			return retVal;
		}

		/// <summary>
		/// Walks up from the identifier. Its parent may be an ALL_PARAMETER node for an instance
		/// array (which is then typed as Array) or for a dot expression, and in that case one more
		/// level is climbed. The node reached must be SUB_STATEMENT_EXPRESSION, and its parent must
		/// be UnaryExpressionPairList, or STP_SEM_157 is reported.
		/// </summary>
		protected bool DoSemanticsForSharedAndLocalInstanceFunctionCallBlock(ISemanticManager semanticManager, ISCLIdent subNode)
		{
			ISCLNode startNode = subNode;
			ISCLNode allParament = subNode.Parent;
			bool retVal = true;

			if (allParament != null && allParament.ClassType == SCLNodeType.ALL_PARAMETER)
			{
				if ((allParament as ISCLBaseNode).SI == SCL_SYNTAXINFOTYPE.SCL_INSTANCE_ARRAY)
				{
					((allParament as ISCLExpression)).SplType = SclTypes.Array;
					allParament = allParament.Parent;
				}
				else if ((allParament as ISCLBaseNode).SI == SCL_SYNTAXINFOTYPE.SCL_DOT_EXPRESSION)
				{
					allParament = allParament.Parent;
				}
			}

			if (allParament == null || allParament.ClassType != SCLNodeType.SUB_STATEMENT_EXPRESSION)
			{
				semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEM_ALL_FIX_ME, startNode);
				return retVal = false;
			}

			ISCLNode subStatementExpression = allParament.Parent;
			if (subStatementExpression == null)
			{
				semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEM_ALL_FIX_ME, startNode);
				return retVal = false;
			}

			if (subStatementExpression.ClassType != SCLNodeType.UnaryExpressionPairList)
			{
				semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEM_157, subNode.Parent, subNode.Parent.DeepText);
				return retVal = false;
			}

			// Symbol lookup, template and library checks only run once the parameters have been
			// processed without error.
			retVal = this.ProcessParameters(subNode, semanticManager);

			if (retVal)
			{
				ISymbol symbol = null;
				if (!TryGetSymbol( semanticManager, subNode, out symbol))
				{
					return false;
				}

				// retVal now reflects only the template check, but a failing library check still
				// returns false.
				retVal = this.SemanticsForSameTypeTemplateNameForMultiType(semanticManager, subNode, symbol, StandardFunctionCategory.None, false);

				if (!this.DoLibSpecificCheck(semanticManager, subNode))
				{
					return false;
				}
			}

			return retVal;
		}
	}
}
