using JetBrains.Util;

namespace JetBrains.Profiler.Snapshot
{
  public static class MultiFileSnapshotPaths
  {
    /// <summary>
    /// The file that holds section file number <paramref name="number"/>: the index file's name with
    /// ".&lt;number&gt;" appended, beside the index.
    /// </summary>
    public static FileSystemPath GetSatteliteFileName(this FileSystemPath indexFile, ushort number)
    {
      return new FileSystemPath($"{indexFile.FullPath}.{number}");
    }
  }
}
