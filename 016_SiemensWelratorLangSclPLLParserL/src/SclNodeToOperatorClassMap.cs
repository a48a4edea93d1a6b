/*
 * Fills a lookup table that pairs each parse-tree node kind with a new semantic operator object.
 * Callers pass one node type at a time to AddOperatorClassToTable together with a semantic
 * manager, and read the result through MapTable. A switch over the node type chooses the object to
 * store, and several node types can share one operator class. For the parameter-list,
 * input-parameter and in/out-parameter node kinds, the class also depends on the CPU set in the
 * manager's parser options. No entry is added for a null manager or for a node type with no case.
 */
namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs;
    using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Constant;
    using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionArithmetic;
    using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionComparison;
    using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionLogical;
    using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.ExpressionPrimary;
    using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
    using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines;
    using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Variable;
    using Siemens.Welrator.PlcLanguages.SclPLL;

    /// <summary>
    /// This class returns the operator class which will create semantic tree node from the parse tree node.
    /// The 'AddOperatorClassToTable' method takes a passed in 
    /// 'Synax Node Type'(SCL_SYNTAXINFOTYPE)  and creates the appropriate operator class
    /// It creates SclTreNodeToClassMap for all the nodes in the SclParseTree.The keys are the node types and the values the class types.
    /// </summary>
    public sealed class SclNodeToOperatorClassMap
    {
        /// <summary>
        /// Holder to SclTreenodeToClassMapEntity class
        /// The SclNodeToOperatorClassMap class's internal hash table.
        /// </summary>
        private SclNodeToOperatorClassMapTemplateDictionary m_MapTable = new SclNodeToOperatorClassMapTemplateDictionary();

        /// <summary>
        /// Gets a reference to the actual map table.
        /// </summary>
        /// <value>Map table reference.</value>
        public SclNodeToOperatorClassMapTemplateDictionary MapTable
        {
            get
            {
                // Returns the same table instance the class fills, not a copy, so callers see
                // every entry added later and can change the table directly. The field is set only
                // by its initializer, so this getter does not return null.
                return this.m_MapTable;
            }
        }

        /// <summary>
        /// Adds an Entity class and its map function to the Hash table. User no longer will instantiate @see SclNodeToOperatorClassMapEntityTemplate class.
        /// All map entities are added by the 'AddOperatorClassToTable' function.
        /// </summary>
        /// <param name="nodeType">node type</param>
        /// <param name="semanticManager">semanticManager</param>

        public void AddOperatorClassToTable(SCL_SYNTAXINFOTYPE nodeType, ISemanticManager semanticManager)
        {

            // The manager is needed only for the CPU checks in the three parameter cases below,
            // but this early return applies to every node type. With a null manager nothing is
            // added, not even for identifiers or constants, and the caller gets no error.
            if (semanticManager == null)
                return; 
            
            // Each case stores a newly built operator object under the incoming node type, so no
            // two node types share an instance even when they map to the same class. The switch
            // has no default branch, so an unlisted node type leaves the table unchanged.
            switch (nodeType)
            {

                // A plain identifier node gets a SimpleVariable. Indexed, struct-member and
                // symbolic-address nodes get their own variable classes in the following cases.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_IDENTIFIER:
                    this.m_MapTable.Add(nodeType, new SimpleVariable()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_INDEXED_ELEMENT:
                    this.m_MapTable.Add(nodeType, new VariableArray()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_STRUCT_ELEMENT:
                    this.m_MapTable.Add(nodeType, new VariableStruct()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_SYMBOLIC_ADDRESS:
                    this.m_MapTable.Add(nodeType, new VariableAbs()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_ADMODIFIER:
                    this.m_MapTable.Add(nodeType, new AdMod()
                    );
                    break;

                // All of these boolean, integer, bit-string and floating-point literal kinds fall
                // through to one case, so each gets its own ConstantElementaryBase instance. To
                // change how one of them is handled, first move it out of this group into a
                // separate case.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_BOOLEAN_TRUE:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_BOOLEAN_FALSE:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_SIGNED_INTEGER:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_SIGNED_INTEGER_BINARY:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_SIGNED_INTEGER_OCTAL:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_SIGNED_INTEGER_HEXA:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_SIGNED_INTEGER_BCD:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_BYTE:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_WORD:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_DOUBLE_WORD:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_REAL:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_SIGNED_INTEGER32:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_SIGNED_INTEGER8:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_SIGNED_INTEGER16:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_UNSIGNED_INT8:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_UNSIGNED_INT16:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_UNSIGNED_INT32:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_FLOATING_POINT:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_FLOATING_POINT32:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_FLOATING_POINT64:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_FLOAT32:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_FLOAT64:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_LONG_REAL32:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_LONG_REAL64:

                    this.m_MapTable.Add(nodeType, new ConstantElementaryBase()
                    );
                    break;

                // Every date and time literal kind, including the L-prefixed long variants, is
                // handled by ConstantDateTime.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_DATETIME:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_S5TIME:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_TIME:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_TIMESTAMP:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_TIME_OF_DAY:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_DATE:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_LTIME:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_LTIME_OF_DAY:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_LDATETIME:
                    this.m_MapTable.Add(nodeType, new ConstantDateTime()
                    );
                    break;

                // Character and wide-character literals, whether single characters or strings, all
                // map to ConstantCharString.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_CHARACTER_STRING:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_WCHARACTER_STRING:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_CHARACTER:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_WCHARACTER:
                    this.m_MapTable.Add(nodeType, new ConstantCharString()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_NIL:
                    this.m_MapTable.Add(nodeType, new ConstantNil()
                    );
                    break;

                // These three pointer-related node kinds share the ConstantPHash class.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_POINTER_HREF:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_POINTER_SYMERR:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_POINTER_TYPE_ID:
                    this.m_MapTable.Add(nodeType, new ConstantPHash()
                    );
                    break;

                // The three selected-component kinds are distinguished by their last letter and
                // each has a matching ExpressionPrim class. They are not grouped, so each keeps
                // its own operator.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_SELECTED_COMPONENT_D:
                    this.m_MapTable.Add(nodeType, new ExpressionPrimD()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_SELECTED_COMPONENT_C:
                    this.m_MapTable.Add(nodeType, new ExpressionPrimC()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_SELECTED_COMPONENT_E:
                    this.m_MapTable.Add(nodeType, new ExpressionPrimE()
                    );
                    break;

                // The dot, index and slice-selection nodes each get their own expression class
                // here.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_DOT:

                    this.m_MapTable.Add(nodeType, new ExpressionDot()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_IND:
                    this.m_MapTable.Add(nodeType, new ExpressionInd()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_SELSLICE:
                    this.m_MapTable.Add(nodeType, new ExpressionSelSlice()
                    );
                    break;

                // The binary arithmetic operators follow, one class per node kind. Addition,
                // subtraction, division, multiplication and modulo each map to the expression
                // class of the same name.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_ADD:
                    this.m_MapTable.Add(nodeType, new ExpressionAdd()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_SUB:
                    this.m_MapTable.Add(nodeType, new ExpressionSubtract()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_DIV:
                    this.m_MapTable.Add(nodeType, new ExpressionDivide()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_MULT:
                    this.m_MapTable.Add(nodeType, new ExpressionMultiply()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_MOD:
                    this.m_MapTable.Add(nodeType, new ExpressionMod()
                    );
                    break;

                // Unary minus and unary plus have separate classes from binary subtraction and
                // addition, so the parse tree must mark them as SCL_SYN_UMINUS and SCL_SYN_UPLUS
                // for them to reach these cases.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_UMINUS:
                   this.m_MapTable.Add(nodeType, new ExpressionUnaryMinus()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_UPLUS:
                    this.m_MapTable.Add(nodeType, new ExpressionUnaryPlus()
                    );
                    break;

                // The exponent node maps to ExpressionPower.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_EXP:
                    this.m_MapTable.Add(nodeType, new ExpressionPower()
                    );
                    break;

                // The logical operators AND, OR, XOR and NOT each get their own class. NOT is the
                // only single-operand one of the four.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_AND:
                    this.m_MapTable.Add(nodeType, new ExpressionAnd()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_OR:
                    this.m_MapTable.Add(nodeType, new ExpressionOr()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_XOR:
                    this.m_MapTable.Add(nodeType, new ExpressionXor()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_NOT:
                    this.m_MapTable.Add(nodeType, new ExpressionNot()
                    );
                    break;

                // Each of the six comparison node kinds maps to its own comparison expression
                // class.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_EQ:
                    this.m_MapTable.Add(nodeType, new ExpressionEqualTo()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_NE:
                    this.m_MapTable.Add(nodeType, new ExpressionNotEqualTo()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_GT:
                    this.m_MapTable.Add(nodeType, new ExpressionGreaterThan()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_GE:
                    this.m_MapTable.Add(nodeType, new ExpressionGreaterThanOrEqual()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_LT:
                    this.m_MapTable.Add(nodeType, new ExpressionLessThan()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_LE:
                    this.m_MapTable.Add(nodeType, new ExpressionLessThanOrEqual()
                    );
                    break;

                // The assignment node and the assignment-statement node share StatementAssignment.
                // The compound assignments below each have a separate statement class.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_ASSIGNMENT:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_ASSIGNMENT_STMT:
                    this.m_MapTable.Add(nodeType, new StatementAssignment()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_PLUS_ASSIGNMENT:
                    this.m_MapTable.Add(nodeType, new StatementPlusAssignment()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_MINUS_ASSIGNMENT:
                    this.m_MapTable.Add(nodeType, new StatementMinusAssignment()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_MULTIPLY_ASSIGNMENT:
                    this.m_MapTable.Add(nodeType, new StatementMultiplyAssignment()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_DIVIDE_ASSIGNMENT:
                    this.m_MapTable.Add(nodeType, new StatementDivideAssignment()
                    );
                    break;

                // SCL_SYN_RANGE is grouped with the assignment-attempt node here, so both get a
                // StatementAssignmentAttempt.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_ASSIGNMENT_ATTEMPT:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_RANGE:
                    this.m_MapTable.Add(nodeType, new StatementAssignmentAttempt()
                    );
                    break;

                // Both ELSEIF and ELSIF spellings, as well as ELSE, use the same StatementIf class
                // as the IF node itself.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_IF:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_ELSEIF:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_ELSE:
                case SCL_SYNTAXINFOTYPE.SCL_SYN_ELSIF:
                    this.m_MapTable.Add(nodeType, new StatementIf()
                    );
                    break;

                // Each loop kind (WHILE, FOR, REPEAT) and the CASE statement gets its own
                // statement class.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_WHILE:
                    this.m_MapTable.Add(nodeType, new StatementWhile()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_FOR:
                    this.m_MapTable.Add(nodeType, new StatementFor()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_CASE:
                    this.m_MapTable.Add(nodeType, new StatementCase()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_REPEAT:
                    this.m_MapTable.Add(nodeType, new StatementRepeat()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_REGION:
                    this.m_MapTable.Add(nodeType, new StatementRegion()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_PRAGMA:
                    this.m_MapTable.Add(nodeType, new StatementPragma()
                    );
                    break;

                // User-defined calls and standard calls use different classes, so the parser's
                // choice between these two node kinds decides which operator handles the call.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_USER_DEFINED_CALL:
                    this.m_MapTable.Add(nodeType, new UserDefinedFunctionCall()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_STANDARD_CALL:
                    this.m_MapTable.Add(nodeType, new StandardFunctionCall()
                    );
                    break;

                // Instruction calls get InstructionInstanceBase rather than a class from the call
                // group above.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_INSTRUCTION_CALL:
                    this.m_MapTable.Add(nodeType, new InstructionInstanceBase());
                    break;

                // Function-block calls and the SCL_SYN_DB_CALL case further down both use
                // FunctionBlockCall, each with its own instance.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_FUNCTIONBLOCK_CALL:
                    this.m_MapTable.Add(nodeType, new FunctionBlockCall());
                    break;

                // A DB name node maps to VariableDB, which is separate from the DB call node
                // handled next.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_DB_NAME:
                    this.m_MapTable.Add(nodeType, new VariableDB());
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_DB_CALL:
                    this.m_MapTable.Add(nodeType, new FunctionBlockCall());
                    break;

                // The output-parameter class depends on the current CPU. The checks run in a fixed
                // order: classic, then 1200, then 1500. If a CPU passes more than one check, the
                // first match wins.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_PARLIST:

                    // The CPU comes from the manager's parser options at the moment this method is
                    // called. If that setting changes later, the entry already stored is not
                    // replaced.
                    if (UtilityClass.GetInstance.IsClassicCPU(semanticManager.ParserOptions.CurrentCpu))
                    {
                        this.m_MapTable.Add(nodeType, new OutputParamAssignment300400()
                    );
                    }
                    else if(UtilityClass.GetInstance.Is1200CPU(semanticManager.ParserOptions.CurrentCpu))
                    {
                        this.m_MapTable.Add(nodeType, new OutputParamAssignment1200()
                    );
                    }
                    else if(UtilityClass.GetInstance.Is1500CPU(semanticManager.ParserOptions.CurrentCpu))
                    {
                        this.m_MapTable.Add(nodeType, new OutputParamAssignment1500()
                    );
                    }
                    else
                    {
                        // A CPU that passes none of the three checks falls back to the 1200
                        // variant rather than being left without an entry. For example, a CPU for
                        // which IsClassicCPU, Is1200CPU and Is1500CPU all return false still gets
                        // OutputParamAssignment1200.
                        this.m_MapTable.Add(nodeType, new OutputParamAssignment1200());                        
                    }
                    
                    break;

                    // Input parameters use the same three-way CPU selection and the same 1200
                    // fallback as the output-parameter case. If the set of CPU families changes,
                    // update all three parameter cases together.
                    case SCL_SYNTAXINFOTYPE.SCL_SYN_ACTUAL_PARAMETER:

                    if (UtilityClass.GetInstance.IsClassicCPU(semanticManager.ParserOptions.CurrentCpu))
                    {
                        this.m_MapTable.Add(nodeType, new InputParamAssignment300400()
                    );
                    }
                    else if(UtilityClass.GetInstance.Is1200CPU(semanticManager.ParserOptions.CurrentCpu))
                    {
                        this.m_MapTable.Add(nodeType, new InputParamAssignment1200()
                    );
                    }
                    else if(UtilityClass.GetInstance.Is1500CPU(semanticManager.ParserOptions.CurrentCpu))
                    {
                        this.m_MapTable.Add(nodeType, new InputParamAssignment1500()
                    );
                    }
                    else
                    {
                        // This is the fallback for a CPU in none of the three families, the same
                        // 1200 choice as in the other parameter cases.
                        this.m_MapTable.Add(nodeType, new InputParamAssignment1200());                        
                    }

                    break;

                // In/out parameters follow the same CPU order and fallback, choosing between the
                // 300400, 1200 and 1500 InOut classes.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_ACTUAL_PARAMETERIO:
                    if (UtilityClass.GetInstance.IsClassicCPU(semanticManager.ParserOptions.CurrentCpu))
                    {
                        this.m_MapTable.Add(nodeType, new InOutParamAssignment300400()
                    );
                    }
                    else if(UtilityClass.GetInstance.Is1200CPU(semanticManager.ParserOptions.CurrentCpu))
                    {
                        this.m_MapTable.Add(nodeType, new InOutParamAssignment1200()
                    );
                    }
                    else if(UtilityClass.GetInstance.Is1500CPU(semanticManager.ParserOptions.CurrentCpu))
                    {
                        this.m_MapTable.Add(nodeType, new InOutParamAssignment1500()
                    );
                    }
                    else
                    {
                        // As in the other parameter cases, any CPU outside the three checked
                        // families gets the 1200 variant.
                        this.m_MapTable.Add(nodeType, new InOutParamAssignment1200());                        
                    }

                    break;

                // CONTINUE, EXIT and RETURN each map to their own statement class.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_CONTINUE:
                    this.m_MapTable.Add(nodeType, new StatementContinue()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_EXIT:
                    this.m_MapTable.Add(nodeType, new StatementExit()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_RETURN:
                    this.m_MapTable.Add(nodeType, new StatementReturn()
                    );
                    break;

                // The GOTO node is mapped to StatementLabel, the same class used for the LABEL
                // node in the next case.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_GOTO:
                    this.m_MapTable.Add(nodeType, new StatementLabel()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_LABEL:
                    this.m_MapTable.Add(nodeType, new StatementLabel()
                    );
                    break;

                // Typed constants and named constants use separate classes, TypeConstant and
                // NamedConstant.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_TYPECONSTANT:
                    this.m_MapTable.Add(nodeType, new TypeConstant()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_NAMEDCONSTANT:
                    this.m_MapTable.Add(nodeType, new NamedConstant()
                    );
                    break;

                // A procedure definition, a procedure call used inside an expression and a
                // procedure call used as a statement are three node kinds with three different
                // classes. Keep them apart when adding procedure-related nodes.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_PROCEDURE:
                    this.m_MapTable.Add(nodeType, new ProcedureDefinition()
                    );
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_PROCEDURE_CALL:
                    this.m_MapTable.Add(nodeType, new ProcedureCall());
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_PROCEDURE_CALL_STMT:
                    this.m_MapTable.Add(nodeType, new StatementProcedure());
                    break;

                // Dereference and reference nodes complete the mapping. Any node type after this
                // point in the enum that has no case here is silently ignored by the switch.
                case SCL_SYNTAXINFOTYPE.SCL_SYN_DEREF:
                    this.m_MapTable.Add(nodeType, new ExpressionDeref());
                    break;

                case SCL_SYNTAXINFOTYPE.SCL_SYN_REF:
                    this.m_MapTable.Add(nodeType, new ExpressionRef());
                    break;
            

            }

        }

    }
}
