using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Welrator.Lang.Common.Toolbox;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.QuickCompare
{
  /// <summary>
  /// <see cref="IQuickComparePairManagerFactory"/>.
  /// </summary>
  internal class CompareObjectPairManagerDlc : AbstractDlc, IQuickComparePairManagerFactory
  {
    /// <summary>
    /// Factory instance, singleton for manager.
    /// </summary>
    private IQuickComparePairManager m_SingletonInstance;

    /// <summary>
    /// <see cref="IQuickComparePairManagerFactory.GetInstance"/>.
    /// </summary>
    /// <returns><see cref="IQuickComparePairManagerFactory.GetInstance"/>.</returns>
    IQuickComparePairManager IQuickComparePairManagerFactory.GetInstance()
    {
      // The manager is created on first request and then reused for later calls.
      if (m_SingletonInstance == null)
      {
        // While the working context is detached or detaching, null is returned and nothing is
        // cached, so callers must handle null.
        if (((IPlatformServiceContainer)WorkingContext).IsDetached || ((IPlatformServiceContainer)WorkingContext).IsDetaching)
        {
          // In case of shut down hand out no instance:
          m_SingletonInstance = null;
          return null;
        }

        m_SingletonInstance = new CompareObjectPairManagerImpl();
      }

      return m_SingletonInstance;
    }

    /// <summary>
    /// <see cref="IQuickComparePairManager"/>.
    /// </summary>
    private class CompareObjectPairManagerImpl : IQuickComparePairManager
    {
      /// <summary>
      /// Gets LeftSelection.
      /// </summary>
      public IBrowsable LeftSelection { get; private set; }

      /// <summary>
      /// Common method for reset of selection.
      /// </summary>
      void IQuickComparePairManager.ResetLeftSelection()
      {
        LeftSelection = null;
      }

      /// <summary>
      /// <see cref="IQuickComparePairManager.TryAcceptLeftSelection"/>.
      /// </summary>
      /// <param name="leftBrowsable"><see cref="IQuickComparePairManager.TryAcceptLeftSelection"/>.</param>
      /// <returns><see cref="IQuickComparePairManager.TryAcceptLeftSelection"/>.</returns>
      bool IQuickComparePairManager.TryAcceptLeftSelection(IBrowsable leftBrowsable)
      {
        // Any selection is accepted, including null, which clears the current selection.
        LeftSelection = leftBrowsable;
        return true;
      }

      /// <summary>
      /// <see cref="IQuickComparePairManager.HasLeftSelection"/>.
      /// </summary>
      bool IQuickComparePairManager.HasLeftSelection
      {
        get { return LeftSelection != null; }
      }

      /// <summary>
      /// <see cref="IQuickComparePairManager.CanCompareLeftSelectionWithObject"/>.
      /// </summary>
      /// <param name="compareToBrowsable"><see cref="IQuickComparePairManager.CanCompareLeftSelectionWithObject"/></param>
      /// <returns><see cref="IQuickComparePairManager.CanCompareLeftSelectionWithObject"/></returns>
      bool IQuickComparePairManager.CanCompareLeftSelectionWithObject(IBrowsable compareToBrowsable)
      {
        // A compare is possible only when both a left selection and a target exist; the two
        // objects are not checked against each other.
        return LeftSelection != null && compareToBrowsable != null;
      }
    }
  }
}
