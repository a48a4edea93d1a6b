/*
 * Validates a call to a standard timer block by walking its actual parameters and recording which
 * formal parameters were supplied. DoSemantics resolves the ident's symbol, takes the SICLPARAS
 * sibling of the ident, and visits each SICLPARA node under it, skipping invisible ones. For each
 * visible parameter it unwraps a primary expression, rejects invalid SICLPARAI expressions,
 * updates the presence flags and the expected type from the parameter's ONr, and range-checks
 * constants whose own type is still undefined. After the loop, the flags drive two final checks: S
 * and TV must be given together or not at all, and the number parameter must be present. Every
 * error goes to the semantic manager's ErrorHandler and also makes the result false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;


using Siemens.Welrator.Lang.API.TypeSystem;

using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;

using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    internal class StandardTimerFunctionCall : StandardCounterAndTimerFunctionCallBase
    {
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // semanticManager is dereferenced on every error path below, so a null manager is
            // rejected before any tree access.
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }
            // variables to check the TV range
            // flag to indicate identifier which decides the standard FB number
            // flag to indicate identifier in Parameter-TV or Number
            // flag to indicate identifier in Parameter-S or Number
            bool isSemanticSuccess = true;
            // The same node is viewed two ways. baseNode anchors the errors about malformed
            // parameters, and identNode is used for the symbol lookup and for the presence errors
            // after the loop.
            ISCLNode baseNode = visitableNode as ISCLNode;
            ISCLIdent identNode = visitableNode as ISCLIdent;
            // The three presence flags are set by ONr 0, 1 and 2 inside the loop. They only ever
            // change from false to true, and they are read once, after all parameters are visited.
            bool isCounterNumberExist = false;
            bool isParameterSExist = false;
            bool isParameterTVExist = false;
            // Holds only the result of the most recent range check; what matters is already folded
            // into isSemanticSuccess.
            bool isWithInRange = false;
            // Starts as Undef and is replaced for each parameter, first by the translated element
            // type of its symbol and, for ONr 0, by the type from the parameter's valid types.
            ISplType dataType = ((ISplCommonTypes)LegacyCommonTypesSupport.CommonTypes).Undef;
            ISCLConst timeConstantValue = null;

            // Variables required to get the symbol and host node.
            ISymbol identSymbol = null;
            //Ident check not required here because the ident would have been  
            //checked in earlier stages already.
            if (false == SclTreeNodeOperatorBase.TryGetSymbol(semanticManager, identNode, out identSymbol))
            {
                // No error is reported when the symbol cannot be obtained; the call simply fails.
                return false;
            }

            #region To get children list node
            // Get the first child node "List" for subroutine location description.
            ISCLNode firstChildNode = TreeTraveller.GetInstance.GetNextSiblingOf(identNode,
                                                                                 SCLNodeType.SICLPARAS);
            // If first child node does not have sibling node, return false.
            if (null == firstChildNode)
                return false;
            #endregion

            // Get next child node and get the parameters
            for (ISCLNode listChildNode = TreeTraveller.GetInstance.GetNextSiblingOf(firstChildNode.FirstChild,
                                                                            SCLNodeType.SICLPARA);
                                              listChildNode != null;
                                              listChildNode = TreeTraveller.GetInstance.GetNextSiblingOf(listChildNode.NextSib,
                                                                      SCLNodeType.SICLPARA))
            {
                // Reset for each parameter so that a constant found in one parameter is never
                // carried into the checks of a later, non-constant parameter.
                timeConstantValue = null;
                // Get the symbolic parameter
                ISCLSymPa symPaNode = TreeTraveller.GetInstance.GetNextSiblingOf(listChildNode.FirstChild,
                                                                                         SCLNodeType.SICLSYMPA) as ISCLSymPa;
                // If Symbolic parameter is not valid report the error
                if (symPaNode == null)
                {
                    // A parameter without a symbolic-parameter child ends the whole check at once,
                    // so later parameters and the presence checks after the loop never run.
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_5500__ERR__SC_STD_PARAM_NAME_ERR, baseNode);
                    return isSemanticSuccess = false;
                }

                // Checking for Invisible sclparam. Semantics on the invisible sclparams should not be performed.
                if ((symPaNode.Parent as ISCLParam).Visible == true)
                {
                    // Get the Expression Node
                    ISCLExpression sclExpression = TreeTraveller.GetInstance.GetNextSiblingOf(listChildNode.FirstChild,
                                                                                                SCLNodeType.SICL_EXPR) as ISCLExpression;
                    if (sclExpression == null)
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_5500__ERR__SC_STD_PARAM_NAME_ERR, baseNode);
                        return isSemanticSuccess = false;
                    }

                    // Get the Expression Type
                    dataType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(symPaNode.Symbol);

                    // A primary expression is replaced by the inner expression GetPrimcExpression
                    // returns, when there is one, so a constant wrapped in it is still seen as
                    // SICL_CONST below.
                    if (sclExpression.SI == SCL_SYNTAXINFOTYPE.SICL_PRIMC)
                    {
                        // Get the ICLConst node
                        ISCLExpression sclExprPrimc = TreeTraveller.GetInstance.GetPrimcExpression(sclExpression);
                        if (null != sclExprPrimc)
                        {
                            sclExpression = sclExprPrimc;
                        }
                    }
                    // Based on the node id do the checks.
                    if (sclExpression.SI == SCL_SYNTAXINFOTYPE.SICL_CONST)
                    {
                        // Get the Const Node from the expression.
                        timeConstantValue = sclExpression.FirstChild as ISCLConst;
                        // An expression marked as constant whose first child is not an ISCLConst
                        // is treated as a malformed parameter and ends the check.
                        if (timeConstantValue == null)
                        {
                            semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_5500__ERR__SC_STD_PARAM_NAME_ERR, baseNode);
                            return isSemanticSuccess = false;
                        }
                    }

                    // Only SICLPARAI parameters get this check. A failure marks the result false
                    // but does not stop the loop, so the remaining parameters are still examined
                    // and their errors reported.
                    if (listChildNode.SI == SCL_SYNTAXINFOTYPE.SICLPARAI &&
                        !Assignment.IsValidIdentExpression(sclExpression, semanticManager.LegacyIdentInfoTypeTranslator))
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_1102__ERR__COMPOUND_TYPE_NOT_ALLOWED, sclExpression);
                        isSemanticSuccess = false;
                    }

                    // Checks to perform in case the described sclparam is "Counter number"
                    // Checks to perform in case the described sclparam is "Parameter-TV"
                    ChecksForCounterNumberExistParameterSParameterTVExist(semanticManager, ref isSemanticSuccess, ref isParameterTVExist, ref isParameterSExist, ref isCounterNumberExist, ref dataType, timeConstantValue, symPaNode, sclExpression);
                    //Checks to perform on SCLExpression type
                    CheckAndVerifyRangeForSCLExpressionType(semanticManager, ref isSemanticSuccess, ref isWithInRange, dataType, timeConstantValue, sclExpression);
                }
            }
            //Checks for Parameter S and Parameter TV existence
            isSemanticSuccess = ReportErrorCheckParameterSExistAndCounterNumberExist(semanticManager, isSemanticSuccess, identNode,
                                                            isParameterTVExist, isParameterSExist, isCounterNumberExist);
            return isSemanticSuccess;
        }

        /// <summary>
        /// Runs VerifyRange only for a constant whose own type is still undefined, using the type
        /// expected for this parameter. A failure can turn isSemanticSuccess from true to false but
        /// never back.
        /// </summary>
        private void CheckAndVerifyRangeForSCLExpressionType(ISemanticManager semanticManager, ref bool isSemanticSuccess,
            ref bool isWithInRange, ISplType dataType, ISCLConst constNode, ISCLExpression sclExpression)
        {
            // The checks to be performed if the parameter is const. example: 300 or A+2
            if (sclExpression.SI == SCL_SYNTAXINFOTYPE.SICL_CONST && UtilityClass.GetInstance.IsUndefType(sclExpression.SplType))
            {
                isWithInRange = this.VerifyRange(semanticManager, constNode, dataType);
                if (isSemanticSuccess == true && isWithInRange == false)
                    isSemanticSuccess = isWithInRange;
            }
        }

        /// <summary>
        /// Maps the symbolic parameter's ONr to its role: 0 is the number, 1 is S, 2 is TV, and any
        /// other value changes nothing. Because dataType is passed by ref and this runs before
        /// CheckAndVerifyRangeForSCLExpressionType, the ONr 0 case changes the type that
        /// parameter's range check uses.
        /// </summary>
        private void ChecksForCounterNumberExistParameterSParameterTVExist(ISemanticManager semanticManager, ref bool isSemanticSuccess,
            ref bool isParameterTVExist, ref bool isParameterSExist, ref bool isCounterNumberExist, ref ISplType dataType, ISCLConst constNode,
            ISCLSymPa symPaNode, ISCLExpression sclExpression)
        {
            switch (symPaNode.ONr)
            {
                // Counter number
                case 0:
                    isCounterNumberExist = true;
                    // For the number parameter, the expected type comes from the formal
                    // parameter's valid types through GetDataTypeForMandatoryParameter, replacing
                    // the element type translated earlier in the loop.
                    dataType = semanticManager.LegacyIdentInfoTypeTranslator.GetSplTypefromTypeClass
                                                (GetDataTypeForMandatoryParameter(symPaNode.Symbol.ParameterInfo.ValidTypes));
                    break;

                // Parameter S
                case 1:
                    isParameterSExist = true;
                    break;

                // Parameter TV
                case 2:
                    isParameterTVExist = true;
                    // TV is value-checked only when it is given as a constant; a TV given as any
                    // other expression is not range-checked here.
                    if (sclExpression.SI == SCL_SYNTAXINFOTYPE.SICL_CONST)
                        isSemanticSuccess = CheckConstantNodeIdentInfoAndValidateTVParameter(semanticManager, isSemanticSuccess, constNode, sclExpression);
                    break;
            }
        }

        /// <summary>
        /// The two checks are independent, so one call can get both errors. For example, S supplied
        /// without TV and with no number reports STX_5522 and then STX_5519.
        /// </summary>
        private bool ReportErrorCheckParameterSExistAndCounterNumberExist(ISemanticManager semanticManager, bool isSemanticSuccess, ISCLIdent subNode,
                                            bool isParameterTVExist, bool isParameterSExist, bool isCounterNumberExist)
        {
            if (isParameterSExist != isParameterTVExist)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_5522__ERR__SV_ST_COUNTER_ERR_TVANDS, subNode);
                isSemanticSuccess = false;
            }

            if (!isCounterNumberExist)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_5519__ERR__SV_SC_E_NR_MISSING, subNode);
                isSemanticSuccess = false;
            }

            return isSemanticSuccess;
        }

        /// <summary>
        /// Gives the constant a Word-typed symbol if it has none, then checks its value. The
        /// incoming isSemanticSuccess is carried through, so an earlier failure in the same call,
        /// even on another parameter, also skips the TV range check.
        /// </summary>
        private bool CheckConstantNodeIdentInfoAndValidateTVParameter(ISemanticManager semanticManager, bool isSemanticSuccess, ISCLConst constNode, ISCLExpression sclExpression)
        {
            //If symbol is null 
            if (constNode.Symbol == null)
            {
                ISplType[] constTypes = { ((ISplCommonTypes)LegacyCommonTypesSupport.CommonTypes).Word };
                bool isWithinRange = false;
                constNode.Symbol = semanticManager.IdentCacheChecker.GetConstIdentInfo(constNode, constTypes, out isWithinRange, false);

                // A failed lookup and an out-of-range Word value both report STX_6501, and either
                // one prevents the value check below.
                if (constNode.Symbol == null || !isWithinRange)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_6501__ERR__SC_UNSUPPORTED_CONST_TYP, sclExpression, SCLNodeType.SICLSYMPARAM.ToString());
                    isSemanticSuccess = false;
                }
            }
            //Validate TV valid range
            if (isSemanticSuccess == true && !ValidateTVParameter(constNode))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX_6501__ERR__SC_UNSUPPORTED_CONST_TYP, sclExpression, SCLNodeType.SICLSYMPARAM.ToString());
                isSemanticSuccess = false;
            }

            return isSemanticSuccess;
        }

        /// <summary>
        /// Parses the constant's value text as a long using NumberStyles.Any and the invariant
        /// culture. Values from 0 to 9990000 inclusive pass. For example, 9990000 passes, while -1,
        /// 9990001, text that does not parse, or a null value text all fail.
        /// </summary>
        private bool ValidateTVParameter(ISCLConst constNode)
        {
            bool isSemanticSuccess = false;
            if (constNode != null)
            {
                long tvValue = 0;
                string value = constNode.Symbol.ConstantInfo?.ValueText;
                // If Parameter - TV value falls within 0 and 9990000 then it is in valid range
                bool success = long.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out tvValue);
                if (success && tvValue >= 0 && tvValue <= 9990000)
                {
                    isSemanticSuccess = true;
                }
            }
            return isSemanticSuccess;
        }
    }
}
