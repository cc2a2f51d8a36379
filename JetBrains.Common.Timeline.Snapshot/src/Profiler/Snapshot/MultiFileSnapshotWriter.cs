using System.IO;
using JetBrains.Lifetimes;
using JetBrains.Util;

namespace JetBrains.Profiler.Snapshot
{
  /// <summary>
  /// Writes the index of a multi-file snapshot, little-endian: UInt32 signature and Int32 version,
  /// then a row a section (UInt16 type, UInt16 version, Int64 size, UInt16 file number). The file is
  /// closed when the lifetime ends.
  /// </summary>
  public sealed class MultiFileSnapshotWriter
  {
    private readonly BinaryWriter myWriter;

    public MultiFileSnapshotWriter(FileSystemPath indexFile, uint signature, int version, Lifetime lifetime)
    {
      myWriter = new BinaryWriter(indexFile.OpenFileForWritingExclusive());
      lifetime.OnTermination(myWriter.Dispose);
      myWriter.Write(signature);
      myWriter.Write(version);
    }

    public void AddCompleteSection(ushort type, ushort version, long size, ushort sectionNo)
    {
      myWriter.Write(type);
      myWriter.Write(version);
      myWriter.Write(size);
      myWriter.Write(sectionNo);
    }
  }
}
