/*
 * Checks a call to a standard variant-related function, chosen by the symbol's display name after
 * surrounding double quotes are trimmed and the name is upper-cased. Once the base class has
 * resolved the symbol, the three GET...OFVARIANTARRAY names, SIZEOFVARIANT and TYPEOFVARIANT each
 * have their return type set through the shared StandardFunctionCallUtil singleton. The three
 * SET...OFVARIANTARRAY names pass with no further check. Any other name, like a failed symbol
 * lookup, yields false, and this class reports no error of its own.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;


using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    internal sealed class StandardVariantTypeFunctionCall : StandardFunctionCall
    {
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            bool isSemanticCompleted = true;
            ISCLIdent subNode = visitableNode as ISCLIdent;
            ISymbol symbol = null;
            //Ident will be checked in GetIdentInfo. Hence error handling for Ident check is not required here
            if (false == base.GetIdentInfoOfStdSubNode(semanticManager, subNode, ref symbol))
            {
                // The lookup result is checked before the name is read, because symbol is still
                // null when the lookup fails.
                return false;
            }
            // Trim removes double quotes only at the ends of the name, so a quoted "SizeOfVariant"
            // becomes SIZEOFVARIANT; the comparisons below also ignore case.
            string functionName = symbol.BasicInfo.DisplayName.Trim('"').ToUpper(CultureInfo.InvariantCulture);
            if (String.Compare(functionName, "GETBYTEOFVARIANTARRAY", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                isSemanticCompleted = DoSemanticsForGetByteOfVariantArrayFunctionCall(semanticManager, subNode);
            }
            else if (String.Compare(functionName, "GETDWORDOFVARIANTARRAY", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                isSemanticCompleted = DoSemanticsForGetDWordOfVariantArrayFunctionCall(semanticManager, subNode);
            }
            else if (String.Compare(functionName, "GETWORDOFVARIANTARRAY", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                isSemanticCompleted = DoSemanticsForGetWordOfVariantArrayFunctionCall(semanticManager, subNode);
            }
            else if (String.Compare(functionName, "SIZEOFVARIANT", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                isSemanticCompleted = DoSemanticsForSizeOfVariantFunctionCall(semanticManager, subNode);
            }
            else if (String.Compare(functionName, "TYPEOFVARIANT", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                isSemanticCompleted = DoSemanticsForGetTypeOfVariantFunctionCall(semanticManager, subNode);
            }
            else if (String.Compare(functionName, "SETBYTEOFVARIANTARRAY", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                // do nothing
            }
            else if (String.Compare(functionName, "SETWORDOFVARIANTARRAY", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                // do nothing
            }
            else if (String.Compare(functionName, "SETDWORDOFVARIANTARRAY", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                // do nothing
            }
            else
            {
                // An unlisted name fails here without an error message from this method.
                isSemanticCompleted = false;
            }
            // The result reflects only the selected branch; the SET names leave it at its initial
            // value of true.
            return isSemanticCompleted;

        }

        /// <summary>
        /// Each of the five helpers makes the same call, so the result of SetReturnType alone
        /// decides whether that function's call passes.
        /// </summary>
        private bool DoSemanticsForGetByteOfVariantArrayFunctionCall(ISemanticManager semanticManager, ISCLIdent subNode)
        {
            //Set return type for return type of the function
            return StandardFunctionCallUtil.GetInstance.SetReturnType(semanticManager, subNode);
        }

        private bool DoSemanticsForGetWordOfVariantArrayFunctionCall(ISemanticManager semanticManager, ISCLIdent subNode)
        {
            //Set return type for return type of the function
            return StandardFunctionCallUtil.GetInstance.SetReturnType(semanticManager, subNode);
        }

        private bool DoSemanticsForGetDWordOfVariantArrayFunctionCall(ISemanticManager semanticManager, ISCLIdent subNode)
        {
            //Set return type for return type of the function
            return StandardFunctionCallUtil.GetInstance.SetReturnType(semanticManager, subNode);
        }

        private bool DoSemanticsForSizeOfVariantFunctionCall(ISemanticManager semanticManager, ISCLIdent subNode)
        {
            //Set return type for return type of the function
            return StandardFunctionCallUtil.GetInstance.SetReturnType(semanticManager, subNode);
        }

        /// <summary>
        /// TYPEOFVARIANT gets its return type the same way as the other GET and SIZE functions,
        /// with no parameter checks.
        /// </summary>
        private bool DoSemanticsForGetTypeOfVariantFunctionCall(ISemanticManager semanticManager, ISCLIdent subNode)
        {
            //Set return type for return type of the function
            return StandardFunctionCallUtil.GetInstance.SetReturnType(semanticManager, subNode);
        }
    }
}
