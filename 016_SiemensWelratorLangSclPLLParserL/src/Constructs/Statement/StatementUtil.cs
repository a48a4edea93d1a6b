using System;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement
{
    /// <summary>
    /// Implecments Statement util methods
    /// </summary>
    internal class StatementUtil
    {
        /// <summary>
        /// Static Singleton instance
        /// </summary>
        private static readonly StatementUtil m_Instance;

        /// <summary>
        /// Static Singleton constructor
        /// </summary>
        static StatementUtil()
        {
            m_Instance = new StatementUtil();
        }

        /// <summary>
        /// Prevents a default instance of the StatementUtil class from being created.
        /// </summary>
        private StatementUtil()
        {
        }

        /// <summary>
        /// Singelton: Gets StatementUtil instance
        /// </summary>
        public static StatementUtil GetInstance
        {
            get { return m_Instance; }
        }

        #region Methods
        /// <summary>
        /// Validates Pragmas in IntermediateStatements
        /// </summary>
        /// <param name="semanticManager">Interface which gives access for ErrorHandling and SymbolHandling methods</param>
        /// <param name="statements">Node</param>
        /// <returns>True if valid, false otherwise</returns>
        public bool IsValidPragmaAndLabelDefinitonInStatements(ISemanticManager semanticManager, ISCLNode statements)
        {
            if (semanticManager == null)
            {
                return false;
            }

            if (statements == null)
            {
                return false;
            }

            if (this.IsValidPragmaDefinitonInStatements(semanticManager, statements))
            {
                ISCLNode node = statements.LastChild;
                if (node != null && node.ClassType == SCLNodeType.LABEL_IDENT)
                {
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX21030_COMPILER_SEMANTIC_LABEL_IDENT_NOT_DEFINED, node, node.DeepText);
                    semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX20133_COMPILER_SEMANTIC_WARNING_STATEMENTS_END_PART_SEMICOLON_MISSING, node);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Validates Pragmas in IntermediateStatements
        /// </summary>
        /// <param name="semanticManager">Interface which gives access for ErrorHandling and SymbolHandling methods</param>
        /// <param name="statements">Node</param>
        /// <returns>true if valid, false otherwise</returns>
        public bool IsValidPragmaDefinitonInStatements(ISemanticManager semanticManager, ISCLNode statements)
        {
            // If intermediate statement is not valid, return true
            if (statements == null)
            {
                // A null list counts as valid and is checked before the manager.
                return true;
            }

            if (semanticManager == null)
            {
                return false;
            }

            PragmaValue currentState = PragmaValue.OFF;
            int countStatments = 0;
            bool error = false;

            ISCLNode traverser = null;
            ISCLNode node = traverser = statements.FirstChild;

            while (node != null)
            {
                if ((node.ClassType == SCLNodeType.PRAGMA) && !node.HasError)
                {
                    countStatments++;
                    traverser = node;
                    ISCLNode temp = TreeTraveller.GetInstance.GetNextSiblingOf(node.FirstChild, SCLNodeType.DOLLAR);
                    if (temp == null)
                    {
                        error = true;
                    }
                    else if (temp.TEBase.Equals("'on'", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // An 'on' while already ON, or an 'off' while OFF, is an error. A value
                        // that is neither leaves the state unchanged but still counts toward the
                        // total.
                        if (currentState != PragmaValue.OFF)
                        {
                            error = true;
                        }
                        currentState = PragmaValue.ON;
                    }
                    else if (temp.TEBase.Equals("'off'", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (currentState != PragmaValue.ON)
                        {
                            error = true;
                        }
                        currentState = PragmaValue.OFF;
                    }

                    if (error)
                    {
                        semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX21018_COMPILER_SEMANTIC_PRAGMA_DEFINED_INVALIDLY, node);
                        return false;
                    }
                }

                node = node.NextSib;
            }

            if (countStatments % 2 != 0)
            {
                semanticManager.ErrorHandler.ReportSemanticError(MessageId.STX21018_COMPILER_SEMANTIC_PRAGMA_DEFINED_INVALIDLY, traverser);
                return false;
            }

            return true;
        }
        #endregion Methods
    }
}
