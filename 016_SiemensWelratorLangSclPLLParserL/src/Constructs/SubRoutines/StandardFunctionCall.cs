namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Siemens.Welrator.Lang.API.TypeSystem;
    using Siemens.Welrator.PlcLanguages.PLInterface;
    using Siemens.Welrator.PlcLanguages.SclPLL;
    using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
    using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

    #region STANDARDFUNCTIONCALLCLASS

    /// <summary>
    /// Each instance keeps its own pair of lookup tables and the symbol of the last identifier it
    /// checked, so state left by one DoSemantics call stays on the object until the next call
    /// replaces it.
    /// </summary>
    internal class StandardFunctionCall : FunctionCall
    {
        /// <summary>
        /// Filled by TryGetSymbol in DoSemantics and then copied to the inherited SubNodeSymbol
        /// property; the parameter and instruction-specific steps look the symbol up again from the
        /// node rather than reading this field.
        /// </summary>
        private ISymbol m_SubNodeSymbol;
        /// <summary>
        /// Maps an upper-case function name, stripped of surrounding double quotes, to its
        /// category; which names are present depends on the CPU family, mnemonic and language level
        /// in the parser options used to build it.
        /// </summary>
        private StdFunNameToStdFunCategoryMapTemplateDictionary m_FunNameToFunCategoryMapTable = new StdFunNameToStdFunCategoryMapTemplateDictionary();
        /// <summary>
        /// Maps each category to one handler object. It is built once per instance and reused, so
        /// the same handler objects check every call this instance sees. StringComparisonFunction
        /// and DataTypeConcatenationFunction are given names in the other table but have no entry
        /// here.
        /// </summary>
        private StdFunCategoryToStdFunObjectMapTemplateDictionary m_FunCategoryToFunObjectMapTable = new StdFunCategoryToStdFunObjectMapTemplateDictionary();
        private Stack<ISplType> m_ReturnTypeStack = new Stack<ISplType>();

        /// <summary>
        /// Leaves the name table empty; it gets filled by DoSemantics or by
        /// CheckFunctionCategoryTableAndInitialize before any name lookup can succeed.
        /// </summary>
        internal StandardFunctionCall()
        {
        }

        /// <summary>
        /// Exposes the live table, not a copy; its contents are cleared and rebuilt on every
        /// DoSemantics call, so a caller holding it sees those changes.
        /// </summary>
        public StdFunNameToStdFunCategoryMapTemplateDictionary FunNameToFunCategoryMapTable
        {
            get
            {
                return this.m_FunNameToFunCategoryMapTable;
            }
        }

        /// <summary>
        /// Returns the same stack instance on every access, so anything pushed or popped through it
        /// is shared with every other user of this object.
        /// </summary>
        public Stack<ISplType> BuildInFunctionReturnTypeStack
        {
            get
            {
                return this.m_ReturnTypeStack;
            }
        }

        /// <summary>
        /// Semantics for SOME StandardFunctionCall
        /// </summary>
        /// <param name="semanticManager">semanticManager to call the ErrorReport</param>
        /// <param name="visitableNode">visitable Node</param>
        /// <returns>status</returns>
        public override bool DoSemantics(ISemanticManager semanticManager, IVisitable visitableNode)
        {
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            bool isValid = true;

            // Used only as the location for 34153 error reports; it is null when the visited node
            // is not an ISCLNode.
            ISCLNode paramNode = visitableNode as ISCLNode;

            #region to construct the table for map from Std function name to StdCategoryName

            // Has to come before any name lookup, because DoInstructionSpecificSemantics resolves
            // the category from these tables. Rebuilding here makes the table match the current
            // parser options.
            this.ConditionsForFunCategoryToFunObjectMapTable(semanticManager);

            #endregion to construct the table for map from Std function name to StdCategoryName

            // The visited node must be an identifier; anything else is reported as 34153 and ends
            // the check before any symbol lookup.
            ISCLIdent scliNode = visitableNode as ISCLIdent;
            if (scliNode == null)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEMA_34153, paramNode);
                return false;
            }

            // A failed symbol lookup returns false without a report from this method.
            if (!SclTreeNodeOperatorBase.TryGetSymbol(semanticManager, scliNode, out this.m_SubNodeSymbol))
            {
                return false;
            }

            // The translated type decides what kind of callable this is: built-in function,
            // built-in direct function, function block or function.
            ISplType subNodeSymbolType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(this.m_SubNodeSymbol);

            // SubNode Ident should be a BuildInFunction AND their exists no BuildInDirectFunction or FC or SFC
            if (this.CheckSubNodeIdentTypeWithPLLBuildInFunctionsAndBlockSFCBlockFC(subNodeSymbolType))
            {
                // The error is attached to the identifier's parent rather than to the identifier,
                // as are the other 34209 and 34210 reports in this method.
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEMA_34209, (scliNode as ISCLNode).Parent);
                return false;
            }

            // Copied into the inherited property so later steps that read SubNodeSymbol see this
            // call's symbol.
            this.SubNodeSymbol = this.m_SubNodeSymbol;

            // Despite its name this is the identifier's direct parent. It has to be a foldable
            // expression or a symbolic access node, otherwise the identifier is not in a call
            // position and 34153 is reported.
            ISCLNode grandParentNode = (scliNode as ISCLNode).Parent;
            if (grandParentNode == null ||
                (grandParentNode.ClassType != SCLNodeType.STP_10015_FoldableExpr &&
                grandParentNode.ClassType != SCLNodeType.STP_10065_SymbolicAccessType))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEMA_34153, paramNode);
                return false;
            }

            // The identifier's grandparent must be a plain or symbolic expression.
            // greatGrandParent is the same node seen as an ISCLExpression and is null when that
            // cast fails, which the DB/DW/DD/DX check below allows for.
            ISCLNode greatGrandParentNode = grandParentNode.Parent;
            ISCLExpression greatGrandParent = greatGrandParentNode as ISCLExpression;

            if (greatGrandParentNode == null ||
                (greatGrandParentNode.ClassType != SCLNodeType.STP_10011_Expr &&
                greatGrandParentNode.ClassType != SCLNodeType.STP_10048_SymbolicExpr))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEMA_34153, paramNode);
                return false;
            }

            // Example: a raw name written as "dw" with its quotes becomes DW; only double-quote
            // characters at either end are removed, nothing inside the name.
            string functionName =
                            this.m_SubNodeSymbol.BasicInfo.RawName.Trim(new char[] { '"' }).
                            ToUpper(CultureInfo.InvariantCulture);

            // Rejects DB, DW, DD and DX when the symbol is a built-in direct function and the
            // enclosing expression is not marked with FUNC syntax info. That case is reported as
            // 34209 on the identifier's parent.
            if (this.CheckSubNodeIdentTypeAndStringComparisionInvariantCultureIgnoreCase(subNodeSymbolType, greatGrandParent, functionName))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEMA_34209, (scliNode as ISCLNode).Parent);
                return false;
            }

            // A failure here is remembered but does not stop the method, so the type setting and
            // instruction-specific checks below still run and can report further errors.
            isValid = this.ProcessStandardFunctionParameters(scliNode, semanticManager);

            // For a plain expression the call's type is written onto the enclosing expression
            // here. This is skipped when the return type is to come from a common-type
            // calculation.
            if (greatGrandParentNode.ClassType == SCLNodeType.STP_10011_Expr)
            {
                if (!this.IsFunctionReturnTypeToBeSetUsingCommonTypeCalculation())
                {
                    // The element type of the symbol becomes the expression's type, and the
                    // expression is marked as a specified constant.
                    ISplType subNodeIdentType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(this.m_SubNodeSymbol);

                    greatGrandParent.SplType = subNodeIdentType;
                    greatGrandParentNode.IsSpecifiedConst = true;

                    // When the enclosing expression itself sits inside an expression with FUNC
                    // syntax info, that outer expression is marked as a specified constant too.
                    // The type is still written only on the inner expression.
                    if (greatGrandParentNode.Parent != null && greatGrandParentNode.Parent.ClassType == SCLNodeType.STP_10011_Expr &&
                                ((ISCLBaseNode)greatGrandParentNode.Parent).SI == SCL_SYNTAXINFOTYPE.STP_10035_FUNC)
                    {
                        greatGrandParent.SplType = subNodeIdentType;
                        greatGrandParentNode.Parent.IsSpecifiedConst = true;
                    }
                }
            }
            else if (greatGrandParentNode.ClassType == SCLNodeType.STP_10048_SymbolicExpr)
            {
                // Inside a symbolic expression the element type has to be Undefined; a defined
                // type is reported as 34210 and ends the check.
                ISplType symbolicExprSymbolType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(this.m_SubNodeSymbol);
                if (symbolicExprSymbolType.TypeClass != TypeClass.Undefined)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEMA_34210, (scliNode as ISCLNode).Parent);
                    return false;
                }
            }

            // Called on the left of the && so it always runs, even after parameter processing
            // failed; the result stays true only if both steps succeeded.
            isValid = this.DoInstructionSpecificSemantics(scliNode, semanticManager) && isValid;

            // A failed library check returns false whatever isValid holds.
            if (!this.DoLibSpecificCheck(semanticManager, scliNode))
            {
                return false;
            }

            return isValid;
        }

        /// <summary>
        /// The name table is cleared and rebuilt on every call, whatever its count, so entries from
        /// earlier parser options do not linger and the Add calls never meet keys already present.
        /// The handler table is built only while it is still empty.
        /// </summary>
        private void ConditionsForFunCategoryToFunObjectMapTable(ISemanticManager semanticManager)
        {
            if (this.m_FunNameToFunCategoryMapTable.Count == 0)
            {
                this.ConstructFunNameToFunCategoryMapTable(semanticManager.ParserOptions);
            }
            else if (this.m_FunNameToFunCategoryMapTable.Count > 0)
            {
                this.m_FunNameToFunCategoryMapTable.Clear();
                this.ConstructFunNameToFunCategoryMapTable(semanticManager.ParserOptions);
            }

            if (this.m_FunCategoryToFunObjectMapTable.Count == 0)
            {
                this.ConstructFunCategoryToFunObjectMapTable();
            }
        }

        /// <summary>
        /// Returns true, which the caller treats as an error, only when all of these hold: the
        /// symbol is a built-in direct function, the expression is not null, its syntax info is not
        /// FUNC, and the name is DB, DW, DD or DX. Example: DX under an expression with FUNC syntax
        /// info gives false and passes, while the same name under any other syntax info gives true.
        /// </summary>
        private bool CheckSubNodeIdentTypeAndStringComparisionInvariantCultureIgnoreCase(ISplType subNodeIdentType, ISCLExpression grandParentExpression, string functionName)
        {
            return SclTypes.BuildInDirectFunction.Equals(subNodeIdentType)
                            && grandParentExpression != null
                            && ((ISCLBaseNode)grandParentExpression).SI != SCL_SYNTAXINFOTYPE.STP_10035_FUNC
                            && (string.Compare(functionName, "DB", StringComparison.InvariantCultureIgnoreCase) == 0
                            || string.Compare(functionName, "DW", StringComparison.InvariantCultureIgnoreCase) == 0
                            || string.Compare(functionName, "DD", StringComparison.InvariantCultureIgnoreCase) == 0
                            || string.Compare(functionName, "DX", StringComparison.InvariantCultureIgnoreCase) == 0);
        }

        // SubNode Ident should be a BuildInFunction AND their exists no BuildInDirectFunction or FC or SFC
        private bool CheckSubNodeIdentTypeWithPLLBuildInFunctionsAndBlockSFCBlockFC(ISplType subNodeIdentType)
        {
            // Returns true, which the caller treats as an error, when the type is none of the four
            // accepted kinds. A built-in direct function passes here, unlike in
            // GetIdentInfoOfStdSubNode.
            return (!SclTypes.BuildInFunction.Equals(subNodeIdentType)) &&
                (!SclTypes.BuildInDirectFunction.Equals(subNodeIdentType)) &&
                subNodeIdentType.TypeClass != TypeClass.FunctionBlock &&
                !(subNodeIdentType.TypeClass == TypeClass.Function);
        }

        /// <summary>
        /// Reached from DoSemantics through ProcessStandardFunctionParameters. Returns false
        /// without a report from this method in four cases: a parameter variable list declaration
        /// follows, the symbol can't be found, an EN parameter is given to a symbol with a defined
        /// element type, or the parameter assignment node is an error node.
        /// </summary>
        protected override bool ProcessParameters(ISCLIdent subNode, ISemanticManager semanticManager)
        {
            bool isValid = true;
            bool isErrorPresent = false;

            // A parameter variable list declaration among the siblings after the parent's first
            // child ends processing with false before any parameter data is gathered.
            if (TreeTraveller.GetInstance.GetNextSiblingOf((subNode as ISCLNode).Parent.FirstChild, SCLNodeType.STP_10069_ParamVariableListDecl) != null)
            {
                return false;
            }

            ISymbol subNodeSymbol = null;

            if (!SclTreeNodeOperatorBase.TryGetSymbol(semanticManager, subNode, out subNodeSymbol))
            {
                return false;
            }

            ISymbol[] namedParameters = null;

            int numberOfInParameters, numberOfOutParameters;

            // GetParameters fills the named parameter symbols and the input and output counts. Its
            // failure is the only case reported in this method, as 34209 on the identifier's
            // parent.
            if (!this.GetParameters(subNodeSymbol, ref namedParameters, out numberOfInParameters, out numberOfOutParameters))
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEMA_34209, (subNode as ISCLNode).Parent);
                return false;
            }

            // Stores the parameters and counts on this object; DoInstructionSpecificSemantics
            // later passes this object to the category handler so the handler receives them.
            this.UpdateParameterRelatedInfo(subNode, namedParameters, numberOfInParameters, numberOfOutParameters);

            // ENFormalParameter is not supported by Varaiant data type
            if (semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(subNodeSymbol).TypeClass != TypeClass.Undefined
                        && this.IsENFormalParameterPresent(semanticManager, subNode, true))
            {
                return false;
            }

            // Only an existing parameter assignment sibling is inspected; with none,
            // isErrorPresent stays false and the method returns true.
            ISCLFoldBase nextSiblingFormalParameters = (subNode as ISCLNode).GetNextSibOf(SCLNodeType.STP_10059_ParamAssignments) as ISCLFoldBase;
            if (nextSiblingFormalParameters != null)
            {
                isErrorPresent = TreeTraveller.GetInstance.IsErrorNode(nextSiblingFormalParameters);
            }

            if (isErrorPresent)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Adds one new handler object for each of 18 categories. DoSemantics calls this only while
        /// the table is empty, so it runs once per instance.
        /// </summary>
        private void ConstructFunCategoryToFunObjectMapTable()
        {
            this.m_FunCategoryToFunObjectMapTable.Add(StandardFunctionCategory.AbsoluteIndexedAccessingFunction, new StandardAbsoluteIndexedAccessingFunctionCall());
            this.m_FunCategoryToFunObjectMapTable.Add(StandardFunctionCategory.ArithmeticFunction, new StandardArithmeticFunctionCall());
            this.m_FunCategoryToFunObjectMapTable.Add(StandardFunctionCategory.BitStringFunction, new StandardBitStringFunctionCall());
            this.m_FunCategoryToFunObjectMapTable.Add(StandardFunctionCategory.CounterFunction, new StandardCounterFunctionCall());
            this.m_FunCategoryToFunObjectMapTable.Add(StandardFunctionCategory.ImplicitConversionFunction, new StandardImplicitConversionFunctionCall());
            this.m_FunCategoryToFunObjectMapTable.Add(StandardFunctionCategory.LogarithmicFunction, new StandardLogarithmicFunctionCall());
            this.m_FunCategoryToFunObjectMapTable.Add(StandardFunctionCategory.SelectionFunction, new StandardSelectionFunctionCall());
            this.m_FunCategoryToFunObjectMapTable.Add(StandardFunctionCategory.StringManipulationFunction, new StandardStringManipulationFunctionCall());
            this.m_FunCategoryToFunObjectMapTable.Add(StandardFunctionCategory.TimerFunction, new StandardTimerFunctionCall());
            this.m_FunCategoryToFunObjectMapTable.Add(StandardFunctionCategory.TrigonometricFunction, new StandardTrigonometricFunctionCall());
            this.m_FunCategoryToFunObjectMapTable.Add(StandardFunctionCategory.VariantTypeFunction, new StandardVariantTypeFunctionCall());
            this.m_FunCategoryToFunObjectMapTable.Add(StandardFunctionCategory.MemSwapFunction, new StandardMemSwapFunctionCall());
            this.m_FunCategoryToFunObjectMapTable.Add(StandardFunctionCategory.MemValueTransformationFunction, new StandardMemValueTransformationFunctionCall());
            this.m_FunCategoryToFunObjectMapTable.Add(StandardFunctionCategory.ErrorRelatedFunction, new StandardErrorRelatedFunctionCall());
            this.m_FunCategoryToFunObjectMapTable.Add(StandardFunctionCategory.EncodingDecodingFunction, new StandardEncodingDecodingFunctionCall());
            this.m_FunCategoryToFunObjectMapTable.Add(StandardFunctionCategory.VariantHandlingFunction, new VariantHandlingFunctionCall());
            this.m_FunCategoryToFunObjectMapTable.Add(StandardFunctionCategory.IndirectAddressingFunction, new StandardIndirectAddressingFunctionCall());
            this.m_FunCategoryToFunObjectMapTable.Add(StandardFunctionCategory.BitCopyFunction, new StandardBitCopyFunctions());
        }

        /// <summary>
        /// The common names are always added first. Then at most one CPU-specific set is added,
        /// tested in the order classic, 1200, 1500, and a CPU matching none of these gets only the
        /// common names.
        /// </summary>
        private void ConstructFunNameToFunCategoryMapTable(IParserOption parserOption)
        {
            this.ConstructFunNameToFunCategoryMapTableCommonForAllPLCs(parserOption);

            if (UtilityClass.GetInstance.IsClassicCPU(parserOption.CurrentCpu))
            {
                this.ConstructFunNameToFunCategoryMapTableForClassicPLCs();
            }
            else if (UtilityClass.GetInstance.Is1200CPU(parserOption.CurrentCpu))
            {
                this.ConstructFunNameToFunCategoryMapTableFor1200CPUs();
            }
            else if (UtilityClass.GetInstance.Is1500CPU(parserOption.CurrentCpu))
            {
                this.ConstructFunNameToFunCategoryMapTableFor1500PLCs();
            }
        }

        /// <summary>
        /// The 1500 set consists only of the variant-handling and indirect-addressing names, which
        /// the 1200 set also ends with.
        /// </summary>
        private void ConstructFunNameToFunCategoryMapTableFor1500PLCs()
        {
            this.AddVariantHandlingMethods();
            this.AddIndirectAddressingMethods();
        }

        /// <summary>
        /// Adds names registered only for 1200 CPUs, then the same variant-handling and
        /// indirect-addressing names that 1500 CPUs get.
        /// </summary>
        private void ConstructFunNameToFunCategoryMapTableFor1200CPUs()
        {
            // Arithmetic Function
            this.m_FunNameToFunCategoryMapTable.Add("FRAC", StandardFunctionCategory.ArithmeticFunction);

            // Variant type FUNCTION
            this.m_FunNameToFunCategoryMapTable.Add("GETBYTEOFVARIANTARRAY", StandardFunctionCategory.VariantTypeFunction);
            this.m_FunNameToFunCategoryMapTable.Add("GETWORDOFVARIANTARRAY", StandardFunctionCategory.VariantTypeFunction);
            this.m_FunNameToFunCategoryMapTable.Add("GETDWORDOFVARIANTARRAY", StandardFunctionCategory.VariantTypeFunction);
            this.m_FunNameToFunCategoryMapTable.Add("SIZEOFVARIANT", StandardFunctionCategory.VariantTypeFunction);
            this.m_FunNameToFunCategoryMapTable.Add("TYPEOFVARIANT", StandardFunctionCategory.VariantTypeFunction);
            this.m_FunNameToFunCategoryMapTable.Add("SETBYTEOFVARIANTARRAY", StandardFunctionCategory.VariantTypeFunction);
            this.m_FunNameToFunCategoryMapTable.Add("SETWORDOFVARIANTARRAY", StandardFunctionCategory.VariantTypeFunction);
            this.m_FunNameToFunCategoryMapTable.Add("SETDWORDOFVARIANTARRAY", StandardFunctionCategory.VariantTypeFunction);

            // MemSwap Function
            this.m_FunNameToFunCategoryMapTable.Add("SWAP", StandardFunctionCategory.MemSwapFunction);

            // MemValueTransformationFunction
            this.m_FunNameToFunCategoryMapTable.Add("SCALE_X", StandardFunctionCategory.MemValueTransformationFunction);
            this.m_FunNameToFunCategoryMapTable.Add("NORM_X", StandardFunctionCategory.MemValueTransformationFunction);

            // ErrorRelatedFunction
            this.m_FunNameToFunCategoryMapTable.Add("GET_ERROR", StandardFunctionCategory.ErrorRelatedFunction);
            this.m_FunNameToFunCategoryMapTable.Add("GET_ERR_ID", StandardFunctionCategory.ErrorRelatedFunction);

            //// Encoding Decoding functions
            this.m_FunNameToFunCategoryMapTable.Add("DECO_DWORD", StandardFunctionCategory.EncodingDecodingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("DECO_WORD", StandardFunctionCategory.EncodingDecodingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("DECO_BYTE", StandardFunctionCategory.EncodingDecodingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("ENCO_SINT", StandardFunctionCategory.EncodingDecodingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("ENCO_USINT", StandardFunctionCategory.EncodingDecodingFunction);

            // For T_CONCAT_DATE_TOD
            this.m_FunNameToFunCategoryMapTable.Add("CONCAT_DATE_TOD_TO_DTL", StandardFunctionCategory.DataTypeConcatenationFunction);

            this.AddVariantHandlingMethods();
            this.AddIndirectAddressingMethods();
        }

        /// <summary>
        /// Classic CPUs add only the timer and counter names below, which resolve to the timer and
        /// counter handlers.
        /// </summary>
        private void ConstructFunNameToFunCategoryMapTableForClassicPLCs()
        {
            // Timer Function
            this.m_FunNameToFunCategoryMapTable.Add("S_PULSE", StandardFunctionCategory.TimerFunction);
            this.m_FunNameToFunCategoryMapTable.Add("S_PEXT", StandardFunctionCategory.TimerFunction);
            this.m_FunNameToFunCategoryMapTable.Add("S_ODT", StandardFunctionCategory.TimerFunction);
            this.m_FunNameToFunCategoryMapTable.Add("S_ODTS", StandardFunctionCategory.TimerFunction);
            this.m_FunNameToFunCategoryMapTable.Add("S_OFFDT", StandardFunctionCategory.TimerFunction);

            // Counter Function
            this.m_FunNameToFunCategoryMapTable.Add("S_CU", StandardFunctionCategory.CounterFunction);
            this.m_FunNameToFunCategoryMapTable.Add("S_CD", StandardFunctionCategory.CounterFunction);
            this.m_FunNameToFunCategoryMapTable.Add("S_CUD", StandardFunctionCategory.CounterFunction);
        }

        /// <summary>
        /// Holds the names every CPU family gets. The DB, DW, DD and DX entries added here are the
        /// names that CheckSubNodeIdentTypeAndStringComparisionInvariantCultureIgnoreCase restricts
        /// for built-in direct functions.
        /// </summary>
        private void ConstructFunNameToFunCategoryMapTableCommonForAllPLCs(IParserOption parserOption)
        {
            // Implicit Conversions
            // Used to convert the data type: CONVERT
            this.m_FunNameToFunCategoryMapTable.Add("CONVERT", StandardFunctionCategory.ImplicitConversionFunction);

            // Arithmetic functions:abs,sqr,sqrt
            this.m_FunNameToFunCategoryMapTable.Add("ABS", StandardFunctionCategory.ArithmeticFunction);
            this.m_FunNameToFunCategoryMapTable.Add("SQR", StandardFunctionCategory.ArithmeticFunction);
            this.m_FunNameToFunCategoryMapTable.Add("SQRT", StandardFunctionCategory.ArithmeticFunction);

            // Logarithmic functions:exp,exd,ln,log
            this.m_FunNameToFunCategoryMapTable.Add("EXP", StandardFunctionCategory.LogarithmicFunction);
            this.m_FunNameToFunCategoryMapTable.Add("EXPD", StandardFunctionCategory.LogarithmicFunction);
            this.m_FunNameToFunCategoryMapTable.Add("LN", StandardFunctionCategory.LogarithmicFunction);
            this.m_FunNameToFunCategoryMapTable.Add("LOG", StandardFunctionCategory.LogarithmicFunction);

            // Trigonometric functions:acos,asin,atan,cos,sin,tan
            this.m_FunNameToFunCategoryMapTable.Add("ACOS", StandardFunctionCategory.TrigonometricFunction);
            this.m_FunNameToFunCategoryMapTable.Add("ASIN", StandardFunctionCategory.TrigonometricFunction);
            this.m_FunNameToFunCategoryMapTable.Add("ATAN", StandardFunctionCategory.TrigonometricFunction);
            this.m_FunNameToFunCategoryMapTable.Add("COS", StandardFunctionCategory.TrigonometricFunction);
            this.m_FunNameToFunCategoryMapTable.Add("SIN", StandardFunctionCategory.TrigonometricFunction);
            this.m_FunNameToFunCategoryMapTable.Add("TAN", StandardFunctionCategory.TrigonometricFunction);

            // Bit String functions:rol,ror,shl,shr
            this.m_FunNameToFunCategoryMapTable.Add("ROL", StandardFunctionCategory.BitStringFunction);
            this.m_FunNameToFunCategoryMapTable.Add("ROR", StandardFunctionCategory.BitStringFunction);
            this.m_FunNameToFunCategoryMapTable.Add("SHL", StandardFunctionCategory.BitStringFunction);
            this.m_FunNameToFunCategoryMapTable.Add("SHR", StandardFunctionCategory.BitStringFunction);

            // String Manupulation functions:len,concat,left,Right,Mid
            this.m_FunNameToFunCategoryMapTable.Add("LEN", StandardFunctionCategory.StringManipulationFunction);
            this.m_FunNameToFunCategoryMapTable.Add("CONCAT", StandardFunctionCategory.StringManipulationFunction);
            this.m_FunNameToFunCategoryMapTable.Add("LEFT", StandardFunctionCategory.StringManipulationFunction);
            this.m_FunNameToFunCategoryMapTable.Add("RIGHT", StandardFunctionCategory.StringManipulationFunction);
            this.m_FunNameToFunCategoryMapTable.Add("MID", StandardFunctionCategory.StringManipulationFunction);

            // String Manupulation functions:insert,delete,replace,find
            this.m_FunNameToFunCategoryMapTable.Add("INSERT", StandardFunctionCategory.StringManipulationFunction);
            this.m_FunNameToFunCategoryMapTable.Add("DELETE", StandardFunctionCategory.StringManipulationFunction);
            this.m_FunNameToFunCategoryMapTable.Add("REPLACE", StandardFunctionCategory.StringManipulationFunction);
            this.m_FunNameToFunCategoryMapTable.Add("FIND", StandardFunctionCategory.StringManipulationFunction);

            // String comparison functions: IEC STRING comparison functions
            this.m_FunNameToFunCategoryMapTable.Add("EQ_STRNG", StandardFunctionCategory.StringComparisonFunction);
            this.m_FunNameToFunCategoryMapTable.Add("NE_STRNG", StandardFunctionCategory.StringComparisonFunction);
            this.m_FunNameToFunCategoryMapTable.Add("GE_STRNG", StandardFunctionCategory.StringComparisonFunction);
            this.m_FunNameToFunCategoryMapTable.Add("LE_STRNG", StandardFunctionCategory.StringComparisonFunction);
            this.m_FunNameToFunCategoryMapTable.Add("GT_STRNG", StandardFunctionCategory.StringComparisonFunction);
            this.m_FunNameToFunCategoryMapTable.Add("LT_STRNG", StandardFunctionCategory.StringComparisonFunction);

            // Selection functions:sel,max,min,limit.mux
            this.m_FunNameToFunCategoryMapTable.Add("SEL", StandardFunctionCategory.SelectionFunction);
            this.m_FunNameToFunCategoryMapTable.Add("MAX", StandardFunctionCategory.SelectionFunction);
            this.m_FunNameToFunCategoryMapTable.Add("MIN", StandardFunctionCategory.SelectionFunction);
            this.m_FunNameToFunCategoryMapTable.Add("LIMIT", StandardFunctionCategory.SelectionFunction);
            this.m_FunNameToFunCategoryMapTable.Add("MUX", StandardFunctionCategory.SelectionFunction);

            // Absolute Indexed Accessing:D,Db,DW,DD,M,MB,MW,MD
            this.m_FunNameToFunCategoryMapTable.Add("D", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("DX", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("DB", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("DW", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("DD", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("M", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("MX", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("MB", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("MW", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("MD", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);

            // For Mnemonicism
            if (parserOption.CurrentESLanguageLevel >= ESLanguageLevel.V15)
            {
                // From language level V15 on, both the English and the German input/output names
                // are registered whatever the current mnemonic. The two sets share no name, so
                // adding both is possible.
                this.AddEnglishMnemonicsInputAndOutputAddressing();
                this.AddGermanMnemonicsInputAndOutputAddressing();
            }
            else
            {
                // Below V15 only the current mnemonic's set is added; a mnemonic that is neither
                // English nor German adds no input/output names at all.
                if (parserOption.CurrentMnemonic == Mnemonic.EnglishMnemonic)
                {
                    this.AddEnglishMnemonicsInputAndOutputAddressing();
                }
                else if (parserOption.CurrentMnemonic == Mnemonic.GermanMnemonic)
                {
                    this.AddGermanMnemonicsInputAndOutputAddressing();
                }

            }

            // Encoding Decoding functions
            this.m_FunNameToFunCategoryMapTable.Add("DECO", StandardFunctionCategory.EncodingDecodingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("ENCO", StandardFunctionCategory.EncodingDecodingFunction);
            // SCATTER and GATHER map to BitCopyFunction. Its handler is the one
            // DoInstructionSpecificSemantics exempts from the type-template checks.
            this.m_FunNameToFunCategoryMapTable.Add("SCATTER", StandardFunctionCategory.BitCopyFunction);
            this.m_FunNameToFunCategoryMapTable.Add("GATHER", StandardFunctionCategory.BitCopyFunction);

            // For T_CONCAT_DATE_TOD
            this.m_FunNameToFunCategoryMapTable.Add("CONCAT_DATE_TOD", StandardFunctionCategory.DataTypeConcatenationFunction);

            // For DEMUX
            this.m_FunNameToFunCategoryMapTable.Add("DEMUX", StandardFunctionCategory.SelectionFunction);
        }

        /// <summary>
        /// Public entry that adds only the variant-handling names to this instance's table, without
        /// the common or CPU-specific sets. The next DoSemantics call clears the table, so these
        /// entries do not survive it.
        /// </summary>
        public void AddAllVariantHandlingMethods()
        {
            this.AddVariantHandlingMethods();
        }

        /// <summary>
        /// Several operations are registered under two spellings, such as TYPE_OF and TYPEOF or
        /// VARIANTGET and VARIANT_GET, so either form resolves to the variant-handling handler.
        /// </summary>
        private void AddVariantHandlingMethods()
        {
            this.m_FunNameToFunCategoryMapTable.Add("TYPE_OF", StandardFunctionCategory.VariantHandlingFunction);

            // openness : TYPEOF functions
            this.m_FunNameToFunCategoryMapTable.Add("TYPEOF", StandardFunctionCategory.VariantHandlingFunction);

            // variant op get
            this.m_FunNameToFunCategoryMapTable.Add("VARIANTGET", StandardFunctionCategory.VariantHandlingFunction);

            // for ET200S
            this.m_FunNameToFunCategoryMapTable.Add("VARIANT_GET", StandardFunctionCategory.VariantHandlingFunction);

            //// for new variant op's  put
            this.m_FunNameToFunCategoryMapTable.Add("VARIANTPUT", StandardFunctionCategory.VariantHandlingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("VARIANT_PUT", StandardFunctionCategory.VariantHandlingFunction);

            //// for new variant op's  InitVariant
            this.m_FunNameToFunCategoryMapTable.Add("INIT_VARIANT", StandardFunctionCategory.VariantHandlingFunction);

            //// Serialization functions
            this.m_FunNameToFunCategoryMapTable.Add("SERIALIZE", StandardFunctionCategory.VariantHandlingFunction);

            //// Serialization functions
            this.m_FunNameToFunCategoryMapTable.Add("DESERIALIZE", StandardFunctionCategory.VariantHandlingFunction);

            //// Serialization functions
            this.m_FunNameToFunCategoryMapTable.Add("SERIALIZE_INTERNAL", StandardFunctionCategory.VariantHandlingFunction);

            //// Serialization functions
            this.m_FunNameToFunCategoryMapTable.Add("DESERIALIZE_INTERNAL", StandardFunctionCategory.VariantHandlingFunction);

            //// Element count functions
            this.m_FunNameToFunCategoryMapTable.Add("COUNTOFELEMENTS", StandardFunctionCategory.VariantHandlingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("COUNT_OF_ELEMENTS", StandardFunctionCategory.VariantHandlingFunction);
        }

        /// <summary>
        /// The PEEK and POKE names all resolve to the indirect-addressing handler; this set is
        /// added only on the 1200 and 1500 paths.
        /// </summary>
        private void AddIndirectAddressingMethods()
        {
            // Indirect Addressing functions
            this.m_FunNameToFunCategoryMapTable.Add("PEEK", StandardFunctionCategory.IndirectAddressingFunction);

            this.m_FunNameToFunCategoryMapTable.Add("PEEK_BOOL", StandardFunctionCategory.IndirectAddressingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("PEEK_BYTE", StandardFunctionCategory.IndirectAddressingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("PEEK_WORD", StandardFunctionCategory.IndirectAddressingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("PEEK_DWORD", StandardFunctionCategory.IndirectAddressingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("PEEK_LWORD", StandardFunctionCategory.IndirectAddressingFunction);

            // Indirect Addressing functions
            this.m_FunNameToFunCategoryMapTable.Add("POKE", StandardFunctionCategory.IndirectAddressingFunction);

            this.m_FunNameToFunCategoryMapTable.Add("POKE_BOOL", StandardFunctionCategory.IndirectAddressingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("POKE_BLK", StandardFunctionCategory.IndirectAddressingFunction);
        }

        private void AddEnglishMnemonicsInputAndOutputAddressing()
        {
            this.m_FunNameToFunCategoryMapTable.Add("I", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("IX", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("IB", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("IW", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("ID", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("Q", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("QX", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("QB", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("QW", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("QD", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
        }

        private void AddGermanMnemonicsInputAndOutputAddressing()
        {
            this.m_FunNameToFunCategoryMapTable.Add("E", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("EX", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("EB", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("EW", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("ED", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("A", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("AX", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("AB", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("AW", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
            this.m_FunNameToFunCategoryMapTable.Add("AD", StandardFunctionCategory.AbsoluteIndexedAccessingFunction);
        }

        /// <summary>
        /// Calls ProcessParameters, which resolves to the override in this class, and returns its
        /// result unchanged.
        /// </summary>
        private bool ProcessStandardFunctionParameters(ISCLIdent subNode, ISemanticManager semanticManager)
        {
            bool isValid = true;

            if (!this.ProcessParameters(subNode, semanticManager))
            {
                return isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Resolves the call's category from its name, lets that category's handler run its own
        /// semantics on the identifier, then runs the type-template checks. It relies on the tables
        /// filled by DoSemantics; with an empty name table no category is found.
        /// </summary>
        public bool DoInstructionSpecificSemantics(ISCLIdent subNode, ISemanticManager semanticManager)
        {
            bool isValid = true;

            ISymbol subNodeSymbol = null;

            if (!SclTreeNodeOperatorBase.TryGetSymbol(semanticManager, subNode, out subNodeSymbol))
            {
                return false;
            }

            ISclTreeNodeOperator functionSpecificInstructionMap;

            // Normalised the same way as in DoSemantics, so the key matches the upper-case names
            // stored in the table.
            string functionName =
                subNodeSymbol.BasicInfo.RawName.Trim(
                     new char[] { '"' }).ToUpper(CultureInfo.InvariantCulture);

            //remove '%' for Array Of Variant Functions
            if (functionName.StartsWith("%") && functionName.Length > 1)
            {
                // Example: %SIZEOFVARIANT becomes SIZEOFVARIANT, while a name that is only % is
                // kept as it is because its length is 1.
                functionName = functionName.Substring(1);
            }

            StandardFunctionCategory stdFunCategory = StandardFunctionCategory.None;
            // Because this is an out argument, the None set above is replaced by whatever the
            // lookup assigns, including on a miss. The category found is also passed to the
            // multi-type check further down.
            this.m_FunNameToFunCategoryMapTable.TryGetValue(functionName, out stdFunCategory);
            this.m_FunCategoryToFunObjectMapTable.TryGetValue(stdFunCategory, out functionSpecificInstructionMap);

            // Despite its name this is the enclosing expression the call sits in. When its type is
            // undefined and no handler was found for the name, DefaultMultiTypeHandler is used
            // instead.
            ISCLNode nextSiblingOfExpr = (subNode as ISCLNode).Parent.Parent;
            IVisitable visitableSubNode = subNode as IVisitable;
            if (nextSiblingOfExpr != null)
            {
                if (nextSiblingOfExpr.ClassType == SCLNodeType.STP_10011_Expr)
                {
                    if (UtilityClass.GetInstance.IsUndefType((nextSiblingOfExpr as ISCLExpression).SplType))
                    {
                        if (functionSpecificInstructionMap == null)
                        {
                            functionSpecificInstructionMap = new DefaultMultiTypeHandler();
                        }
                    }
                }
            }

            // Default functionSpecificInstructionMap should be used when
            // 1. when RHS of an assignment(":=") expression is a standard function which does not
            // specify a specific template name
            // 2. When all the parameters in standard fuction are specifying the type as untyped constants

            if (functionSpecificInstructionMap != null)
            {
                (functionSpecificInstructionMap as SubRoutineCall).UpdateParameterRelatedInfo(this);
                // The handler first receives this object's parameter data, then checks the same
                // identifier node. Its result replaces isValid, and a false result skips the
                // template checks below.
                isValid = functionSpecificInstructionMap.DoSemantics(semanticManager, visitableSubNode);
            }

            // Runs when the handler succeeded or no handler was found at all. It skips the
            // template checks only for the bit-copy handler used by SCATTER and GATHER.
            if (isValid && !(functionSpecificInstructionMap is StandardBitCopyFunctions))
            {
                // Uses the raw name upper-cased, without the quote trimming or % removal applied
                // above.
                string newFunctionName = subNodeSymbol.BasicInfo.RawName.ToUpper(CultureInfo.InvariantCulture);

                // CONVERT, S_CONV and T_CONV go to the convert-specific check. Every other name
                // goes to the multi-type check together with the category looked up above.
                if (string.Compare(newFunctionName, "CONVERT", StringComparison.InvariantCultureIgnoreCase) == 0
                    || string.Compare(newFunctionName, "S_CONV", StringComparison.InvariantCultureIgnoreCase) == 0
                    || string.Compare(newFunctionName, "T_CONV", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    isValid = this.SemanticsForSameTypeTemplateNameForConverts(semanticManager);
                }
                else
                {
                    isValid = this.SemanticsForSameTypeTemplateNameForMultiType(
                        semanticManager,
                        subNode,
                        subNodeSymbol,
                        stdFunCategory,
                        true);
                }
            }

            return isValid;
        }

        /// <summary>
        /// Looks up the symbol and accepts only a built-in function, a function block or a
        /// function. Unlike the check in DoSemantics, a built-in direct function is rejected here
        /// with 34209, while a failed lookup returns false without a report.
        /// </summary>
        protected bool GetIdentInfoOfStdSubNode(ISemanticManager semanticManager, ISCLIdent subNode, ref ISymbol symbol)
        {
            if (!SclTreeNodeOperatorBase.TryGetSymbol(semanticManager, subNode, out symbol))
            {
                return false;
            }

            ISplType subNodeIdentType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(symbol);

            // SubNode Ident should be a BuildInFunction, FunctionBlock or Function
            if (!SclTypes.BuildInFunction.Equals(subNodeIdentType) &&
                subNodeIdentType.TypeClass != TypeClass.FunctionBlock &&
                subNodeIdentType.TypeClass != TypeClass.Function)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEMA_34209, (subNode as ISCLNode).Parent);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Passes at once when no parameter carries a type template name. Otherwise it notes
        /// whether any such parameter allows the UntypedNoneType condition and leaves the decision
        /// to CheckNoUntypedConstantsCondition.
        /// </summary>
        private bool SemanticsForSameTypeTemplateNameForConverts(ISemanticManager semanticManager)
        {
            IList<ISymbol> namedParameters = null;
            List<ISCLNode> parameterNodeList = null;

            if (!this.GetAllParametersHavingTypeTemplateName(out namedParameters, out parameterNodeList))
            {
                return true;
            }

            bool hasUntypedNone = false;

            // Stops at the first match, since one parameter with the condition is enough to set
            // the flag.
            foreach (ISymbol item in namedParameters)
            {
                // A parameter without ParameterInfo yields null conditions and is skipped.
                IList<DataTypeConditions> conditions = item.ParameterInfo?.Conditions;
                if (conditions != null && conditions.Contains(DataTypeConditions.UntypedNoneType))
                {
                    hasUntypedNone = true;
                    break;
                }
            }

            return this.CheckNoUntypedConstantsCondition(semanticManager, namedParameters, parameterNodeList, hasUntypedNone);
        }

        /// <summary>
        /// Returns false when the parameter has no expression. It returns true without checking
        /// when the expression is not a specified constant or its value can't be read, and false
        /// with error 32091 when the value lies outside the bounds.
        /// </summary>
        protected bool IsParameterValueWithinRange(ISemanticManager semanticManager, ISCLNode paramNode, long minRange, long maxRange)
        {
            bool isValid = true;

            ISCLExpression paramExpression = TreeTraveller.GetInstance.GetNextSiblingOf(paramNode.FirstChild, SCLNodeType.STP_10011_Expr) as ISCLExpression;
            if (paramExpression == null)
            {
                return false;
            }

            // This function should be called only for the fully typed constants
            if (!paramExpression.IsSpecifiedConst)
            {
                return true;
            }

            double actualValue;

            // The value is read from the node GetExprPrimcNodeNestedInPrimE returns, and an
            // out-of-range error is placed on that same node.
            ISCLExpression constantNode = TreeTraveller.GetInstance.GetExprPrimcNodeNestedInPrimE(paramExpression);

            //// This is the case where we have passed a numeric untyped constant
            if (!this.GetConstValueOfActualParameterExpression(constantNode, out actualValue))
            {
                return true;
            }

            // Both bounds are inclusive and compared as doubles. Example: with 0 and 255, a
            // constant of 255 passes, while 256 is reported as 32091 and gives false.
            if (actualValue < minRange || actualValue > maxRange)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEMA_32091, constantNode as ISCLNode);
                return isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Note the sense of the result: true means a problem was found and reported as 32093,
        /// false means no problem or nothing that can be judged.
        /// </summary>
        protected bool IsParameterValueNegative(ISemanticManager semanticManager, ISCLNode paramNode)
        {
            bool isValid = false;

            ISCLExpression paramExpression = TreeTraveller.GetInstance.GetNextSiblingOf(paramNode.FirstChild, SCLNodeType.STP_10011_Expr) as ISCLExpression;

            double actualValue;

            //// If we cannot find the value it means this is not a constant
            if (!this.GetConstValueOfActualParameterExpression(paramExpression, out actualValue))
            {
                // A value that can't be read as a number still counts as a problem when the
                // expression has VAR syntax info and a primary constant expression is found in it;
                // any other non-constant gives false without a report.
                if ((paramExpression as ISCLBaseNode).SI == SCL_SYNTAXINFOTYPE.STP_10031_VAR && TreeTraveller.GetInstance.GetPrimcExpression(paramExpression) != null)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEMA_32093, paramExpression as ISCLNode);
                    return isValid = true;
                }

                return false;
            }

            // Example: -0.5 is reported and gives true, while 0 gives false, since only values
            // below zero fail.
            if (actualValue < 0.0)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STP_SEMA_32093, paramExpression as ISCLNode);
                return isValid = true;
            }

            return isValid;
        }

        /// <summary>
        /// Both limits are inclusive. Example: 3 parameters with min 2 and max 3 gives true, and 4
        /// gives false.
        /// </summary>
        public bool IsNumberOfParametersWithinRange(int numberOfParams, int min, int max)
        {
            if (numberOfParams >= min && numberOfParams <= max)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads a numeric constant from a primary-constant expression into constValue, which stays
        /// 0.0 whenever false is returned.
        /// </summary>
        public bool GetConstValueOfActualParameterExpression(ISCLExpression actualExpression, out double constValue)
        {
            constValue = 0.0;
            // Only expressions with PRIMC syntax info are read; every other kind gives false.
            if ((actualExpression as ISCLBaseNode).SI != SCL_SYNTAXINFOTYPE.STP_10025_PRIMC)
            {
                return false;
            }

            ISCLConst constReal = (actualExpression as ISCLNode).FirstChild as ISCLConst;

            if (constReal == null)
            {
                return false;
            }

            // The text comes from TEBase when the constant has no symbol, otherwise from the
            // symbol's constant value text; a null ConstantInfo gives null text, which TryParse
            // rejects. NumberStyles.Any with the invariant culture accepts signs, a decimal point
            // and exponents, so 1.5E3 gives 1500, but it does not accept hexadecimal.
            if (!double.TryParse(constReal.Symbol == null ? constReal.TEBase : constReal.Symbol.ConstantInfo?.ValueText, NumberStyles.Any, CultureInfo.InvariantCulture, out constValue))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the name table only while it is empty, unlike DoSemantics, which always rebuilds
        /// it. The handler table is not touched here, so on its own this does not give
        /// DoInstructionSpecificSemantics any handlers to find.
        /// </summary>
        public void CheckFunctionCategoryTableAndInitialize(IParserOption parserOption)
        {
            if (this.m_FunNameToFunCategoryMapTable.Count == 0)
            {
                this.ConstructFunNameToFunCategoryMapTable(parserOption);
            }
        }
    }

    #endregion STANDARDFUNCTIONCALLCLASS
}
