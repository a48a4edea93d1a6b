/*
 * Callback signature receiving a PackNGo target file name string.
 */
namespace Siemens.Welrator.Hmi.Transfer
{
    public delegate void PackNGoTargetFileNameChanged(string filename);
}
