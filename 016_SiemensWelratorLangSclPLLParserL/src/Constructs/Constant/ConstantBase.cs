using System;
using System.Linq;
using System.Text;

using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using SclTypes = Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.SclTypes;
using BitConverter = System.BitConverter;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Constant
{
    class ConstantBase : SclTreeNodeOperatorBase
    {
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            return true;
        }
        internal bool SplitStringandCheckEncodedValue(ISCLNode constNode, ISemanticManager semanticMgr)
        {
            bool attribute = true;
            string strText = constNode.TEBase;
            bool throwWarning = false;
            ISymbol symbol = constNode.Symbol;
            
            // If Symbol exist then copy constvalue text to strText.
            // Reason:constNode.TEBase of Hex Constant will get equivalent decimal value here, 
            // But need actual constant value that is written by user in the  SCL code.
            if (constNode.ClassType == SCLNodeType.Constant && symbol != null)
            {
                strText = symbol.ConstantInfo?.ValueText;
            }

            // Text without an apostrophe is not a string literal and passes unchecked, and so does
            // null.
            if (CheckForOtherDataTypes(strText))
            {
                return true;
            }
            //separtoring the apostrphe of the string
            var constnodeText = strText.Split('\'');

            string stringLiteral = "";
            // Only the text between the first and second apostrophe is checked, and an escaped
            // quote cuts the literal short.
            stringLiteral = constnodeText[1];
            if (stringLiteral == null)
            {
                return false;
            }
            if (stringLiteral.Length >= 1)
            {
                // The encoding depends on the target CPU, so the same literal can pass on one
                // controller and fail on another.
                System.Text.Encoding encodeObject = GetEncodeObject(semanticMgr);
                if (encodeObject == null)
                {
                    return false;
                }

                // Stops at the first character that does not round-trip and reports one error for
                // the whole literal.
                for (int i = 0; i < stringLiteral.Length; i++)
                {
                    if (!CheckCharEncodedValue(stringLiteral[i], encodeObject, out throwWarning))
                    {
                        // invalid value in the string
                        semanticMgr.ErrorHandler.ReportSemanticError(MessageId.INVALID_STR_CONST,
                            constNode, strText);
                        return attribute = false;
                    }
                    else
                    {
                        // 64 bit bug : if strings and wchar strings are assigned with numbers greater than 127
                        // if strings and wchar strings are assigned with numbers greater than 127 then throw warning
                        //  the fist if condition is because assigning  a char for wide  char string  with value greater than 
                        // 127 can be given. But assigning a char for string will be given a warning.
                        // the second if  condition is because once a string datatype is mentioned in the DB, it will be taken as string only
                        // if string has to taken as encoded it should be mentiond as wstring only.
                        if (throwWarning && (!strText.StartsWith("wchar#", StringComparison.InvariantCultureIgnoreCase)) && (!strText.StartsWith("wstring#", StringComparison.InvariantCultureIgnoreCase)))
                        {
                            // invlaid string literal warning
                            semanticMgr.ErrorHandler.ReportSemanticWarning(MessageId.UTF_8_SURROGATE_SELECTION_8192,
                                constNode);
                        }
                    }
                }
            }
            return attribute;
        }
        private bool CheckForOtherDataTypes(string lexToken)
        {
            if (lexToken == null || (lexToken != null && !lexToken.Contains("'")))      //COP_392_Ignore
                return true;

            return false;
        }
        private System.Text.Encoding GetEncodeObject(ISemanticManager semanticMgr)
        {
            System.Text.Encoding encodeObject = null;

            if (semanticMgr.ParserOptions.CurrentCpu == TargetCpu.AS1500 ||
                semanticMgr.ParserOptions.CurrentCpu == TargetCpu.AS1200)
            {
                encodeObject = System.Text.Encoding.Unicode;
            }
            else
            {
                // Unmappable characters become "*", so a failed mapping shows up as a round-trip
                // mismatch rather than an exception.
                encodeObject = System.Text.Encoding.GetEncoding(semanticMgr.ParserOptions.ProjectCodePage, new System.Text.EncoderReplacementFallback("*"), new System.Text.DecoderExceptionFallback());
            }
            return encodeObject;
        }
        internal bool CheckCharEncodedValue(char charText, System.Text.Encoding encodeObject, out bool throwWarning)
        {
            throwWarning = false;
            if (encodeObject == null)
            {
                return false;
            }
            byte[] encodedString = encodeObject.GetBytes(charText.ToString());
            if (encodedString == null)
            {
                return false;
            }
            else
            {
                // 64 bit bug:if string is not convertible throw a warning
                if (encodedString[0] > 127 || (encodedString.Length > 1 && encodedString[1] > 127))
                {
                    throwWarning = true;
                }      
            }

            char[] decodedString = encodeObject.GetChars(encodedString);
            // The character must come back unchanged after encoding and decoding; a "*"
            // replacement fails this test.
            if (charText != decodedString[0])
            {
                return false;
            }
            return true;
        }
    }
}
