using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;


using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    /// <summary>
    /// Semantic checks for trigonometric calls; only ASIN and ACOS have a constant range check.
    /// </summary>
    internal class StandardTrigonometricFunctionCall : StandardFunctionCall
    {
        /// <summary>
        /// ASIN and ACOS are defined only from -1 to 1, so a constant outside, e.g. 2, is an error.
        /// </summary>
        private const long m_Min = -1;
        private const long m_Max = 1;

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
            string name = symbol.BasicInfo.DisplayName.Trim('"').ToUpper(CultureInfo.InvariantCulture);
            //There is a special case of acos and asin
            if ((name.Equals("ASIN")) || (name.Equals("ACOS")))
            {
                //Get parameter List
                System.Collections.Generic.List<ISCLNode> parameterList = GetParametersList(subNode);
                //report error if the parameter is a constant and its value is not within the range
                if (false == IsParameterValueWithinRange(semanticManager, parameterList[0], m_Min, m_Max))
                {
                    // Returning here skips setting the return type for the failed call.
                    return false;
                }
            }
            //Do not set the return type if it is to be calculated using common type mechanism
            if (false == IsFunctionReturnTypeToBeSetUsingCommonTypeCalculation())
            {
                isSemanticsCompleted = StandardFunctionCallUtil.GetInstance.SetReturnType(semanticManager, subNode);
            }
            return isSemanticsCompleted;
        }
    }
}
