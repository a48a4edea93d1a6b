/*
 * Extension test reporting whether a LibTreeSection value shares any bit with flag.
 */
namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
    internal static class Helper
    {
        public static bool Has(this LibTreeSection value, LibTreeSection flag)
        {
            return (value & flag) != 0;
        }
    }
}
