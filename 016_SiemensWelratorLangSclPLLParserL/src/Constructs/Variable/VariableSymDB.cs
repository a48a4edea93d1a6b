using System;
using System.Globalization;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Variable
{
    #region Internal Classes

    /// <summary>
    /// Handles SYMDB
    /// </summary>
    internal sealed class VariableSymDB : VariableBase
    {
        /// <summary>
        /// Carries semantic Validations: sets the Type Information for Node
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="visitableNode"></param>
        /// <returns></returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // A null manager is a caller error and throws, while a node of the wrong shape is
            // reported through the manager's error handler and yields false.
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            bool returnValue = true;
            ISCLNode sclNode = visitableNode as ISCLNode;
            ISCLIdent identNode = visitableNode as ISCLIdent;
            if (identNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCLSemaIdentifierCheckError, sclNode);
                return returnValue = false;
            }

            // The identifier must sit directly under a Variable node. Any other parent means the
            // SYMDB reference is out of place.
            ISCLNode variableNode = identNode.Parent;
            if (variableNode == null || variableNode.ClassType != SCLNodeType.Variable)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCLSemaIdentifierCheckError, sclNode);
                return returnValue = false;
            }

            //No indices after the variable (that points to UDT) in the tree
            if (TreeTraveller.GetInstance.GetNextSiblingOf(variableNode.FirstChild,
                SCLNodeType.PIdxRangeExprListNE) != null)
            {
                return returnValue = false;
            }

            //Variable's has one and only SYM_DB as first child
            if (!(TreeTraveller.GetInstance.GetNextSiblingOf(variableNode.FirstChild,
                SCLNodeType.SYM_DB) is ISCLIdent))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCLSemaIdentifierCheckError, sclNode);
                return returnValue = false;
            }
            return returnValue;
        }
    }

    /// <summary>
    /// Handles STRUCT
    /// </summary>
    internal class VariableStruct : VariableBase
    {
        /// <summary>
        /// Carries semantic Validations: sets the Type Information for Node
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="visitableNode"></param>
        /// <returns></returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            // Both casts use "as", so a node that is not an identifier comes out null and is
            // reported below instead of throwing.
            ISCLNode sclNode = visitableNode as ISCLNode;
            ISCLIdent identNode = visitableNode as ISCLIdent;
            // Used to set the ISplType on the STRUCT
            ISCLExpression structExpr = null;
            if (identNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCLSemaIdentifierCheckError, sclNode);
                return false;
            }

            // The type is stored on the parent expression, so that parent must be an expression
            // node.
            structExpr = ((ISCLNode)identNode).Parent as ISCLExpression;
            if (structExpr == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCLSemaIdentifierCheckError, sclNode);
                return false;
            }

            var symbol = (ISymbol)null;

            // When the symbol cannot be found, false is returned without reporting a further error
            // here.
            if (!TryGetSymbol(semanticManager, identNode, out symbol))
            {
                return false;
            }

            // The expression takes the type translated from the resolved symbol. It is then marked
            // as a specified constant, so later checks see a symbol-derived constant rather than a
            // computed value.
            structExpr.SplType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(symbol);

            // Tell that this is a constant derived from a symbol
            ((ISCLNode)structExpr).IsSpecifiedConst = true;
            return true;
        }
    }

    /// <summary>
    /// Handles Subscripts on STRUCTs,DBs,SymDB
    ///, that are of type UDT and point to the name of the TypeDef
    /// </summary>
    internal sealed class VariableSub : VariableBase
    {
        /// <summary>
        /// Carries semantic Validations: sets the Type Information for Node
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="visitableNode"></param>
        /// <returns></returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            // Subscripts always pass here and no type is set on the node.
            return true;
        }
    }
    #endregion

    #region Variable Utilities
    /// <summary>
    /// Some common functionality for the Variable
    /// </summary>
    internal class VariableUtil : VariableBase
    {
        #region Methods

        /// <summary>
        /// Instance for Variable Utility
        /// </summary>
        private static readonly VariableUtil m_Instance;

        /// <summary>
        /// Static constructor
        /// </summary>
        static VariableUtil()
        {
            // A single shared instance is created once by the static constructor. The private
            // constructor prevents any other instances.
            m_Instance = new VariableUtil();
        }

        /// <summary>
        /// Constructor for VariableUtil
        /// </summary>
        private VariableUtil()
        { }

        /// <summary>
        /// Get Instance of VariableUtil
        /// </summary>
        public static VariableUtil GetInstance
        {
            get { return m_Instance; }
        }
        /// <summary>
        /// Validates the Assignment Condition i.e. I=PA I/P=PQ
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="visitableNode"></param>
        /// <param name="varNode"></param>
        /// <param name="symbol"></param>   
        /// <param name="isFormalParameterIsInOut"></param>
        /// <returns></returns>
        public bool IsValidAssignment(ISemanticManager semanticManager, IVisitable visitableNode, ISCLIdent varNode, ISymbol symbol, bool isFormalParameterIsInOut = false)
        {
            // Only periphery input and periphery output symbols are checked. Every other range
            // passes.
            bool isSemanticSuccess = true;
            ISCLNode node = visitableNode as ISCLNode;

            // An unresolved symbol is not this method's concern, so it passes.
            if (symbol == null)
            { return true; }

            var identRange = symbol.TypeInfo.Range; //Get the IdentRange of the assigneee

            // A periphery input that has structure components and a ":P" suffix (case-insensitive)
            // cannot be accessed this way.
            if (identRange == OperandRange.PeripheryInput && TreeTraveller.GetInstance.GetNextSiblingOf(varNode.Parent, SCLNodeType.PStructComponents) != null && varNode.DeepText.EndsWith(":P", StringComparison.InvariantCultureIgnoreCase))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCLSemaAccessInvalidAddressIdentifierCheckError, node);
                return false;
            }
            else if (identRange == OperandRange.PeripheryOutput)
            {
                // For periphery output, the result comes back through the ref flag, not through
                // the helper's return value.
                CheckForIdentRangePOutput(semanticManager, varNode, isFormalParameterIsInOut, ref isSemanticSuccess, node);
                return isSemanticSuccess;
            }

            return isSemanticSuccess;
        }

        /// <summary>
        /// Handles the Check for PA being assigned to OutputIdent and PA used in an IN/OUT formal Parameter
        /// </summary>
        /// <param name="semanticManager"></param>
        /// <param name="varNode"></param>
        /// <param name="isFormalParameterIsInOut"></param>
        /// <param name="isSemanticSuccess"></param>
        /// <param name="node"></param>
        /// <returns></returns>
        private bool CheckForIdentRangePOutput(ISemanticManager semanticManager, ISCLIdent varNode, bool isFormalParameterIsInOut, ref bool isSemanticSuccess, ISCLNode node)
        {
            // Walks upward toward the enclosing Expression node, which is the top of an
            // assignment, or toward the root if no Expression is found.
            ISCLNode parent = varNode.Parent;
            while (parent != null && parent.ClassType != SCLNodeType.Expression) //Expression is the top node of SCLAssignment
            {
                // The ":P" rule applies only under a node that has a preceding structure-component
                // sibling, or under an IN/OUT formal parameter whose first child has an Ident
                // sibling.
                if ((TreeTraveller.GetInstance.GetPreviousSiblingOf(parent, SCLNodeType.PStructComponents) != null) || (isFormalParameterIsInOut && TreeTraveller.GetInstance.GetNextSiblingOf(parent.FirstChild, SCLNodeType.Ident) != null))
                {
                    if (varNode.DeepText.EndsWith(":P", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // An indexed access, or a target typed as Variant, accepts the ":P" output
                        // and ends the walk successfully.
                        if (SetSymPaIdent(varNode, semanticManager.LegacyIdentInfoTypeTranslator))
                        {
                            break;
                        }
                        else
                        {
                            // The error is reported once and the walk stops. The true return marks
                            // that a violation was found, while the ref flag carries false.
                            isSemanticSuccess = false; //LHS is PQ and RHS is PA
                            semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCLSemaUseInvalidAddressIdentifierCheckError, node);
                            return true;
                        }
                    }
                }

                parent = parent.Parent;
            }

            return false;
        }

        /// <summary>
        /// Check for variable passed to a funtion or operator
        /// </summary> 
        /// <param name="varNode"></param>
        /// <param name="legacyIdentInfoTypeTranslator"></param>
        /// <returns></returns>
        private bool SetSymPaIdent(ISCLIdent varNode, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            // A preceding Indices sibling makes the reference acceptable without looking at types.
            if (TreeTraveller.GetInstance.GetPreviousSiblingOf(varNode.Parent, SCLNodeType.Indices) != null)
            {
                return true;
            }

            ISCLNode varIdentifierNode = TreeTraveller.GetInstance.GetPreviousSiblingOf(varNode.Parent, SCLNodeType.VarIdentifier);
            if (varIdentifierNode != null)
            {
                ISymbol symbol = varIdentifierNode.Symbol;
                if (symbol != null)
                {
                    // The variable is accepted when either its own type or its element type is
                    // Variant.
                    if (legacyIdentInfoTypeTranslator.TranslateType(symbol).TypeClass == TypeClass.Variant
                        || legacyIdentInfoTypeTranslator.TranslateElementType(symbol).TypeClass == TypeClass.Variant)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Determines if the left Address variable is a valid left-value. Compares the left address variable is between P and Q,
        /// and the right address variable is between Q and P.
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <param name="lvalueExpr">Left value expression</param>
        /// <param name="rvalueExpr">Right value expression</param>
        /// <returns>True in case that left and right expression are valid, false otherwise</returns>
        public bool IsAddressIdentifierValidForAssignment(ISemanticManager semanticManager, ISCLExpression lvalueExpr, ISCLExpression rvalueExpr)
        {
            bool isValid = true;
            string errorMessage;

            // Both sides are always checked, so one assignment can report an error for each side.
            if (!IsAddressIdentifierValid(semanticManager, lvalueExpr, true, out errorMessage))
            {
                isValid = false;
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCLSemaAccessInvalidAddressIdentifierCheckError,(ISCLNode)lvalueExpr);
            }

            if (!IsAddressIdentifierValid(semanticManager, rvalueExpr, false, out errorMessage))
            {
                isValid = false;
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.SCLSemaUseInvalidAddressIdentifierCheckError, (ISCLNode)rvalueExpr);
            }

            return isValid;
        }

        /// <summary>
        /// Determines if the expression contains the colon P (":P") construct
        /// </summary>
        /// <param name="sclExpression">Expression to search in</param>
        /// <param name="requiredNode">Node of the colon P construct, if found</param>
        /// <returns>True in case that the colon P construct is found, false otherwise</returns>
        public bool IsColonPExists(ISCLExpression sclExpression, out ISCLNode requiredNode)
        {
            return TreeTraveller.GetInstance.GetNodeOfPllNodeTypeInTree(sclExpression, SCLNodeType.ColonP, out requiredNode);
        }

        /// <summary>
        /// Determines if left and right address identifier is valid. It is valid when the left address is between P or Q
        /// (for e.g. L#=PAW100), and the right is between Q and P (for e.g PQW100=L100)
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <param name="expression">Expression that contains the colon P (":P") construct</param>
        /// <param name="isLeftExpression">Specifies if the expression is a left expression (if is in the left side of the assignment)</param>
        /// <param name="errorMessage">Message to send in case of error</param>
        /// <returns>True in case that the indication is correct and false otherwise</returns>
        public bool IsAddressIdentifierValid(ISemanticManager semanticManager, ISCLExpression expression, bool isLeftExpression, out string errorMessage)
        {
            // Default text for the error message. It changes to "PI/PE" only when the left side is
            // an input.
            errorMessage = "PQ/PA";

            // A right side that contains a function call is exempt from the direction check.
            if (!isLeftExpression && UtilityClass.GetInstance.DoesExpressionHaveFunctionCall(expression, semanticManager.LegacyIdentInfoTypeTranslator))
            {
                //function call allowed on right side
                return true;
            }

            ISCLNode childNode = null;
            bool isValid = true;
            ISCLNode colonPNode = null;

            // Only expressions that contain a ColonP node are checked. Without one, the expression
            // is valid.
            if (IsColonPExists(expression, out colonPNode))
            {
                ISCLNode parent = null;
                ISCLNode firstColonPNode = colonPNode;
                if (firstColonPNode != null)
                {
                    parent = firstColonPNode.Parent;
                }

                //search for a Variable
                if (TreeTraveller.GetInstance.GetNodeOfPllNodeTypeInTree(expression,
                    SCLNodeType.IdentStructCompCol, out colonPNode))
                {
                    childNode = colonPNode.FirstChild;     //Variable
                }
                //search for Identifier
                else if (TreeTraveller.GetInstance.GetNodeOfPllNodeTypeInBranch(expression,
                    SCLNodeType.Ident, out colonPNode))
                {
                    childNode = colonPNode;     //Identifier
                }
                else if (firstColonPNode != null && parent != null)
                {
                    if (parent.ClassType == SCLNodeType.Ident)
                    {
                        childNode = parent;
                    }
                }
                CheckAddressIdentifier(semanticManager, expression, isLeftExpression, ref errorMessage, ref childNode, ref isValid);
            }
            return isValid;
        }

        private void CheckAddressIdentifier(ISemanticManager semanticManager, ISCLExpression expression, bool isLeftExpression, ref string errorMessage, ref ISCLNode childNode, ref bool isValid)
        {
            ISymbol symbol = null;
            // Nothing is checked when no identifier was found or its symbol does not resolve, so
            // isValid stays true.
            if (childNode != null && TryGetSymbol(semanticManager, childNode as ISCLIdent, out symbol))
            {
                childNode = null;
                var range = symbol.TypeInfo.Range;
                //Get the IdentRange of the assigneee
                //Assigning to data coming from the Periphery input or the Input area
                if (isLeftExpression && (range == OperandRange.PeripheryInput || range == OperandRange.Input))
                {
                    isValid = false;
                    errorMessage = "PI/PE";
                    if (CheckExpression(expression, semanticManager.LegacyIdentInfoTypeTranslator))
                    {
                        isValid = true;
                    }
                }
                //Right expression cannot be Q or P
                else if (!isLeftExpression && (range == OperandRange.Output ||
                    range == OperandRange.PeripheryOutput))
                {
                    isValid = false;
                }
            }
        }

        private bool CheckExpression(ISCLExpression expression, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            // All conditions are null-guarded left to right, so any missing parent, child or
            // symbol gives false.
            return ((ISCLNode)expression).Parent != null && ((ISCLNode)expression).Parent.ClassType == SCLNodeType.PUnaryOperators && ((ISCLNode)expression).Parent.FirstChild != null && ((ISCLNode)expression).Parent.FirstChild.Symbol != null && legacyIdentInfoTypeTranslator.TranslateType(((ISCLNode)expression).Parent.FirstChild.Symbol).TypeClass == TypeClass.Variant;
        }

        /// <summary>
        /// Determines if the address is a valid for comparision, arithmetic and unary operation.
        /// If address has "P" ; then using the "PQ" / "PA" in comarision, arithemtic and unary operation
        /// is not allowed.
        /// </summary>
        /// <param name="semanticManager">Semantic manager</param>
        /// <param name="expression">Expression to check address identifier</param>
        /// <returns>Isvalid for comparsion arithmiter and unary </returns>
        public bool IsAddressIdentifierValidForComparisionArithmeticUnaryOperations(ISemanticManager semanticManager, ISCLExpression expression)
        {
            // As with assignments, an expression that contains a function call is exempt.
            if (UtilityClass.GetInstance.DoesExpressionHaveFunctionCall(expression, semanticManager.LegacyIdentInfoTypeTranslator))
            {
                //function call allowed
                return true;
            }
            ISCLNode childNode = null;
            bool isValid = true;
            ISCLNode colonPseudo = null;
            if (IsColonPExists(expression, out colonPseudo))
            {
                //search for a Variable
                if (TreeTraveller.GetInstance.GetNodeOfPllNodeTypeInTree(expression,
                    SCLNodeType.IdentStructCompCol,out colonPseudo))
                {
                    childNode = colonPseudo.FirstChild;     //Variable
                }
                //search for Identifier
                else if (TreeTraveller.GetInstance.GetNodeOfPllNodeTypeInTree(expression,
                    SCLNodeType.Ident,out colonPseudo))
                {
                    childNode = colonPseudo;     //Identifier
                }
                ISymbol symbol = null;
                if (childNode != null && TryGetSymbol(semanticManager, childNode as ISCLIdent, out symbol))
                {
                    childNode = null;
                    // Only periphery output is rejected in comparisons, arithmetic and unary
                    // operations. Periphery input and the other ranges pass.
                    if (symbol.TypeInfo.Range == OperandRange.PeripheryOutput)
                    {
                        isValid = false;
                    }
                }
            }

            return isValid;
        }

        /// <summary>
        /// Determines if the address identifier is in correct range for data types known at compile time.
        /// </summary>
        /// <param name="address">Value of the address identifier</param>
        /// <param name="type">Data type of the corresponding element</param>
        /// <param name="max">Highest bit address depneding on the memory area which has to be compared with the actual bit address</param>
        /// <returns>True in case that the address identifier belongs to the correct range, false otherwise</returns>
        public bool IsAddressIdentifierInRange(string address, ISplType type, ulong max)
        {
            // The check assumes the address is the start byte, and that each type must fit
            // entirely at or below max.
            bool range = false;

            ulong addrvalue = 0;
            try
            {
                // Text that does not parse, such as a negative number or text beyond the ulong
                // range, is treated as out of range, not as an error. A null string converts to 0.
                addrvalue = Convert.ToUInt64(address, CultureInfo.InvariantCulture);
            }
            catch (OverflowException)
            {
                return range;
            }
            catch (FormatException)
            {
                return range;
            }

            switch (type.TypeClass)
            {
                // One-byte types may start at any address from 0 to max.
                case TypeClass.Bool:
                case TypeClass.Byte:
                case TypeClass.Char:
                case TypeClass.USInt:
                case TypeClass.SInt:
                    if (addrvalue >= 0 && addrvalue <= max)
                    {
                        range = true;
                    }
                    break;

                // Two-byte types need room for their second byte. For example, with max 10 a Word
                // may start at 9 at most.
                case TypeClass.Word:
                case TypeClass.Int:
                case TypeClass.Date:
                case TypeClass.S5Time:
                case TypeClass.UInt:
                    if (addrvalue >= 0 && addrvalue <= (max-1))
                    {
                        range = true;
                    }
                    break;

                // Four-byte types need three more bytes. For example, with max 10 a DWord may
                // start at 7 at most, covering bytes 7 to 10.
                case TypeClass.DWord:
                case TypeClass.DInt:
                case TypeClass.Real:
                case TypeClass.TimeOfDay:
                case TypeClass.Time:
                case TypeClass.UDInt:
                    if (addrvalue >= 0 && addrvalue <= (max-3))
                    {
                        range = true;
                    }
                    break;

                default:
                    // A bit address is accepted without a range check. Any other type is
                    // unexpected here and throws.
                    if (type.Equals(SclTypes.BitAddress))
                    {
                        range = true;
                    }
                    else
                    {
                        throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.SemanticExceptionUnexpectedVarType));
                    }
                    break;
            }

            return range;
        }

        /// <summary>
        /// Determines if the issued bit number is in the correct range.
        /// </summary>
        /// <param name="bitNumber">Value of the bit number</param>
        /// <param name="type">Data type which this bit identifier targets</param>
        /// <returns>True if the bit number is greater or equal to zero and is less or equal to 7</returns>
        public bool IsBitNumberInRange(string bitNumber, ISplType type)
        {
            // A bit number only makes sense for a Bool target. Any other type throws.
            if (type.TypeClass != TypeClass.Bool)
            {
                throw new ParserException(UtilityClass.GetInstance.GetResourceString(ResourceMessage.SemanticExceptionUnexpectedVarType));
            }

            bool range = false;
            //Bits can start only from 0 to 7
            byte result=0;
            // Text that byte.TryParse rejects, including values above 255 or non-numeric text,
            // gives false. A parsed value is valid only from 0 to 7.
            if (byte.TryParse(bitNumber, NumberStyles.Any, CultureInfo.InvariantCulture,
                out result) && (result >= 0 && result <= 7))
            {
                range = true;
            }
            return range;
        }

        #endregion


    }
    #endregion

}
