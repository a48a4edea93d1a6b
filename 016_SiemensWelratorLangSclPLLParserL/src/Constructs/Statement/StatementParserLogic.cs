using System;
using System.Diagnostics;
using System.Collections.Generic;

using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using SCLTree = Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Variable;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement {
    #region class StatementContinue

    /// <summary>
    ///    Semantic Handling of Continue StatementBase
    /// </summary>
    /// <remarks>
    ///    The grammar object contains the right Storage for this node. </para>
    /// </remarks>
    internal class StatementContinue : StatementBase {

        /// <summary>
        /// Semantic checks for Continue StatementBase </summary>
        /// «param name="semanticManager"»object which contains ErrorHandler instance«/param»
        /// «param name="node"»node under consideration«/param»
        /// «returns»If semantics are ok, returns true In error case, false«/returns»
        /// <remarks> finally datatypes for each valid node is found</remarks>
        public override bool DoSemantics(
            ISemanticManager semanticManager, SCLTree.IVisitable visitableNode
        ) {
            if (semanticManager == null) {
                throw new ArgumentNullException("semanticManager");
            }

            ISCLNode node = visitableNode as ISCLNode;
            if (!(visitableNode is ISCLBaseNode)) {
                semanticManager.ErrorHandler.ReportSemanticError(
                        Siemens.Welrator.PlcLanguages.SclPLL.MessageId.CompilerConsistencyError, node);
                return false;
            }
            return true;
        }
    }
    #endregion  // class StatementContinue

    #region class StatementExit

    /// <summary>
    ///    Semantic Handling of Exit StatementBase
    /// </summary>
    /// <remarks>
    ///    The grammar object contains the right Storage for this node. </para>
    /// </remarks>
    internal class StatementExit : StatementBase {

        /// <summary>
        /// Semantic checks for Exit StatementBase </summary>
        /// «param name="semanticManager"»object which contains ErrorHandler instance«/param»
        /// «param name="node"»node under consideration«/param»
        /// «returns»If semantics are ok, returns true In error case, false«/returns»
        /// <remarks> finally datatypes for each valid node is found</remarks>
        public override bool DoSemantics(
            ISemanticManager semanticManager, SCLTree.IVisitable visitableNode
        ) {
            if (semanticManager == null) {
                throw new ArgumentNullException("semanticManager");
            }

            ISCLNode node = visitableNode as ISCLNode;
            if (!(visitableNode is ISCLBaseNode)) {
                semanticManager.ErrorHandler.ReportSemanticError(
                        Siemens.Welrator.PlcLanguages.SclPLL.MessageId.CompilerConsistencyError, node);
                return false;
            }
            return true;
        }
    }
    #endregion  // class StatementExit

    #region class StatementFor

    /// <summary>
    ///    Semantic Handling of For StatementBase
    /// </summary>
    /// <example>
    ///    <para>Perform the following check:</para>
    ///    <code>
    ///        FOR x := 9 TO (15 STEP 2) DO and 
    ///        FOR x := 9 TO 15 DO
    ///        BY {new SclSpecificType(DataType.Int)} x := 9;  typenode should be int in switch, signed case
    ///        TO {new SclSpecificType(DataType.Int)} (15 STEP 2); typenode should be int in switch, signed case
    ///        or
    ///        TO {SCLSImpleType)BOOL} TRUE
    /// 
    ///    </code>
    /// </example>
    /// <remarks>
    ///    The grammar object contains the right Storage for this node. </para>
    /// </remarks>
    internal sealed class StatementFor : StatementBase {
        #region Public Methods

        /// <summary>
        /// Semantic checks for For StatementBase </summary>
        /// «param name="semanticManager"»object which contains ErrorHandler instance«/param»
        /// «param name="node"»node under consideration«/param»
        /// «returns»If semantics are ok, returns true In error case, false«/returns»
        /// <remarks> finally datatypes for each valid node is found</remarks>
        public override bool DoSemantics(
            ISemanticManager semanticManager, SCLTree.IVisitable visitableNode
        ) {
            if (semanticManager == null) {
                throw new ArgumentNullException("semanticManager");
            }
            ISCLNode node = visitableNode as ISCLNode;
            ISCLBaseNode forStm = visitableNode as ISCLBaseNode;
            if (forStm == null || forStm.FirstChild == null) {
                semanticManager.ErrorHandler.ReportSemanticError(
                        Siemens.Welrator.PlcLanguages.SclPLL.MessageId.CompilerConsistencyError, node);
                return false;
            }

            // A header already recorded as erroneous has been reported, so the check stops without
            // adding a second message.
            if (semanticManager.ErrorNodesList.Contains(forStm.FirstChild)) {
                return false;
            }

            if (forStm.FirstChild.FirstChild == null) {
                return false;
            }
            // Get Assignment expression node
            ISCLExpression controlVariableExpression = null;
            // The control variable is the first statement-expression node after the FOR header's
            // first child; the remaining ones are the bound and step expressions walked in
            // IsValidForStmtExpressions.
            controlVariableExpression = (ISCLExpression)TreeTraveller.GetInstance.GetNextSiblingOf(forStm.FirstChild.FirstChild, SCLNodeType.CLNU_XSTMT);

            // A missing control variable, one already in the error list, or one with no syntax
            // info ends the check silently, since any error was reported earlier.
            if (controlVariableExpression == null || semanticManager.ErrorNodesList.Contains(controlVariableExpression)
                ||
                controlVariableExpression.SI == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.NOSI
            ) {
                return false;
            }

            //Check for valid control variable
            SclTypeNode typeNode = new SclTypeNode();
            if (!IsValidControlVariable(controlVariableExpression, semanticManager, ref typeNode)) {
                return false;
            }

            // These two lists run in parallel: entry n of the value list is the constant text of
            // entry n of the expression list, or an empty string when that expression is not
            // constant. Three slots cover the start, end and step expressions.
            List<string> constantExpressionValueCollection = new List<string>(3);
            List<ISCLExpression> conditionalExpressionCollection = new List<ISCLExpression>(3);

            // Iterate through for itself & get type of all operands and check their consistency
            if (!IsValidForStmtExpressions(semanticManager, controlVariableExpression, constantExpressionValueCollection, conditionalExpressionCollection, typeNode)) {
                return false;
            }

            //Post Process For Expressions
            if (!PostProcessForExpressions(semanticManager,
                                           constantExpressionValueCollection,
                                           conditionalExpressionCollection,
                                           controlVariableExpression.SplType.TypeClass, typeNode)) {
                return false;
            }

            //For expressions are allowed to have pragmas followed by a label definiton in the same line
            ISCLNode labelDefNode = TreeTraveller.GetInstance.GetNextSiblingOf(controlVariableExpression.NextSib, SCLNodeType.CLPU_LPRAGPLUS);
            return StatementUtil.GetInstance.IsValidPragmaAndLabelDefinitonInStatements(semanticManager, labelDefNode);
        }

        /// <summary>
        /// Checks for valid control variable semantics </summary>
        /// «param name="controlVariableExpression"»Control variable node«/param»
        /// «param name="semanticManager"»Semantic manager instance«/param»
        /// «param name="typeNode"»Ref type node«/param»
        /// «returns»true if for's control variable is valid, false otherwise«/returns»

        private bool IsValidControlVariable(ISCLExpression controlVariableExpression, ISemanticManager semanticManager,
            ref SclTypeNode typeNode) {
            // An undefined type or a dereference on the control variable means it cannot serve as
            // a loop counter; both report the same error.
            if (UtilityClass.GetInstance.IsUndefType(controlVariableExpression.SplType) || UtilityClass.GetInstance.CheckIfDerefNodeIsPresent(controlVariableExpression, controlVariableExpression.NextSib)) {
                semanticManager.ErrorHandler.ReportSemanticError(
                            Siemens.Welrator.PlcLanguages.SclPLL.MessageId.ForLoopControlVariableExpected,
                            controlVariableExpression);
                return false;
            }

            ISCLIdent identNode =
                TreeTraveller.GetInstance.GetIdentNode(controlVariableExpression, semanticManager.LegacyIdentInfoTypeTranslator) as
                    ISCLIdent;

            if (identNode == null) {
                semanticManager.ErrorHandler.ReportSemanticError(Siemens.Welrator.PlcLanguages.SclPLL.MessageId.ForLoopControlVariableExpected, controlVariableExpression);
                return false;
            }

            Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol symbol = null;
            // No further message is added here when symbol lookup fails.
            if (!SclTreeNodeOperatorBase.TryGetSymbol(semanticManager, identNode, out symbol)) {
                return false;
            }

            // Get control variable type node.
            if (!IsControlVariableCheckForLeftIdentType(semanticManager, controlVariableExpression, semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(symbol))) {
                return false;
            }

            Siemens.Welrator.PlcLanguages.BlockLogic.BlockLogicError errorId;
            // A read-only symbol cannot be assigned by the loop; the error id comes from
            // IsReadOnly itself.
            if (UtilityClass.GetInstance.IsReadOnly(symbol, false, false, out errorId)) {
                semanticManager.ErrorHandler.ReportSemanticError(errorId, controlVariableExpression);
                return false;
            }

            bool isWarning = false;
            string symbolName = symbol.BasicInfo.DisplayName;
            // Writing a block input is an error in some contexts and only a warning in others;
            // after a warning the checks go on.
            if (UtilityClass.GetInstance.IsLvalueSelfBlockInputParamter(semanticManager, symbol, controlVariableExpression, out isWarning)) {
                if (!isWarning) {
                    semanticManager.ErrorHandler.ReportSemanticError(Siemens.Welrator.PlcLanguages.SclPLL.MessageId.NoAccessToInputsInTmpSection, controlVariableExpression);
                    return false;
                } else {
                    semanticManager.ErrorHandler.ReportSemanticWarning(Siemens.Welrator.PlcLanguages.SclPLL.MessageId.BlockInputParameterInconsistentlyAccessed, controlVariableExpression, symbolName);
                }
            }

            // Runs after the symbol checks so that typeNode is set only for a variable that may be
            // written.
            if (!GetTypeNode(semanticManager, controlVariableExpression, ref typeNode)) {
                return false;
            }

            // Both address-identifier modes must accept the control variable; memberName from the
            // failing call is quoted in the message.
            return IsControlVariableForAddressIdentifier(semanticManager, controlVariableExpression);
        }

        /// <summary>
        /// Checks for left ident type conditions for control variable </summary>
        /// «param name="semanticManager"»Semantic manager instance«/param»
        /// «param name="controlVariableExpression"»Conrol variable node«/param»
        /// «param name="leftType"»Left ident type«/param»
        /// «returns»true if left ident type conditions are valid, false otherwise«/returns»

        private bool IsControlVariableCheckForLeftIdentType(ISemanticManager semanticManager, ISCLExpression controlVariableExpression,
            Siemens.Welrator.Lang.API.TypeSystem.ISplType leftType) {
            // Undef or Void types and built-in function types mark a name that is not a variable.
            if (leftType.TypeClass == Siemens.Welrator.Lang.API.TypeSystem.TypeClass.Undef ||
                    leftType.TypeClass == Siemens.Welrator.Lang.API.TypeSystem.TypeClass.Void ||
                    leftType.Equals(Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.SclTypes.BuildInFunction) ||
                    leftType.Equals(Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.SclTypes.BuildInDirectFunction)) {
                semanticManager.ErrorHandler.ReportSemanticError(
                            Siemens.Welrator.PlcLanguages.SclPLL.MessageId.ForLoopControlVariableExpected,
                            controlVariableExpression);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks if given control variable is address identifier </summary>
        /// «param name="semanticManager"»Semantic manager instance«/param»
        /// «param name="controlVariableExpression"»Control variable in for loop«/param»
        /// «returns»true if it is address identifier false otherwise«/returns»

        private bool IsControlVariableForAddressIdentifier(ISemanticManager semanticManager, ISCLExpression controlVariableExpression) {
            string memberName;
            if (!VariableUtil.GetInstance.IsAddressIdentifierValid(semanticManager, controlVariableExpression, true, out memberName) ||
                    !VariableUtil.GetInstance.IsAddressIdentifierValid(semanticManager, controlVariableExpression, false, out memberName)) {
                semanticManager.ErrorHandler.ReportSemanticError(Siemens.Welrator.PlcLanguages.SclPLL.MessageId.ControlVariableNotAllowed,
                        controlVariableExpression, memberName);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gets Type Node of a given node and checks for integer condition
        /// </summary>
        /// «param name="semanticManager"»Instance of semantic manager containing parser type system and error handler«/param»
        /// «param name="controlVariableExpression"»Node for which type node should be extracted«/param»
        /// «returns»true if type node is of integer category, false otherwise«/returns»

        private static bool GetTypeNode(ISemanticManager semanticManager, ISCLExpression controlVariableExpression, ref SclTypeNode typeNode) {
            // The resolved type node has to keep the expression's type class and fall in the
            // AnyInt category, so the counter is always an integer type.
            typeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(controlVariableExpression.SplType);
            if ((typeNode.SplType.TypeClass != controlVariableExpression.SplType.TypeClass) || ((typeNode.TypeCategory & TypeCategories.AnyInt) != TypeCategories.AnyInt)) {
                semanticManager.ErrorHandler.ReportSemanticError(
                        Siemens.Welrator.PlcLanguages.SclPLL.MessageId.ForLoopControlVariableExpected,
                        controlVariableExpression);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks for validation of control variable
        /// </summary>
        /// «param name="semanticManager"»Instance of semantic manager which holds error handler«/param»
        /// «param name="controlVariableExpression"»Control variable node«/param»
        /// «param name="constantExpressionValueCollection"»Collection of node values represented in string format«/param»
        /// «param name="conditionalExpressionsCollection"»Collection of valid node represented in string format«/param»
        /// «param name="typeNode"»Expected type node represented in string format«/param»

        private bool IsValidForStmtExpressions(ISemanticManager semanticManager, ISCLExpression controlVariableExpression,
            List<string> constantExpressionValueCollection, List<ISCLExpression> conditionalExpressionsCollection, SclTypeNode typeNode) {
            // Once set to false this stays false, but the loop goes on so that every bound
            // expression gets its own message.
            bool isSanityCheckRequired = true;
            int byCount = 0;

            // Holds the control variable's type node, because typeNode is overwritten with each
            // expression's type node below.
            SclTypeNode controlVarTypeNode = typeNode;

            // Walks every statement-expression sibling after the control variable; byCount tallies
            // them.
            for (ISCLNode conditionalExpression = TreeTraveller.GetInstance.GetNextSiblingOf(controlVariableExpression.NextSib, SCLNodeType.CLNU_XSTMT); conditionalExpression != null; conditionalExpression = TreeTraveller.GetInstance.GetNextSiblingOf(conditionalExpression.NextSib, SCLNodeType.CLNU_XSTMT)) {
                byCount++;
                ISCLExpression expression = conditionalExpression as ISCLExpression;
                if (semanticManager.ErrorNodesList.Contains(expression) ||
                        expression.SI == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.NOSI) {
                    isSanityCheckRequired = false;
                    continue;
                }

                // An untyped bound, such as an integer literal, takes its type from the control
                // variable's type node.
                if (UtilityClass.GetInstance.IsUndefType(expression.SplType)) {
                    if (!SetForExpressionType(semanticManager, ref conditionalExpression,
                                              expression, typeNode)) {
                        isSanityCheckRequired = false;
                        continue;
                    }
                }

                string memberName;
                if (!VariableUtil.GetInstance.IsAddressIdentifierValid(semanticManager, expression, false, out memberName)) {
                    semanticManager.ErrorHandler.ReportSemanticError(Siemens.Welrator.PlcLanguages.SclPLL.MessageId.ControlVariableNotAllowed,
                            expression, memberName);
                    isSanityCheckRequired = false;
                    continue;
                }

                // GetTypeNode reports its own error here, yet isSanityCheckRequired stays
                // unchanged on this path.
                if (!GetTypeNode(semanticManager, expression, ref typeNode)) {
                    continue;
                }

                if (!IsForExprTypeConvertableToControlVarType(semanticManager,
                        ref conditionalExpression, expression.SplType, controlVariableExpression.SplType)) {
                    isSanityCheckRequired = false;
                    continue;
                }

                // The bound has to be in the same category as the counter. For example, a signed
                // counter with an unsigned bound is rejected even when conversion would be
                // allowed.
                if (controlVarTypeNode.TypeCategory != typeNode.TypeCategory) {
                    semanticManager.ErrorHandler.ReportSemanticError(
                        Siemens.Welrator.PlcLanguages.SclPLL.MessageId.ForLoopControlVariableExpected, expression);
                    isSanityCheckRequired = false;
                    continue;
                }

                // If the expression is Primd expression or constant expression
                CheckForPrimCConstNode(expression,
                                       constantExpressionValueCollection, conditionalExpressionsCollection);
            }

            return isSanityCheckRequired;
        }

        /// <summary>
        /// Sets For expression type to type as retrieved from control variable
        /// </summary>
        /// «param name="semanticManager"»Instance of semantic manager, which contains ErrorHandling object«/param»
        /// «param name="expression"»Expression for which type should be set«/param»
        /// «param name="forExpression"»Expression for which for type should be retrieved«/param»
        /// «param name="typeNode"»Type node from which for types shall be set«/param»
        /// «returns»true if type is set for given expression, false otherwise«/returns»

        private bool SetForExpressionType(ISemanticManager semanticManager, ref ISCLNode expression,
            ISCLExpression forExpression, SclTypeNode typeNode) {
            if (!semanticManager.ParserTypeSystem.SetTypeForConditionalExpressionOfForStatement(semanticManager, typeNode, forExpression)) {
                semanticManager.ErrorHandler.ReportSemanticError(
                            Siemens.Welrator.PlcLanguages.SclPLL.MessageId.ForLoopControlVariableExpected, expression);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks if the for expression type is convertible to control variable type
        /// </summary>
        /// «param name="semanticManager"»Semantic manager instance which contains Error Handling infrastructrue«/param»
        /// «param name="expression"»Expression to be verified for convertibility«/param»
        /// «param name="forExprType"»Expression's type «/param»
        /// «param name="controlVarType"»Contro variable type«/param»
        /// «returns»true if for expression type is convertible to control variable type, false otherwise«/returns»

        private bool IsForExprTypeConvertableToControlVarType(ISemanticManager semanticManager, ref ISCLNode expression,
            Siemens.Welrator.Lang.API.TypeSystem.ISplType forExprType, Siemens.Welrator.Lang.API.TypeSystem.ISplType controlVarType) {
            bool returnValue = true;
            SclTypeNode forExprTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode((expression as ISCLExpression).SplType);

            // The error is raised only when the expression has a specified or real-category type,
            // differs from the counter type, and cannot be converted implicitly as in a statement
            // assignment.
            if (Assignment.IsSpecifiedOrRealCategory(expression as ISCLExpression, forExprTypeNode) && !controlVarType.Equals(forExprType) &&
                    !semanticManager.ParserTypeSystem.IsImplicitTypeConversionPossibleForAssignmentOperation(controlVarType,
                        ((Siemens.Welrator.Lang.API.TypeSystem.ISplCommonTypes)Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem.LegacyCommonTypesSupport.CommonTypes).Undef,
                        forExprType, ((Siemens.Welrator.Lang.API.TypeSystem.ISplCommonTypes)Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem.LegacyCommonTypesSupport.CommonTypes).Undef, ((Siemens.Welrator.Lang.API.TypeSystem.ISplCommonTypes)Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem.LegacyCommonTypesSupport.CommonTypes).Undef,
                        AssignmentType.StatementAssignment, semanticManager.ParserOptions.CurrentTypeConversionMode, false)) {
                semanticManager.ErrorHandler.ReportSemanticError(Siemens.Welrator.PlcLanguages.SclPLL.MessageId.ForLoopControlVariableExpected,
                            expression);
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Checks For Prim c expression
        /// </summary>
        /// «param name="forExpression"»For which primc exprssion shall be check for«/param»
        /// «param name="constantExpressionValueCollection"»Calculated constant string is added to this collection«/param»
        /// «param name="conditionalExpressionsCollection"»Conditional expression is added to this collection«/param»

        private void CheckForPrimCConstNode(ISCLExpression forExpression,
            List<string> constantExpressionValueCollection, List<ISCLExpression> conditionalExpressionsCollection) {
            string evaluateResult = string.Empty;
            uint isBcd = 0;
            uint base_ = 0;
            // A literal constant is read through its PRIMC node; otherwise a symbolic constant is
            // read through its PRIMD node.
            ISCLExpression primc = TreeTraveller.GetInstance.IsExpressionContainsPrimC(forExpression, ref isBcd, ref base_);
            if (primc != null) {
                evaluateResult = TreeTraveller.GetInstance.GetConstValue(primc.FirstChild, ref isBcd, ref base_);
            } else {
                ISCLExpression primdExpr = TreeTraveller.GetInstance.GetPrimdExpression(forExpression);
                if (primdExpr != null && UtilityClass.GetInstance.IsSymbolicConstant((primdExpr.FirstChild as ISCLBaseNode).SI)) {
                    evaluateResult = TreeTraveller.GetInstance.GetConstValue(primdExpr.FirstChild, ref isBcd, ref base_);
                }
            }
            // Both lists are appended on every call, keeping them the same length even when there
            // is no constant value.
            conditionalExpressionsCollection.Add(forExpression);
            constantExpressionValueCollection.Add(evaluateResult);
        }

        /// <summary>
        /// Post processes for expressions - runtime sanity checks and debug information generation
        /// </summary>
        /// <remarks>Warning messages corresponding to run time behavior and 
        /// constant expesssions which can be evaluated are declared here</remarks>
        /// <param name="semanticManager">Instance of semantic manager which holds error handling instance</param>
        /// <param name="constantExpressionValueCollection">collections of constant values, which needs to be checked at run time</param>
        /// <param name="conditionalExpressionsCollection">Collection of expressions, which needs debug information</param>
        /// <param name="controlVarType">control variable type</param>
        /// <returns>true if for expressions runtime sanity checks and debug informations are valid, false otherwise</returns>

        private bool PostProcessForExpressions(
            ISemanticManager semanticManager,
            List<string> constantExpressionValueCollection,
            List<ISCLExpression> conditionalExpressionsCollection,
            Siemens.Welrator.Lang.API.TypeSystem.TypeClass controlVarType,
            SclTypeNode typeNode
            ) {

            StatementForBase forStmt = null;

            // Signed categories are tested first. GetTypeNode has already required AnyInt, and one
            // of these two branches is expected to match.
            if ((typeNode.TypeCategory & TypeCategories.AnySignedInt) == TypeCategories.AnySignedInt) {
                forStmt = new StatementForSigned();
            } else if ((typeNode.TypeCategory & TypeCategories.AnyUnsignedInt) == TypeCategories.AnyUnsignedInt) {
                forStmt = new StatementForUnsigned();
            }

            // The signed or unsigned handler does the runtime checks on the constant values and
            // emits the debug information.
            if (!forStmt.PostProcessForExpressions(semanticManager, constantExpressionValueCollection,
                                 conditionalExpressionsCollection, controlVarType, typeNode)) {
                return false;
            }
            return true;
        }
        #endregion
    }
    #endregion  // class StatementFor

    #region class StatementGoto

    /// <summary>
    ///    Semantic Handling of Goto StatementBase
    /// </summary>
    /// <remarks>
    ///    The grammar object contains the right Storage for this node. </para>
    /// </remarks>
    internal class StatementGoto : StatementBase {

        /// <summary>
        /// Semantic checks for Goto StatementBase </summary>
        /// «param name="semanticManager"»object which contains ErrorHandler instance«/param»
        /// «param name="node"»node under consideration«/param»
        /// «returns»If semantics are OK, returns true In error case, false«/returns»
        /// <remarks> finally datatypes for each valid node is found</remarks>
        public override bool DoSemantics(
            ISemanticManager semanticManager, SCLTree.IVisitable visitableNode
        ) {
            return true;
        }
    }
    #endregion  // class StatementGoto

    #region class StatementIf

    /// <summary>
    ///    Semantic Handling of If StatementBase
    /// </summary>
    /// <example>
    ///    <para>Perform the following check:</para>
    ///    <code>
    ///        IF condition-expression
    ///        THEN sequence-of-statements
    ///        {ELSIF boolean-expression
    ///        THEN sequence-of-statements}
    ///        [ELSE sequence-of-statements]
    ///        END_IF
    /// 
    ///        IF NOT step.
    ///        s_stop OR NOT step.s_ready OR NOT step.s_error THEN step.e_busy := true; END_IF;
    /// 
    ///        IF ("iCaseNo" = 0) THEN
    ///        ELSIF ("iCaseNo" = 1) THEN
    ///        ELSE
    ///        END_IF;
    ///    </code>
    /// </example>
    /// <remarks>
    ///    The grammar object contains the right Storage for this node. </para>
    /// </remarks>

    internal sealed class StatementIf : StatementBase {

        #region Public Methods

        /// <summary>
        /// Semantic checks for If StatementBase </summary>
        /// «param name="semanticManager"»object which contains ErrorHandler instance«/param»
        /// «param name="node"»node under consideration«/param»
        /// «returns»If semantics are OK, returns true In error case, false«/returns»
        public override bool DoSemantics(
            ISemanticManager semanticManager, SCLTree.IVisitable visitableNode
        ) {
            if (semanticManager == null) {
                throw new ArgumentNullException("semanticManager");
            }

            ISCLBaseNode ifStmt = visitableNode as ISCLBaseNode;
            bool isSanityCheckRequired = true;

            // An IF with no header, or one whose header is already in the error list, ends the
            // check without a new message.
            if (ifStmt.FirstChild == null ||
                semanticManager.ErrorNodesList.Contains(ifStmt.FirstChild)) {

                return isSanityCheckRequired = false;
            }

            // Each IF and ELSIF condition is a statement-expression sibling in the header and is
            // checked in turn.
            for (ISCLNode conditionalExpression = TreeTraveller.GetInstance.GetNextSiblingOf(ifStmt.FirstChild.GetChild(0),
                    PlcLanguages.SclPLL.SCLTree.SCLNodeType.CLNU_XSTMT); conditionalExpression != null;
                    conditionalExpression = TreeTraveller.GetInstance.GetNextSiblingOf(conditionalExpression.NextSib,
                        PlcLanguages.SclPLL.SCLTree.SCLNodeType.CLNU_XSTMT)) {

                ISCLExpression expression = conditionalExpression as ISCLExpression;
                if (expression.SI == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.NOSI) {
                    return isSanityCheckRequired = false;
                }
                if (expression == null || semanticManager.ErrorNodesList.Contains(expression)) {
                    return isSanityCheckRequired = false;
                }
                Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISclSpecificType typeRecord = expression.SplType as Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISclSpecificType;
                // A condition counts as untyped either as a generic Undef type or as an SCL type
                // whose data type is Undef; in both cases BOOL is inferred before the type check.
                if ((UtilityClass.GetInstance.IsUndefType(expression.SplType) && typeRecord == null) ||
                   (typeRecord != null && typeRecord.DataType == PlcLanguages.SclPLL.DataType.Undef)) {
                    if (!semanticManager.ParserTypeSystem.SetTypeForConditionalExpression(semanticManager, expression)) {
                        semanticManager.ErrorHandler.ReportSemanticError(Siemens.Welrator.PlcLanguages.SclPLL.MessageId.NodeHasTypeMismatch, expression, "Undef", Siemens.Welrator.Lang.API.TypeSystem.TypeClass.bool_);
                        isSanityCheckRequired = false;
                        continue;
                    }
                }

                //Before type check check for control variable address identifier
                string memberName;
                // Unlike a failed type inference, an address error does not skip the BOOL check on
                // the same condition.
                if (!VariableUtil.GetInstance.IsAddressIdentifierValid(semanticManager, expression, false, out memberName)) {
                    semanticManager.ErrorHandler.ReportSemanticError(Siemens.Welrator.PlcLanguages.SclPLL.MessageId.ControlVariableNotAllowed,
                            expression, memberName);
                    isSanityCheckRequired = false;
                }

                // Every condition must be of BOOL type; its actual type name is quoted in the
                // message.
                if (expression.SplType.TypeClass != Siemens.Welrator.Lang.API.TypeSystem.TypeClass.bool_) {
                    semanticManager.ErrorHandler.ReportSemanticError(Siemens.Welrator.PlcLanguages.SclPLL.MessageId.NodeHasTypeMismatch, expression,
                        expression.SplType.Name, Siemens.Welrator.Lang.API.TypeSystem.TypeClass.bool_);
                    isSanityCheckRequired = false;
                }
            }

            if (isSanityCheckRequired) {
                isSanityCheckRequired = IterateAndCheckForValidCondition(semanticManager, ifStmt);
            }

            return isSanityCheckRequired;
        }

        /// <summary>
        /// Iterates through entire block of if and checks for valid reserved words usage
        /// <remarks>If block/else block shall contains pragmas followed by reserved words</remarks></summary>
        /// «param name="semanticManager"»Semantic manager, which holds error handling instance«/param»
        /// «param name="ifStmt"»If statement node«/param»
        /// «returns»true if pragma and reserved words usages are valid, false otherwise«/returns»
        private bool IterateAndCheckForValidCondition(ISemanticManager semanticManager, ISCLBaseNode ifStmt) {
            bool isSanityCheckRequired = true;
            ISCLNode lPragPlusNode = TreeTraveller.GetInstance.GetNextSiblingOf(ifStmt.FirstChild.GetChild(0), PlcLanguages.SclPLL.SCLTree.SCLNodeType.CLPU_LPRAGPLUS);
            while (lPragPlusNode != null) {
                isSanityCheckRequired = StatementUtil.GetInstance.IsValidPragmaAndLabelDefinitonInStatements(semanticManager, lPragPlusNode);

                if (lPragPlusNode.NextSib != null) {
                    lPragPlusNode = TreeTraveller.GetInstance.GetNextSiblingOf(lPragPlusNode.NextSib, PlcLanguages.SclPLL.SCLTree.SCLNodeType.CLPU_LPRAGPLUS);
                } else {
                    lPragPlusNode = null;
                }
            }
            return isSanityCheckRequired;
        }

        #endregion
    }
    #endregion  // class StatementIf

    #region class StatementLabel

    /// <summary>
    ///    Semantic Handling of Label StatementBase
    /// </summary>
    /// <example>
    ///    <para>Perform the following check:</para>
    ///    <code>
    ///        label:
    ///    </code>
    /// </example>
    /// <remarks>
    ///    The grammar object contains the right Storage for this node. </para>
    /// </remarks>

    internal class StatementLabel : StatementBase {

        #region Public Methods

        /// <summary>
        /// Semantic checks for Label StatementBase </summary>
        /// «param name="semanticManager"»object which contains ErrorHandler instance«/param»
        /// «param name="node"»node under consideration«/param»
        /// «returns»If semantics are OK, returns true In error case, false«/returns»
        /// <remarks> finally datatypes for each valid node is found</remarks>
        public override bool DoSemantics(
            ISemanticManager semanticManager, SCLTree.IVisitable visitableNode
        ) {
            if (semanticManager == null) {
                throw new ArgumentNullException("semanticManager");
            }

            ISCLNode node = visitableNode as ISCLNode;

            // A label node must be an identifier, and it is valid only when its symbol can be
            // resolved.
            ISCLIdent ident = visitableNode as ISCLIdent;
            if (ident == null) {
                semanticManager.ErrorHandler.ReportSemanticError(
                        Siemens.Welrator.PlcLanguages.SclPLL.MessageId.CompilerConsistencyError, node);
                return false;
            }
            Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol labelSymbol;
            return SclTreeNodeOperatorBase.TryGetSymbol(semanticManager, ident, out labelSymbol);
        }

        #endregion
    }
    #endregion  // class StatementLabel

    #region class StatementRepeat

    /// <summary>
    ///    Semantic Handling of Repeat StatementBase
    /// </summary>
    /// <example>
    ///    <para>Perform the following check:</para>
    ///    <code>
    ///      REPEAT   statements   UNTIL condition-expression end_repeat
    /// 
    ///       // doesn't belong to this instruction.
    ///       REPEAT
    ///        result := base ** exponent
    ///       UNTIL FALSE
    ///       END_REPEAT
    ///    </code>
    /// </example>
    /// <remarks>
    ///    The grammar object contains the right Storage for this node. </para>
    /// </remarks>
    internal class StatementRepeat : StatementBase {
        #region Public Methods

        /// <summary>
        /// Constant-value text that marks an UNTIL condition leading to an endless loop.
        /// </summary>
        private const string m_ConditionalExpressionValueLeadsToInfinteLoop = "1";
        /// <summary>
        /// Semantic checks for Repeat StatementBase </summary>
        /// «param name="semanticManager"»object which contains ErrorHandler instance«/param»
        /// «param name="node"»node under consideration«/param»
        /// «returns»If semantics are OK, returns true In error case, false«/returns»
        /// <remarks> finally datatypes for each valid node is found</remarks>
        public override bool DoSemantics(
            ISemanticManager semanticManager, SCLTree.IVisitable visitableNode
        ) {
            if (semanticManager == null) {
                throw new ArgumentNullException("semanticManager");
            }

            ISCLBaseNode repeatStmt = visitableNode as ISCLBaseNode;
            ISCLExpression conditionalExpression = null;
            // The UNTIL condition is taken from the first statement-expression sibling in the
            // header.
            if (repeatStmt.FirstChild != null) {
                conditionalExpression = (ISCLExpression)TreeTraveller.GetInstance.GetNextSiblingOf
                    (repeatStmt.FirstChild.GetChild(0), SCLNodeType.CLNU_XSTMT);
            }


            if (conditionalExpression == null ||
                repeatStmt.FirstChild == null ||
                semanticManager.ErrorNodesList.Contains(repeatStmt.FirstChild) ||
                semanticManager.ErrorNodesList.Contains(conditionalExpression)) {

                return false;
            }

            if (!DoSemanticsForStatementRepeatAndWhile(semanticManager, conditionalExpression)) {
                return false;
            }

            ISCLNode labelDefPoint = TreeTraveller.GetInstance.GetPreviousSiblingOf(conditionalExpression, SCLNodeType.CLPU_LPRAGPLUS);
            return StatementUtil.GetInstance.IsValidPragmaAndLabelDefinitonInStatements(semanticManager, labelDefPoint);
        }

        #endregion
    }
    #endregion  // class StatementRepeat

    #region class StatementReturn

    /// <summary>
    ///    Semantic Handling of Return StatementBase
    /// </summary>
    /// <remarks>
    ///    The grammar object contains the right Storage for this node. </para>
    /// </remarks>
    internal class StatementReturn : StatementBase {

        /// <summary>
        /// Semantic checks for Return StatementBase </summary>
        /// «param name="semanticManager"»object which contains ErrorHandler instance«/param»
        /// «param name="node"»node under consideration«/param»
        /// «returns»If semantics are OK, returns true In error case, false«/returns»
        public override bool DoSemantics(
            ISemanticManager semanticManager, SCLTree.IVisitable visitableNode
        ) {
            return true;
        }
    }
    #endregion  // class StatementReturn

    #region class StatementWhile

    /// <summary>
    ///    Semantic Handling of While StatementBase
    /// </summary>
    /// <example>
    ///    <para>Perform the following check:</para>
    ///    <code>
    ///      WHILE (i>4)
    ///        DO     statements  end_while
    /// 
    ///       // no boolan expression
    ///       WHILE
    ///        result := base ** exponent
    ///       DO
    ///       END_WHILE
    ///    </code>
    /// </example>
    /// <remarks>
    ///    The grammar object contains the right Storage for this node. </para>
    /// </remarks>

    internal sealed class StatementWhile : StatementBase {
        #region Public Methods

        /// <summary>
        /// Semantic checks for While StatementBase </summary>
        /// «param name="semanticManager"»object which contains ErrorHandler instance«/param»
        /// «param name="node"»node under consideration«/param»
        /// «returns»If semantics are OK, returns true In error case, false«/returns»
        /// <remarks> finally datatypes for each valid node is found</remarks>
        public override bool DoSemantics(
            ISemanticManager semanticManager, SCLTree.IVisitable visitableNode
        ) {
            if (semanticManager == null) {
                throw new ArgumentNullException("semanticManager");
            }

            ISCLBaseNode whileStmt = visitableNode as ISCLBaseNode;
            ISCLExpression conditionalExpression = null;
            // The WHILE condition is taken from the first statement-expression sibling in the
            // header.
            if (whileStmt.FirstChild != null) {
                conditionalExpression = (ISCLExpression)TreeTraveller.GetInstance.GetNextSiblingOf
                    (whileStmt.FirstChild.GetChild(0), SCLNodeType.CLNU_XSTMT);
            }

            if (conditionalExpression == null ||
                whileStmt.FirstChild == null ||
                semanticManager.ErrorNodesList.Contains(whileStmt.FirstChild) ||
                semanticManager.ErrorNodesList.Contains(conditionalExpression) ||
                conditionalExpression.SI == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.NOSI) {
                return false;
            }

            if (!DoSemanticsForStatementRepeatAndWhile(semanticManager, conditionalExpression)) {
                return false;
            }

            if (conditionalExpression.SI == PlcLanguages.SclPLL.SCL_SYNTAXINFOTYPE.PRIMC) {
                ISCLExpression primcExpression = TreeTraveller.GetInstance.GetPrimcExpression(conditionalExpression);
                if (primcExpression != null) {
                    conditionalExpression = primcExpression;
                }
            }

            ISCLNode labelDefPoint = TreeTraveller.GetInstance.GetNextSiblingOf(conditionalExpression, SCLNodeType.CLPU_LPRAGPLUS);
            return StatementUtil.GetInstance.IsValidPragmaAndLabelDefinitonInStatements(semanticManager, labelDefPoint);
        }
        #endregion
    }
    #endregion  // class StatementWhile
}
