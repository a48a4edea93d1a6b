/*
 * Declares a factory whose GetInstance returns an IQuickComparePairManager.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.QuickCompare
{
    internal interface IQuickComparePairManagerFactory
    {
        IQuickComparePairManager GetInstance();
    }
}
