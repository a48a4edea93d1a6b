using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using System.Collections.Generic;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.API.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs
{
	/// <summary>
	/// Reference of Class ExpressionBase.
	/// </summary>
	internal class ExpressionBase : SclTreeNodeOperatorBase
	{
		private List<BinaryOperationNode> m_BinaryOperationList;
		private bool m_IsErrorReported;

		/// <summary>
		/// To return the List of BinaryOperation and set the same 
		/// </summary>
		/// <value>
		/// list of BinaryOperationNodes
		/// </value>
		 public List<BinaryOperationNode> BinaryOperationList {
			get {
				return m_BinaryOperationList;
			}
			set {
				m_BinaryOperationList = value;
			}
		}
		/// <summary>
		/// gets and sets the value of IsErrorReported.
		/// </summary>
		/// <value>
		/// to be reurned : m_IsErrorReported
		/// </value>
		protected bool IsErrorReported {
			get {
				return m_IsErrorReported;
			}
			set {
				m_IsErrorReported = value;
			}
		}
		/// <summary>
		/// Function called for semantics checking
		/// </summary>
		/// <param name="semanticManager">ISemanticManager input parameter</param> 
		/// <param name="visitableNode">IVisitable input parameter</param>
		/// <returns>true</returns>
		public override bool DoSemantics(ISemanticManager semanticManager, Siemens.Welrator.PlcLanguages.SclPLL.SCLTree.IVisitable visitableNode)
		{
			return true;
		}
		/// <summary>
		/// Check Type Compatibility for Binary Expression.
		/// </summary>
		/// <param name="operatorNode">operatorNode input parameter</param>
		/// <param name="exprNode">exprNode input parameter</param>
		/// <param name="leftOperand">left operand</param>
		/// <param name="rightOperand">right operand</param>
		/// <param name="semanticManager">The ISemanticManager</param>
		/// <param name="sclSyntaxInfoType">The SclSyntaxInfoType</param>
		/// <returns>true</returns>
		protected virtual bool CheckTypeCompatibilityForBinaryExpression(Siemens.Welrator.PlcLanguages.SclPLL.ISCLNode operatorNode, Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression exprNode, Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression leftOperand, Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression rightOperand, ISemanticManager semanticManager, Siemens.Welrator.PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE sclSyntaxInfoType)
		{
			return true;
		}
		/// <summary>
		/// Indicates whether the m_BinaryOperationList list holds a node
		/// matching both type categories.
		/// </summary>
		/// <param name="leftOperandTypeCategory">The TypeCategories</param> <param name="rightOperandTypeCategory">The TypeCategories</param>
		/// <returns>if a matching node exists or
		/// not.</returns>
		internal bool IsBinaryOperationListNodeExist(TypeCategories leftOperandTypeCategory, TypeCategories rightOperandTypeCategory)
		{
			// BinaryOperationList is never initialised here; it must be assigned before this is
			// called or Exists will throw.
			return BinaryOperationList.Exists((tNode) => {
			                                  	// A node matches when every category bit it requires
			                                  	// is present in the operand's category, so an
			                                  	// operand with more bits than the rule still
			                                  	// matches; the first matching rule in list order
			                                  	// wins.
			                                  	return ((tNode.LeftOperandTypeCategory & leftOperandTypeCategory) == tNode.LeftOperandTypeCategory) && ((tNode.RightOperandTypeCategory & rightOperandTypeCategory) == tNode.RightOperandTypeCategory);
			                                  });
		}
		/// <summary>
		/// Performs the Output Initialization Checks.
		/// </summary>
		/// <param name="leftOperand">The left operand.</param>
		/// <param name="rightOperand">The right operand.</param>
		/// <param name="semanticManager">The semantic manager.</param>
		internal void DoOutputInitializationChecks(Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression leftOperand, Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression rightOperand, ISemanticManager semanticManager)
		{
			// The uninitialised-output warning is only raised during a compile call and only when
			// the block language equals the IgnoreOn option; any other combination skips the check
			// entirely.
			if (!semanticManager.ParserOptions.IsCompileCall) {
				return;
			}
			if (semanticManager.ParserOptions.BlockLanguage != semanticManager.ParserOptions.IgnoreOn) {
				return;
			}
			Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol leftSymbol = null;
			Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol = null;
			// Either symbol may stay null, for example when an operand is neither a constant
			// expression nor resolvable to an ident node; null symbols are simply not checked.
			GetIdentsFromOperands(leftOperand, rightOperand, ref leftSymbol, ref rightSymbol, semanticManager.LegacyIdentInfoTypeTranslator);
			if (leftSymbol != null) {
				semanticManager.OutputInitializationStateChecker.CheckAndWarnForUnInitializedOutputVariable(leftOperand, leftSymbol);
			}
			if (rightSymbol != null) {
				semanticManager.OutputInitializationStateChecker.CheckAndWarnForUnInitializedOutputVariable(rightOperand, rightSymbol);
			}
		}
		/// <summary>
		/// Determines whether [is one any int and other any real type]
		/// </summary>
		/// <param name="leftTypeNode">The left type node.</param>
		/// <param name="rightTypeNode">The right type node.</param>
		/// <returns>
		///   <c>true</c> if one any int and other any real type]; otherwise, <c>false</c>.
		/// </returns>
		protected bool IsOneAnyIntAndOtherAnyRealType(SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
		{
			// Symmetric test: true for INT op REAL and REAL op INT, but false when both sides are
			// in the same category.
			return (((leftTypeNode.TypeCategory & TypeCategories.AnyInt) == TypeCategories.AnyInt) && ((rightTypeNode.TypeCategory & TypeCategories.AnyReal) == TypeCategories.AnyReal)
			        || ((leftTypeNode.TypeCategory & TypeCategories.AnyReal) == TypeCategories.AnyReal) && ((rightTypeNode.TypeCategory & TypeCategories.AnyInt) == TypeCategories.AnyInt));
		}
		/// <summary>
		/// Sets the type for single binary expression operand.
		/// </summary>
		/// <param name="semanticManager">The semantic manager.</param>
		/// <param name="parentExpression">The parent expression.</param>
		/// <param name="knownExpression">The known expression.</param>
		/// <param name="expressionOperand">The expression operand.</param>
		/// <param name="typeOfOperation">Type of the operation.</param>
		/// <returns>The value</returns>
		protected bool SetTypeForSingleBinaryExpressionOperand(ISemanticManager semanticManager, Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression parentExpression, Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression knownExpression, Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression expressionOperand, Operation typeOfOperation)
		{
			// The type system gets the first chance to type the operand; the ident-based fallback
			// below runs only when it declines.
			if (semanticManager.ParserTypeSystem.SetTypeForSingleBinaryExpressionOperand(semanticManager, parentExpression, knownExpression, expressionOperand, typeOfOperation))
				return true;
			uint tmpValue = 0;
			uint parenthesisLevel = 0;
			Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression expOperand = TreeTraveller.GetInstance.GetPrimcExpression(expressionOperand, ref tmpValue, ref parenthesisLevel);
			// Only a primary expression whose syntax info is EXPRESSION can carry a constant
			// ident; anything else cannot be typed here.
			if (expOperand == null || expOperand.SI != Siemens.Welrator.PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.EXPRESSION) {
				return false;
			}
			Siemens.Welrator.PlcLanguages.SclPLL.ISCLNode identNode = expOperand.FirstChild;
			if (identNode == null) {
				return false;
			}
			
			Siemens.Welrator.Lang.API.TypeSystem.ISplType[] splTypes = new Siemens.Welrator.Lang.API.TypeSystem.ISplType[1] { knownExpression.SplType };
			bool isWithinRange = false;
			// The known operand's type is passed as the only candidate so the constant lookup
			// resolves against the other side of the operation.
			Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol symbol = semanticManager.IdentCacheChecker.GetConstIdentInfo(identNode, splTypes, out isWithinRange, false);
			
			// Both a missing symbol and a constant the lookup did not find within range are reported as no
			// valid symbol, and typing stops.
			if (symbol == null || !isWithinRange) {
				semanticManager.ErrorHandler.ReportSemanticError(Siemens.Welrator.PlcLanguages.SclPLL.MessageId.COL30_MSG_NoValidSymbol, identNode);
				return false;
			}
			Siemens.Welrator.Lang.API.TypeSystem.ISplType identType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(symbol);
			// An ANY-typed constant takes the concrete type of the known operand.
			if (identType.TypeClass == LegacyExtendedTypeClass.ANY) {
				identType = knownExpression.SplType;
			}
			Siemens.Welrator.Lang.API.TypeSystem.ISplType derivedType = Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem.LegacyCommonTypesSupport.CommonTypes.Undef;
			Siemens.Welrator.Lang.API.TypeSystem.ISplType dataType = new Siemens.Welrator.Lang.API.TypeSystem.ISplType[1] { knownExpression.SplType }[0];
			// The derived type replaces identType only when the utility decides the parser must
			// change it, using the symbol's default value and the target CPU.
			if (UtilityClass.GetInstance.IsParserHasToChangeTheType(semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(symbol), ref derivedType, dataType, symbol.ParameterInfo?.GetDefaultValue(), semanticManager.ParserOptions.CurrentCpu)) {
				identType = derivedType;
			}
			// The type is pushed onto the constant and its enclosing expressions before the symbol
			// is attached, so later passes see both.
			semanticManager.ParserTypeSystem.SetTypeForChildAndItsParentsOfConstExpression(semanticManager, identType, expOperand, expressionOperand, identNode);
			identNode.Symbol = symbol;
			// If propagation still left the operand undefined, an error is reported and the
			// operation fails.
			if (expOperand.SplType.Equals(semanticManager.CommonTypes.Undef)) {
				semanticManager.ErrorHandler.ReportSemanticError(Siemens.Welrator.PlcLanguages.SclPLL.MessageId.COL30_MSG_UndefTypeOccured, expressionOperand);
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Gets the idents from operands.
		/// </summary>
		/// <param name="leftOperand">The left operand.</param>
		/// <param name="rightOperand">The right operand.</param>
		/// <param name="leftSymbol">The left symbol.</param>
		/// <param name="rightSymbol">The right symbol.</param>
		/// <param name="legacyIdentInfoTypeTranslator">The legacy ident info type translator.</param>
		protected void GetIdentsFromOperands(Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression leftOperand, Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression rightOperand, ref Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol leftSymbol, ref Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
		{
			// For an EXPRESSION operand a symbol is taken only when its primary expression starts
			// with a constant; otherwise the ident node is looked up directly.
			if (leftOperand.SI == Siemens.Welrator.PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.EXPRESSION) {
				var leftexpr = TreeTraveller.GetInstance.GetPrimcExpression(leftOperand);
				if (leftexpr.FirstChild is Siemens.Welrator.PlcLanguages.SclPLL.ISCLConst) {
					leftSymbol = leftexpr.FirstChild.Symbol;
				}
			} else {
				var identNode = TreeTraveller.GetInstance.GetIdentNode(leftOperand, legacyIdentInfoTypeTranslator);
				if (identNode!=null) {
					leftSymbol = identNode.Symbol;
				}
			}
			if (rightOperand.SI == Siemens.Welrator.PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.EXPRESSION) {
				var rightexpr = TreeTraveller.GetInstance.GetPrimcExpression(rightOperand);
				if (rightexpr.FirstChild is Siemens.Welrator.PlcLanguages.SclPLL.ISCLConst) {
					rightSymbol = rightexpr.FirstChild.Symbol;
				}
			} else {
				var identNode = TreeTraveller.GetInstance.GetIdentNode(rightOperand, legacyIdentInfoTypeTranslator);
				if (identNode !=null) {
					rightSymbol = identNode.Symbol;
				}
			}
		}
		
		/// <summary>
		/// Checks the parameter assignment rules.
		/// </summary>
		/// <param name="semanticManager">The semantic manager.</param>
		/// <param name="leftOperand">The left operand.</param>
		/// <param name="rightOperand">The right operand.</param>
		/// <param name="leftSymbol">The left symbol.</param>
		/// <param name="rightSymbol">The right symbol.</param>
		/// <param name="leftTypeNode">The left type node.</param>
		/// <param name="rightTypeNode">The right type node.</param>
		/// <returns>Indicator that validation is successful</returns>
		protected bool CheckParameterAssignmentRules(ISemanticManager semanticManager, Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression leftOperand, Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression rightOperand, Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol leftSymbol, Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
		{

			// Both sides default to valid, so an operand whose type needs no check never fails the
			// result.
			bool isLeftOpValid = true;
			bool isRightOpValid = true;
				// Both sides are always validated, even when the left already failed, so each side
				// can report its own errors.
				if (IsParamAssignmentRulesCheckRequired(leftTypeNode)) {
					isLeftOpValid = ValidateParamAssignmentRules(semanticManager, leftOperand, leftSymbol);
				}
				if (IsParamAssignmentRulesCheckRequired(rightTypeNode)) {
					isRightOpValid = ValidateParamAssignmentRules(semanticManager, rightOperand, rightSymbol);
				}
			return isLeftOpValid && isRightOpValid;
		}
		
		/// <summary>
		/// Validates the parameter assignment rules.
		/// </summary>
		/// <param name="semanticManager">The semantic manager.</param>
		/// <param name="actualParamExpr">The actual parameter expr.</param>
		/// <param name="symbol">The symbol.</param>
		/// <returns>The value.</returns>
		protected bool ValidateParamAssignmentRules(ISemanticManager semanticManager, Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression actualParamExpr, Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol symbol)
		{
			bool isValid = true;
			Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol actualParameterAsSymbol = semanticManager.IdentCacheChecker.GetSelfBlock;
			// Without a self block there is nothing to validate against, so validation fails.
			if (actualParameterAsSymbol == null)
				return false;
			// Only timer, counter or block simple expressions and DIV or MOD operations are
			// subject to the rules; all other operands are valid.
			if (
				(actualParamExpr.SI == Siemens.Welrator.PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.SIMPLE_EXPRESSION
				 && ((actualParamExpr.FirstChild as Siemens.Welrator.PlcLanguages.SclPLL.ISCLBaseNode).SI == Siemens.Welrator.PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.TIMER
				     || (actualParamExpr.FirstChild as Siemens.Welrator.PlcLanguages.SclPLL.ISCLBaseNode).SI == Siemens.Welrator.PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.COUNTER
				     || (actualParamExpr.FirstChild as Siemens.Welrator.PlcLanguages.SclPLL.ISCLBaseNode).SI == Siemens.Welrator.PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.BLOCK))
				|| (actualParamExpr.SI == Siemens.Welrator.PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.DIV_SYM || actualParamExpr.SI == Siemens.Welrator.PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.MOD_SYM)
			) {
				// check for the special case if symbol is not a constant 
				// when operation is if(a div 10)
				if (symbol == null) {
					return true;
				}
				// Constants section symbols are exempt from the parameter assignment rules.
				if (symbol.BasicInfo.Section == Section.Constants) {
					return true;
				}
				ExpressionParamAssignment paramAssignment = new ExpressionParamAssignment();
				// The rules are checked against the data type of the current block and the target
				// CPU.
				isValid = paramAssignment.IsValidParameterAssignment(UtilityClass.GetInstance.SplType2DataType(semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(actualParameterAsSymbol)), symbol, semanticManager.ParserOptions.CurrentCpu);
			}
			return isValid;
		}

		
		/// <summary>
		/// Determines whether [is parameter assignment rules check required] [the specified type node].
		/// </summary>
		/// <param name="typeNode">The type node.</param>
		/// <returns>
		///   <c>true</c> if [is parameter assignment rules check required] [the specified type node]; otherwise, <c>false</c>.
		/// </returns>
		protected bool IsParamAssignmentRulesCheckRequired(SclTypeNode typeNode)
		{
			// Only DT, UDT, STRING, STRUCT and ARRAY operands need the parameter assignment check.
			switch (typeNode.SplType.TypeClass) {
				case TypeClass.DT:
				case TypeClass.UDT:
				case TypeClass.STRING:
				case TypeClass.STRUCT:
				case TypeClass.ARRAY:
					return true;
			}
			return false;
		}
		
		/// <summary>
		/// Determines whether [is left operand or right operand is const or either realOrDT_OrSTRING] [the specified left operand].
		/// </summary>
		/// <param name="leftOperand">The left operand.</param>
		/// <param name="rightOperand">The right operand.</param>
		/// <param name="leftTypeNode">The left type node.</param>
		/// <param name="rightTypeNode">The right type node.</param>
		/// <returns>
		///   <c>true</c> if [is left operand or right operand is const or either realOrDT_OrSTRING] [the specified left operand]; otherwise, <c>false</c>.
		/// </returns>
		protected bool ParentTypeToBeSet(Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression leftOperand, Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression rightOperand, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
		{
			// Two specified constants always set the parent type; otherwise a non-constant real
			// operand on either side, or a date-and-time left operand with a non-constant right
			// one, does.
			if (leftOperand.IsSpecifiedConst & rightOperand.IsSpecifiedConst) {
				return true;
			} else if ((!leftOperand.IsSpecifiedConst) && ((leftTypeNode.TypeCategory & TypeCategories.AnyReal) == TypeCategories.AnyReal) || (!rightOperand.IsSpecifiedConst) && ((rightTypeNode.TypeCategory & TypeCategories.AnyReal) == TypeCategories.AnyReal)
			           || !rightOperand.IsSpecifiedConst && ((leftTypeNode.TypeCategory & TypeCategories.AnyDateAndTime) == TypeCategories.AnyDateAndTime)) {
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Determines whether [is unspecified from real category] [the specified left operand type].
		/// </summary>
		/// <param name="leftOperandType">Type of the left operand.</param>
		/// <param name="rightOperandType">Type of the right operand.</param>
		/// <returns>
		///   <c>true</c> if [is unspecified from real category] [the specified left operand type]; otherwise, <c>false</c>.
		/// </returns>
		protected bool IsUnspecifiedFromRealCategory(ISplType leftOperandType, ISplType rightOperandType)
		{
			return leftOperandType.TypeClass == LegacyExtendedTypeClass.UNSPEC_REAL || leftOperandType.TypeClass == LegacyExtendedTypeClass.UNSPEC_LREAL || rightOperandType.TypeClass == LegacyExtendedTypeClass.UNSPEC_REAL ||
				rightOperandType.TypeClass == LegacyExtendedTypeClass.UNSPEC_LREAL;
		}
		
		/// <summary>
		/// Determines whether [is proceed with semantics] [the specified semantic manager].
		/// </summary>
		/// <param name="semanticManager">The semantic manager.</param>
		/// <param name="leftOperand">The left operand.</param>
		/// <param name="rightOperand">The right operand.</param>
		/// <returns> 
		///   <c>true</c> if [is proceed with semantics] [the specified semantic manager]; otherwise, <c>false</c>.
		/// </returns>
		protected bool IsProceedWithSemantics(ISemanticManager semanticManager, Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression leftOperand, Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression rightOperand)
		{
			var isLeftSpecified = leftOperand.IsSpecifiedConst;
			var isRightSpecified = rightOperand.IsSpecifiedConst;
			
			// Two specified constants proceed without any bool retyping.
			if (isLeftSpecified && isRightSpecified) {
				return true;
			}
			// Bool retyping runs in both directions before deciding, so it also applies when
			// exactly one side is a specified constant.
			CheckForBoolTypeSetting(semanticManager, leftOperand, rightOperand, isLeftSpecified, isRightSpecified);
			if ((isLeftSpecified || isRightSpecified))
				return true;
			// With neither side specified, semantics proceed only when an operand is an
			// unspecified REAL or LREAL.
			return IsUnspecifiedFromRealCategory(leftOperand.SplType, rightOperand.SplType);
		}
		
		/// <summary>
		/// Determines whether [is time with unspecified constants] [the specified left operand].
		/// </summary>
		/// <param name="leftOperand">The left operand.</param>
		/// <param name="rightOperand">The right operand.</param>
		/// <param name="leftTypeNode">The left type node.</param>
		/// <param name="rightTypeNode">The right type node.</param>
		/// <param name="sclSyntaxInfoType">Type of the SCL syntax info.</param>
		/// <returns>
		///   <c>true</c> if [is time with unspecified constants] [the specified left operand]; otherwise, <c>false</c>.
		/// </returns>
		protected bool IsTimeWithUnspecifiedConstants(Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression leftOperand, Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression rightOperand, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode, Siemens.Welrator.PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE sclSyntaxInfoType)
		{
			// Only multiplication, addition, subtraction and division are considered.
			if (sclSyntaxInfoType == Siemens.Welrator.PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.MUL_SYM || sclSyntaxInfoType == Siemens.Welrator.PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.PLUS_SYM || sclSyntaxInfoType == Siemens.Welrator.PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.SUB_SYM || sclSyntaxInfoType == Siemens.Welrator.PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.SLASH_SYM) {
				// True when one side is of time category and the other side is not a specified
				// constant.
				if (((leftTypeNode.TypeCategory & TypeCategories.AnyTime) == TypeCategories.AnyTime && !rightOperand.IsSpecifiedConst) || ((rightTypeNode.TypeCategory & TypeCategories.AnyTime) == TypeCategories.AnyTime && !leftOperand.IsSpecifiedConst)) {
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Gets the binary operation list node for arithmetic operation.
		/// </summary>
		/// <param name="semanticManager">The semantic manager.</param>
		/// <param name="leftTypeNode">The left type node.</param>
		/// <param name="rightTypeNode">The right type node.</param>
		/// <param name="convertableLeftTypeNode">The convertable left type node.</param>
		/// <param name="convertableRightTypeNode">The convertable right type node.</param>
		/// <param name="binaryOperationNode">The binary operation node.</param>
		/// <returns>
		/// true if a matching binary operation node was found
		/// </returns>
		protected virtual bool GetBinaryOperationListNodeForArithmeticOperation(ISemanticManager semanticManager, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode, ref SclTypeNode convertableLeftTypeNode, ref SclTypeNode convertableRightTypeNode, ref BinaryOperationNode binaryOperationNode)
		{
			bool isGettingBinaryOperationNodeForOp = false;
			// The same bit-subset match is used as in IsBinaryOperationListNodeExist, so Find
			// returns the first rule Exists found; the ref outputs are left unchanged when nothing
			// matches.
			if (IsBinaryOperationListNodeExist(leftTypeNode.TypeCategory, rightTypeNode.TypeCategory)) {
				convertableLeftTypeNode = leftTypeNode;
				convertableRightTypeNode = rightTypeNode;
				binaryOperationNode = BinaryOperationList.Find((tNode) => {
				                                               	return ((tNode.LeftOperandTypeCategory & leftTypeNode.TypeCategory) == tNode.LeftOperandTypeCategory) && ((tNode.RightOperandTypeCategory & rightTypeNode.TypeCategory) == tNode.RightOperandTypeCategory);
				                                               });
				isGettingBinaryOperationNodeForOp = true;
			}
			return isGettingBinaryOperationNodeForOp;
		}
		
		/// <summary>
		/// Checks for bool type setting.
		/// </summary>
		/// <param name="semanticManager">The semantic manager.</param>
		/// <param name="leftOperand">The left operand.</param>
		/// <param name="rightOperand">The right operand.</param>
		/// <param name="isLeftSpecified">if set to <c>true</c> [is left specified].</param>
		/// <param name="isRightSpecified">if set to <c>true</c> [is right specified].</param>
		void CheckForBoolTypeSetting(ISemanticManager semanticManager, Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression leftOperand, Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression rightOperand, bool isLeftSpecified, bool isRightSpecified)
		{
			// Called with arguments swapped so each side is checked as the possibly-bool operand
			// against the other.
			ChangeExpressionAndConstantTypeIfRequired(semanticManager, isLeftSpecified, isRightSpecified, leftOperand, rightOperand);
			ChangeExpressionAndConstantTypeIfRequired(semanticManager, isRightSpecified, isLeftSpecified, rightOperand, leftOperand);
		}
		
		/// <summary>
		/// Changes the type of the expression and constant if required.
		/// </summary>
		/// <param name="semanticManager">The semantic manager.</param>
		/// <param name="isLeftSpecified">if set to <c>true</c> [is left specified].</param>
		/// <param name="isRightSpecified">if set to <c>true</c> [is right specified].</param>
		/// <param name="leftOperand">The left operand.</param>
		/// <param name="rightOperand">The right operand.</param>
		void ChangeExpressionAndConstantTypeIfRequired(ISemanticManager semanticManager, bool isLeftSpecified, bool isRightSpecified, Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression leftOperand, Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression rightOperand)
		{
			// Only an unspecified bool operand is retyped: to the other operand's type when that
			// is not bool, or its constants to Bool when the other is a specified bool constant.
			if (!isLeftSpecified) {
				if (leftOperand.SplType.TypeClass == LegacyExtendedTypeClass.BOOL) {
					if (rightOperand.SplType.TypeClass != LegacyExtendedTypeClass.BOOL) {
						(TreeTraveller.GetInstance).IdentifyAllExpressionNodeAndSetType(semanticManager, leftOperand, rightOperand.SplType);
					} else if ((isRightSpecified && rightOperand.SplType.TypeClass == LegacyExtendedTypeClass.BOOL))
						 TreeTraveller.GetInstance.IdentifyAllConstantNodeAndSetType(semanticManager, leftOperand, (Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem.LegacyCommonTypesSupport.CommonTypes.Bool));
				}
			}
		}
		
		protected bool IsOperationInReferenceSection(ISemanticManager semanticManager, Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression leftOperand, Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression rightOperand, SclTypeNode leftTypeNode, SclTypeNode rightTypeNode, out Siemens.Welrator.PlcLanguages.SclPLL.ISCLNode errorNode)
		{
			errorNode = null;
			// This reference-section check applies only to the S7_300 target; other CPUs never
			// report it.
			if(semanticManager.ParserOptions.CurrentCpu == TargetCpu.AS300400) {
				// The left operand is checked first, so when both offend only the left ident
				// becomes the error node.
				if (IsDT_StringOperationInReferenceSection(semanticManager, leftOperand, leftTypeNode, out errorNode))
					return true;
				if (IsDT_StringOperationInReferenceSection(semanticManager, rightOperand, rightTypeNode, out errorNode))
					return true;
			}
			return false;
		}
		
		bool IsDT_StringOperationInReferenceSection(ISemanticManager semanticManager, Siemens.Welrator.PlcLanguages.SclPLL.ISCLExpression expr, SclTypeNode typeNode, out Siemens.Welrator.PlcLanguages.SclPLL.ISCLNode errorNode)
		{
			errorNode = null;
			// Only DT and STRING operands that resolve to a plain ident in an interface section
			// are flagged.
			if(typeNode.SplType?.TypeClass == TypeClass.DT || typeNode.SplType?.TypeClass == TypeClass.STRING) {
				Siemens.Welrator.PlcLanguages.SclPLL.ISCLNode identNode = TreeTraveller.GetInstance.GetIdentNode(expr, semanticManager.LegacyIdentInfoTypeTranslator);
				if(identNode?.ClassType == Siemens.Welrator.PlcLanguages.SclPLL.SCLTree.SCLNodeType.Ident && IsInterfaceSection(semanticManager, identNode.Symbol)) {
					errorNode = identNode;
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Determines whether the specified semantic manager is interface section.
		/// </summary>
		/// <param name="semanticManager">The semantic manager.</param>
		/// <param name="symbol">The symbol.</param>
		/// <returns>
		///   <c>true</c> if the specified semantic manager is interface section; otherwise, <c>false</c>.
		/// </returns>
		bool IsInterfaceSection(ISemanticManager semanticManager, Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol symbol)
		{
			if (semanticManager.ParserOptions.SelfBlockV2 == null) {
				return false;
			}
			// In an OB, inputs, in-outs, outputs and temporaries count as interface section; in
			// any other block only outputs do.
			if (semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(semanticManager.ParserOptions.SelfBlockV2).TypeClass == TypeClass.OB) {
				if (symbol.BasicInfo.Section == Section.InputParameters || symbol.BasicInfo.Section == Section.InOutParameters || symbol.BasicInfo.Section == Section.OutputParameters || symbol.BasicInfo.Section == Section.Temporaries) {
					return true;
				}
			} else if (symbol.BasicInfo.Section == Section.OutputParameters) {
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Checks if is it derived type or not
		/// </summary>
		/// <param name="semanticManager">The ISemanticManager</param> 
		/// <param name="leftSymbol">The Symbol</param> 
		/// <param name="rightSymbol">The Symbol</param> 
		/// <returns>bool</returns>
		protected bool CheckIfOperandsAreDerivedType(ISemanticManager semanticManager, Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol leftSymbol, Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol rightSymbol)
		{
			// Both symbols must be present; with either missing the operands are never treated as
			// derived.
			if (leftSymbol == null || rightSymbol == null) {
				return false;
			}
			return CheckIfSymbolIsDerivedType(semanticManager, leftSymbol) || CheckIfSymbolIsDerivedType(semanticManager, rightSymbol);
		}
		
		/// <summary>
		/// Checks if the type of the symbol is derived from a different base type.
		/// </summary>
		/// <param name="semanticManager">The ISemanticManager</param> 
		/// <param name="symbol">The Symbol</param> 
		/// <returns>bool</returns>
		bool CheckIfSymbolIsDerivedType(ISemanticManager semanticManager, Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol symbol)
		{
			ISplType extendedType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateExtendedType(symbol);
			SclTypeNode typeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(extendedType);
			TypeClass baseTypeClass = typeNode.BaseType.TypeClass;
			// A type counts as derived when its base type is concrete and differs in type class
			// from the type itself; an ANY base is never derived.
			return baseTypeClass != LegacyExtendedTypeClass.ANY && baseTypeClass != typeNode.SplType.TypeClass;
		}
	}
}
