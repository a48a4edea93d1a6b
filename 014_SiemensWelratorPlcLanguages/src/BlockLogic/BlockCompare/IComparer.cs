/*
 * Contract for comparing a source list and a target list of comparison items into one
 * CompareResult.
 */
using System.Collections.Generic;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal interface IComparer
    {
        CompareResult Compare(List<IBaseComparison> source, List<IBaseComparison> target);
    }
}
