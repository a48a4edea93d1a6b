/*
 * Exposes a System.IO.FileInfo through IFileInfoWrapper so that name, extension, directory,
 * existence and read access come through an interface. Each member forwards to the FileInfo built
 * from the constructor's path.
 */
using System.IO;

using Siemens.Welrator.Lang.PlcLibrary.DOLInternal;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased
{
  class FileInfoWrapper: IFileInfoWrapper
  {
    private readonly FileInfo m_FileInfo;

    public FileInfoWrapper(string path)
    {
      m_FileInfo = new FileInfo(path);
    }

    public string Name => m_FileInfo.Name;

    public string Extension => m_FileInfo.Extension;

    public string FullName => m_FileInfo.FullName;

    public string DirectoryName => m_FileInfo.DirectoryName;

    public bool Exists => m_FileInfo.Exists;

    public Stream OpenRead()
    {
      return m_FileInfo.OpenRead();
    }
  }
}
