/*
 * Declares a dictionary type that maps SCL_SYNTAXINFOTYPE values to ISclTreeNodeOperator
 * instances, and a read-only value struct holding three strings for shape, fill color and text
 * color.
 */
using Siemens.Welrator.PlcLanguages.SclPLL;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{

    /// <summary>
    /// Adds no members, so it behaves exactly like the base Dictionary: adding a duplicate key
    /// throws.
    /// </summary>
    public class SclNodeToOperatorClassMapTemplateDictionary : System.Collections.Generic.Dictionary<SCL_SYNTAXINFOTYPE, ISclTreeNodeOperator>
    {
    }

    /// <summary>
    /// The strings are set only by the constructor, so a default instance holds null in all three.
    /// </summary>
    public struct DumperNodeAttributes
    {
        private string m_Shape, m_FillColor, m_TextColor;

        public DumperNodeAttributes(string shape, string fillColor, string textColor)
        {
            m_Shape = shape;
            m_FillColor = fillColor;
            m_TextColor = textColor;
        }

        public string Shape
        {
            get
            {
                return m_Shape;
            }
        }

        public string FillColor
        {
            get
            {
                return m_FillColor;
            }
        }

        public string TextColor
        {
            get
            {
                return m_TextColor;
            }
        }
    }
}
