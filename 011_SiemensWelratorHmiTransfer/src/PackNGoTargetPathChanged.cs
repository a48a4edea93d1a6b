/*
 * Callback signature receiving a PackNGo target path string.
 */
namespace Siemens.Welrator.Hmi.Transfer
{
    public delegate void PackNGoTargetPathChanged(string path);
}
