/*
 * Delegate signatures for file creation, deletion and rename notifications, each passing full
 * paths.
 */
namespace Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces
{
    internal delegate void FileCreatedEventHandler(string fullPath);
    internal delegate void FileDeletedEventHandler(string fullPath);
    internal delegate void FileRenamedEventHandler(string oldFullPath, string newFullPath);
}
