/*
 * Abstract base for the assignment validators. It holds the whole assignment context as settable
 * properties: the nodes, symbols, type nodes, semantic manager and assignment kind. A caller must
 * fill these before calling IsValid, because subclasses read them directly without null checks. It
 * also supplies the shared ReportError, which all subclasses use to emit the generic mismatch
 * error.
 */
using System.CodeDom.Compiler;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.Statement;
using Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem;
using Siemens.Welrator.PlcLanguages.SclPLL;
using Siemens.Welrator.PlcLanguages.SclPLL.SCLTree;
using Symbol = Siemens.Welrator.PlcLanguages.SclPLL.SymbolHandlingV2.ISymbol;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.DataTypes
{
    internal abstract class BaseTypes : IDataType
    {
        #region Private Members
        /// <summary>
        /// m_IsImplicitCheckRequired
        /// </summary>
        private bool m_IsImplicitCheckRequired = true;
        /// <summary>
        /// m_AssignmentType
        /// </summary>
        private AssignmentType m_AssignmentType;
        /// <summary>
        /// m_SemanticManager
        /// </summary>
        private ISemanticManager m_SemanticManager;
        /// <summary>
        /// m_AssignmentNode
        /// </summary>
        private ISCLNode m_AssignmentNode;
        /// <summary>
        /// m_LeftNode
        /// </summary>
        private ISCLNode m_LeftNode;
        /// <summary>
        /// m_RightExpression
        /// </summary>
        private ISCLExpression m_RightExpression;
        /// <summary>
        /// m_LeftSymbol
        /// </summary>
        private Symbol m_LeftSymbol;
        /// <summary>
        /// m_RightSymbol
        /// </summary>
        private Symbol m_RightSymbol;
        /// <summary>
        /// m_LeftTypeNode
        /// </summary>
        private SclTypeNode m_LeftTypeNode;
        /// <summary>
        /// m_RightTypeNode;
        /// </summary>
        private SclTypeNode m_RightTypeNode;
        #endregion

        #region Properties
        /// <summary>
        /// IsImplicitCheckRequired
        /// </summary>
        public bool IsImplicitCheckRequired
        {
            set
            {
                m_IsImplicitCheckRequired = value;
            }
            get
            { return m_IsImplicitCheckRequired; }
        }
        /// <summary>
        /// AssignmentType
        /// </summary>
        public AssignmentType AssignmentType 
        {
            set
            {
                m_AssignmentType = value;
            }
            get
            { return m_AssignmentType; }
        }
        /// <summary>
        /// SemanticManager
        /// </summary>
        public ISemanticManager SemanticManager
        {
            set
            {
                m_SemanticManager = value;
            }
            get
            { return m_SemanticManager; }
        }
        /// <summary>
        /// AssignmentNode
        /// </summary>
        public ISCLNode AssignmentNode
        {
            set
            {
                m_AssignmentNode = value;
            }
            get
            { return m_AssignmentNode; }
        }
        /// <summary>
        /// LeftNode
        /// </summary>
        public ISCLNode LeftNode
        {
            set
            {
                m_LeftNode = value;
            }
            get
            { return m_LeftNode; }
        }
        /// <summary>
        /// RightExpression
        /// </summary>
        public ISCLExpression RightExpression
        {
            set
            {
                m_RightExpression = value;
            }
            get
            { return m_RightExpression; }
        }
        /// <summary>
        /// LeftSymbol
        /// </summary>
        public Symbol LeftSymbol
        {
            set
            {
                m_LeftSymbol = value;
            }
            get
            { return m_LeftSymbol; }
        }
        /// <summary>
        /// RightSymbol
        /// </summary>
        public Symbol RightSymbol
        {
            set
            {
                m_RightSymbol = value;
            }
            get
            { return m_RightSymbol; }
        }
        /// <summary>
        /// LeftTypeNode
        /// </summary>
        public SclTypeNode LeftTypeNode
        {
            set
            {
                m_LeftTypeNode = value;
            }
            get
            { return m_LeftTypeNode; }
        }
        /// <summary>
        /// RightTypeNode
        /// </summary>
        public SclTypeNode RightTypeNode
        {
            set
            {
                m_RightTypeNode = value;
            }
            get
            { return m_RightTypeNode; }
        }

        #endregion

        #region IDataType Members
        /// <summary>
        /// IsValid
        /// </summary>
        /// <returns></returns>
        public abstract bool IsValid();
        #endregion

        #region Common Functions
        /// <summary>
        /// Requires AssignmentNode and SemanticManager to be set; it uses both without a null
        /// check.
        /// </summary>
        protected void ReportError()
        {
            // Used for every AssignmentType except ParameterAssignment, which takes the message
            // below.
            MessageId _messageId = MessageId.SCL80000014;
            if (AssignmentType == Constructs.DataTypes.AssignmentType.ParameterAssignment)
            {
                _messageId = MessageId.SCL80000031;
            }

            // Cover problem: If assignment has already semantic error and then it fails again due to type mismatch,
            // warning of "DEF00794817 - Implicit Comparison Between String ", won't be deleted. Delete warning first and then error. 
            if (AssignmentNode.HasSemanticWarning)
            {
                SemanticManager.ErrorHandler.DeleteExistingMessages(AssignmentNode, MessageSeverity.SCL82000004);
            }
            SemanticManager.ErrorHandler.ReportSemanticError(_messageId, AssignmentNode);
        }

        #endregion
    }
}
