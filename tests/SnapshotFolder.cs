/*
 * Owns a unique temporary folder for one test. WriteStorage writes a storage file in the layout
 * that ReadonlyMemoryMappedStorage maps. Convert and ConvertStreaming each run a conversion into a
 * fixed index name under a lifetime that ends before ReadSnapshot opens the index. ReadSnapshot
 * then checks the head of the index and loads each section file through GetSatteliteFileName.
 * Dispose removes the folder and everything written to it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using JetBrains.Application.Progress;
using JetBrains.Common.MemoryMappedStorage;
using JetBrains.Common.MemoryMappedStorage.TimelineApi;
using JetBrains.Lifetimes;
using JetBrains.Profiler.Snapshot;
using JetBrains.Profiler.Snapshot.Section.PostEnvironment;
using JetBrains.Profiler.Snapshot.Storage;
using JetBrains.Util;
using Xunit;

namespace JetBrains.Common.Timeline.Snapshot.Tests
{
  /// <summary>
  /// A temporary folder that storage files are written to, converted as the example converts them,
  /// and whose snapshot is read back.
  /// </summary>
  public sealed class SnapshotFolder : IDisposable
  {
    public static readonly byte[] NoHeader = Array.Empty<byte>();

    /// <summary>
    /// CreateTempSubdirectory makes a new, uniquely named folder under the system temporary path,
    /// so tests running in parallel do not share files.
    /// </summary>
    private readonly string myPath = Directory.CreateTempSubdirectory("snapshot").FullName;

    public FileSystemPath File(string name)
    {
      return new FileSystemPath(Path.Combine(myPath, name));
    }

    public static byte[] Bytes(int count, int seed)
    {
      // The byte cast wraps the values: Bytes(3, 254) gives 254, 255, 0.
      return Enumerable.Range(seed, count).Select(i => (byte)i).ToArray();
    }

    /// <summary>
    /// Writes a storage file to the layout that the storage reader maps.
    /// </summary>
    public FilePathWithHandle WriteStorage(string name, params (TimelineSectionTypes Type, ushort Version, byte[] Header, byte[] Data)[] sections)
    {
      var file = File(name);
      using var writer = new BinaryWriter(System.IO.File.Create(file.FullPath));
      // The Int32 count comes first, then one 16-byte row per section. The casts fix the widths:
      // UInt16 type, UInt16 version, Int32 header size and Int64 data size, matching RowSize in
      // the reader.
      writer.Write(sections.Length);
      foreach (var section in sections)
      {
        writer.Write((ushort)section.Type);
        writer.Write(section.Version);
        writer.Write(section.Header.Length);
        writer.Write((long)section.Data.Length);
      }

      // The reader places the first header after the whole table, at 4 + count * 16, and each
      // later one after the header and data before it. Two sections of 24 and 40 data bytes with
      // no header start at 36 and 60.
      foreach (var section in sections)
      {
        writer.Write(section.Header);
        writer.Write(section.Data);
      }

      return new FilePathWithHandle(file);
    }

    public Dictionary<TimelineSectionTypes, (ushort Version, byte[] Content)> Convert(FilePathWithHandle storage)
    {
      var index = File("single.snapshot");
      // Ending the lifetime before ReadSnapshot runs the cleanups registered under it. A
      // MultiFileSnapshotWriter closes its file that way, so an index written through one is
      // complete by the time it is read.
      using (var lifetime = new LifetimeDefinition())
      {
        MmsStorageToRawMultifile.Convert(lifetime, new MemoryMappedSnapshotManager(), storage, index, new ProgressIndicator());
      }

      return ReadSnapshot(index);
    }

    public Dictionary<TimelineSectionTypes, (ushort Version, byte[] Content)> ConvertStreaming(FilePathWithHandle storage,
      FilePathWithHandle[] chunks, int totalChunks, ulong? stopTick = null, PostEnvironmentSection postEnvironment = null)
    {
      var index = File("streamed.snapshot");
      using (var lifetime = new LifetimeDefinition())
      {
        MmsStorageToRawMultifile.ConvertStreamingMultiStorage(lifetime, storage, chunks, totalChunks, index,
          new ProgressIndicator(), stopTick, postEnvironment);
      }

      return ReadSnapshot(index);
    }

    /// <summary>
    /// Reads the index and each section file it names. A type indexed twice fails the read.
    /// </summary>
    private static Dictionary<TimelineSectionTypes, (ushort Version, byte[] Content)> ReadSnapshot(FileSystemPath index)
    {
      var sections = new Dictionary<TimelineSectionTypes, (ushort Version, byte[] Content)>();
      using var reader = new BinaryReader(System.IO.File.OpenRead(index.FullPath));
      // The index must begin with this signature and version 0, or the read fails.
      Assert.Equal(0x4D455444u, reader.ReadUInt32());
      Assert.Equal(0, reader.ReadInt32());
      while (reader.BaseStream.Position < reader.BaseStream.Length)
      {
        var type = (TimelineSectionTypes)reader.ReadUInt16();
        var version = reader.ReadUInt16();
        var size = reader.ReadInt64();
        // The file number, read last in the row, names the section file: number 3 of
        // single.snapshot is single.snapshot.3 beside it.
        var content = System.IO.File.ReadAllBytes(index.GetSatteliteFileName(reader.ReadUInt16()).FullPath);
        // The size column must equal the section file's length.
        Assert.Equal(size, content.Length);
        sections.Add(type, (version, content));
      }

      return sections;
    }

    public void Dispose()
    {
      // The recursive delete also removes the storage, the index and every section file.
      Directory.Delete(myPath, true);
    }
  }
}
