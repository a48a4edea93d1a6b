namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare._DetailedComparison._SCLComparison
{
  using System;
  using Siemens.Automation.Basics;
  using Siemens.Welrator.PlcLanguages.SCL;

  /// <summary>
  /// Responsible to create SCL comparison objects.
  /// </summary>
  internal static class SCLComparisonFactory
  {
    /// <summary>
    /// Creates a SCL Line comparison object.
    /// </summary>
    /// <param name="lineElement">
    /// The csv line with comparison informations.
    /// </param>
    /// <param name="options">
    /// Comparison options.
    /// </param>
    /// <returns>
    /// A <see cref="SCLLineComparison"/> isntance.
    /// </returns>
    internal static SCLLineComparison CreateLine(ISCLCompareElement lineElement, 
      NameObjectCollection options)
    {
      // Rejects a null element here so the error names the factory argument.
      if (lineElement == null)
      {
        throw new ArgumentNullException("lineElement");
      }

      return new SCLLineComparison(options, lineElement);
    }
  }
}
