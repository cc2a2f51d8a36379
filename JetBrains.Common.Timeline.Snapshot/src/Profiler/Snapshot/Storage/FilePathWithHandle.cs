using JetBrains.Util;

namespace JetBrains.Profiler.Snapshot.Storage
{
  /// <summary>
  /// The path of a storage file to map.
  /// </summary>
  public sealed class FilePathWithHandle
  {
    public FilePathWithHandle(FileSystemPath path)
    {
      Path = path;
    }

    public FileSystemPath Path { get; }

    public bool ExistsFile => System.IO.File.Exists(Path.FullPath);
  }
}
