/*
 * Declares a readable and writable boolean indexer keyed by ComparedProperty.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.Extensions
{
    internal interface ICompareArtifactIndexAccess
    {
        bool this[ComparedProperty comparedProperty] { get; set; }
    }
}
