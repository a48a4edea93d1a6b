/*
 * Exposes a file's name parts, its existence and a readable stream through an interface.
 */
using System.IO;

namespace Siemens.Welrator.Lang.PlcLibrary.DOLInternal
{
    public interface IFileInfoWrapper
    {
        string Name { get; }
        string Extension { get; }
        string FullName { get; }
        string DirectoryName { get; }
        bool Exists { get; }
        Stream OpenRead();
    }
}
