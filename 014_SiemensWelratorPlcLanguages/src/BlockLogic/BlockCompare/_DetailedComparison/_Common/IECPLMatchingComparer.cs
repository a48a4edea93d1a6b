namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare._DetailedComparison._Common
{
  using System;
  using System.Collections.Generic;
  using Siemens.Automation.ObjectFrame;
  using Siemens.Automation.ObjectFrame.Extensions;

  /// <summary>
  /// Represents a comparer for matching the iecplObjects between two coreContexts.
  /// </summary>
  public class IECPLMatchingComparer : IComparer<ObjectId>
  {
    #region private members

    /// <summary>
    /// The string comparer to use when looking up the name.
    /// </summary>
    private readonly IComparer<string> m_Comparer;

    #endregion

    #region public members

    /// <summary>
    /// Gets or sets the left instance-context to perform lookups on.
    /// </summary>
    public ICoreContext LeftCoreContext { get; set; }

    /// <summary>
    /// Gets or sets the right instance-context to perform lookups on.
    /// </summary>
    public ICoreContext RightCoreContext { get; set; }

    #endregion

    /// <summary>
    /// Initializes a new instance of the <see cref="IECPLMatchingComparer"/> class.
    /// </summary>
    /// <param name="leftContext">The left instance-context to perform lookups on.</param>
    /// <param name="rightContext">The right instance-context to perform lookups on.</param>
    /// <param name="innerComparer">The comparer to lookup names from objects in the given contexts.</param>
    public IECPLMatchingComparer(ICoreContext leftContext, ICoreContext rightContext, IComparer<string> innerComparer)
    {
      this.LeftCoreContext = leftContext;
      this.RightCoreContext = rightContext;
      this.m_Comparer = innerComparer;
    }

    /// <summary>
    /// Compares objects by its name looked up in the right and left instance-context.
    /// </summary>
    /// <param name="left">left ObjectId.</param>
    /// <param name="right">right ObjectId.</param>
    /// <returns>-1, 0, or 1 depending on result.</returns>
    public int Compare(ObjectId left, ObjectId right)
    {
      // Null ids are rejected outright, not sorted to one end.
      if (left == ObjectId.Null)
      {
        throw new ArgumentOutOfRangeException("left", "ObjectId is null");
      }

      if (right == ObjectId.Null)
      {
        throw new ArgumentOutOfRangeException("right", "ObjectId is null");
      }

      // If a context is missing or either name is null or empty, the result is -1, so such pairs
      // never count as equal and the ordering is not symmetric.
      int result = -1;

      if (this.LeftCoreContext != null && this.RightCoreContext != null)
      {
        string leftName = this.GetNameFromContextAndObjectId(left, this.LeftCoreContext);
        string rightName = this.GetNameFromContextAndObjectId(right, this.RightCoreContext);

        if (!string.IsNullOrEmpty(leftName) && !string.IsNullOrEmpty(rightName))
        {
          // Names are compared with the inner comparer only; the ids play no part.
          result = this.m_Comparer.Compare(leftName, rightName);
        }
      }

      return result;
    }

    /// <summary>
    /// Gets the <see cref="ICoreObject.Name"/> of the object with the given <see cref="ObjectId"/>.
    /// </summary>
    /// <param name="id">The ObjectId of the object.</param>
    /// <param name="context">The <see cref="ICoreContext"/> where the object is contained.</param>
    /// <returns>The <see cref="ICoreObject.Name"/> of the object.</returns>
    private string GetNameFromContextAndObjectId(ObjectId id, ICoreContext context)
    {
      // An id or object that cannot be found yields an empty name, which Compare treats as no
      // match.
      string nameToReturn = string.Empty;

      if (id != ObjectId.Null && context != null)
      {
        ICoreObject obj = context.LookupInstance(id);
        if (obj != null)
        {
          nameToReturn = obj.GetName();
        }
      }

      return nameToReturn;
    }
  }
}
