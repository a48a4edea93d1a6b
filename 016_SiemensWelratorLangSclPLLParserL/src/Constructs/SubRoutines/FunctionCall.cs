/*
 * Checks the parameter lists of function calls; DoSemantics accepts every node, and the work
 * happens in BaseProcessParameters. That method requires the arguments to be either all positional
 * or all named and rejects duplicate names and misplaced ALL_PARAMETER nodes. It then branches on
 * user-defined versus built-in functions, where built-in calls are split into non-generic and
 * generic by their minimum, maximum and formal counts. For all-positional lists it inserts the
 * formal names and re-reads the list, then checks ident information and nesting depth before
 * calling the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Variable;
using Siemens.Welrator.PlcLanguages;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
	internal class FunctionCall : SubRoutineCall
	{
		/// <summary>
		/// A call fails the nesting check when more than six FunctionCall ancestors are found, so
		/// six are accepted and seven are rejected.
		/// </summary>
		private const int m_MaxNestedFunctionCallCount = 6;
		/// <summary>
		/// Per-instance list filled in the constructor with eight names, after which TrimExcess
		/// shrinks its capacity to that count.
		/// </summary>
		private List<string> m_OptionalParameterFunctions = new List<string>();

		internal FunctionCall()
		{
			if (m_OptionalParameterFunctions.Count == 0)
			{
				this.m_OptionalParameterFunctions.Add("S_CU");
				this.m_OptionalParameterFunctions.Add("S_CD");
				this.m_OptionalParameterFunctions.Add("S_CUD");
				this.m_OptionalParameterFunctions.Add("S_PULSE");
				this.m_OptionalParameterFunctions.Add("S_PEXT");
				this.m_OptionalParameterFunctions.Add("S_ODT");
				this.m_OptionalParameterFunctions.Add("S_ODTS");
				this.m_OptionalParameterFunctions.Add("S_OFFDT");
				this.m_OptionalParameterFunctions.TrimExcess();
			}
		}

		public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
		{
			return true;
		}

		/// <summary>
		/// Processes Parameters.
		/// </summary>
		protected override bool ProcessParameters(ISCLIdent subNode, ISemanticManager semanticManager)
		{
			return this.ProcessParametersFunctionCallAndFunctionBlockCall(subNode);
		}

		/// <summary>
		/// Processes the base parameters.
		/// </summary>
		/// <param name="subNode">Sub Node</param>
		protected override bool BaseProcessParameters(ISCLIdent subNode, ISemanticManager semanticManager)
		{
			bool retVal = true;

			// Every argument must be positional or every one named. For example, three arguments
			// with two expressions and one assignment match neither count and get STP_SEM_138.
			if (this.ParameterExpressionCount != this.ParametersList.Count && this.ParameterAssignmentCount != this.ParametersList.Count)
			{
				semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEM_138, subNode.Parent);
				return retVal = false;
			}

			// Duplicate error has been throwing from function semantics. Kindly avoid multiple diagnostics for same error.
			if (this.ParameterAssignmentCount == this.ParametersList.Count && this.IsDuplicateFormalParameterNameExists(semanticManager, this.ParametersList))
			{
				return retVal = false;
			}

			// Calls whose type is BuildInDirectFunction, or whose callee has at most one formal,
			// may pass ALL_PARAMETER nodes.
			if (!SclTypes.BuildInDirectFunction.Equals(semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(subNode.Symbol)) && this.FormalParametersIdentInfoList.Count > 1)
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

			// Treated as user-defined when the syntax info says so or the symbol kind is Fct, and
			// the argument count must then lie within MinParamters..MaxParamters.
			if (subNode.SI == SCL_SYNTAXINFOTYPE.SCL_USERDEFINED_FUN ||
				(subNode.Symbol != null && subNode.Symbol.SymbolKind == SymbolKind.Fct))
			{
				if (ParametersList.Count < this.MinParamters || ParametersList.Count > this.MaxParamters)
				{
					semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEM_137, subNode.Parent);
					return retVal = false;
				}

				// User Defined Functions
				if (!this.ProcessUserDefinedFunctionCallParameters(semanticManager, subNode))
				{
					return retVal = false;
				}
			}

			// Standard Function
			else if (subNode.SI == SCL_SYNTAXINFOTYPE.SCL_BUILDIN_FUN)
			{
				if (!ProcessBuilInFunctionCallParameters(semanticManager, subNode))
				{
					return retVal = false;
				}
			}

			// An empty list returns here, skipping the ident check, the nesting check and the base
			// class.
			if (ParametersList.Count == 0)
			{
				return retVal;
			}
			else if (this.ParameterExpressionCount == this.ParametersList.Count)
			{
				this.InsertMissingFormalParameters(semanticManager,
					this.FormalParametersIdentInfoList, this.ParametersList);

				this.ParametersList = this.GetParametersList(subNode);
			}

			// Specific Check
			retVal = this.CheckForIdentInformationOfParameters(subNode, this.ParametersList, semanticManager);

			if (!retVal)
			{
				return retVal;
			}

			// Counting starts from the parent of subNode.Parent, because the counting method
			// itself begins one level up.
			if (!this.CheckMaxNestedCount(subNode.Parent))
			{
				semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEM_195, subNode.Parent);
				return retVal = false;
			}

			retVal = base.BaseProcessParameters(subNode, semanticManager);

			return retVal;
		}

		private bool ProcessBuilInFunctionCallParameters(ISemanticManager semanticManager, ISCLIdent subNode)
		{
			bool retVal = true;

			// NON-generic function call
			if (this.MinParamters == this.MaxParamters && this.FormalParametersIdentInfoList.Count == this.MaxParamters)
			{
				if (!ProcessNonGenericFunctionCallParameters(semanticManager, subNode))
				{
					return retVal = false;
				}
			}

			// Generic Function Call
			else if (this.MinParamters < this.MaxParamters && this.FormalParametersIdentInfoList.Count >= this.MinParamters)
			{
				if (!ProcessGenericFunctionCallParameters(semanticManager, subNode))
				{
					return retVal = false;
				}
			}

			else //unknown kind of function call
			{
				semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEM_137, subNode.Parent);
				return retVal = false;
			}

			return retVal;
		}

		/// <summary>
		/// Processed NON-Generic Standard Function Call
		/// </summary>
		private bool ProcessNonGenericFunctionCallParameters(ISemanticManager semanticManager, ISCLIdent subNode)
		{
			bool retVal = true;

			//if the formal parameters are greater then actual
			if (this.ParametersList.Count > this.FormalParametersIdentInfoList.Count)
			{
				semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEM_137, subNode.Parent);
				return retVal = false;
			}
			// For handling default parameters in standard functions
			else if (this.ParametersList.Count < this.FormalParametersIdentInfoList.Count)
			{
				return ProcessNonGenericOptionalParameters(semanticManager, subNode);
			}
			return retVal;
		}

		private bool ProcessNonGenericOptionalParameters(ISemanticManager semanticManager, ISCLIdent subNode)
		{
			//Report error if any mandatory parameters are missing
			return this.CheckForAnyMissingMandatoryParameters(subNode, semanticManager);
		}

		/// <summary>
		/// Process User Defined Function Call Parameters
		/// </summary>
		private bool ProcessUserDefinedFunctionCallParameters(ISemanticManager semanticManager, ISCLIdent subNode)
		{
			bool retVal = true;

			// A non-generic UDFC can not have default values (Analogous to functions that have no default values)
			if (this.MinParamters != this.MaxParamters)
			{
				semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEM_137, subNode.Parent);
				return retVal = false;
			}

			// This should never happen
			if (this.FormalParametersIdentInfoList.Count != this.MaxParamters)
			{
				semanticManager.ErrorHandler.ReportSemanticError( MessageId.STP_SEM_137, subNode.Parent);
				return retVal = false;
			}

			// This should never happen
			if (this.ParametersList.Count != this.MaxParamters)
			{
				semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEM_137, subNode.Parent);
				return retVal = false;
			}

			// OK. Simple and straight forward
			return retVal;
		}

		/// <summary>
		/// Checks the maximum nested count.
		/// </summary>
		protected bool CheckMaxNestedCount(ISCLNode fcNode)
		{
			if (this.GetFCNodesCountInTheParentHierarchy(fcNode) > m_MaxNestedFunctionCallCount)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Returns the parent hierarchy of function calls
		/// </summary>
		protected int GetFCNodesCountInTheParentHierarchy(ISCLNode fcNode)
		{
			// Counts FunctionCall nodes among all ancestors, not counting fcNode itself, up to the
			// root.
			var parent = fcNode.Parent;
			int count = 0;
			while (parent != null)
			{
				if (parent.ClassType == SCLNodeType.FunctionCall)
				{
					count++;
				}
				parent = parent.Parent;
			}
			return count;
		}

		/// <summary>
		/// Checks for the ENO formal output parameter in the current function output parameters
		/// </summary>
		protected bool IsENFormalParameterPresent(ISemanticManager semanticManager, ISCLNode subNode, bool reportError)
		{
			// Validate ENO identifier only for current node
			bool retVal = false;
			// Returns false when there is no OUTPUT_DECLARATION sibling. Otherwise it scans each
			// varDeclIdentList child and looks at the first SclIdentifier found from its first
			// child.
			var outPutArea = TreeTraveller.GetInstance.GetNextSiblingOf(subNode, SCLNodeType.OUTPUT_DECLARATION);
			if (outPutArea != null)
			{
				// Handle for ENO usage in function formal arguments
				var nextNode = outPutArea.FirstChild;
				while (nextNode != null)
				{
					if (nextNode.ClassType == SCLNodeType.varDeclIdentList && nextNode.FirstChild != null)
					{
						var node = TreeTraveller.GetInstance.GetNextSiblingOf(nextNode.FirstChild, SCLNodeType.SclIdentifier) as ISCLSymPa;
						if (node != null)
						{
							// Check for ENO
							if (node.Symbol?.ParameterInfo?.ONr == -2)
							{
								// reportError only controls the diagnostic; the return value is
								// true either way, and the scan stops at the first match.
								if (reportError)
								{
									semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEM_147, node);
								}
								retVal = true;
								break;
							}
						}
					}
					nextNode = nextNode.NextSib;
				}
			}
			return retVal;
		}
	}
}
