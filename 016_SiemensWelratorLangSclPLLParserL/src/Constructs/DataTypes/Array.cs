/*
 * Validates whole-array assignments; only a right side typed as data-block based can pass. When
 * both sides are plain variables, their index counts are passed to CompareArrays together with
 * both symbols, so selecting an element on one side changes the comparison. Every failure,
 * including an unresolved call on the right, reports the generic error through ReportError.
 */
using System.CodeDom.Compiler;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionPrimary;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
using Symbol = Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol;


namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    internal class Array : DerivedTypes
    {
        /// <summary>
        /// Function call to validate an assignment of an array
        /// </summary>
        /// <returns>
        /// boolean indicating whether the array assignment is valid
        /// </returns>
        public override bool IsValid()
        {
            bool isValid = false;

            // DerivedTypes rejects a call on the right whose symbol did not resolve; that base
            // does not report, so the error is reported here.
            if (!base.IsValid())
            {
                ReportError();
                return false;
            }
            // DEF00831170 - S7-300 not allowing parameter assignment for entire data block based arrays 
            if (RightTypeNode.SplType.TypeClass == TypeClass.DataBlockBased)
            {
                // A count stays 0 when its side is not a primary variable, so CompareArrays then
                // sees an unindexed side.
                int leftIndices = 0;
                int rightIndices = 0;
                // The left side is counted only when it is an expression node; a left node of
                // another kind keeps 0.
                if (LeftNode.ClassType == SCLNodeType.SCL_SCLEXPRESSION && ((ISCLBaseNode)LeftNode as ISCLExpression).SI == SCL_SYNTAXINFOTYPE.SCL_SYN_PRIMARY_VARIABLE)
                {
                    leftIndices = UtilityClass.GetInstance.GetNumberOfIndexesCount(LeftNode as ISCLExpression);
                }
                if (((ISCLBaseNode)RightExpression).SI == SCL_SYNTAXINFOTYPE.SCL_SYN_PRIMARY_VARIABLE)
                {
                    rightIndices = UtilityClass.GetInstance.GetNumberOfIndexesCount(RightExpression);
                }
                isValid = ExpressionPrimaryUtil.GetInstance.CompareArrays(LeftSymbol, RightSymbol, leftIndices, rightIndices, SemanticManager);

            }
            if (!isValid)
            {
                ReportError();
            }
            return isValid;
        }
    }
}
