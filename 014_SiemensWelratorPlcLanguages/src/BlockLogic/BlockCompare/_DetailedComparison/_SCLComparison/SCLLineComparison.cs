namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare._DetailedComparison._SCLComparison
{
  using System;
  using System.Text;
  using Siemens.Automation.Basics;
  using Siemens.Welrator.PlcLanguages.SCL;

  /// <summary>
  /// Represents a SCL Compare object.
  /// </summary>
  internal class SCLLineComparison : BaseComparison
  {
    /// <summary>
    /// The SCL compare element.
    /// </summary>
    private ISCLCompareElement m_CompareElement;

    /// <summary>
    /// Is minor conflict.
    /// </summary>
    private bool m_IsMinorConflict;

    /// <summary>
    /// Has sub conflict.
    /// </summary>
    private bool m_HasSubConflict;

    /// <summary>
    /// Initializes a new instance of the <see cref="SCLLineComparison"/> class.
    /// </summary>
    /// <param name="options">The compare options.</param>
    /// <param name="compareElement">The SCL CSV compare element.</param>
    public SCLLineComparison(NameObjectCollection options, ISCLCompareElement compareElement)
      : base(options)
    {
      // The element is required; Equivalent, ToString and UniqueIdentifier all read it without
      // checking for null.
      if (compareElement == null)
      {
        throw new ArgumentNullException("compareElement");
      }

      m_CompareElement = compareElement;
    }

    /// <summary>
    /// Gets object are minor conflict.
    /// </summary>
    public override bool IsMinorConflict
    {
      get
      {
        return m_IsMinorConflict;
      }
    }

    /// <summary>
    /// Gets Conflict reporter.
    /// </summary>
    public override IReportable ConflictReporter
    {
      get
      {
        return new SCLLineReporter(this);
      }
    }

    /// <summary>
    /// Gets a value indicating whether object has sub conflict.
    /// </summary>
    public override bool HasSubConflict
    {
      get
      {
        return m_HasSubConflict;
      }
    }

    /// <summary>
    /// Gets a value indicating whether object is a child.
    /// </summary>
    public override bool IsChild
    {
      get
      {
        return false;
      }
    }

    #region PublicMethods

    /// <summary>
    /// Method is used to compare two objects.
    /// </summary>
    /// <param name="evaluateTo">Target to compare.</param>
    /// <param name="classicOnline"> is it a classic online compare.</param>
    /// <returns>
    /// <c>True</c> if objects are equal else <c>false</c>.
    /// </returns>
    public override bool Equivalent(IBaseComparison evaluateTo, bool classicOnline)
    {
      // A comparison object of another type is never equivalent and leaves both conflict flags
      // cleared.
      bool result = false;

      // reset the information before comparing
      SetMinorConflict(false, null);
      SetSubConflict(false, null);

      SCLLineComparison lc = evaluateTo as SCLLineComparison;

      if (lc != null)
      {
        result = EquivalentInternal(lc);
        if (!result)
        {
          // A difference marks both lines, so either side reports the conflict afterwards.
          SetMinorConflict(true, lc);
          SetSubConflict(true, lc);
        }
      }

      return result;
    }

    private bool EquivalentInternal(IBaseComparison evaluateTo)
    {
      bool result = false;

      SCLLineComparison tmpCompare = evaluateTo as SCLLineComparison;
      if (tmpCompare != null)
      {
        // Lines count as equal only when their text matches exactly; case and whitespace
        // differences are conflicts.
        result = m_CompareElement.Text.Equals(tmpCompare.m_CompareElement.Text, StringComparison.InvariantCulture);
      }

      return result;
    }

    /// <summary>
    /// Method to set minor conflict.
    /// </summary>
    /// <param name="value">true if minor conflict false if not.</param>
    /// <param name="evaluateTo">comparison object.</param>
    private void SetMinorConflict(bool value, SCLLineComparison evaluateTo)
    {
      // The same value is written to the other line as well, so the flags on both lines always
      // agree after a compare.
      m_IsMinorConflict = value;

      if (evaluateTo != null)
      {
        evaluateTo.m_IsMinorConflict = value;
      }
    }

    /// <summary>
    /// Method to set sub conflict.
    /// </summary>
    /// <param name="value">true if sub conflict false if not.</param>
    /// <param name="evaluateTo">comparison object.</param>
    private void SetSubConflict(bool value, SCLLineComparison evaluateTo)
    {
      m_HasSubConflict = value;

      if (evaluateTo != null)
      {
        evaluateTo.m_HasSubConflict = value;
      }
    }

    /// <summary>
    /// Gets an unique object identifier for a line. It's the unique network identifier.
    /// </summary>
    public override object UniqueIdentifier
    {
      get
      {
        // The element ID identifies the line, so reports for the same line share one identifier.
        return m_CompareElement.ID;
      }
    }

    /// <summary>
    /// Gets a string representation for this object. The scl text of the compared object.
    /// </summary>
    /// <returns>String represenation.</returns>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append(m_CompareElement.Text);

      return sb.ToString();
    }

    #endregion PublicMethods
  }
}
