/*
 * File categories, with none as the zero default value.
 */
namespace Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces
{
    internal enum FileType
    {
        none = 0,
        Image = 1,
        Backup = 2
    }
}
