namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare._DetailedComparison._SCLComparison
{
  using System;
  using Siemens.Automation.CommonServices;
  using Siemens.Automation.CommonServices.Library;

  /// <summary>
  /// Used to add messages in CommonServices framework.
  /// </summary>
  internal class SCLLineReporter : IReportable
  {
    /// <summary>
    /// Object to report.
    /// </summary>
    private SCLLineComparison m_CompareElement;

    /// <summary>
    /// Initializes a new instance of the <see cref="SCLLineReporter"/> class.
    /// </summary>
    /// <param name="line">Line to report.</param>
    public SCLLineReporter(SCLLineComparison line)
    {
      // The reporter reads the line for its identifier and its message text, so a null line is
      // rejected up front.
      if (line == null)
      {
        throw new ArgumentNullException("line");
      }

      m_CompareElement = line;
    }

    #region IReportable Members

    /// <summary>
    /// Gets an unique object identifier.
    /// </summary>
    public object UniqueIdentifier
    {
      get 
      { 
        return m_CompareElement.UniqueIdentifier; 
      }
    }

    /// <summary>
    /// Gets or sets an unique object identifier for the parent of this object.
    /// </summary>
    public string ParentIdString
    {
      get
      {
        // Lines have no parent, so reading gives an empty string and setting does nothing.
        return string.Empty;
      }

      set
      {
        // no op.
      }
    }

    /// <summary>
    /// Adds a message.
    /// </summary>
    /// <param name="feedbackContext">feedbackContext feedback context.</param>
    /// <param name="reason">The reason.</param>
    /// <param name="msgAttributes">Attribute keys.</param>
    /// <returns>message cell, returns null in case of error.</returns>
    public IMessageCell GenerateMessageCell(IFeedbackContext feedbackContext, EditReason reason, string[] msgAttributes)
    {
      // Without a feedback context no message is logged and null is returned.
      IMessageCell messageCell = null;

      if (feedbackContext != null)
      {
        MessageCellParameters location = new MessageCellParameters(null, string.Empty, false, CreateParameters());
        messageCell = feedbackContext.Log("BlockCompareFeedback", IdHelper.Gen("GATE", reason), DisplayStrategy.CreateBlockCompareItem, location, msgAttributes, null);
      }

      return messageCell;
    }

    /// <summary>
    /// Creates the necessery parameters.
    /// </summary>
    /// <returns>An object [].</returns>
    private object[] CreateParameters()
    {
      // The line text and the "SCLNetwork" kind are passed as message parameters.
      return new object[] { this.m_CompareElement.ToString(), "SCLNetwork", string.Empty };
    }

    /// <summary>
    /// Combines this with target.
    /// </summary>
    /// <param name="target">Target comparison to combine.</param>
    /// <returns>true if the target is not null.</returns>
    public bool Combine(IReportable target)
    {
      // Any non-null target is accepted; nothing from it is merged.
      return target != null;
    }

    #endregion IReportable Members
  }
}
