namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using Siemens.Welrator.Lang.API.TypeSystem;
    using Siemens.Welrator.Lang.Model.Idents;
    using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
    using Siemens.Welrator.PlcLanguages.BlockLogic;
    using Siemens.Welrator.PlcLanguages.SclPLL;
    using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
    using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;
    using Siemens.Welrator.PlcLanguages.SclPLL.TypeSystem;
    using Siemens.Welrator.Lang.API;

    public class UtilityClass
    {
        /// <summary>
        /// Path of logfile during SCLcompilation
        /// </summary>
        private const string m_LogFilePath = @"\Logs\SCL\";

        /// <summary>
        /// UtilityClass object
        /// </summary>
        private static readonly UtilityClass m_Instance;

        /// <summary>
        /// Static constructor
        /// </summary>
        static UtilityClass()
        {
            m_Instance = new UtilityClass();
        }

        /// <summary>
        /// Private constructor
        /// </summary>
        private UtilityClass()
        {
        }
        
        /// <summary>
        /// Gets an instance of UtilityClass object
        /// </summary>
        public static UtilityClass GetInstance
        {
            get
            {
                return UtilityClass.m_Instance;
            }
        }

        /// <summary>
        /// Gives Validated Log file path
        /// </summary>
        /// <param name="selfBlock">selfBlock value</param>
        /// <param name="legacyIdentInfoTypeTranslator">legacyIdentInfoTypeTranslator object</param>
        /// <returns>string value of the Log file path</returns>
        public string LogFilePath(ISymbol selfBlock, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            // Returns an empty string instead of a path when there is no self block.
            if (selfBlock == null)
            {
                return string.Empty;
            }    
            StringBuilder logFileName = new StringBuilder();
            logFileName.Append(Directory.GetCurrentDirectory());
            // Path.Combine keeps the leading backslash of the relative log folder, and this text
            // is then appended to the current directory. The result looks like "<cwd>\Logs\SCL\FB"
            // followed by the block number, for example "...\FB12".
            logFileName.Append(Path.Combine(m_LogFilePath, GetBlockType(legacyIdentInfoTypeTranslator.TranslateType(selfBlock))));
            logFileName.Append(selfBlock.BlockInfo.BlockNumber);
            return logFileName.ToString();
        }

        /// <summary>
        /// This function will give the number of children for expresssion node of Primary type 
        /// </summary>
        /// <param name="expressionIndent">Primary node expression</param>
        /// <returns>Integer number of expression node children</returns>
        public int GetNumberOfIndexesCount(ISCLNode expressionIndent)
        {
            int count = 0;
            if (expressionIndent == null)
            {
                return count;
            }

            ISCLNode next = TreeTraveller.GetInstance.GetNextSiblingOf(expressionIndent.FirstChild, SCLNodeType.SCLTokNode);
            // Counts each expression sibling after the first token child, which gives the number
            // of indexes. A node with no child expressions gives 0.
            for (ISCLExpression index = TreeTraveller.GetInstance.GetNextSiblingOf(next, SCLNodeType.SCLExpression) as ISCLExpression; index != null; index = TreeTraveller.GetInstance.GetNextSiblingOf(index.NextSib, SCLNodeType.SCLExpression) as ISCLExpression)
            {
                count++;
            }

            return count;
        }

        /// <summary>
        /// Validate the given node if valid variable.
        /// </summary>
        /// <param name="sematicManager">Object of Semantic Manager</param>
        /// <param name="rootNode">Root node</param>
        /// <param name="primeNode">Prime node</param>
        /// <returns>If specified node is Valid Variable</returns>
        internal bool IsValidVariable(ISemanticManager sematicManager, ISCLNode rootNode, out ISCLExpression primeNode)
        {
            primeNode = null;
            bool isValidVariable = false;
            if (rootNode == null)
            {
                return false;
            }

            ISCLExpression expression = rootNode as ISCLExpression;
            if (expression == null)
            {
                return false;
            }

            ISymbol symbol = null;

            if (rootNode.FirstChild?.FirstChild?.Symbol != null)
            {
                symbol = rootNode.FirstChild.FirstChild.Symbol;
            }

            if ((expression.SI == SCL_SYNTAXINFOTYPE.Ident) || (expression.SI == SCL_SYNTAXINFOTYPE.Const)
            || (expression.SI == SCL_SYNTAXINFOTYPE.ArrayElement) || (expression.SI == SCL_SYNTAXINFOTYPE.StructSelection)
            || (expression.SI == SCL_SYNTAXINFOTYPE.BitAccess)
            || (expression.SI == SCL_SYNTAXINFOTYPE.Dereferencing) || (expression.SI == SCL_SYNTAXINFOTYPE.TypecastDeref)
            || ((expression.SI == SCL_SYNTAXINFOTYPE.ImplicitDereferencing)
            && (IsClassicCPU(sematicManager.ParserOptions.CurrentCpu) || ((symbol != null) && sematicManager.LegacyIdentInfoTypeTranslator.TranslateType(symbol).TypeClass == TypeClass.DB_Type))))
            {
                isValidVariable = true;
                primeNode = expression;
            }
            else if (expression.SI == SCL_SYNTAXINFOTYPE.DotExpression && expression.FirstChild != null)
            {
                // For a dot expression, the method recurses into the first expression sibling of
                // the first child. primeNode then comes from that inner expression.
                isValidVariable = IsValidVariable(sematicManager, expression.FirstChild.GetNextSibOf(SCLNodeType.SCLExpression), out primeNode);
            }

            return isValidVariable;
        }

        /// <summary>
        /// Gets ResourceMessage matching messageId from ParserExceptions.resx
        /// </summary>
        /// <param name="messageId">Input ResourceMessage</param>
        /// <param name="objectArray">object for string formatting</param>
        /// <returns>ResourceMessage corresponding to the messageId</returns>
        public string GetResourceString(ResourceMessage messageId, params object[] objectArray)
        {
            // The message table is indexed by the enum's numeric value, so the ResourceMessage
            // values must stay in step with the order of that table.
            string resourceMessageText = ParserExceptionMessages.ResourceMessageText[(int)messageId];
            if (objectArray != null)
            {
                // Formatting uses the invariant culture so that message text does not depend on
                // the machine's locale. A null array leaves any placeholders unformatted.
                resourceMessageText = string.Format(CultureInfo.InvariantCulture, resourceMessageText, objectArray);
            }

            return resourceMessageText;
        }

        /// <summary>
        /// Validates the first part of a bit address identifier
        /// </summary>
        /// <param name="input">input value for validation</param>
        /// <returns>true or false based on the result of the validation</returns>
        public bool ValidateBitAddressidentifierFirstPart(string input)
        {
            // Accepts an area letter (I, Q, M, E, A in either case), an optional X, and at least
            // one digit, for example "M10" or "Ix4". There is no bit part and no '%' prefix.
            string pattern = @"^[IiQqMmEeAa][xX]?[0-9]+$";

            return Regex.IsMatch(input, pattern);
        }

        /// <summary>
        /// Returns the valid string length of the given symbol
        /// </summary>
        /// <param name="symbol">symbol</param>
        /// <returns>string length</returns>
        public int GetStringLength(ISymbol symbol)
        {
            if (symbol == null)
            {
                throw new ArgumentNullException("symbol");
            }

            var stringLength = IecplTypeHelper.GetStringLengthOfStringOrArrayOfString(symbol.TypeInfo.Type);
            // Negative lengths from the type helper are clamped to 0, so callers never get a
            // negative length.
            return Math.Max(0, stringLength);
        }

        /// <summary>
        /// Sort unsorted list of ISymbol based on their order attribute
        /// </summary>
        /// <param name="unsortedInfo">unsortedSymbol</param>
        /// <returns>list of Sorted ISymbol</returns>
        public ISymbol[] SortBasedOnOrder(ISymbol[] unsortedInfo)
        {
            if (unsortedInfo == null)
            {
                return null;
            }

            if (unsortedInfo.Length > 1)
            {
                // This is an in-place exchange sort on ParameterInfo.ONr. It changes the caller's
                // array and returns the same reference. The sort is not stable, so elements with
                // equal ONr may change order. Null elements are not handled.
                for (int i = 0; i < (unsortedInfo.Length - 1); i++)
                {
                    for (int j = i + 1; j <= (unsortedInfo.Length - 1); j++)
                    {
                        if (unsortedInfo[i].ParameterInfo.ONr > unsortedInfo[j].ParameterInfo.ONr)
                        {
                            var temp = unsortedInfo[j];
                            unsortedInfo[j] = unsortedInfo[i];
                            unsortedInfo[i] = temp;
                        }
                    }
                }
            }

            return unsortedInfo;
        }

        /// <summary>
        /// Gets dimension count of symbol type
        /// </summary>
        /// <param name="symbol">Symbol from symbol table</param>
        /// <returns>Dimension count</returns>
        internal int GetDimensionCount(ISymbol symbol)
        {
            ISplType type = symbol.TypeInfo.Type;

            ISplArrayType arrayType;
            if (type.TypeClass == TypeClass.InOut_Type)
            {
                // An InOut parameter is a reference, so the array dimensions are read from the
                // referenced type. A type that is not an array gives 0.
                arrayType = ((ISplReferenceType)type).ReferencedType as ISplArrayType;
            }
            else
            {
                arrayType = type as ISplArrayType;
            }

            return arrayType?.Dimensions?.Length ?? 0;
        }

        /// <summary>
        /// Gets Ident dimension for a symbol
        /// </summary>
        /// <param name="symbol">Ident symbol for which we need dimension information</param>
        /// <returns>Dimensions present</returns>
        internal IIdentDimensionV2[] GetDimensions(ISymbol symbol)
        {
            if (symbol == null)
            {
                throw new InvalidOperationException("Expected Symbol, not an IIdentInfo");
            }

            // Unlike GetDimensionCount, this does not look through InOut references, so an InOut
            // array returns null here.
            ISplArrayType arrayType = symbol.TypeInfo.Type as ISplArrayType;
            if (arrayType == null)
            {
                return null;
            }

            return ConversionHelper.IecplArrayDimensionsToIdentDimensionV2(arrayType.Dimensions, arrayType.ElementType);
        }

        /// <summary>
        /// Gets Ident node type for given decl section.
        /// </summary>
        /// <param name="section">Decl section</param>
        /// <returns>Ident node type</returns>
        public SCL_SYNTAXINFOTYPE GetParamType(Section section)
        {
            switch (section)
            {
                case Section.In:
                    // SyntaxinfoType setting for input parameters of self call
                    return SCL_SYNTAXINFOTYPE.SelfBlockInput;

                case Section.InOut:
                    // SyntaxinfoType setting for in-out parameters of self call
                    return SCL_SYNTAXINFOTYPE.SelfBlockToutput;

                case Section.Out:
                    // SyntaxinfoType setting for out parameters of self call
                    return SCL_SYNTAXINFOTYPE.SelfBlockOutput;

                default:
                    return SCL_SYNTAXINFOTYPE.SCLInvalid;
            }
        }

        /// <summary>
        /// Determines whether the specified left value is to be treated as a constant as per rules of TIA.
        /// </summary>
        /// <param name="semanticManager">Parser wide semantic manager containing all parse time information.</param>
        /// <param name="leftSymbol">Left symbol of the form SymbolKind.SelfBlock</param>
        /// <param name="leftValueExpr">Left expression of form #IN for an optional existing diagnostic check</param>
        /// <param name="isWarning">generate a warning based on the scenario</param>
        /// <returns>
        /// <c>true</c> if the specified left value is to be treated as a constant as per rules of TIA; otherwise, <c>false</c>.
        /// </returns>
        public bool IsLvalueSelfBlockInputParamter(ISemanticManager semanticManager, ISymbol leftSymbol, ISCLNode leftValueExpr, out bool isWarning)
        {
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            if (leftSymbol == null)
            {
                throw new ArgumentNullException("leftSymbol");
            }

            isWarning = true;
            bool selfblockInputNameFound = false;

            // gets selfblock symbol info
            ISymbol selfBlock = semanticManager.IdentCacheChecker.GetSelfBlock;
            ISplType symbolType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(selfBlock);

            // Only OB, FC and FB self blocks take part; any other block type always gives false.
            // Only FB and FC go through the expression unwrapping below.
            if (symbolType.TypeClass == TypeClass.FC_Type || symbolType.TypeClass == TypeClass.Organization_block_Type || symbolType.TypeClass == TypeClass.FB_Type)
            {
                if (symbolType.TypeClass == TypeClass.FB_Type || symbolType.TypeClass == TypeClass.FC_Type)
                {
                    ISCLExpression expr = leftValueExpr as ISCLExpression;
                    // Struct and array selections are unwrapped down to their base expression so
                    // that the decision below is made on the root variable, for example on "a" in
                    // "a.b[1]".
                    while ((expr != null) && ((expr.SI == SCL_SYNTAXINFOTYPE.StructSelection) || (expr.SI == SCL_SYNTAXINFOTYPE.ArrayElement)))
                    {
                        expr = expr.FirstChild as ISCLExpression;
                    }

                    // We process only if the leftValueExpr is of not of type pointer/reference  dereferencing because we get these type of errors for derefrencing only
                    if (expr?.SI == SCL_SYNTAXINFOTYPE.ImplicitDereferencing || expr?.SI == SCL_SYNTAXINFOTYPE.Dereferencing)
                    {
                        // A write through a dereference is never reported as a write to a
                        // self-block input.
                        return false;
                    }
                    else if (expr?.SI == SCL_SYNTAXINFOTYPE.Ident)
                    {
                        if (expr.FirstChild?.Symbol != null)
                        {
                            leftSymbol = expr.FirstChild.Symbol;
                        }
                    }
                }

                // Only symbols from the In section can be treated as constant inputs. For an FB or
                // FC whose expression reached a plain Ident, this tests the resolved ident symbol
                // and not the one passed in.
                if (leftSymbol.BasicInfo.Section != Section.In)
                {
                    return false;
                }

                ISplType leftValueType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(leftSymbol);
                if (IsClassicCPU(semanticManager.ParserOptions.CurrentCpu))
                {
                    if (leftValueType.TypeClass == TypeClass.Any_Type || leftValueType.TypeClass == TypeClass.Pointer_Type)
                    {
                        isWarning = false;
                    }
                }

                // For an FB this puts the warning flag back to true, overriding the classic-CPU
                // ANY/POINTER exemption set just above.
                if (symbolType.TypeClass == TypeClass.FB_Type)
                {
                    isWarning = true;
                }

                ISymbol object1OfTypeBlockInfo = null;
                ISymbol object2OfTypeBlockInfo = (((ISymbolInternal)leftSymbol).DataSource as IParentSymbolDataSource)?.ParentSymbol;
                // A symbol without a parent symbol is a direct input of the self block, so it
                // counts as a constant input.
                if (object2OfTypeBlockInfo == null)
                {
                    return true;
                }

                // Walks up the parent chain to the outermost owner. The last non-null parent is
                // kept in object1OfTypeBlockInfo.
                while (object2OfTypeBlockInfo != null)
                {
                    object1OfTypeBlockInfo = object2OfTypeBlockInfo;
                    object2OfTypeBlockInfo = (((ISymbolInternal)object2OfTypeBlockInfo).DataSource as IParentSymbolDataSource)?.ParentSymbol;
                }

                object1OfTypeBlockInfo = SymbolHelper.GetTypeSymbol(object1OfTypeBlockInfo);
                if (object1OfTypeBlockInfo != null)
                {
                    // When the outermost owner resolves to an FB or SFB type, this is an access
                    // into an instance and not into the self block's own input, so false is
                    // returned.
                    switch (semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(object1OfTypeBlockInfo).TypeClass)
                    {
                        case TypeClass.FB_Type:
                        case TypeClass.SFB_Type:
                            break;
                        default:
                            selfblockInputNameFound = true;
                            break;
                    }
                }
                else
                {
                    return true;
                }
            }

            return selfblockInputNameFound;
        }

        /// <summary>
        /// Determines whether the specified symbol kind is self block parameter.
        /// </summary>
        /// <param name="semanticManager">Parser wide semantic manager containing all parse time information.</param>
        /// <param name="symbol">Symbol of the form SymbolKind.SelfBlock</param>
        /// <returns>
        /// <c>true</c> if the specified symbol kind is self block parameter; otherwise, <c>false</c>.
        /// </returns>
        public bool IsIdentSelfBlockParamter(ISemanticManager semanticManager, ISymbol symbol)
        {
            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            if (symbol == null)
            {
                throw new ArgumentNullException("symbol");
            }

            bool selfblockInOutNameFound = false;

            // gets selfblock symbol info
            ISymbol selfBlock = semanticManager.IdentCacheChecker.GetSelfBlock;

            // The check only applies when the self block is an FB; otherwise the result is always
            // false.
            if (semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(selfBlock).TypeClass == TypeClass.FB_Type)
            {
                ISymbol parentSymbol = SymbolHelper.GetParentSymbol(symbol);
                if (parentSymbol != null)
                {
                    // When the direct parent is not a DB, the chain is followed up to its root.
                    // When the parent is a DB, that parent's type is used directly.
                    if (semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(parentSymbol).TypeClass != TypeClass.DB_Type)
                    {
                        while (parentSymbol != null)
                        {
                            symbol = parentSymbol;
                            parentSymbol = SymbolHelper.GetParentSymbol(symbol);
                        }

                        symbol = SymbolHelper.GetTypeSymbol(symbol);
                    }
                    else
                    {
                        symbol = SymbolHelper.GetTypeSymbol(parentSymbol);
                    }
                }
                else
                {
                    symbol = SymbolHelper.GetTypeSymbol(symbol);
                }

                // Selfblock symbol name
                string symbolName = selfBlock.BasicInfo.DisplayName.Trim('"');
                // The names are compared without surrounding double quotes and ignoring case, so
                // "\"MyFb\"" and "myfb" match.
                if (symbol != null && string.Compare(symbol.BasicInfo.DisplayName.Trim('"'), symbolName, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    selfblockInOutNameFound = true;
                }
            }

            return selfblockInOutNameFound;
        }

        /// <summary>
        /// Determines whether the specified type is hardware or OB type.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>
        ///   <c>true</c> if the specified type is hardware or OB type; otherwise, <c>false</c>.
        /// </returns>
        public bool IsHardwareOrOBType(ISplType type)
        {
            TypeClass typeClass = type.TypeClass;
            // These checks depend on the declaration order of TypeClass. Each range includes both
            // ends, so inserting enum members inside a range changes the result.
            if ((typeClass >= TypeClass.Hw_Any_Type && typeClass <= TypeClass.Hw_Pto_Type)
                || (typeClass >= TypeClass.Ob_Any_Type && typeClass <= TypeClass.Ob_Hwint_Type)
                || (typeClass >= TypeClass.Port_Type && typeClass <= TypeClass.Pip_Type)
                || (typeClass >= TypeClass.Conn_Any_Type && typeClass <= TypeClass.Conn_R_Id_Type))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified type is an IEC type
        /// For Dateand Time , TimeOfDay types are treated as IEC Type based on AS implementation
        /// </summary>
        /// <param name="type">Type to check</param>
        /// <returns>true if Type is IEC Type</returns>
        public bool IsIecType(TypeClass type)
        {
            // This is the same inclusive range test as the ISplType overload below. Both must be
            // kept in step if the range bounds change.
            if ((type >= TypeClass.TIME_OF_DAY_Type && type <= TypeClass.DATE_Type) || (type >= TypeClass.S_DATE_Type && type <= TypeClass.S_DATE_AND_TIME_Type))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified type is an IEC type
        /// For Date and Time , TimeOfDay types are treated as IEC Type based on AS implementation
        /// </summary>
        /// <param name="type">Type to check</param>
        /// <returns>true if Type is IEC Type</returns>
        public bool IsIecType(ISplType type)
        {
            // A null type gives no value and therefore false.
            TypeClass? typeClass = type?.TypeClass;
            if (typeClass.HasValue
                && ((typeClass >= TypeClass.TIME_OF_DAY_Type && typeClass <= TypeClass.DATE_Type)
                || (typeClass >= TypeClass.S_DATE_Type && typeClass <= TypeClass.S_DATE_AND_TIME_Type)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Finds the category for given type class.
        /// </summary>
        /// <param name="type">SPL Type</param>
        /// <returns>Type Category</returns>
        public TypeCategory FindCategory(TypeClass type)
        {
            switch (type)
            {
                case TypeClass.TIME_OF_DAY_Type:
                    return TypeCategory.TimeOfDayType;

                case TypeClass.DATE_Type:
                case TypeClass.S_DATE_Type:
                    return TypeCategory.DateType;

                default:
                    // DATE_AND_TIME through S_DATE_AND_TIME fall into the time-of-day category.
                    // Any S_DATE within that range was already caught by the earlier case and
                    // returned as a date.
                    if (type >= TypeClass.DATE_AND_TIME_Type && type <= TypeClass.S_DATE_AND_TIME_Type)
                    {
                        return TypeCategory.TimeOfDayType;
                    }

                    return TypeCategory.None;
            }
        }

        /// <summary>
        /// Method to check whether given SPL type represents struct type
        /// </summary>
        /// <param name="type">SPL Type</param>
        /// <returns>True if struct type</returns>
        public bool IsStructType(ISplType type)
        {
            // These built-in types are treated as structs before the type class is looked at.
            if (SclTypes.BuildInDB.Equals(type) || SclTypes.Type.Equals(type) || SclTypes.TypeAddress.Equals(type))
            {
                return true;
            }

            switch (type.TypeClass)
            {
                case TypeClass.Struct_Type:
                case TypeClass.Instance_Type:
                case TypeClass.DB_Type:
                case TypeClass.Multi_Instance_Type:
                case TypeClass.UDT_Type:
                case TypeClass.S_Timer_Type:
                case TypeClass.TLC_Type:
                case TypeClass.Param_Instance_Type:
                case TypeClass.Remote_Type:
                case TypeClass.Db_Any_Type:
                    return true;
                default:
                    // The IEC timer and counter types, which form a range in the enum, also count
                    // as structs.
                    return type.TypeClass >= TypeClass.Iec_Timer_Type && type.TypeClass <= TypeClass.Iec_Counter_Type;
            }
        }

        /// <summary>
        /// Sets the si type for block type as actual parameter.
        /// </summary>
        /// <param name="node">SCL identifier node</param>
        /// <param name="semanticManager">parser wide semantic manager</param>
        public void SetSITypeforBlockTypeAsActualParameter(ISCLNode node, ISemanticManager semanticManager)
        {
            if (node == null)
            {
                return;
            }

            // Actual parameters are scanned along the sibling chain until a statement node or the
            // end of the chain is reached.
            for (ISCLNode actualParam = node; (actualParam != null) && (actualParam.ClassType != SCLNodeType.SCLStatement); actualParam = actualParam.NextSib)
            {
                if (actualParam.ClassType == SCLNodeType.SCLExpression && (actualParam as ISCLBaseNode).SI == SCL_SYNTAXINFOTYPE.Ident)
                {
                    ISCLNode identNode = actualParam.FirstChild;
                    // Only a block symbol that is not a variable is relabelled with a block-name
                    // syntax info, so variables whose type is a block type keep their Ident label.
                    if ((identNode.ClassType == SCLNodeType.SCLTokIdentifier) && (identNode.Symbol != null) && this.IsBlockDataType(semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(identNode.Symbol).TypeClass) && !SymbolHelper.WrapSymbol(identNode.Symbol).IsVariable)
                    {
                        (identNode as ISCLBaseNode).SI = this.GetSITypeforBlockDataType(semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(identNode.Symbol).TypeClass);
                    }
                }
            }
        }

        /// <summary>
        /// Validates DB address identifier e.g "%DBB" or "%DBD" or "%dbb4" or "%dbd56"
        /// </summary>
        /// <param name="input">Input string to be validated</param>
        /// <returns>True if the input is a valid DB address identifier</returns>
        public bool ValidateDBAddressIdentifier(string input)
        {
            // Accepts an optional '%', then DB followed by D, W or B, then digits, for example
            // "%DBW4" or "dbd56". If this does not match, the bit-address form is tried next.
            string pattern = "^[%]?[Dd][Bb][DdWwBb][0-9]+$";
            bool result = Regex.IsMatch(input, pattern);
            if (!(result))
            {
                result = this.ValidateDBBitAddressIdentifier(input);
            }

            return result;
        }

        /// <summary>
        /// Validates DB bit address identifier e.g "%DBB260.DBX1.5"
        /// </summary>
        /// <param name="input">Input string to be validated</param>
        /// <returns>True if the input is a valid DB bit address identifier</returns>
        public bool ValidateDBBitAddressIdentifier(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return false;
            }

            bool result = false;
            char[] charToBeTrim = new char[] { '%', '#', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '.', ' ' };
            // Digits, '%', '#', '.' and spaces are trimmed from both ends only, so any text whose
            // core is "dbx" passes. Example: "%DBB260.DBX1.5" trims to "DBB260.DBX" and fails,
            // while "%DBX1.5" trims to "DBX" and passes.
            string trimmedString = input.Trim(charToBeTrim);
            if (!string.IsNullOrEmpty(trimmedString))
            {
                if (trimmedString.Equals("dbx", StringComparison.OrdinalIgnoreCase))
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// This method verifies whether the passed string value in old legacy syntax
        /// </summary>
        /// <param name="input">Input String value</param>
        /// <returns>Is old legacy syntax</returns>
        public bool ValidatePeripheralOldSyntax(string input)
        {
            // Accepts P, then an area letter (I, Q, E, A), then D, W or B, then digits, for
            // example "PIW256". There is no '%' prefix.
            string pattern = "^[Pp][IiQqEeAa][DdWwBb][0-9]+$";
            return Regex.IsMatch(input, pattern);
        }

        /// <summary>
        /// Determines whether the type is a block datatype.
        /// </summary>
        /// <param name="typeClass">Type class</param>
        /// <returns>If block data type</returns>
        public bool IsBlockDataType(TypeClass typeClass)
        {
            if (typeClass == TypeClass.FB_Type || typeClass == TypeClass.FC_Type
                || typeClass == TypeClass.DB_Type || typeClass == TypeClass.SFB_Type
                || typeClass == TypeClass.SFC_Type || typeClass == TypeClass.SDB_Type
                || typeClass == TypeClass.Db_Any_Type)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the type of the block.
        /// </summary>
        /// <param name="type">SCL Type</param>
        /// <returns> string value block name</returns>
        public string GetBlockType(ISplType type)
        {
            string blockType;
            switch (type.TypeClass)
            {
                case TypeClass.FB_Type:
                    blockType = "FB";
                    break;
                case TypeClass.FC_Type:
                    blockType = "FC";
                    break;
                case TypeClass.DB_Type:
                    blockType = "DB";
                    break;
                case TypeClass.SFB_Type:
                    blockType = "SFB";
                    break;
                case TypeClass.SFC_Type:
                    blockType = "SFC";
                    break;
                case TypeClass.SDB_Type:
                    blockType = "SDB";
                    break;
                case TypeClass.Organization_block_Type:
                    blockType = "OB";
                    break;
                default:
                    blockType = "unknownblock";
                    break;
            }

            return blockType;
        }

        /// <summary>
        /// Gets the SyntaxType based on TypeClass
        /// </summary>
        /// <param name="typeClass">Function interface section type</param>
        /// <returns>Sytax Info Type</returns>
        public SCL_SYNTAXINFOTYPE GetSITypeforBlockDataType(TypeClass typeClass)
        {
            SCL_SYNTAXINFOTYPE siType = SCL_SYNTAXINFOTYPE.SCLInvalid;
            switch (typeClass)
            {
                case TypeClass.FB_Type:
                    return SCL_SYNTAXINFOTYPE.FBName;
                case TypeClass.FC_Type:
                    return SCL_SYNTAXINFOTYPE.FCName;
                case TypeClass.DB_Type:
                case TypeClass.Db_Any_Type:
                    return SCL_SYNTAXINFOTYPE.DBName;
                case TypeClass.SFB_Type:
                    return SCL_SYNTAXINFOTYPE.SFBName;
                case TypeClass.SFC_Type:
                    return SCL_SYNTAXINFOTYPE.SFCName;
                case TypeClass.SDB_Type:
                    return SCL_SYNTAXINFOTYPE.SDBName;
                default:
                    return siType;
            }
        }

        /// <summary>
        /// Identifies that SymbolicConstant are declared or not.
        /// </summary>
        /// <param name="siType">Type of the si.</param>
        /// <returns>If as symbolic const</returns>
        public bool IsSymbolicConstant(SCL_SYNTAXINFOTYPE siType)
        {
            // This depends on the enum member names: every syntax-info member whose name starts
            // with "Const" counts as constant, ConstNull included.
            return siType.ToString().StartsWith("Const");
        }

        /// <summary>
        /// Checks whether classType falls under statement nodes
        /// </summary>
        /// <param name="classType">Node type</param>
        /// <returns>If the node is of type statement or not</returns>
        public bool IsStatementType(SCLNodeType classType)
        {
            string nodeType = classType.ToString();
            // This depends on the enum member names: every node type named "SCLStatement..."
            // counts, except the "SCLStatements" list node itself.
            return nodeType.StartsWith("SCLStatement") && !nodeType.Equals("SCLStatements");
        }

        /// <summary>
        /// Check if the passed node is of Enumerations or user defined data types
        /// </summary>
        /// <param name="siType">node type to be compared</param>
        /// <returns>true or false based on the validation</returns>
        public bool IsValidVariable(SCL_SYNTAXINFOTYPE siType)
        {
            string nodeType = siType.ToString();
            // This is name-based like the checks above. Constant members and NamedType are
            // rejected.
            if (nodeType.StartsWith("Const") || nodeType.Equals("NamedType"))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks whether given tiaBasicType is a valid STEP7 datatype or not
        /// </summary>
        /// <param name="typeSystem">Type System</param>
        /// <param name="splType">IPL type</param>
        /// <param name="currentCpu">Current CPU</param>
        /// <returns>True if STEP7 valid datatype</returns>
        public bool IsValidDataTypeInCurrentCpu(TypeSystem typeSystem, ISplType splType, TargetCpu currentCpu)
        {
            if (typeSystem == null)
            {
                return false;
            }

            // A type is valid when the type system has a full name for it. ANY is also allowed on
            // AS1200, and VOID is always allowed. A null splType is not guarded.
            return typeSystem.GetSclTypeNode(splType).FullTypeName != null || ((currentCpu == TargetCpu.AS1200) && splType.TypeClass == TypeClass.Any_Type) || splType.TypeClass == TypeClass.Void_Type;
        }

        /// <summary>
        /// This methods checks if constant value type needs to be changed to Real type based on constant node name.
        /// </summary>
        /// <param name="identType">The ident type.</param>
        /// <param name="type">The type</param>
        /// <param name="allowedType">Allowed Type</param>
        /// <param name="value">Constant value</param>
        /// <param name="currentCpu">Current Cpu</param>
        /// <returns>true or false based on the result</returns>
        public bool IsParserHasToChangeTheType(ISplType identType, ref ISplType type, ISplType allowedType, string value, TargetCpu currentCpu)
        {
            // type is set to identType before any return, so a false result still overwrites the
            // caller's variable.
            type = identType;
            // On the classic CPU family an LREAL is always narrowed to REAL, whatever the value
            // is.
            if (identType.TypeClass == TypeClass.LReal_Type && this.IsClassicCPU(currentCpu))
            {
                type = LegacyCommonTypesSupport.CommonTypes.Real;
                return true;
            }

            if (value == null)
            {
                return false;
            }

            if (allowedType.TypeClass == TypeClass.Bool_Type && !identType.Equals(allowedType))
            {
                // A literal 0 or 1 offered where BOOL is allowed is retyped as BOOL.
                if (value.Equals("0", StringComparison.InvariantCultureIgnoreCase) || value.Equals("1", StringComparison.InvariantCultureIgnoreCase))
                {
                    type = LegacyCommonTypesSupport.CommonTypes.Bool;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// this method checks need to change TIME_S5 to TIME
        /// If allowed type is TIMER &&  Node name starts with "t#" or "T#" then need to change to time type
        /// </summary>
        /// <param name="allowedType">Allowed Type</param>
        /// <param name="constantNodeName">constant node name</param>
        /// <returns>If it is a S5 timer with time syntax</returns>
        public bool IsS5TimewithTimeSyntax(TypeClass allowedType, string constantNodeName)
        {
            // The comparison ignores case, so both "t#" and "T#" match.
            return allowedType == TypeClass.Time_S5_Type && constantNodeName != null && constantNodeName.StartsWith("t#", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Check to determine classic CPU.
        /// </summary>
        /// <param name="currentCpu">Is current Cpu</param>
        /// <returns>Classic CPU yes/ no</returns>
        internal bool IsClassicCPU(TargetCpu currentCpu)
        {
            return currentCpu == TargetCpu.AS300400;
        }

        /// <summary>
        /// Determines whether [is plus CPU] [the specified current cpu].
        /// </summary>
        /// <param name="currentCpu">The current cpu.</param>
        /// <returns>
        ///   <c>true</c> if [is plus CPU] [the specified current cpu]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsPlusCPU(TargetCpu currentCpu)
        {
            return currentCpu == TargetCpu.AS1200 || currentCpu == TargetCpu.AS1500;
        }

        /// <summary>
        /// Determine if CPU is AS1200.
        /// </summary>
        /// <param name="currentCpu">Is current cpu</param>
        /// <returns>True if cpu is AS1200</returns>
        internal bool Is1200CPU(TargetCpu currentCpu)
        {
            return currentCpu == TargetCpu.AS1200;
        }

        /// <summary>
        /// Determines whether [is as1500 CPU] [the specified current cpu].
        /// </summary>
        /// <param name="currentCpu">The current cpu.</param>
        /// <returns>
        ///   <c>true</c> if [is AS1500 CPU] [the specified current cpu]; otherwise, <c>false</c>.
        /// </returns>
        internal bool Is1500CPU(TargetCpu currentCpu)
        {
            return currentCpu == TargetCpu.AS1500;
        }

        /// <summary>
        /// Determines whether there is implicit register parameter passing.
        /// </summary>
        /// <param name="symbol">The DB/FB/FC symbol which is passed to this function.</param>
        /// <param name="isDataBlockOn1500">set to <c>true</c> when the symbol is a global or local DB and the CPU is AS1500.</param>
        /// <param name="currentCpu">The current Target</param>
        /// <returns>
        ///   <c>true</c> if the implicit register passing is set; otherwise, <c>false</c>.
        /// </returns>
        internal bool IsImplicitRegisterPassing(ISymbol symbol, out bool isDataBlockOn1500, TargetCpu currentCpu)
        {
            isDataBlockOn1500 = false;
            if (!this.Is1500CPU(currentCpu))
            {
                return false;
            }

            if (symbol == null)
            {
                return false;
            }

            if (symbol.SymbolKind != SymbolKind.GlobalDBBlock && symbol.SymbolKind != SymbolKind.LocalDBBlock)
            {
                return false;
            }

            isDataBlockOn1500 = true;
            // isDataBlockOn1500 becomes true as soon as the symbol is a global or local DB on AS1500,
            // even if the block info is missing and false is returned.
            return symbol.BlockInfo == null ? false : symbol.BlockInfo.ImplicitRegisterPassing;
        }

        /// <summary>
        /// Determines whether the given type is arrayDB or not.
        /// </summary>
        /// <param name="type">Type of the symbol.</param>
        /// <returns>Whether given type is arrayDB or not.</returns>
        internal bool IsArrayDB(ISplType type)
        {
            ISclInstanceType typeInfo = type as ISclInstanceType;
            ISplBlockType blockType = type as ISplBlockType;
            if (typeInfo == null || blockType == null)
            {
                return false;
            }

            ISplArrayType arrayType = typeInfo.InstanceOf as ISplArrayType;
            // Counts as an array DB only when the type is both an instance type of an array and a
            // data block, and the array has exactly one dimension.
            return arrayType != null && (blockType.BlockClass == BlockClass.DataBlock && arrayType.Dimensions.Length == 1);
        }

        /// <summary>
        /// Get the source element type from the right expression node
        /// </summary>
        /// <param name="rightExpr">right value expression node</param>
        /// <param name="legacyIdentInfoTypeTranslator">legacyIdentInfoTypeTranslator object</param>
        /// <returns>Source element type</returns>
        public ISplType GetSourceElementType(ISCLNode rightExpr, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            ISplType sourceElementType = LegacyCommonTypesSupport.CommonTypes.Undef;
            var srcSymbolOrNull = TreeTraveller.GetInstance.GetIdentNode(rightExpr, legacyIdentInfoTypeTranslator);
            if (srcSymbolOrNull != null)
            {
                sourceElementType = legacyIdentInfoTypeTranslator.TranslateElementType((srcSymbolOrNull).Symbol);
            }

            return sourceElementType;
        }
        /// <summary>
        /// Returns the extended type for the given exprNode.
        /// </summary>
        /// <param name="exprNode">expression node</param>
        /// <param name="legacyIdentInfoTypeTranslator">legacyIdentInfoTypeTranslator object</param>
        /// <returns>ISplType Object</returns>
        public ISplType GetExtendedType(ISCLNode exprNode, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            ISplType extendedType = LegacyCommonTypesSupport.CommonTypes.Undef;
            var srcSymbolOrNull = TreeTraveller.GetInstance.GetIdentNode(exprNode, legacyIdentInfoTypeTranslator);
            if (srcSymbolOrNull != null)
            {
                extendedType = legacyIdentInfoTypeTranslator.TranslateExtendedType((srcSymbolOrNull).Symbol);
            }
            return extendedType;
        }

        /// <summary>
        /// Checks the SplType and returns the corresponding datatype
        /// </summary>
        /// <param name="splType">The SplType.</param>
        /// <returns>Datatype</returns>
        public DataType SplType2DataType(ISplType splType)
        {
            if (splType == null)
            {
                return DataType.UNDEF;
            }

            if (splType is ISclSpecificType sclSpecificType)
            {
                return sclSpecificType.DataType;
            }

            return ConversionHelper.TypeClass2DataType(splType.TypeClass, false);
        }

        /// <summary>
        /// Determines whether the specified ISymbol is of kind SymbolKin.GlobalConst
        /// </summary>
        /// <param name="symbol">Symbol information</param>
        /// <returns>True if of kind GlobalConst</returns>
        public bool IsGlobalConst(ISymbol symbol)
        {
            return symbol != null && symbol.BasicInfo.ScopeType == ScopeType.GlobalScope && this.IsConst(symbol);
        }

        /// <summary>
        /// Determines whether the specified ISymbol is of kind SymbolKin.LocalConst
        /// </summary>
        /// <param name="symbol">Symbol information</param>
        /// <returns>True if of kind LocalConst</returns>
        public bool IsLocalConst(ISymbol symbol)
        {
            return symbol != null && symbol.BasicInfo.ScopeType == ScopeType.LocalScope && this.IsConst(symbol);
        }

        /// <summary>
        /// Determines whether this symbol is a const or not.
        /// </summary>
        /// <param name="symbol">The symbol to check.</param>
        /// <returns>If it is a const or not.</returns>
        private bool IsConst(ISymbol symbol)
        {
            switch (symbol.SymbolKind)
            {
                case SymbolKind.GlobalConst:
                case SymbolKind.LocalConst:
                case SymbolKind.GlobalSymbolicConst:
                case SymbolKind.LocalSymbolicConst:
                case SymbolKind.FunctionConst:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Checks whether the the expression*B2  which is part of while expression contains any functioncall within it and gives the expression status
        /// </summary>
        /// <param name="expression">expression node</param>
        /// <param name="legacyIdentInfoTypeTranslator">legacyIdentInfoTypeTranslator object</param>
        /// <returns>expression status</returns>
        public bool DoesExpressionHaveFunctionCall(ISCLNode expression, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            if (expression == null)
            {
                return false;
            }

            ISCLNode child = expression.FirstChild;
            while (child != null)
            {
                // Follows the chain of nested expressions through their first children and stops
                // at the first function call or function-typed symbol.
                if (child.ClassType == SCLNodeType.SCLFunctionCall || ((child.Symbol != null) && (legacyIdentInfoTypeTranslator.TranslateType(child.Symbol).TypeClass == TypeClass.Function_Type)))
                {
                    return true;
                }

                child = TreeTraveller.GetInstance.GetNextSiblingOf(child, SCLNodeType.SCLExpression);
                child = child != null ? child.FirstChild : null;
            }

            // Check for functioncall inside of brackets
            child = expression.FirstChild;
            // The second pass scans the direct children one level deep. This catches a call
            // wrapped in brackets, where the call node is the child's first child.
            while (child != null)
            {
                if (child.ClassType == SCLNodeType.SCLFunctionCall || (child.FirstChild != null && child.FirstChild.ClassType == SCLNodeType.SCLFunctionCall))
                {
                    return true;
                }

                child = child.NextSib;
            }

            return false;
        }

        /// <summary>
        /// Check whether the given symbol is a valid variable of array variable
        /// </summary>
        /// <param name="arrayVarIdentInfo">array Variable of ISymbol for which we need to check the valid variable</param>
        /// <returns>return true if pararms belong to array variable kind and type is TypeClass.Array_Type</returns>
        public bool IsValidArrayVariable(ISymbol arrayVarIdentInfo)
        {
            return (arrayVarIdentInfo?.TypeInfo.Type) is ISplArrayType;
        }

        /// <summary>
        /// Get the string length
        /// </summary>
        /// <param name="input">string literal</param>
        /// <param name="type">type class</param>
        /// <returns>string length</returns>
        public int GetStringLength(string input, TypeClass type = TypeClass.String_Type)
        {
            if (input == null)
            {
                return 0;
            }

            // Pattern for byte notation of the characters
            string bytePatternString = "[$][a-fA-F0-9]{2}";

            // For WSTRING, a '$' may be followed by two to four hex digits. The regex is greedy,
            // so "$0041" counts as one character and not as "$00" plus "41".
            if (type == TypeClass.Wstring_Type)
            {
                // Pattern for word notation of the characters
                bytePatternString = "[$][a-fA-F0-9]{2,4}";
            }

            // when $<, $> and $$ encountered, it means respected control signs
            // Always $< and $> are a single character,
            // and $$ is a double dollor char.
            // So the $<, $> and $$ parts are invalid from the string length analysis for the string constant

            string pattern = "[$][<>]";
            // "$<" and "$>" are removed before any counting, so they add nothing to the length.
            // Doing this first keeps their '$' from being read as the start of another escape.
            string regexResult = Regex.Replace(input, pattern, string.Empty);

            // The control escapes are counted and stripped before the hex escapes. If the order
            // were swapped, "$$41" would be read as "$" followed by the hex escape "$41" instead
            // of the sign "$$" followed by "41".
            MatchCollection signSymbolCollection = Regex.Matches(regexResult, "[$][LlNnPpRrTt$']");
            string tempString = Regex.Replace(regexResult, "[$][LlNnPpRrTt$']", string.Empty);

            // If no such signs encountered, $ would be treated as a single char while counting the length of the characters.
            MatchCollection strMatchCollection = Regex.Matches(tempString, bytePatternString);
            string str = Regex.Replace(tempString, bytePatternString, string.Empty);

            // Counts each escape as one character after removing the "$<"/"$>" pairs: "$L", "$N",
            // "$P", "$R", "$T", "$$" and "$'" add one each, a "$" followed by hex digits adds one,
            // and everything left is counted as is. Example: "a$Nb$41" gives "ab" (2) plus one
            // sign plus one byte, so 4.
            return str.Length + strMatchCollection.Count + signSymbolCollection.Count;
        }

        /// <summary>
        /// Checks if Indexing the string is valid in the current cpu
        /// This function is used in LValue variable cases like constants , input-output, funtioncall etc where string should not be indexed completley i.e. a[1]:='c' is invalid
        /// </summary>
        /// <param name="semanticManager">Object of semantic Manager</param>
        /// <param name="arrayVarSymbol">array variable Sym</param>
        /// <returns>false if the variable is a string and indexing strings is not supported by the current cpu and version; otherwise true</returns>
        public bool IsIndexingStringValidInCurrentCpuAndVersion(ISemanticManager semanticManager, ISymbol arrayVarSymbol)
        {
            if (arrayVarSymbol == null)
            {
                return false;
            }

            if (semanticManager == null)
            {
                throw new ArgumentNullException("semanticManager");
            }

            ISplType type = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(arrayVarSymbol);
            if (type.TypeClass == TypeClass.String_Type || type.TypeClass == TypeClass.Wstring_Type)
            {
                // String indexing is refused at language level V11 and below, and always on the
                // classic CPU family.
                if (semanticManager.ParserOptions.CurrentESLanguageLevel <= ESLanguageLevel.V11 || this.IsClassicCPU(semanticManager.ParserOptions.CurrentCpu))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Checks the given ISymbol to determine if it is IsReadOnly or NoWrite
        /// These cases are used to check weather a particular variable is readonly or qualified as read only because of ancestor constants
        /// </summary>
        /// <param name="symbol">ISymbol object</param>
        /// <param name="ignoreAccessibilityCheck">If set to true, accessibility flags will not be taken into account.</param>
        /// <param name="isVariantFunctionCheck">whether the method is invoked to check variant dereferencing write.</param>
        /// <param name="error">out parameter which will set the error code if needed</param>
        /// <returns>true if isReadOnly or NoWrite by any ancesort or of same symbol else false</returns>
        public bool IsReadOnly(ISymbol symbol, bool ignoreAccessibilityCheck, bool isVariantFunctionCheck, out BlockLogicError error)
        {
            // The error code keeps this default when the method returns false, so callers should
            // only look at it after a true result.
            error = BlockLogicError.MRDS_CCOMPILER_BAD;
            if (symbol == null)
            {
                return false;
            }

            MemberAggregationFlags aggregationFlags = symbol.CompileInfo?.MemberAggregationFlags ?? MemberAggregationFlags.None;
            // The && binds tighter than ||. The symbol's own read-only flag is therefore skipped
            // when ignoreAccessibilityCheck is set, while an inherited IsReadOnly aggregation flag
            // always counts.
            if (symbol.BasicInfo.IsReadOnly && (!ignoreAccessibilityCheck) || (aggregationFlags & MemberAggregationFlags.IsReadOnly) != 0)
            {
                error = isVariantFunctionCheck ? BlockLogicError.MRDS_CCOMPILER_FOR_VARIANT : BlockLogicError.MRDS_CCOMPILER_WRITTEN_ACCESS;
                return true;
            }

            // NoWrite is likewise ignored under ignoreAccessibilityCheck, but NotAccessible is
            // never ignored. The read-only test runs first, so a symbol that has both kinds of
            // flags gets the read-only error code.
            if ((aggregationFlags & MemberAggregationFlags.NoWrite) != 0 && !ignoreAccessibilityCheck || (aggregationFlags & MemberAggregationFlags.NotAccessible) != 0)
            {
                error = isVariantFunctionCheck ? BlockLogicError.MRDS_CCOMPILER_VARIANT_NOT_ACC : BlockLogicError.MRDS_CCOMPILER_WRITTEN;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether two variables are of type UDT
        /// Use this function to check whether variables are of type UDT or SDT before using them in functionality pertaining to them
        /// GetElementType
        /// </summary>
        /// <param name="leftTypeClass">Typeclass of left operand</param>
        /// <param name="rightTypeClass">Typeclass of right operand</param>
        /// <returns> true or false based on the result</returns>
        public bool IsUdtType(TypeClass leftTypeClass, TypeClass rightTypeClass)
        {
            return
                (leftTypeClass == TypeClass.UDT_Type || leftTypeClass == TypeClass.Array_of_UDT_Type) &&
                (rightTypeClass == TypeClass.UDT_Type || rightTypeClass == TypeClass.Array_of_UDT_Type);
        }

        /// <summary>
        /// Check if derefernce node is present in expression
        /// </summary>
        /// <param name="controlVariableNode">control variable node</param>
        /// <param name="endNode">end node</param>
        /// <returns>true or false representing the presence of deref node</returns>
        internal bool CheckIfDerefNodeIsPresent(ISCLNode controlVariableNode, ISCLNode endNode)
        {
            bool isDerefNodePresent = false;
            if (controlVariableNode == null)
            {
                return false;
            }

            // Walks forward in document order from controlVariableNode. The search stops at a
            // dereference, at endNode or at the end of the tree; endNode itself is still checked.
            // Each step adds a recursion level, so a long span means a deep call stack.
            if ((controlVariableNode is ISCLExpression) && ((controlVariableNode as ISCLExpression).SI == SCL_SYNTAXINFOTYPE.Dereferencing))
            {
                isDerefNodePresent = true;
            }
            else if (controlVariableNode != endNode)
            {
                // NextNode of current control variable node
                var nextNodetobeChecked = this.GetNextPLLNode(controlVariableNode);
                isDerefNodePresent = this.CheckIfDerefNodeIsPresent(nextNodetobeChecked, endNode);
            }

            return isDerefNodePresent;
        }

        /// <summary>
        /// Wrapper function to get the next node, to be used in algorithms which cannot be modelled as a state machine
        /// or to traverse the entire tree for validation
        /// </summary>
        /// <param name="node">The input node from which the next node has to be determined</param>
        /// <returns>Either the next node with respect to the current node, or null indicating end of tree traversal</returns>
        internal ISCLNode GetNextPLLNode(ISCLNode node)
        {
            // This is a pre-order step: first the child, then the sibling, then the nearest
            // ancestor that has a sibling. null means the traversal is finished.
            if (node.FirstChild != null)
            {
                return node.FirstChild;
            }
            else if (node.NextSib != null)
            {
                return node.NextSib;
            }
            else if (node.Parent == null)
            {
                return null;
            }
            else
            {
                ISCLNode curNode = node.Parent;
                while (curNode != null)
                {
                    if (curNode.NextSib != null)
                    {
                        return curNode.NextSib;
                    }

                    curNode = curNode.Parent;
                }

                return null;
            }
        }

        /// <summary>
        /// checks whether the given expression node contains a null-constant node.
        /// </summary>
        /// <param name="expressionNode">The expression node.</param>
        /// <returns>
        /// Returns true if the expression node contains a null-constant node otherwise returns false.
        /// </returns>
        public bool IsNullConstantPresent(ISCLNode expressionNode)
        {
            // expressionNode must be an ISCLExpression. Any other node type fails on this cast.
            if ((expressionNode as ISCLExpression).SI == SCL_SYNTAXINFOTYPE.Const)
            {
                ISCLConst constNode;
                if ((constNode = expressionNode.FirstChild as ISCLConst) != null)
                {
                    return constNode.SI == SCL_SYNTAXINFOTYPE.ConstNull;
                }
            }

            return false;
        }

        /// <summary>
        /// Checks whether sender symbol is of type FB/SFB
        /// </summary>
        /// <param name="symbol">sender symbol</param>
        /// <param name="legacyIdentInfoTypeTranslator">legacyIdentInfoTypeTranslator object</param>
        /// <returns>result of the validation</returns>
        public bool IsValidTypeOfDbOperand(ISymbol symbol, ILegacyIdentInfoTypeTranslator legacyIdentInfoTypeTranslator)
        {
            // PLC simulation alias symbols are rejected before their type is translated.
            if (symbol == null || symbol.SymbolKind == SymbolKind.PLCSimAlias_Type)
            {
                return false;
            }

            TypeClass senderType = legacyIdentInfoTypeTranslator.TranslateType(symbol).TypeClass;
            if (senderType == TypeClass.FB_Type || senderType == TypeClass.SFB_Type)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether two variables are of type SDT
        /// Use this function to check whether variables are of type UDT or SDT before using them in functionality pertaining to them
        /// GetElementType
        /// </summary>
        /// <param name="leftTypeClass">Typeclass of left operand</param>
        /// <param name="rightTypeClass">Typeclass of right operand</param>
        /// <returns> true or false based on the result</returns>
        public bool IsSdtType(TypeClass leftTypeClass, TypeClass rightTypeClass)
        {
            return
                (leftTypeClass == TypeClass.S_Timer_Type || leftTypeClass == TypeClass.Array_of_S_Timer_Type) &&
                (rightTypeClass == TypeClass.S_Timer_Type || rightTypeClass == TypeClass.Array_of_S_Timer_Type);
        }

        /// <summary>
        /// An antecedent symbol is one reached through an enclosing symbol (a member of a structure,
        /// an element of an array): its storage is that of the symbol before it.
        /// </summary>
        public bool IsAntecedentSymbol(ISCLNode node)
        {
            return node?.Symbol != null && SymbolHelper.GetParentSymbol(node.Symbol) != null;
        }

        /// <summary>
        /// Determines whether the specified spl type is undefined type.
        /// </summary>
        /// <param name="spltype">The spl type.</param>
        /// <returns>
        ///   <c>true</c> if the specified spltype is undefined type; otherwise, <c>false</c>.
        /// </returns>
        public bool IsUndefType(ISplType spltype)
        {
            ISclSpecificType sclType = spltype as ISclSpecificType;
            // An SCL-specific type is undefined through its DataType, and any other type through
            // its TypeClass. Null is not undefined.
            return (sclType == null && spltype != null && spltype.TypeClass == TypeClass.Undef_Type)
            || (sclType != null && sclType.DataType == DataType.UNDEF);
        }

        /// <summary>
        /// Gets the name of the type for error message.
        /// Main goal here is to display the generalized name for datatype instead of specific type name
        /// e.g. 3 instead of cast(3 as CONST)
        /// </summary>
        /// <param name="splType">The SPL type.</param>
        /// <returns>string value of the typename</returns>
        public string GetTypeNameForErrorMessage(ISplType splType)
        {
            return splType.Name;
        }


        /// <summary>
        /// Gets the name of the type for error message.
        /// Main goal are 2 error codes:
        /// For index node in array,All derived word types are allowed in Extended Syntax mode and disallowed in Standard Syntax mode
        /// 1)VHS0044 - invalid types in index node
        /// 2)VHS0313 - invalid types in bc node
        /// </summary>
        /// <param name="type">The SPL type.</param>
        /// <returns>True if type is invalid for index node</returns>
        public bool IsInvalidArrayIndexOfDerivedWordType(TypeClass type)
        {
            // pay attention -- string literal does not check here.
            if ((type >= TypeClass.Aom_Ident_Type && type <= TypeClass.Remote_Type) ||
                (type >= TypeClass.Event_Any_Type && type <= TypeClass.Event_Hwint_Type))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Verifies if the parameter type passed is pointer
        /// Here Variant is considered to be matching Pointer type because during CharCrosscompilation the VariantType is casted to PointerType(s)
        /// </summary>
        /// <param name="paramType">The parameter SplType to compare</param>
        /// <returns>True if paramType is PointerType</returns>
        public bool IsPointerType(ISplType paramType)
        {
            switch (paramType.TypeClass)
            {
                case TypeClass.Pointer_Type:
                case TypeClass.Any_Pointer_Array:
                case TypeClass.Variant_Type:
                case TypeClass.Any_Reference:
                case TypeClass.Any_Type:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Determines whether the provided string is a decimal integer.
        /// string value.
        /// </summary>
        /// <param name="valueData">String representation of 64 bit value</param>
        /// <returns>True if decimal integer and false if not</returns>
        public bool IsDecimalInteger(string valueData)
        {
            if (string.IsNullOrEmpty(valueData))
            {
                return false;
            }

            // Underscore separators are removed before the sign and the base are checked, so
            // "1_000" is decimal.
            valueData = valueData?.Replace("_", null);

            // Handel - and + cases.
            if (valueData[0] == '-' || valueData[0] == '+')
            {
                valueData = valueData.Substring(1);
            }

            int baseNo = this.GetBaseInformation(valueData);
            if (baseNo != 10)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Determines the base informaiton of the integer literal. If it is of default base 10, this method will also return 10.
        /// For all other cases, this method will return the proper base.
        /// </summary>
        /// <param name="valueData"> hex string.</param>
        /// <returns> baseNo.</returns>
        public int GetBaseInformation(string valueData)
        {
            int baseNo = 10;
            // Base prefixes are found with Contains and checked in this order. Because "16#"
            // contains "6#" and not "2#" or "8#", it is not taken for a base-2 or base-8 prefix.
            if (valueData.Contains("2#"))
            {
                baseNo = 2;
            }
            else if (valueData.Contains("8#"))
            {
                baseNo = 8;
            }
            else if (valueData.Contains("16#"))
            {
                baseNo = 16;
            }

            return baseNo;
        }

        /// <summary>
        /// Extracting the prime most node from the given expression node for nested IECSELECTx node
        /// Example : a.b[2].c - Here the deepest structure element c is getting derived it is an IECSELECTX of 'a' and c is placed as it's child
        /// and so on in the end 'a' is the deepest node or prime node
        /// </summary>
        /// <param name="expressionNode">Prime node will be searched in this expression node</param>
        /// <param name="varNode">The variable node.</param>
        /// <returns>true or false based on the result</returns>
        public bool GetPrimdExpressionForNestedStructOrArray(ISCLExpression expressionNode, out ISCLNode varNode)
        {
            varNode = expressionNode;
            // Dot expressions are unwrapped first. If a dot node has no child, this loop never
            // ends.
            while ((varNode as ISCLBaseNode).SI == SCL_SYNTAXINFOTYPE.DotExpression)
            {
                ISCLNode firstChild = varNode.FirstChild;
                if (firstChild != null)
                {
                    varNode = firstChild.GetNextSibOf(SCLNodeType.SCLExpression);
                }
            }

            while ((varNode as ISCLBaseNode).SI != SCL_SYNTAXINFOTYPE.Ident)
            {
                ISCLNode firstChild = varNode.FirstChild;
                if (firstChild != null)
                {
                    ISCLExpression childExpression;
                    if ((childExpression = firstChild as ISCLExpression) != null)
                    {
                        bool isExpressionSisNecessaryOne = (childExpression.SI == SCL_SYNTAXINFOTYPE.StructSelection) || (childExpression.SI == SCL_SYNTAXINFOTYPE.ArrayElement) || (childExpression.SI == SCL_SYNTAXINFOTYPE.BitAccess) || (childExpression.SI == SCL_SYNTAXINFOTYPE.Ident);
                        if (isExpressionSisNecessaryOne)
                        {
                            varNode = firstChild;
                            continue;
                        }
                    }
                }

                // If firstChild is null and the node is not an Ident, this line fails. After an
                // operator token, the search moves to the following expression.
                if (firstChild.ClassType == SCLNodeType.SCLTokOperator)
                {
                    varNode = TreeTraveller.GetInstance.GetNextSiblingOf(firstChild, SCLNodeType.SCLExpression);
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Creates the dot expression node.
        /// </summary>
        /// <param name="semanticManager">The semantic manager.</param>
        /// <param name="leftNode">The left node.</param>
        /// <param name="rightNode">The right node.</param>
        /// <returns>SCLNode object</returns>
        public ISCLNode CreateDotExpressionNode(ISemanticManager semanticManager, ISCLNode leftNode, ISCLNode rightNode)
        {
            ISCLNodeCreator nodeCreator = semanticManager.IdentCache.NodeCreator;
            ISCLNode dotExpressionNode = nodeCreator.Create(SCLNodeType.SCLExpression);
            (dotExpressionNode as ISCLBaseNode).SI = SCL_SYNTAXINFOTYPE.StructSelection;
            ISCLExpression expression = dotExpressionNode as ISCLExpression;
            ISCLBaseNode rightBaseNode = rightNode as ISCLBaseNode;

            // The SplType of the new node depends on the right operand: the element type for a
            // struct array element, the symbol type for a struct ident, and the general struct
            // type otherwise.
            if (rightBaseNode.SI == SCL_SYNTAXINFOTYPE.StructArrayElement)
            {
                expression.SplType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateElementType(rightNode.Symbol);
            }
            else if (rightBaseNode.SI == SCL_SYNTAXINFOTYPE.StructIdent)
            {
                expression.SplType = semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(rightNode.Symbol);
            }
            else
            {
                expression.SplType = semanticManager.SclTypeSystem.CommonTypes.Struct;
            }

            ISCLNode middleNode = nodeCreator.Create(SCLNodeType.SCLTokDot);
            // Children are added in the order left, dot, right. Code that reads the operands by
            // position relies on this order.
            dotExpressionNode.AddChild(leftNode);
            dotExpressionNode.AddChild(middleNode);
            dotExpressionNode.AddChild(rightNode);
            return dotExpressionNode;
        }

        /// <summary>
        /// Creates the const expression node.
        /// </summary>
        /// <param name="semanticManager">The semantic manager.</param>
        /// <param name="symbol">The symbol.</param>
        /// <returns>The created const expression node</returns>
        public ISCLNode CreateConstExpressionNode(ISemanticManager semanticManager, ISymbol symbol)
        {
            ISCLNodeCreator nodeCreator = semanticManager.IdentCache.NodeCreator;
            ISCLNode exprNode = nodeCreator.Create(SCLNodeType.SCLExpression);
            (exprNode as ISCLBaseNode).SI = SCL_SYNTAXINFOTYPE.Const;
            exprNode.IsSpecifiedConst = symbol.ConstantInfo?.IsSpecifiedConst ?? false;
            (exprNode as ISCLExpression).SplType = symbol.TypeInfo.Type;

            ISCLNode identNode = nodeCreator.Create(SCLNodeType.SCLConst);
            // The constant child takes its syntax info from the type system's node for the
            // symbol's translated type.
            SclTypeNode typeNode = semanticManager.ParserTypeSystem.GetSclTypeNode(semanticManager.LegacyIdentInfoTypeTranslator.TranslateType(symbol));
            (identNode as ISCLBaseNode).SI = typeNode.SIType;
            identNode.Symbol = symbol;
            exprNode.AddChild(identNode);
            return exprNode;
        }

        /// <summary>
        /// Gets the resultant SPL type depending on the node with greater size.
        /// </summary>
        /// <param name="leftTypeNode">The left type node.</param>
        /// <param name="rightTypeNode">The right type node.</param>
        /// <returns>ISplType object</returns>
        public ISplType GetResultantSplType(SclTypeNode leftTypeNode, SclTypeNode rightTypeNode)
        {
            // When both sizes are equal, the right type wins.
            if (leftTypeNode.Size > rightTypeNode.Size)
            {
                return leftTypeNode.SplType;
            }

            return rightTypeNode.SplType;
        }

        /// <summary>
        /// Checks if the parent expression of the node has the given syntax info.
        /// </summary>
        /// <param name="childNode">The current node.</param>
        /// <param name="si">The syntax info.</param>
        /// <returns>true/false based on the value.</returns>
        public bool CheckIfParentMatchesSyntaxInfo(ISCLNode childNode, SCL_SYNTAXINFOTYPE si)
        {
            // The direct cast fails if the parent exists but is not an expression; a null parent
            // returns false.
            ISCLExpression parentExpression = (ISCLExpression)childNode.Parent;
            if (parentExpression == null)
            {
                return false;
            }

            return parentExpression.SI == si;
        }
    }
}
