using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Compares in a library compare: a library type by the object its default version shows, a library version by the object it
    /// shows, any other object (a master copy's visible part, a PLC's object) as it is; by their fingerprints.
    /// </summary>
    internal sealed class LibraryTypeComparer : IECPLComparer
    {
        public LibraryTypeComparer(IHelper helper) : base(helper)
        {
        }

        internal override void Compare(IECPLCompareResult compareResult)
        {
            base.Compare(compareResult);
            ICoreObject content1 = DetailedCompareHelper.Instance.GetInnerCoreObjectFromLibraryType(compareResult.CoreObject1);
            ICoreObject content2 = DetailedCompareHelper.Instance.GetInnerCoreObjectFromLibraryType(compareResult.CoreObject2);
            if (content1 != null && content2 != null)
            {
                CompareFingerprints(compareResult, content1, content2);
            }
        }
    }
}
