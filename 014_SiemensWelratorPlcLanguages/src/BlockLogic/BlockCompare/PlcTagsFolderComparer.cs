namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>Compares the PLC tags folders of two PLCs (or a PLC and its device) by their fingerprints (e.g. of the tag area configuration).</summary>
    internal sealed class PlcTagsFolderComparer : IECPLComparer
    {
        public PlcTagsFolderComparer(IHelper helper) : base(helper)
        {
        }

        internal override void Compare(IECPLCompareResult compareResult)
        {
            base.Compare(compareResult);
            if (compareResult.CoreObject2 != null)
            {
                CompareFingerprints(compareResult);
            }
        }
    }
}
