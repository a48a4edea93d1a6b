/*
 * Declares a two-step pick for quick compare. A left selection is accepted or refused and held
 * until reset. It is then tested against another browsable to see whether the two can be compared.
 */
using Siemens.Automation.Basics.Browsing;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.QuickCompare
{
    internal interface IQuickComparePairManager
    {
        void ResetLeftSelection();

        bool TryAcceptLeftSelection(IBrowsable leftBrowsable);

        bool CanCompareLeftSelectionWithObject(IBrowsable compareToBrowsable);

        bool HasLeftSelection { get; }

        IBrowsable LeftSelection { get; }
    }
}
