using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines;
using Siemens.Welrator.Lang.API.TypeSystem;
using LegacyCommonTypesSupport = Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem.LegacyCommonTypesSupport;
using SclTypeNode = Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem.SclTypeNode;


namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    #region Indirect Addressing sub-Standard Function Calls


    

    /// <summary>
    /// <para>
    /// This class provides the base functionality for indirect addressing access function calls :POINTER,DREF,PEEK
    /// these standard function calls share the semantic implementation described in this class. This class extends the StandardFunctionCall.
    /// </para>
    /// </summary>
    internal class StandardIndirectAddressingFunctionCall : StandardFunctionCall
    {
        #region Methods

        #region Overriden Public Methods
        #region IVisitorSemantic Members

        /// <summary>
        /// <para>This method perform the standard function calls semantics.</para>
        /// </summary>
        /// <param name="semanticManager">semantic manager </param>
        /// <param name="visitableNode">Standard function node</param>
        /// <returns>flag value</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // The null check comes first because the manager is needed both for symbol lookup and
            // for error reporting.
            if (semanticManager == null)
                throw new ArgumentNullException("semanticManager");

            // This stays true unless an array DB operand is found, so a call with no matching
            // operands passes.
            bool succeeded = true;

            ISCLIdent subNode = visitableNode as ISCLIdent;

            ISymbol subSymbol = null;

            // If the symbol of the call cannot be resolved, nothing else is checked and the method
            // fails at once.
            if (!GetIdentInfoOfStdSubNode(semanticManager, subNode, ref subSymbol))
                return false;

            // Quotes around the display name are stripped and the name is upper-cased with the
            // invariant culture, so a quoted or lower-case call is matched the same way as the
            // plain name.
            string functionName = subSymbol.BasicInfo.DisplayName.Trim(new char[] { '"' }).ToUpper(System.Globalization.CultureInfo.InvariantCulture);

            List<int> ONr = new List<int>();
            ONr.Add(1);
            if (functionName.Equals("POKE_BLK", StringComparison.InvariantCultureIgnoreCase))
            {
                ONr.Add(4);
            }

            ISCLExpression expr = null;
            ISCLNode subarrayNode = null;

            List<ISCLNode> parameterslist = this.ParametersList;
            for (int i = 0; i < parameterslist.Count; i++)
            {
                // The result is cast with "as" and used without a null check, so every entry in
                // the parameter list is expected to have a SymPa sibling after its first child.
                ISCLSymPa sympa = TreeTraveller.GetInstance.GetNextSiblingOf(parameterslist[i].FirstChild, SCLNodeType.SymPa) as ISCLSymPa;

                // The ONr list holds the operand numbers to inspect. Operand 1 is always checked,
                // and operand 4 is added only for POKE_BLK, so that call has two operands checked
                // for an array DB.
                if (ONr.Contains(sympa.ONr))   // :POINTER, (pop format) :DREF_BLK, :POKE_BLK and (push format)
                {
                    expr = TreeTraveller.GetInstance.GetNextSiblingOf(parameterslist[i].FirstChild, SCLNodeType.Expression) as ISCLExpression;
                    // The array node is looked up among the siblings of the expression's first
                    // child. When none is found the expression is not an array access and the DB
                    // check is skipped.
                    subarrayNode = TreeTraveller.GetInstance.GetNextSiblingOf(expr.FirstChild, SCLNodeType.Array);
                    // An array DB given as an operand is reported, but the loop goes on, so every
                    // offending operand is reported before false is returned.
                    if (subarrayNode != null
                         && UtilityClass.GetInstance.IsArrayDB(subarrayNode.Symbol.TypeInfo.Type))
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_INTERNAL_STANDRD_FUNC_PARAMETER_NOT_SUPPORTED_ARRAY, expr);
                        succeeded = false;
                    }

                    // Each matching ONr is checked once: removing it after the first hit means a
                    // later parameter with the same ONr is not inspected again, and with an empty
                    // list no further parameter matches.
                    ONr.Remove(sympa.ONr);
                }
            }
            return succeeded;
        }
        #endregion
        #endregion       
        #endregion
    }
    #endregion


    #region Inout Parameter Assignment sub-Standard Function Calls

    /// <summary>
    /// <para>
    /// This class provides the base functionality for IN_OUT parameter assignment nodes
    /// for internal standard functions. These standard function calls share the semantic
    /// implementation described in this class. This class extends the InOutParamAssignment1200.
    /// </para>
    /// </summary>
    internal sealed class InOutParamAssignment1500 : InOutParamAssignment1200
    {


        #region Methods
        #region Overriden Public Methods
        #region IVisitorSemantic Members

        /// <summary>
        /// <para>This method checks the semantic of IN_OUT parameter assignment nodes(those nodes with ONR of input)
        /// for IEC standard function calls.</para>
        /// </summary>
        /// <param name="semanticManager">semantic manager </param>
        /// <param name="visitableNode">Standard function node</param>
        /// <returns>flag value</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // This adds no checks of its own and relies entirely on the base class.
            return base.DoSemantics(semanticManager, visitableNode);
        }
        #endregion
        #endregion
        #endregion
    }
    /// <summary>
    /// <para>
    /// This class provides the base functionality for input parameter assignment nodes
    /// for internal standard functions for V14 and above. These standard function calls share the semantic
    /// implementation described in this class. This class extends the InputParamAssignment1200.
    /// </para>
    /// </summary>
    internal sealed class InputParamAssignment1500 : InputParamAssignment1200
    {


        #region Methods
        #region Overriden Public Methods
        #region IVisitorSemantic Members

        /// <summary>
        /// <para>This method checks the semantic of input parameter assignment nodes(those nodes with ONR of input)
        /// for IEC standard function calls.</para>
        /// </summary>
        /// <param name="semanticManager">semantic manager </param>
        /// <param name="visitableNode">Standard function node</param>
        /// <returns>flag value</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {

            return base.DoSemantics(semanticManager, visitableNode);
        }
        #endregion
        #endregion
        #endregion
    }
    /// <summary>
    /// <para>
    /// This class provides the base functionality for output parameter assignment nodes
    /// for internal standard functions for V14 and above. These standard function calls share the semantic
    /// implementation described in this class. This class extends the OutputParamAssignment1200.
    /// </para>
    /// </summary>
    internal sealed class OutputParamAssignment1500 : OutputParamAssignment1200
    {

        #region Methods
        #region Overriden Public Methods
        #region IVisitorSemantic Members

        /// <summary>
        /// <para>This method checks the semantic of output parameter assignment nodes(those nodes with ONR of input)
        /// for IEC standard function calls.</para>
        /// </summary>
        /// <param name="semanticManager">semantic manager </param>
        /// <param name="visitableNode">Standard function node</param>
        /// <returns>flag value</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            return base.DoSemantics(semanticManager, visitableNode);
        }
        #endregion
        #endregion
        #endregion

    }
    #endregion


    #region Arithmetic Function Calls


    /// <summary>
    /// <para>
    /// This class provides the default handling for standard function calls with multiple types.
    /// This class extends the StandardFunctionCall.
    /// </para>
    /// </summary>
    internal class DefaultMultiTypeHandler : StandardFunctionCall
    {
        #region Methods

        #region Overriden Public Methods
        #region IVisitorSemantic Members

        /// <summary>
        /// <para>This method perform the standard function calls semantics.</para>
        /// </summary>
        /// <param name="semanticManager">semantic manager </param>
        /// <param name="visitableNode">Standard function node</param>
        /// <returns>flag value</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            ISCLIdent subNode = visitableNode as ISCLIdent;

            ISymbol subSymbol = null;

            // Only the symbol of the call is resolved here, and parameters are not checked. A
            // resolved call always passes.
            if (!GetIdentInfoOfStdSubNode(semanticManager, subNode, ref subSymbol))
                return false;

            return true;
        }
        #endregion
        #endregion
        #endregion
    }
    #endregion

    #region Inout Parameter Assignment sub-Standard Function Calls

    /// <summary>
    /// <para>
    /// This class provides the base functionality for IN_OUT parameter assignment nodes
    /// for internal standard functions. These standard function calls share the semantic
    /// implementation described in this class. This class extends the InOutParamAssignment.
    /// </para>
    /// </summary>
    internal class InOutParamAssignment1200 : InOutParamAssignment
    {


        #region Methods
        #region Overriden Public Methods
        #region IVisitorSemantic Members

        /// <summary>
        /// <para>This method checks the semantic of IN_OUT parameter assignment nodes(those nodes with ONR of input)
        /// for IEC standard function calls.</para>
        /// </summary>
        /// <param name="semanticManager">semantic manager </param>
        /// <param name="visitableNode">Standard function node</param>
        /// <returns>flag value</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // This adds no checks of its own and relies entirely on InOutParamAssignment.
            return base.DoSemantics(semanticManager, visitableNode);
        }
        #endregion
        #endregion
        #endregion
    }
    /// <summary>
    /// <para>
    /// This class provides the base functionality for IN_OUT parameter assignment nodes
    /// for internal standard functions. These standard function calls share the semantic
    /// implementation described in this class. This class extends the InOutParamAssignment.
    /// </para>
    /// </summary>
    internal sealed class InOutParamAssignment300400 : InOutParamAssignment
    {


        #region Methods
        #region Overriden Public Methods
        #region IVisitorSemantic Members

        /// <summary>
        /// <para>This method checks the semantic of IN_OUT parameter assignment nodes(those nodes with ONR of input)
        /// for IEC standard function calls.</para>
        /// </summary>
        /// <param name="semanticManager">semantic manager </param>
        /// <param name="visitableNode">Standard function node</param>
        /// <returns>flag value</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            return base.DoSemantics(semanticManager, visitableNode);
        }
        #endregion
        #endregion
        #endregion
    }
    #endregion

    #region Input Parameter Assignment sub-Standard Function Calls

    /// <summary>
    /// <para>
    /// This class provides the base functionality for input parameter assignment nodes
    /// for internal standard functions. These standard function calls share the semantic
    /// implementation described in this class. This class extends the InputParamAssignment.
    /// </para>
    /// </summary>
    internal class InputParamAssignment1200 : InputParamAssignment
    {


        #region Methods
        #region Overriden Public Methods
        #region IVisitorSemantic Members

        /// <summary>
        /// <para>This method checks the semantic of input parameter assignment nodes(those nodes with ONR of input)
        /// for IEC standard function calls.</para>
        /// </summary>
        /// <param name="semanticManager">semantic manager </param>
        /// <param name="visitableNode">Standard function node</param>
        /// <returns>flag value</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {

            return base.DoSemantics(semanticManager, visitableNode);
        }
        #endregion
        #endregion
        #endregion
    }
    /// <summary>
    /// <para>
    /// This class provides the base functionality for input parameter assignment nodes
    /// for internal standard functions. These standard function calls share the semantic
    /// implementation described in this class. This class extends the InputParamAssignment.
    /// </para>
    /// </summary>
    internal sealed class InputParamAssignment300400 : InputParamAssignment
    {


        #region Methods
        #region Overriden Public Methods
        #region IVisitorSemantic Members

        /// <summary>
        /// <para>This method checks the semantic of input parameter assignment nodes(those nodes with ONR of input)
        /// for IEC standard function calls.</para>
        /// </summary>
        /// <param name="semanticManager">semantic manager </param>
        /// <param name="visitableNode">Standard function node</param>
        /// <returns>flag value</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {

            return base.DoSemantics(semanticManager, visitableNode);
        }
        #endregion
        #endregion
        #endregion
    }
    #endregion
    #region Output Parameter Assignment sub-Standard Function Calls

    /// <summary>
    /// <para>
    /// This class provides the base functionality for output parameter assignment nodes
    /// for internal standard functions. These standard function calls share the semantic
    /// implementation described in this class. This class extends the OutputParamAssignment.
    /// </para>
    /// </summary>
    internal class OutputParamAssignment1200 : OutputParamAssignment
    {

        #region Methods
        #region Overriden Public Methods
        #region IVisitorSemantic Members

        /// <summary>
        /// <para>This method checks the semantic of output parameter assignment nodes(those nodes with ONR of input)
        /// for IEC standard function calls.</para>
        /// </summary>
        /// <param name="semanticManager">semantic manager </param>
        /// <param name="visitableNode">Standard function node</param>
        /// <returns>flag value</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            return base.DoSemantics(semanticManager, visitableNode);
        }
        #endregion
        #endregion
        #endregion

    }
    /// <summary>
    /// <para>
    /// This class provides the base functionality for output parameter assignment nodes
    /// for internal standard functions. These standard function calls share the semantic
    /// implementation described in this class. This class extends the OutputParamAssignment.
    /// </para>
    /// </summary>
    internal sealed class OutputParamAssignment300400 : OutputParamAssignment
    {

        #region Methods
        #region Overriden Public Methods
        #region IVisitorSemantic Members

        /// <summary>
        /// <para>This method checks the semantic of output parameter assignment nodes(those nodes with ONR of input)
        /// for IEC standard function calls.</para>
        /// </summary>
        /// <param name="semanticManager">semantic manager </param>
        /// <param name="visitableNode">Standard function node</param>
        /// <returns>flag value</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            return base.DoSemantics(semanticManager, visitableNode);
        }
        #endregion
        #endregion
        #endregion

    }
    #endregion

    #region Indirect Addressing sub-Standard Function Calls



   

    /// <summary>
    /// <para>
    /// This class provides the base functionality for indirect addressing access function calls :POINTER,DREF,PEEK
    /// these standard function calls share the semantic implementation described in this class. This class extends the StandardFunctionCall.
    /// </para>
    /// </summary>
    internal sealed class StandardAbsoluteIndexedAccessingFunctionCall : StandardFunctionCall
    {

        /// <summary>
        /// <para>Max Address</para>
        /// </summary>
        public const ulong MaxAddress = 65535;

      }   

    #endregion

    #region Arithmetic Function Calls

    /// <summary>
    /// <para>
    /// This class provides the base functionality for arithmetic function calls :NEG,ABS,SQRT,SIN,COS...
    /// these standard function calls share the semantic implementation described in this class. This class extends the StandardFunctionCall.
    /// </para>
    /// </summary>
    internal sealed class StandardArithmeticFunctionCall : StandardFunctionCall
    {
        #region Methods

        #region Overriden public methods
        #region IVisitorSemantic Members

        /// <summary>
        /// <para>This method perform the standard function calls semantics.</para>
        /// </summary>
        /// <param name="semanticManager">semantic manager </param>
        /// <param name="visitableNode">Standard function node</param>
        /// <returns>flag value</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            if (semanticManager == null)
                throw new ArgumentNullException("semanticManager");

            bool retval = true;

            ISCLIdent subNode = visitableNode as ISCLIdent;

            ISymbol subSymbol = null;

            if (!GetIdentInfoOfStdSubNode(semanticManager, subNode, ref subSymbol))
                return false;

            ISymbol[] parameters = null;
            int exactCount;
            int minOnrCount;

            // If the formal parameters of the function cannot be read, the parameter-not-found
            // error is reported on the call node and nothing else is checked.
            if (!GetParameters(subSymbol, ref parameters, out exactCount, out minOnrCount))
            {
                // This is documented o/p parameter not found issue.
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_IDENTIFIER_PARAMETER_NOT_FOUND, subNode);
                return retval = false;
            }

            List<ISCLNode> parametersList = GetParametersList(subNode);

            // SQRT is matched on the node text with the invariant culture. It fails when its first
            // actual parameter is negative. This check indexes element 0, so at least one actual
            // parameter is assumed.
            if (((ISCLNode)subNode).Text.ToUpper(System.Globalization.CultureInfo.InvariantCulture).Equals("SQRT") && IsParameterValueNegative(semanticManager, parametersList[0]))
            {
                return false;
            }

            // The return type is set from the call only when the first formal parameter does not
            // define the return type itself.
            if (!ParamAssignmentUtility.GetInstance.IsFormalParameterDefinesReturnType(parameters[0]))
            {
                retval = ProcessParamtersOfArithmeticFunctionCall(semanticManager, subNode);
            }

            // Any failure while setting the return type is reported as an invalid parameter count
            // on the parent of the call node.
            if (!retval)
            {
                // This is documented o/p parameter not assigned issue.
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_IDENTIFIER_INVALID_PARAMETER_COUNT, subNode.Parent);
                return retval;
            }

            return retval;
        }
        #endregion
        #endregion

        #region Private Methods

        private bool ProcessParamtersOfArithmeticFunctionCall(ISemanticManager semanticManager, ISCLIdent subNode)
        {
            return StandardFunctionCallUtil.GetInstance.SetReturnType(semanticManager, subNode);
            
        }

        #endregion
        #endregion
    }
    #endregion

    #region Bit String Function Calls

    /// <summary>
    /// <para>
    /// This class provides the base functionality for bit-string function calls :SHL,,SHR,ROL,ROR,RORB,ROLB,SHLB...
    /// these standard function calls share the semantic implementation described in this class. This class extends the StandardFunctionCall.
    /// </para>
    /// </summary>
    internal sealed class StandardBitStringFunctionCall : StandardFunctionCall
    {
        #region Methods
        #region Overriden public methods
        #region IVisitorSemantic Members

        /// <summary>
        /// <para>This method perform the standard function calls semantics.</para>
        /// </summary>
        /// <param name="semanticManager">semantic manager </param>
        /// <param name="visitableNode">Standard function node</param>
        /// <returns>flag value</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            if (semanticManager == null)
                throw new ArgumentNullException("semanticManager");

            bool retval = true;

            ISCLIdent subNode = visitableNode as ISCLIdent;

            ISymbol subSymbol = null;

            if (!GetIdentInfoOfStdSubNode(semanticManager, subNode, ref subSymbol))
                return false;

            List<ISCLNode> parametersList = GetParametersList(subNode);

            // All of these bit-string functions take exactly two actual parameters: the value,
            // then the shift or rotate count.
            if (parametersList.Count != 2)  // For bit-string functions : SHL,SHR,ROL,ROR,RORB,ROLB,SHLB,SHRB
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_IDENTIFIER_INVALID_PARAMETER_COUNT, subNode.Parent);
                return false;
            }

            // A typed BOOL constant such as BOOL#FALSE is rejected as the value operand, and so is
            // a missing expression.
            if (IsFirstActualParamterTypeIsBool(semanticManager, parametersList[0]))
            {
                return false;
            }

            // The second operand is the count, and a negative count fails the call.
            if (IsParameterValueNegative(semanticManager, parametersList[1]))
            {
                return false;
            }

            bool isSemanticErrorOccurred = false;
            // When the value operand is the constant 0 or 1 without a type prefix, the return type
            // is already set to Byte. In that case only the error flag decides the result, and the
            // common-type step below is skipped.
            if (IsBitNumValueOfZeroOrOne(semanticManager, subNode, parametersList[0], ref isSemanticErrorOccurred))
            {
                if (isSemanticErrorOccurred)
                    return false;
                else
                    return true;
            }

            // The return type is set here only when the common type calculation is not meant to
            // set it.
            if (!IsFunctionReturnTypeToBeSetUsingCommonTypeCalculation())
            {
                retval = StandardFunctionCallUtil.GetInstance.SetReturnType(semanticManager, subNode);
            }

            return retval;
        }

        private bool IsFirstActualParamterTypeIsBool(ISemanticManager semanticManager, ISCLNode paramNode)
        {
            bool returnValue = false;
            // input validation error for following case (displayed error E1000 )
            // (IN1:=BOOL#FALSE,IN2:=12);

            ISCLExpression actualParameter = TreeTraveller.GetInstance.GetNextSiblingOf(paramNode.FirstChild, SCLNodeType.Expression) as ISCLExpression;

            // If no expression is found, the same error is reported as for a BOOL constant, so a
            // missing operand and a BOOL operand look alike to the user.
            if (actualParameter == null || (actualParameter.IsSpecifiedConst && (actualParameter.SplType.TypeClass == TypeClass.Bool)))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_IDENTIFIER_INVALID_PARAMETER_COUNT, paramNode);
                return returnValue = true;
            }
            return returnValue;
        }

        private bool IsBitNumValueOfZeroOrOne(ISemanticManager semanticManager, ISCLIdent subNode, ISCLNode paramNode, ref bool errorReported)
        {
            ISCLExpression actualParameter = TreeTraveller.GetInstance.GetNextSiblingOf(paramNode.FirstChild, SCLNodeType.Expression) as ISCLExpression;

            double doubleResultValue = 0;

            // If the value operand is not a constant expression, the call is not the 0-or-1 case,
            // and the normal return type handling takes over.
            if (!GetConstValueOfActualParameterExpression(actualParameter, out doubleResultValue))
                return false;

            ISCLConst constNode = actualParameter.FirstChild as ISCLConst;
            if (constNode != null)
            {
                // The double compare accepts both an integer literal and a real literal whose
                // value is 0 or 1. For example, SHR(49,1) has a value operand of 49, which does
                // not match.
                if (doubleResultValue == 0 || doubleResultValue == 1 || doubleResultValue == 1.0 || doubleResultValue == 0.0)
                {
                    // The constant node gets a Byte symbol only if it has none, so that a later
                    // pass does not look it up again.
                    if (constNode.Symbol == null)
                    {
                        ISplType[] type = { ((ISplCommonTypes)LegacyCommonTypesSupport.CommonTypes).Byte };
                        bool isWithinRange;

                        ISymbol isymbol = semanticManager.IdentCacheChecker.GetConstIdentInfo(constNode, type, out isWithinRange, false);
                        constNode.Symbol = isymbol;
                        // The range error is reported when the lookup returned no symbol or did not
                        // find the constant within range.
                        if (isymbol == null || (!isWithinRange))
                        {
                            semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_CONST_INTEGER_CONSTANT_OUT_OF_RANGE, actualParameter);
                            errorReported = true;
                        }
                    }

                    // The constant expression and its parent nodes get the type Byte, so they
                    // agree with the Byte return type set on the call.
                    semanticManager.ParserTypeSystem.SetTypeForChildAndItsParentsOfConstExpression(semanticManager, ((ISplCommonTypes)LegacyCommonTypesSupport.CommonTypes).Byte, actualParameter, actualParameter, actualParameter.FirstChild as ISCLConst);

                    SetReturnTypeForParentExpressionNodeOfBuiltInFunctionCall(subNode, ((ISplCommonTypes)LegacyCommonTypesSupport.CommonTypes).Byte, true, true);

                    // Constants of following format SHR(49,1) / constant within range are considered as CONSTANT. Does not need to perform type calculation.
                    // For specified constan value false is returned indicating that return type to be handlded for this usecase.
                    if (!constNode.IsSpecifiedConst)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion
        #endregion
        #endregion
    }
    #endregion

    #region Counter And Timer Function Calls
    /// <summary>
    /// <para>
    /// This class provides the base functionality for counter and timer function calls.
    /// these standard function calls share the semantic implementation described in this class.
    /// This class extends the StandardFunctionCall.
    /// </para>
    /// </summary>
    internal class StandardCounterAndTimerFunctionCallBase : StandardFunctionCall
    {
        #region Public Methods

        /// <summary>
        /// <para>This method perform the standard function calls semantics.</para>
        /// </summary>
        /// <param name="semanticManager">semantic manager </param>
        /// <param name="visitableNode">Standard function node</param>
        /// <returns>flag value</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // Counter and timer calls always pass at this level, and the range and type helpers
            // below are there for derived classes to use.
            return true;
        }
        #endregion

        #region Non-Public Methods
        /// <summary>
        /// <para>This method verifies the range.</para>
        /// </summary>
        /// <param name="semanticManager">semantic manager </param>
        /// <param name="constNode">Const value node</param>
        /// <param name="type">constant type</param>
        /// <returns>flag value</returns>
        protected bool VerifyRange(ISemanticManager semanticManager, ISCLConst constNode, ISplType type)
        {
            bool retval = false;
            // A null constant node is not reported, and the method simply returns false.
            if (constNode != null)
            {
                SclTypeNode sclTypeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(type);
                // A constant with no symbol counts as out of range. The value text is read with a
                // null-conditional, so missing constant info is passed on as null and the range
                // check decides the result.
                if (constNode.Symbol == null || (!Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Constant.ConstantBaseUtil.GetInstance.IsConstValueWithinRange(semanticManager.ErrorHandler, constNode.Symbol.ConstantInfo?.ValueText,
                                                                    sclTypeNode, constNode, semanticManager.ParserOptions.ParserInterfaceCallType))) 
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCL_CONST_INTEGER_CONSTANT_OUT_OF_RANGE,constNode);
                }
                else
                {
                    retval = true;
                    (((ISCLNode)constNode).Parent as ISCLExpression).SplType = type;
                }
            }
            return retval;
        }

        /// <summary>
        /// <para>This method obtains the data type for mandatory parameter.</para>
        /// </summary>
        /// <param name="arrayList">symbols</param>
        /// <returns>type</returns>
        protected TypeClass GetDataTypeForMandatoryParameter(ISplType[] arrayList)
        {
            TypeClass type = TypeClass.NTC;

            // Only a list of exactly two types gives a result, and it is the second entry. Any
            // other length gives NTC.
            if (arrayList.Length == 2)
            {
                type = arrayList[1].TypeClass;
            }
            return type;
        }
        #endregion
    }
    #endregion
}
