// Stands in for the outside library JetBrains.Util: an absolute file or folder path.
using System.IO;
using System.Linq;

namespace JetBrains.Util
{
  public sealed class FileSystemPath
  {
    public FileSystemPath(string path)
    {
      FullPath = System.IO.Path.GetFullPath(path);
    }

    public string FullPath { get; }

    public string Name => System.IO.Path.GetFileName(FullPath);

    public FileSystemPath Directory => new FileSystemPath(System.IO.Path.GetDirectoryName(FullPath));

    /// <summary>
    /// The files in this folder whose names match the mask.
    /// </summary>
    public FileSystemPath[] GetChildFiles(SearchOption searchOption, string mask)
    {
      return System.IO.Directory.GetFiles(FullPath, mask, searchOption).Select(p => new FileSystemPath(p)).ToArray();
    }

    /// <summary>
    /// Creates or truncates the file, and opens it for writing, shared with no one.
    /// </summary>
    public Stream OpenFileForWritingExclusive()
    {
      return new FileStream(FullPath, FileMode.Create, FileAccess.Write, FileShare.None);
    }

    public override string ToString()
    {
      return FullPath;
    }
  }
}
