using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;


using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    /// <summary>
    /// Semantic checks for calls to EXPD, LN and LOG, plus setting the call's return type where the
    /// common type mechanism does not decide it.
    /// </summary>
    internal sealed class StandardLogarithmicFunctionCall : StandardFunctionCall
    {    
        /// <summary>
        /// Inclusive bounds handed to the range check for EXPD; this pair and the next pair of
        /// constants are named after EXP but only EXPD is checked in this method.
        /// </summary>
        private const long m_ExpMin = -85;
        private const long m_ExpMax = 86;

        private const long m_ExpDMin = -36;
        private const long m_ExpDMax = 37;

        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            bool isSemanticsCompleted = true;
            ISCLIdent subNode = visitableNode as ISCLIdent;
            ISymbol symbol = null;
            //Ident will be checked in GetIdentInfo. Hence error handling for Ident check is not required here
            if (false == GetIdentInfoOfStdSubNode(semanticManager, subNode, ref symbol))
            {
                return false;
            }
            // Quotes are trimmed and the name upper-cased with the invariant culture, so "expd"
            // and "\"EXPD\"" both match the literal comparisons below.
            string name = symbol.BasicInfo.DisplayName.Trim('"').ToUpper(CultureInfo.InvariantCulture);
            // The comparisons below read parameterList[0] without a count check, so these calls
            // are expected to carry at least one parameter by this point.
            if (name.Equals("EXPD"))
            {
                //Get parameter List
                List<ISCLNode> parameterList = GetParametersList(subNode);
                //report error if the parameter is a constant and its value is not within the range
                if (false == IsParameterValueWithinRange(semanticManager, parameterList[0], m_ExpDMin, m_ExpDMax))
                {
                    // Returning here skips setting the return type, so a call with an out-of-range
                    // constant is left without one.
                    return false;
                }
            }
            else if ((name.Equals("LN")) || (name.Equals("LOG")))
            {
                //Get parameter List
                List<ISCLNode> parameterList = GetParametersList(subNode);
                //report error if the parameter is a constant and its value is -ve
                if (true == IsParameterValueNegative(semanticManager, parameterList[0]))
                {
                    // Only a constant argument can be judged here; a variable argument passes and
                    // is left to run time.
                    return false;
                }
            }

            //Do not set the return type if it is to be calculated using common type mechanism
            if (false == IsFunctionReturnTypeToBeSetUsingCommonTypeCalculation())
            {
                // The return type is set only when the common type calculation does not apply,
                // otherwise that mechanism assigns it later.
                isSemanticsCompleted = StandardFunctionCallUtil.GetInstance.SetReturnType(semanticManager, subNode);
            }

            return isSemanticsCompleted;
        }
    }
}
