/*
 * Converts a storage file into a multi-file snapshot whose index goes to the second argument, then
 * prints the progress totals and each row of the index it wrote. When numbered chunk storages sit
 * beside the storage, it converts them as a stream, passing the optional third argument as the
 * stop tick; otherwise it converts the storage alone. The index is read back only after the
 * conversion's lifetime has ended, which runs the cleanups registered under it.
 */
using System;
using System.IO;
using System.Linq;
using JetBrains.Application.Progress;
using JetBrains.Common.MemoryMappedStorage;
using JetBrains.Common.MemoryMappedStorage.TimelineApi;
using JetBrains.Lifetimes;
using JetBrains.Profiler.Snapshot.Storage;
using JetBrains.Util;

namespace JetBrains.Common.Timeline.Snapshot.Example
{
  /// <summary>
  /// Converts a storage, with its chunk storages where it has any, into a multi-file snapshot, and
  /// prints the index that was written.
  /// </summary>
  public static class Program
  {
    public static int Main(string[] args)
    {
      if (args.Length < 2)
      {
        Console.Error.WriteLine("Usage: <storage file> <output index file> [stop tick]");
        return 2;
      }

      var storage = new FileSystemPath(args[0]);
      var output = new FileSystemPath(args[1]);
      ulong? stopTick = args.Length > 2 ? ulong.Parse(args[2]) : null;
      Directory.CreateDirectory(output.Directory.FullPath);

      var progress = new ProgressIndicator();
      using (var lifetime = new LifetimeDefinition())
      {
        var chunks = MmsStorageToRawMultifile.DiscoverChunkStorages(storage, out var maxIndex);
        if (chunks.Length == 0)
        {
          MmsStorageToRawMultifile.Convert(lifetime, new MemoryMappedSnapshotManager(), new FilePathWithHandle(storage), output, progress);
        }
        else
        {
          // Chunk numbers count from 0, so the total is the highest number plus one: chunks .0, .2
          // and .10 give 11, with the gaps counted.
          MmsStorageToRawMultifile.ConvertStreamingMultiStorage(lifetime, new FilePathWithHandle(storage),
            chunks.Select(c => new FilePathWithHandle(c)).ToArray(), maxIndex + 1, output, progress, stopTick);
        }
      }

      Console.WriteLine($"Done {progress.DoneUnits} of {progress.TotalUnits} units");
      using var reader = new BinaryReader(File.OpenRead(output.FullPath));
      Console.WriteLine($"Index {output.Name}: signature {reader.ReadUInt32():X8}, version {reader.ReadInt32()}");
      while (reader.BaseStream.Position < reader.BaseStream.Length)
      {
        // Interpolation holes are evaluated left to right, so the reads follow the 14-byte row in
        // order: type, version, size, file number.
        Console.WriteLine($"{(TimelineSectionTypes)reader.ReadUInt16()} version {reader.ReadUInt16()} size {reader.ReadInt64()} file {reader.ReadUInt16()}");
      }

      return 0;
    }
  }
}
