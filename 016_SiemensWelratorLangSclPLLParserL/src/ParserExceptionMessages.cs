using System.Collections.ObjectModel;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
  /// <summary>
  /// Holds messages as constants. Used in case of ParserExceptions
  /// Use this class within ParserSemanticExceptions to reduce complexity and enhance coding practices
  /// instead of creating an array of string
  /// </summary>
  public sealed class ParserExceptionMessages
  {
    /// <summary>
    /// The private constructor keeps this holder of static texts from being instantiated.
    /// </summary>
    ParserExceptionMessages()
    {
    }

    /// <summary>
    /// Only the first four and last two entries carry index tags; the untagged ones still shift by
    /// position, so inserting a text in the middle renumbers every later entry.
    /// </summary>
    private static readonly Collection<string> m_resourceMessageText = new Collection<string>
      {
                "Tree node of type {0}  is expected.",//0
                "Un-expected parent type.",//1
                "ParserSemanticException occurred due to: ",//2
                "ParserSemanticException has been occurred.",//3
                "Un-expected constant type.",
                "Un-expected variable type.",
                "No corresponding OperatorClass found in the NodeToOperatorClassMap!",
                "Start node should not be null.",
                "Const value must not be null.",
                "RefId has not been set.",
                "Unexpected null reference.",
                "Node is missing from the children list.",//11
                "Unexpected Type." //12
      };

    /// <summary>
    /// Gets the resource message text.
    /// </summary>
    /// <value>The resource message text.</value>
    public static Collection<string> ResourceMessageText
    {
      get
      {
        // The same mutable collection is returned to every caller, so a change made by one caller
        // is seen by all the others.
        return m_resourceMessageText;
      }
    }
  }
}
