
/*
 * Immutable value type holding the type categories of a binary operation's left and right operands
 * and of its result. The constructor sets all three, and the read-only properties return them
 * unchanged.
 */
using Siemens.Welrator.PlcLanguages.SclPLL;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem
{
    public struct BinaryOperationNode
    {
        private TypeCategories m_LeftOperandTypeCategory;
        private TypeCategories m_RightOperandTypeCategory;
        private TypeCategories m_ResultantTypeCategory;

        /// <summary>
        /// The fields are assigned only here, so an instance made with default or new
        /// BinaryOperationNode() holds the zero TypeCategories value in all three.
        /// </summary>
        public BinaryOperationNode(TypeCategories leftOperandTypeCategory, TypeCategories rightOperandTypeCategory , TypeCategories resultantTypeCategory)
        {
            m_LeftOperandTypeCategory = leftOperandTypeCategory;
            m_RightOperandTypeCategory = rightOperandTypeCategory;
            m_ResultantTypeCategory = resultantTypeCategory;
        }

        public TypeCategories LeftOperandTypeCategory
        {
            get { return m_LeftOperandTypeCategory; }
        }
        
        public TypeCategories RightOperandTypeCategory
        {
            get { return m_RightOperandTypeCategory; }
        }

        public TypeCategories ResultantTypeCategory
        {
            get { return m_ResultantTypeCategory; }
        }
    }
}
