/*
 * Tracks, per output or return parameter, whether it has been assigned yet on the current
 * control-flow path, and warns when one is read before that. The dictionary keyed by parameter ONr
 * is the only shared state: InitializeOutputInitializationStateStacks seeds it,
 * ManageOutputInitializationStateStack pushes a copy of every stack top when a branch or loop
 * level opens and pops it when the level closes, InitializedOutputVariable marks the current top
 * as assigned, and CheckAndWarnForUnInitializedOutputVariable reports while the top is still
 * false. HandleOutputInitializationStateCaseFor routes FOR, CASE, REPEAT and WHILE headers to
 * helpers that feed their expressions into those two methods. Member, overlaid and bit-address
 * symbols are mapped back to their root parameter's entry first.
 */
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
	/// <summary>
	/// Checks def assignment
	/// </summary>
	public class OutputInitializationStateChecker
	{
		/// <summary>
		/// Key is the parameter's ONr; the stack bottom is the block-level state, and each element
		/// above it is the state inside one open branch or loop level, with true meaning assigned.
		/// </summary>
		private readonly Dictionary<int, Stack<bool>> m_OutputInitializationState;
		private IParserOption m_ParserOptions;
		private ISemanticError m_ErrorHandler;
		private ILegacyIdentInfoTypeTranslator m_LegacyIdentInfoTypeTranslator;
		
		/// <summary>
		/// OutputInitializationStateChecker Constructor
		/// </summary>
		/// <param name="parserOptions">IParserOption</param>
		/// <param name="errorHandler">ISemanticError</param>
		/// <param name="legacyIdentInfoTypeTranslator">ILegacyIdentInfoTypeTranslator</param>
		public OutputInitializationStateChecker(IParserOption parserOptions, ISemanticError errorHandler, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
		{
			m_ParserOptions = parserOptions;
			m_ErrorHandler = errorHandler;
			m_LegacyIdentInfoTypeTranslator = legacyIdentInfoTypeTranslator;
			// Starts empty, so until the stacks are initialized every lookup finds nothing and no
			// warning can be raised.
			m_OutputInitializationState = new Dictionary<int, Stack<bool>>();
		}

		/// <summary>
		/// InitializeOutputInitializationStateStacks - Initialization for Defined Assignment Checks
		/// </summary>
		internal void InitializeOutputInitializationStateStacks()
		{
			// Stacks are seeded only for compile calls of the block language 4; otherwise the
			// dictionary stays empty and the checker does nothing further.
			if (!m_ParserOptions.IsCompileCall)
			{
				return;
			}
			if (m_ParserOptions.BlockLanguage != 4)
			{
				return;
			}

			// A block without structural info or parameters leaves the dictionary empty.
			var parameters = m_ParserOptions.SelfBlockV2.StructuralInfo?.GetParameters();
			if (parameters == null)
				return;
			for (int index = 0; index < parameters.Length; index++)
			{
				ISymbol parameter = parameters[index];
				// Overlaid members get no entry of their own; lookups for them are redirected to
				// the overlaid symbol's ONr by GetCurrentOutputInitializationState.
				if (parameter.BasicInfo.OverlayedMemberSymbol != null)
					continue;
				if (parameter.BasicInfo.Section != Section.OUTPUT && parameter.BasicInfo.Section != Section.RETURN)
				{
					continue;
				}
				// ANY and pointer-like outputs are never tracked, so reading them never triggers a
				// warning.
				if(IsAnyTypeCategory(parameter))
				{
					continue;
				}
				var outputInitializationState = new Stack<bool>();
				outputInitializationState.Push(false);
				// Dictionary.Add throws on a duplicate key, so this must run once per checker and
				// ONr values must be unique among the tracked parameters.
				m_OutputInitializationState.Add(parameter.ParameterInfo.ONr, outputInitializationState);
			}
		}

		/// <summary>
		/// InitializedOutputVariable - Set-up for Defined Assignment Checks
		/// </summary>
		/// <param name="currentSymbol">current symbol</param>
		internal void InitializedOutputVariable(ISymbol currentSymbol)
		{
			if (currentSymbol == null)
			{
				return;
			}
			if (!m_ParserOptions.IsCompileCall)
			{
				return;
			}
			if (m_ParserOptions.BlockLanguage != m_ParserOptions.IgnoreOn)
			{
				return;
			}
			Section symbolSection = currentSymbol.BasicInfo.Section;
			// Only symbols whose root ancestor is in OUTPUT, or which are themselves RETURN, can
			// be marked as assigned.
			if (GetSectionOfRoot(currentSymbol) != Section.OUTPUT && symbolSection!=Section.RETURN)
			{
				return;
			}
			// The ref argument may be replaced by the root or overlaid parameter, so the ONr used
			// below is that of the entry actually found.
			Stack<bool> currentItemOutputInitializationState = GetCurrentOutputInitializationState(ref currentSymbol);
			if (currentItemOutputInitializationState != null && currentItemOutputInitializationState.Count > 0 
				&& !currentItemOutputInitializationState.Peek())
			{
				// Assigned at block level: dropping the entry makes every later lookup return
				// null, so the parameter is never warned about again in this block.
				if (currentItemOutputInitializationState.Count == 1)
				{
					m_OutputInitializationState.Remove(currentSymbol.ParameterInfo.ONr);
				}
				else
				{
					// Inside a branch only the top is set to true; the next pop when the level
					// closes discards it, so an assignment made in only one branch does not count
					// after that branch.
					currentItemOutputInitializationState.Pop();
					currentItemOutputInitializationState.Push(true);
				}
			}
		}

		/// <summary>
		/// CheckAndWarnForUnInitializedOutputVariable - Checks CheckAndWarnForUnInitializedOutputVariable
		/// </summary>
		/// <param name="expressionNode">ISCLExpression expressionNode</param>
		/// <param name="currentSymbol">ISymbol currentSymbol</param>
		internal void CheckAndWarnForUnInitializedOutputVariable(ISCLExpression expressionNode, ISymbol currentSymbol)
		{
			if (!m_ParserOptions.IsCompileCall)
			{
				return;
			}
			if (m_ParserOptions.BlockLanguage != m_ParserOptions.IgnoreOn)
			{
				return;
			}
			if (currentSymbol == null)
			{
				return;
			}
			bool isIgnoredSclSymVar = false;
			//CALL BLOCK WITHOUT PARAMETER LIST
			var traversalNode = expressionNode;
			// Descends through UNSIGNED_CONSTANT wrappers via first children; when a SclSymVar
			// with a symbol is reached, that symbol replaces the one passed in.
			while (traversalNode != null && traversalNode.SI == SCL_SYNTAXINFOTYPE.UNSIGNED_CONSTANT)
			{
				traversalNode = traversalNode.FirstChild as ISCLExpression;
			}
			if (traversalNode != null && traversalNode.SI == SCL_SYNTAXINFOTYPE.SclSymVar && traversalNode.FirstChild != null && traversalNode.FirstChild.Symbol != null)
			{
				currentSymbol = traversalNode.FirstChild.Symbol;
				
			}
			Section symbolSection = currentSymbol.BasicInfo.Section;
			// Passes for symbols rooted in OUTPUT, or for a RETURN symbol that is local scope; any
			// other symbol is ignored.
			if (GetSectionOfRoot(currentSymbol) != Section.OUTPUT
				&& (symbolSection != Section.RETURN || currentSymbol.BasicInfo.ScopeType != ScopeType.SCOPE_LOCAL))
			{
				return;
			}
			Stack<bool> currentItemOutputInitializationState = GetCurrentOutputInitializationState(ref currentSymbol);
			if (currentItemOutputInitializationState != null && currentItemOutputInitializationState.Count > 0 
				&& !currentItemOutputInitializationState.Peek())
			{
				// The warning is attached to the primary expression, or failing that to the nested
				// struct or array expression, then narrowed to its SclSymVar node so its text
				// names the variable.
				ISCLExpression actExpression = TreeTraveller.GetInstance.GetPrimdExpression(expressionNode);
				ISCLNode syntaxValue = actExpression;
				if (actExpression != null || UtilityClass.GetInstance.GetPrimdExpressionForNestedStructOrArray(expressionNode, out syntaxValue))
				{
					syntaxValue = TreeTraveller.GetInstance.GetSclSymVarNode(syntaxValue, ref isIgnoredSclSymVar, m_LegacyIdentInfoTypeTranslator);
					// On S7400 targets, when the block's own type translates to STRING, STL123 is
					// reported instead of STL108, never both.
					if (m_ParserOptions.CurrentCpu == TargetCpu.S7400 && 
						m_LegacyIdentInfoTypeTranslator.TranslateType(m_ParserOptions.SelfBlockV2).TypeClass == TypeClass.STRING)
					{
						m_ErrorHandler.ReportSemanticWarning(MessageId.STL123, syntaxValue, syntaxValue.Text);
						return;
					}
					m_ErrorHandler.ReportSemanticWarning(MessageId.STL108, syntaxValue, syntaxValue.Text);
				}
			}
		}

		/// <summary>
		/// GetSectionOfRoot
		/// </summary>
		private Section GetSectionOfRoot(ISymbol symbol)
		{
			// Climbs parent links to the topmost symbol; for a member a.b.c this yields a, whose
			// section decides whether c belongs to an output.
			ISymbol parentSymbol = (((ISymbolInternal)symbol).DataSource as IParentSymbolDataSource)?.ParentSymbol;
			ISymbol rootSymbol = symbol;
			while (parentSymbol != null)
			{
				rootSymbol = parentSymbol;
				parentSymbol = (((ISymbolInternal)parentSymbol).DataSource as IParentSymbolDataSource)?.ParentSymbol;
			}
			return rootSymbol.BasicInfo.Section;
		}

		/// <summary>
		/// IsIECTimerCounter
		/// </summary>
		private bool IsIECTimerCounter(ISplType parentSymbolType)
		{
			// These timer and counter classes also count as structured parents in
			// IsParentStructuredType.
			switch (parentSymbolType.TypeClass)
			{
				case TypeClass.S5TIMER:
				case TypeClass.S5TIMER_2:
				case TypeClass.TIMER:
				case TypeClass.S5COUNTER:
				case TypeClass.S5COUNTER_3:
				case TypeClass.COUNTER:
				case TypeClass.COUNTER_FIX:
				case TypeClass.COUNTER_SCL:
				case TypeClass.COUNTER_FIX_SCL:
				case TypeClass.COUNTER_NV: return true;
			}
			return false;
		}

		/// <summary>
		/// This function handles handling ICR operations for different conditions
		/// </summary>
		/// <param name="siType"> type of syntax node</param>
		/// <param name="nodeType">type of node</param>
		/// <param name="visitableNode">node being visited</param>
		internal void HandleOutputInitializationStateCaseFor(
			SCL_SYNTAXINFOTYPE siType, SCLNodeType nodeType, IVisitable visitableNode)
		{
			// Returns only when both hold, so this method still runs for a non-compile call whose
			// block language equals IgnoreOn, and for any compile call.
			if (!m_ParserOptions.IsCompileCall && m_ParserOptions.BlockLanguage != m_ParserOptions.IgnoreOn)
			{
				return;
			}
			switch (siType)
			{
				case SCL_SYNTAXINFOTYPE.FOR_LOOP:
					// FOR headers both read expressions and assign the control variable; CASE
					// headers only read their selector; END_REPEAT and WHILE_LOOP nodes read the
					// condition that follows them.
					CheckOutputInitializationStateFor(visitableNode);
					break;
				case SCL_SYNTAXINFOTYPE.CASES:
				case SCL_SYNTAXINFOTYPE.CASELIST:
				case SCL_SYNTAXINFOTYPE.COLON_CASES:
				case SCL_SYNTAXINFOTYPE.CASE_ELSE:
				case SCL_SYNTAXINFOTYPE.ENDOFCASES:
				case SCL_SYNTAXINFOTYPE.SEMICOLON_CASES:
					CheckOutputInitializationStateCase(visitableNode);
					break;
				default:
					if (nodeType == SCLNodeType.END_REPEAT || nodeType == SCLNodeType.WHILE_LOOP)
					{
						CheckOutputInitializationStateUntil(visitableNode);
					}
					break;
			}
		}

		/// <summary>
		/// This function handles check ICR operations for different conditions
		/// </summary>
		/// <param name="siType"> type of syntax node</param>
		/// <param name="nodeType">type of node</param>
		internal void ManageOutputInitializationStateStack(SCL_SYNTAXINFOTYPE siType, SCLNodeType nodeType)
		{
			if (!m_ParserOptions.IsCompileCall && m_ParserOptions.BlockLanguage != m_ParserOptions.IgnoreOn)
			{
				return;
			}
			switch (siType)
			{
				case SCL_SYNTAXINFOTYPE.CASES:
				case SCL_SYNTAXINFOTYPE.CASELIST:
				case SCL_SYNTAXINFOTYPE.COLON_CASES:
				case SCL_SYNTAXINFOTYPE.CASE_ELSE:
				case SCL_SYNTAXINFOTYPE.FOR_LOOP:
				case SCL_SYNTAXINFOTYPE.ENDOFCASES:
				case SCL_SYNTAXINFOTYPE.WHILE_LOOP:
				// Entering any of these levels pushes a copy of every current top, so assignments
				// inside the level can be undone by the matching pop.
				case SCL_SYNTAXINFOTYPE.SEMICOLON_CASES: IncrementOutputInitializationStateStack(); return;
			}
			switch (nodeType)
			{
				case SCLNodeType.ELSEIF:
				case SCLNodeType.ELSE:
				case SCLNodeType.END_REPEAT:
					// Pop then push gives the next branch a fresh copy of the state from before
					// the level opened; e.g. [false] becomes [false,false] on entry, [false,true]
					// after an assignment in the first branch, and back to [false,false] here.
					DecrementOutputInitializationStateStack();
					IncrementOutputInitializationStateStack();
					break;
				case SCLNodeType.START_END_REPEAT:
				case SCLNodeType.CONTROL_INDEX:
				case SCLNodeType.CONTROL_INDEXTO_COLON:
				case SCLNodeType.CONTROL_INDEXTO_SEMICOLON:
				case SCLNodeType.FINEIF:
					// Closing a level discards its top, so the state reverts to what it was before
					// the level opened.
					DecrementOutputInitializationStateStack();
					break;
			}
		}

		/// <summary>
		/// GetCurrentOutputInitializationState
		/// </summary>
		private Stack<bool> GetCurrentOutputInitializationState(ref ISymbol currentSymbol)
		{
			Stack<bool> currentItemOutputInitializationState = null;
			// An overlay symbol with no ONr of its own (-1) uses the overlaid member's entry, and
			// the symbol is swapped for that member.
			if (currentSymbol.ParameterInfo.ONr == -1 && currentSymbol.BasicInfo.OverlayedMemberSymbol != null && m_OutputInitializationState.ContainsKey(currentSymbol.BasicInfo.OverlayedMemberSymbol.ParameterInfo.ONr))
			{
				currentItemOutputInitializationState = m_OutputInitializationState[currentSymbol.BasicInfo.OverlayedMemberSymbol.ParameterInfo.ONr];
				currentSymbol = currentSymbol.BasicInfo.OverlayedMemberSymbol;
			}
			else if (IsParentStructuredType(currentSymbol))
			{
				ISymbol parentSymbol = (((ISymbolInternal)currentSymbol).DataSource as IParentSymbolDataSource)?.ParentSymbol;
				if (parentSymbol != null)
				{
					// Walks up while the ancestor's own parent is still structured, stopping at
					// the first ancestor whose parent is not, which is the one looked up as a
					// parameter.
					while (IsParentStructuredType(parentSymbol))
					{
						parentSymbol = (((ISymbolInternal)parentSymbol)?.DataSource as IParentSymbolDataSource)?.ParentSymbol;
					}
					SetCurrentInfoForParentStructType(
						ref currentSymbol, ref currentItemOutputInitializationState, parentSymbol);
				}
			}
			else if (currentSymbol.ParameterInfo.ONr == -1 && 
				(SclTypes.BitAddress).Equals(m_LegacyIdentInfoTypeTranslator.TranslateType(currentSymbol)))
			{
				// A bit address without ONr is traced to its topmost ancestor; despite the names,
				// grandParentSymbol ends as that topmost symbol and parentSymbol as null.
				ISymbol grandParentSymbol = (((ISymbolInternal)currentSymbol).DataSource as IParentSymbolDataSource)?.ParentSymbol;
				ISymbol parentSymbol = (((ISymbolInternal)grandParentSymbol)?.DataSource as IParentSymbolDataSource)?.ParentSymbol;
				while (parentSymbol != null)
				{
					grandParentSymbol = parentSymbol;
					parentSymbol = (((ISymbolInternal)grandParentSymbol).DataSource as IParentSymbolDataSource)?.ParentSymbol;
				}
				if (m_OutputInitializationState.ContainsKey(grandParentSymbol.ParameterInfo.ONr))
				{
					currentItemOutputInitializationState = m_OutputInitializationState[grandParentSymbol.ParameterInfo.ONr];
					currentSymbol = grandParentSymbol;
				}
			}
			else if (m_OutputInitializationState.ContainsKey(currentSymbol.ParameterInfo.ONr))
			{
				currentItemOutputInitializationState = m_OutputInitializationState[currentSymbol.ParameterInfo.ONr];
			}
			return currentItemOutputInitializationState;
		}

		/// <summary>
		/// SetCurrentInfoForParentStructType
		/// </summary>
		private void SetCurrentInfoForParentStructType(ref ISymbol symbol,
			ref Stack<bool> currentItemOutputInitializationState, ISymbol parentSymbol)
		{
			// The ancestor's own entry is preferred; only if it has none and is an overlay with
			// ONr -1 is the overlaid member's entry used.
			if (m_OutputInitializationState.ContainsKey(parentSymbol.ParameterInfo.ONr))
			{
				currentItemOutputInitializationState = m_OutputInitializationState[parentSymbol.ParameterInfo.ONr];
				symbol = parentSymbol;
			}
			else if (parentSymbol.ParameterInfo.ONr == -1 && parentSymbol.BasicInfo.OverlayedMemberSymbol != null && m_OutputInitializationState.ContainsKey(parentSymbol.BasicInfo.OverlayedMemberSymbol.ParameterInfo.ONr))
			{
				currentItemOutputInitializationState = m_OutputInitializationState[parentSymbol.BasicInfo.OverlayedMemberSymbol.ParameterInfo.ONr];
				symbol = parentSymbol.BasicInfo.OverlayedMemberSymbol;
			}
		}

		/// <summary>
		/// IsParentStructuredType
		/// </summary>
		private bool IsParentStructuredType(ISymbol symbol)
		{
			ISymbol parentSymbol = (((ISymbolInternal)symbol).DataSource as IParentSymbolDataSource)?.ParentSymbol;
			if (parentSymbol == null)
				return false;
			// A parent of any listed class, or an IEC timer/counter class, makes the symbol count
			// as a member to resolve through its ancestors.
			ISplType parentSymbolType = m_LegacyIdentInfoTypeTranslator.TranslateType(parentSymbol);
			switch (parentSymbolType.TypeClass)
			{
				case TypeClass.STRUCT:
				case TypeClass.ARRAY:
				case TypeClass.UDT:
				case TypeClass.SCL_SubRange:
				case TypeClass.INT:
				case TypeClass.DINT:
				case TypeClass.DATE_AND_TIME: return true;
			}
			return IsIECTimerCounter(parentSymbolType);
		}
			
		/// <summary>
		///IsAnyTypeCategory 
		/// </summary>
		private bool IsAnyTypeCategory(ISymbol symbol)
		{
			TypeClass typeClass = m_LegacyIdentInfoTypeTranslator.TranslateType(symbol).TypeClass;
			switch (typeClass)
			{
				case TypeClass.ANY:
				case TypeClass.POINTER:
				case TypeClass.POINTER_EXTERN:
				case TypeClass.ANY_EXTERN: return true;
			}
			return false;
		}
		/// <summary>
		/// IncrementOutputInitializationStateStack
		/// </summary>
		private void IncrementOutputInitializationStateStack()
		{
			if (!m_ParserOptions.IsCompileCall && m_ParserOptions.BlockLanguage != m_ParserOptions.IgnoreOn)
			{
				return;
			}
			// Only the stacks change while iterating Keys, not the dictionary itself, so the
			// enumeration stays valid.
			foreach (var key in m_OutputInitializationState.Keys)
			{
				var value = m_OutputInitializationState[key];
				if (value != null && value.Count > 0)
				{
					// Peek copies the current top, so a parameter already assigned stays assigned
					// inside the new level.
					value.Push(value.Peek());
				}
			}
		}
		/// <summary>
		/// DecrementOutputInitializationStateStack
		/// </summary>
		private void DecrementOutputInitializationStateStack()
		{
			if (!m_ParserOptions.IsCompileCall && m_ParserOptions.BlockLanguage != m_ParserOptions.IgnoreOn)
			{
				return;
			}
			foreach (var key in m_OutputInitializationState.Keys)
			{
				var value = m_OutputInitializationState[key];
				if (value != null && value.Count > 0)
				{
					// Stacks with at least one element are popped, so the entry's bottom value is
					// removed once the stack is down to it.
					value.Pop();
				}
			}
		}
		/// <summary>
		/// CheckOutputInitializationStateFor
		/// </summary>
		private void CheckOutputInitializationStateFor(IVisitable visitableNode)
		{
			var forNode = (visitableNode as ISCLNode).FirstChild;
			if (forNode != null && forNode.FirstChild != null)
			{
				// The first EXPRESSIONNODE of the FOR header is skipped by this loop; every later
				// expression node is checked as a read.
				ISCLNode startExprNode = (forNode.FirstChild).GetNextSibOf(SCLNodeType.EXPRESSIONNODE);
				while (startExprNode != null)
				{
					startExprNode = (startExprNode.NextSib).GetNextSibOf(SCLNodeType.EXPRESSIONNODE);
					if (startExprNode != null)
					{
						ISCLNode sclSyn = startExprNode;
						ISCLExpression tebnIdent = startExprNode as ISCLExpression;
						if (UtilityClass.GetInstance.GetPrimdExpressionForNestedStructOrArray(tebnIdent, out sclSyn) && sclSyn != null)
						{
							sclSyn = TreeTraveller.GetInstance.GetIdentNode(sclSyn, 
								m_LegacyIdentInfoTypeTranslator);
							if (sclSyn != null)
							{
								CheckAndWarnForUnInitializedOutputVariable(tebnIdent, sclSyn.Symbol);
							}
						}
					}
				}
				// The first expression is then handled by marking its identifier as assigned, so
				// the control variable counts as initialized.
				SetOrCheckOutputInitializationStateCaseFor(forNode, true);
			}
		}
		/// <summary>
		/// CheckOutputInitializationStateCase
		/// </summary>
		private void CheckOutputInitializationStateCase(IVisitable visitableNode)
		{
			var caseNode = (visitableNode as ISCLNode).FirstChild;
			if (caseNode != null && caseNode.FirstChild != null)
			{
				// Only the first expression of the CASE header, its selector, is checked as a
				// read.
				SetOrCheckOutputInitializationStateCaseFor(caseNode, false);
			}
		}
		/// <summary>
		/// SetOrCheckOutputInitializationStateCaseFor
		/// </summary>
		private void SetOrCheckOutputInitializationStateCaseFor(ISCLNode foldNode, bool isFor)
		{
			// Resolves the identifier of the first expression under the header; isFor chooses
			// between marking it assigned and checking it as a read.
			ISCLNode startExprNode = foldNode.FirstChild.GetNextSibOf(SCLNodeType.EXPRESSIONNODE);
			if (startExprNode != null)
			{
				ISCLNode sclSyn = startExprNode;
				ISCLExpression tebnIdent = startExprNode as ISCLExpression;
				if (UtilityClass.GetInstance.GetPrimdExpressionForNestedStructOrArray(tebnIdent, out sclSyn) && sclSyn != null)
				{
					sclSyn = TreeTraveller.GetInstance.GetIdentNode(sclSyn, m_LegacyIdentInfoTypeTranslator);
					if (sclSyn != null)
					{
						if (isFor)
						{
							InitializedOutputVariable(sclSyn.Symbol);
						}
						else
						{
							CheckAndWarnForUnInitializedOutputVariable(tebnIdent, sclSyn.Symbol);
						}
					}
				}
			}
		}
		/// <summary>
		/// CheckOutputInitializationStateUntil
		/// </summary>
		private void CheckOutputInitializationStateUntil(IVisitable visitableNode)
		{
			ISCLNode repeatNode = visitableNode as ISCLNode;
			if (repeatNode != null)
			{
				// The condition expression is searched from the END_REPEAT or WHILE_LOOP node
				// itself, then checked as a read of any output it names.
				ISCLNode startExprNode = repeatNode.GetNextSibOf(SCLNodeType.EXPRESSIONNODE);
				if (startExprNode != null)
				{
					ISCLNode sclSyn = startExprNode;
					ISCLExpression tebnIdent = startExprNode as ISCLExpression;
					if (UtilityClass.GetInstance.GetPrimdExpressionForNestedStructOrArray(tebnIdent, out sclSyn) && sclSyn != null)
					{
						sclSyn = TreeTraveller.GetInstance.GetIdentNode(sclSyn, 
							m_LegacyIdentInfoTypeTranslator);
						if (sclSyn != null)
						{
							CheckAndWarnForUnInitializedOutputVariable(tebnIdent, sclSyn.Symbol);
						}
					}
				}
			}
		}
	}
}
