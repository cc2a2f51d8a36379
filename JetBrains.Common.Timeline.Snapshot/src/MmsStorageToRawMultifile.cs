/*
 * Converts memory-mapped snapshot storage into a multi-file snapshot. Each copied or synthesized
 * section goes to its own satellite file next to the output index. The satellite is numbered by a
 * counter that is incremented atomically, and afterwards MultiFileSnapshotWriter records every
 * section's type, version, size and satellite number in the index. ConvertStreamingMultiStorage
 * merges one persistent storage with chunk storages: a section in the persistent storage is used
 * when present, and otherwise the matching chunk sections are concatenated. Convert handles a
 * single storage in parallel and chooses a raw stream copy or a fixed-size item copy for each
 * section type. The copy helpers check the resulting lengths and throw on a mismatch, and
 * DiscoverChunkStorages finds chunk files by name.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using JetBrains.Annotations;
using JetBrains.Application.Progress;
using JetBrains.Common.MemoryMappedStorage;
using JetBrains.Common.MemoryMappedStorage.TimelineApi;
using JetBrains.Common.Timeline.DAL;
using JetBrains.Common.Timeline.DAL.Core;
using JetBrains.Common.Util;
using JetBrains.Diagnostics;
using JetBrains.DotTrace.DalInterface.Timeline;
using JetBrains.DotTrace.Dal.Timeline.Tools;
using JetBrains.DotTrace.Dal.Timeline.NewMetadata.Readers.ETW.Managed.Function;
using JetBrains.DotTrace.Dal.Timeline.NewMetadata.Readers.ETW.Managed.Module;
using JetBrains.DotTrace.Dal.Timeline.NewMetadata.Readers.ETW.Misc;
using JetBrains.DotTrace.Dal.Timeline.NewMetadata.Readers.ETW.Misc.Unresolved;
using JetBrains.DotTrace.Dal.Timeline.NewMetadata.Readers.ETW.Native.Function;
using JetBrains.DotTrace.Dal.Timeline.NewMetadata.Readers.ETW.Native.Module;
using JetBrains.Lifetimes;
using JetBrains.Profiler.Snapshot;
using JetBrains.Profiler.Snapshot.Section.PostEnvironment;
using JetBrains.Profiler.Snapshot.Storage;
using JetBrains.Util;
using JetBrains.Util.Logging;
using JetBrains.Util.Memory;

namespace JetBrains.Common.Timeline.Snapshot
{
  public static class MmsStorageToRawMultifile
  {
    /// <summary>
    /// Synthetic sections are written first (incomplete-data marker, end tick, post-run
    /// environment). Then come the buffer types, then the structured-memory types, and finally the
    /// index. All of these take satellite numbers from the same sectionIndex counter, so numbering
    /// follows this order.
    /// </summary>
    public static void ConvertStreamingMultiStorage(
      Lifetime lifetime,
      FilePathWithHandle persistentStoragePath,
      FilePathWithHandle[] chunkStoragePaths,
      int totalChunks,
      FileSystemPath outputIndexFile,
      [NotNull] IProgressIndicator progressIndicator,
      ulong? stopTick = null,
      [CanBeNull] PostEnvironmentSection postEnvironmentSection = null)
    {
      // Sections of these types are copied byte for byte. When the persistent storage has the
      // type, only that copy is used; otherwise the sections of that type from every chunk are
      // concatenated in chunk order. Types listed in neither array are never copied, even though
      // they still count toward the progress total.
      var buffersTypes = new[]
      {
        TimelineSectionTypes.CS_BUFFER,
        TimelineSectionTypes.CS_BUFFER_V1,
        TimelineSectionTypes.CS_BUFFER_V2,
        TimelineSectionTypes.CS_BUFFER_V3,
        TimelineSectionTypes.CS_STRING_CACHE_V0,
        TimelineSectionTypes.CS_STRING_CACHE_V1,
        TimelineSectionTypes.CS_TL_SEVPOINTS_BLOCK,
        TimelineSectionTypes.CS_INFO_SOURCE_STATS,
        TimelineSectionTypes.CS_TIMESTAMP_BIN_TABLE,
        TimelineSectionTypes.CS_SYM_CACHE_V1,
        TimelineSectionTypes.CS_SYM_CACHE,
        TimelineSectionTypes.CS_SYM_CACHE_V2,
        TimelineSectionTypes.CS_TL_VERSION,
        TimelineSectionTypes.CS_TL_DIALOGS_BLOCK,
        TimelineSectionTypes.CS_INFO_END_TIME,
        TimelineSectionTypes.CS_INFO,
        TimelineSectionTypes.CS_INFO_POST_ENV,
        TimelineSectionTypes.CS_TL_FUNCTION_PERF_COUNTER_BLOCK,
        TimelineSectionTypes.CS_SYMINFO_V2,
        TimelineSectionTypes.CS_TL_STATISTICS_BLOCK,
        TimelineSectionTypes.CS_MODULE_V6,
        TimelineSectionTypes.CS_TL_TIME_SLICE_BLOCK_V1,
        TimelineSectionTypes.CS_MODULE_V5,
        TimelineSectionTypes.CS_TL_UNRESOLVED_CALL_STACK_BLOCK,
        TimelineSectionTypes.CS_SYMINFO_V1,
        TimelineSectionTypes.CS_TL_PROPERTIES_BLOCKS,
        TimelineSectionTypes.CS_TL_TIME_SLICE_BLOCK,
        TimelineSectionTypes.CS_UNRESOLVED_FRAMES,
        TimelineSectionTypes.Unknown,
        TimelineSectionTypes.CS_TL2
      };

      // These types are only looked up in the persistent storage, never in chunks. There they must
      // be empty: a non-empty one aborts the conversion. An empty one yields a zero-length
      // satellite file plus an index entry.
      var structuredMemoryTypes = new[]
      {
        TimelineSectionTypes.CS_FUNC,
        TimelineSectionTypes.CS_MODULE,
        TimelineSectionTypes.CS_MODULE_V1,
        TimelineSectionTypes.CS_MODULE_V3,
        TimelineSectionTypes.CS_NATIVE_MANAGED_CONV,
        TimelineSectionTypes.CS_MODULE_V2
      };

      // The opened storages and their streams live under stageLifetime, and the finally block
      // disposes it. The mapped files are therefore released whether the conversion finishes or
      // throws.
      var stageLifetime = new TransientLifetime(lifetime, "ConvertStreamingMultiStorage");
      try
      {
        var manager = new MemoryMappedSnapshotManager();
        var sections = manager
          .OpenReadonly(stageLifetime, persistentStoragePath)
          .Sections(stageLifetime)
          .ToArray();

        // Chunk paths whose file does not exist are dropped silently here. The gap is detected
        // later by comparing totalChunks with the number actually opened.
        var chunkStorages = chunkStoragePaths
          .Where(static p => p.ExistsFile)
          .Select(p => manager.OpenReadonly(stageLifetime, p))
          .ToArray();

        // The counter starts at -1, so the first Interlocked.Increment yields satellite number 0.
        // The number is cast to ushort both for the file name and for the index entry.
        var sectionIndex = -1;

        // Entries are gathered in a ConcurrentBag, whose enumeration order is unspecified. Each
        // entry therefore carries its own SectionNo instead of relying on its position.
        var sectionsBag = new ConcurrentBag<Section>();

        // Writes one synthetic section to the next satellite number and measures its real length.
        // A length that differs from expectedSize is only logged; the entry is still recorded with
        // the measured length.
        void EnsureSectionAdded(TimelineSectionTypes type, ushort version, long expectedSize, Action<BinaryWriter> write)
        {
          var i = Interlocked.Increment(ref sectionIndex);
          long length;
          using (var os = outputIndexFile.GetSatteliteFileName((ushort)i).OpenFileForWritingExclusive())
          {
            using (var writer = new BinaryWriter(os))
            {
              write(writer);

              // The flush comes before reading Position so that every byte the writer produced is
              // included in the measured length.
              writer.Flush();
              length = os.Position;
            }
          }

          if (length != expectedSize)
          {
            ourLog.Error($"Unexpected section size for section {type}. Expected {expectedSize}, but was {length}");
          }

          sectionsBag.Add(new Section((ushort)type, version, length, (ushort)i));
        }

        // This holds every section type seen in the persistent storage or in any chunk. It is
        // the progress total, so it can be larger than the number of sections actually copied.
        var allKnownSections = sections
          .Select(static s => (TimelineSectionTypes)(ushort)s.Type)
          .Union(
            chunkStorages
              .SelectMany(cs => cs.Sections(stageLifetime))
              .Select(static s => (TimelineSectionTypes)(ushort)s.Type))
          .Distinct()
          .ToArray();

        // For example, with totalChunks = 5 and only 3 chunk files present, this section holds the
        // ints 5 and 3, which is 8 bytes.
        if (totalChunks != chunkStorages.Length)
        {
          EnsureSectionAdded(TimelineSectionTypes.CS_INCOMPLETE_DATA, 0, sizeof(int) * 2, writer =>
          {
            writer.Write(totalChunks);
            writer.Write(chunkStorages.Length);
          });
        }

        // The end tick is written as one 8-byte unsigned value, which matches the expected size.
        if (stopTick.HasValue)
        {
          EnsureSectionAdded(TimelineSectionTypes.CS_END_TICK, 0, sizeof(ulong), writer =>
          {
            writer.Write(stopTick.Value);
          });
        }

        if (postEnvironmentSection != null)
        {
          // A post-run environment section is added only when neither the storage nor its chunks
          // have one, so the index never holds two of them.
          var missingPostEnvironment = !allKnownSections.Contains(TimelineSectionTypes.CS_INFO_POST_ENV);
          if (missingPostEnvironment)
          {
            EnsureSectionAdded(TimelineSectionTypes.CS_INFO_POST_ENV, 0, sizeof(long), writer =>
            {
              PostEnvironmentSectionWriter.WriteSection(postEnvironmentSection, writer);
            });
          }
        }

        // The progress total is the number of distinct section types seen. Each copied or emptied
        // section consumes one unit, so progress may end below the total.
        using (var transparentProgress = progressIndicator.StartProgress(allKnownSections.Length))
        {

          foreach (var sectionType in buffersTypes)
          {
            // A section in the persistent storage takes precedence, and any chunk sections of the
            // same type are ignored.
            var section = sections.FirstOrDefault(s => (ushort)s.Type == (ushort)sectionType);
            if (section != null)
            {
              using var sectionLifetimeDefinition = new TransientLifetime(stageLifetime, "CopyAsStream");

              using var progress = transparentProgress.CreateSubProgress(1);
              {
                var i = Interlocked.Increment(ref sectionIndex);
                {
                  using (var stream = outputIndexFile.GetSatteliteFileName((ushort)i).OpenFileForWritingExclusive())
                  {
                    // For CS_INFO, a rebuilt call-tree header is written first, and the section
                    // body is appended to the same satellite file after it.
                    if (sectionType == TimelineSectionTypes.CS_INFO)
                    {
                      CopyUnresolvedCallTreeHeaderToStream(section, stream);
                    }
                    CopyAsStream(sectionLifetimeDefinition, section, stream, progress);

                    // stream.Length covers the header as well as the body, so the recorded size is
                    // the full file size.
                    sectionsBag.Add(new Section((ushort)section.Type, (ushort)section.Version, stream.Length, (ushort)i));
                  }
                }
              }
            }
            else
            {
              // Each chunk contributes the first section of this type it holds, and chunks without
              // one are skipped. Order follows chunkStoragePaths, minus the missing files.
              var chunkSections = chunkStorages.Select(cs => cs.Sections(stageLifetime).FirstOrDefault(s => (ushort)s.Type == (ushort)sectionType)).Where(s => s != null).ToArray();
              if (chunkSections.Length <= 0)
              {
                continue;
              }

              using var sectionLifetimeDefinition = new TransientLifetime(stageLifetime, "CopyChunkStreams");

              using var progress = transparentProgress.CreateSubProgress(1);
              {
                // The version is taken from the first chunk's section; the versions of the other
                // chunks are not compared.
                var version = chunkSections[0].Version;
                var i = Interlocked.Increment(ref sectionIndex);
                {
                  using (var os = outputIndexFile.GetSatteliteFileName((ushort)i).OpenFileForWritingExclusive())
                  {
                    // CS_INFO must not reach the chunk path, because its header is only rebuilt
                    // from a single section. If the persistent storage lacks CS_INFO while chunks
                    // have it, this assertion fires.
                    Assertion.Assert(sectionType != TimelineSectionTypes.CS_INFO, "If unresolved call tree can be written in chunks, it's necessary to properly aggregate corresponding header, i.e. implementation of CopyUnresolvedCallTreeHeaderToStream adopted for chunks is required");
                    CopyChunkStreams(sectionLifetimeDefinition, chunkSections, os, progress);

                    sectionsBag.Add(new Section((ushort)sectionType, (ushort)version, os.Length, (ushort)i));
                  }
                }
              }
            }
          }

          foreach (var sectionType in structuredMemoryTypes)
          {
            var section = sections.FirstOrDefault(s => (ushort)s.Type == (ushort)sectionType);
            if (section != null)
            {
              // A non-empty structured section throws ApplicationException and ends the whole
              // conversion; the finally block still disposes stageLifetime.
              if (section.GetSize() != 0)
              {
                throw new ApplicationException($"Non empty {sectionType} found");
              }

              using var sectionLifetimeDefinition = new TransientLifetime(stageLifetime, "emptySections");

              using var progress = transparentProgress.CreateSubProgress(1);
              {
                var i = Interlocked.Increment(ref sectionIndex);
                {
                  // The file is opened and then closed without being written, so its recorded
                  // length is 0.
                  using (var stream = outputIndexFile.GetSatteliteFileName((ushort)i).OpenFileForWritingExclusive())
                  {
                    sectionsBag.Add(new Section((ushort)section.Type, (ushort)section.Version, stream.Length, (ushort)i));
                  }
                }
              }
            }
          }

          using var sectionLifetime = new TransientLifetime(stageLifetime, "AddCompleteSection");

          // The index is written only after every satellite stream has been closed, with the same
          // writer arguments that Convert uses.
          var snapshotWriter = new MultiFileSnapshotWriter(outputIndexFile, 0x4D455444u, 0, sectionLifetime);
          foreach (var (type, version, size, sectionNo) in sectionsBag)
          {
            snapshotWriter.AddCompleteSection(type, version, size, sectionNo);
          }
        }
      }
      finally
      {
        stageLifetime.Dispose();
      }
    }

    private static readonly ILogger ourLog = Logger.GetLogger(typeof(MmsStorageToRawMultifile));

    private record struct Section(ushort Type, ushort Version, long Size, ushort SectionNo);

    /// <summary>
    /// Every section of one storage is copied into its own satellite file. The switch picks either
    /// a raw stream copy or a typed fixed-size copy, based on section type and sometimes version.
    /// Types it does not handle are logged and left empty, but they still get a zero-length
    /// satellite file and an index entry.
    /// </summary>
    public static void Convert(Lifetime lifetime, IMemoryMappedSnapshotManager manager, FilePathWithHandle snapshotPath, FileSystemPath outputIndexFile, [NotNull] IProgressIndicator progressIndicator)
    {
      var stageLifetime = new TransientLifetime(lifetime);
      try
      {
        var snapshotStorage = manager.OpenReadonly(stageLifetime, snapshotPath);
      
        var sectionIndex = -1;
        var sectionsBag = new ConcurrentBag<Section>();

        var sections = snapshotStorage.Sections(stageLifetime).ToArray();
        using var snapshotProgress = progressIndicator.StartProgress(sections.Length);

        // Sections are processed concurrently, which is why the counter uses Interlocked and
        // entries go into a ConcurrentBag. Satellite numbers follow the order in which sections
        // start, not their storage order. An exception thrown in a body surfaces from
        // Parallel.ForEach wrapped in an AggregateException.
        Parallel.ForEach(sections, section =>
        {
          using var sectionLifetimeDefinition = new TransientLifetime(stageLifetime);
          using var progress = snapshotProgress.CreateSubProgress(1);
          {
            var sectionType = (TimelineSectionTypes)(ushort)section.Type;
            var version = section.Version;

            var i = Interlocked.Increment(ref sectionIndex);
            {
              using (var stream = outputIndexFile.GetSatteliteFileName((ushort)i).OpenFileForWritingExclusive())
              {
                switch (sectionType)
                {
                  case TimelineSectionTypes.CS_MODULE_V1:
                  case TimelineSectionTypes.CS_MODULE_V2:
                  case TimelineSectionTypes.CS_MODULE_V3:
                  case TimelineSectionTypes.CS_SYM_CACHE:
                  case TimelineSectionTypes.CS_SYM_CACHE_V1:
                  case TimelineSectionTypes.CS_SYM_CACHE_V2:
                  case TimelineSectionTypes.CS_TIMESTAMP_BIN_TABLE:
                    CopyAsStream(sectionLifetimeDefinition, section, stream, progress);
                    break;

                  case TimelineSectionTypes.Unknown:
                  case TimelineSectionTypes.CS_INFO_POST_ENV:
                  case TimelineSectionTypes.CS_TL:
                  case TimelineSectionTypes.CS_TL2:
                    CopyAsStream(sectionLifetimeDefinition, section, stream, progress);
                    break;

                  // Lost-buffer sections are copied as CoreFunction items with a 4-byte item count
                  // written in front of them.
                  case TimelineSectionTypes.CS_LOST_BUFFER:
                    CopyAsFixedSize<CoreFunction>(sectionLifetimeDefinition, section,
                      true, stream, progress);
                    break;

                  case TimelineSectionTypes.CS_TASK_INFO:
                    CopyAsStream(sectionLifetimeDefinition, section, stream, progress);
                    break;

                  // As in the streaming path, the rebuilt call-tree header precedes the raw body
                  // in the same file.
                  case TimelineSectionTypes.CS_INFO:
                    CopyUnresolvedCallTreeHeaderToStream(section, stream);
                    CopyAsStream(sectionLifetimeDefinition, section, stream, progress);
                    break;

                  case TimelineSectionTypes.CS_FUNC:
                    CopyAsFixedSize<CoreFunction>(sectionLifetimeDefinition, section,
                      false, stream, progress);
                    break;

                  case TimelineSectionTypes.CS_SYMINFO_V1:
                    // Only versions 0 and 1 have a matching item layout; any other version throws
                    // and fails the conversion.
                    switch (version)
                    {
                      case 0:
                        CopyAsFixedSize<ETWManagedFunctionV0>(sectionLifetimeDefinition, section,
                          false, stream, progress);
                        break;

                      case 1:
                        CopyAsFixedSize<ETWManagedFunctionV1>(sectionLifetimeDefinition, section,
                          false, stream, progress);
                        break;

                      default:
                        throw new ArgumentOutOfRangeException(nameof(version), version, null);
                    }

                    break;

                  case TimelineSectionTypes.CS_TL_PROPERTIES_BLOCKS:
                    CopyAsStream(sectionLifetimeDefinition, section, stream, progress);
                    break;

                  case TimelineSectionTypes.CS_TL_TIME_SLICE_BLOCK:
                  case TimelineSectionTypes.CS_TL_TIME_SLICE_BLOCK_V1:
                    CopyAsStream(sectionLifetimeDefinition, section, stream, progress);
                    break;

                  case TimelineSectionTypes.CS_SYMINFO_V2:
                    // Unlike CS_SYMINFO_V1 and CS_MODULE_V6, there is no range check here: any
                    // version other than 0 is read with the V1 layout.
                    if (version == 0)
                    {
                      CopyAsFixedSize<ETWNativeFunctionV0>(sectionLifetimeDefinition, section,
                        false, stream, progress);
                    }
                    else
                    {
                      CopyAsFixedSize<ETWNativeFunctionV1>(sectionLifetimeDefinition, section,
                        false, stream, progress);
                    }

                    break;

                  case TimelineSectionTypes.CS_TL_STATISTICS_BLOCK:
                    CopyAsStream(sectionLifetimeDefinition, section, stream, progress);
                    break;

                  // CS_MODULE_V4 and CS_MODULE_V5 share the ETWManagedModule item layout.
                  case TimelineSectionTypes.CS_MODULE_V4:
                    CopyAsFixedSize<ETWManagedModule>(sectionLifetimeDefinition, section,
                      false, stream, progress);
                    break;

                  case TimelineSectionTypes.CS_MODULE_V5:
                    CopyAsFixedSize<ETWManagedModule>(sectionLifetimeDefinition, section,
                      false, stream, progress);
                    break;

                  case TimelineSectionTypes.CS_TL_UNRESOLVED_CALL_STACK_BLOCK:
                    CopyAsStream(sectionLifetimeDefinition, section, stream, progress);
                    break;

                  case TimelineSectionTypes.CS_MODULE_V6:
                    // Versions 0, 1 and 2 each map to their own native module layout; any other
                    // version throws.
                    if (version == 0)
                    {
                      CopyAsFixedSize<ETWNativeModuleV0>(sectionLifetimeDefinition, section,
                        false, stream, progress);
                    }
                    else if (version == 1)
                    {
                      CopyAsFixedSize<ETWNativeModuleV1>(sectionLifetimeDefinition, section,
                        false, stream, progress);
                    }
                    else if (version == 2)
                    {
                      CopyAsFixedSize<ETWNativeModuleV2>(sectionLifetimeDefinition, section,
                        false, stream, progress);
                    }
                    else
                    {
                      throw new ArgumentOutOfRangeException(nameof(version), version, null);
                    }

                    break;

                  case TimelineSectionTypes.CS_MODULE:
                    CopyAsFixedSize<CoreModule>(sectionLifetimeDefinition, section,
                      false, stream, progress);
                    break;

                  case TimelineSectionTypes.CS_UNRESOLVED_FRAMES:
                    CopyAsFixedSize<FrameAddress>(sectionLifetimeDefinition, section,
                      false, stream, progress);
                    break;

                  case TimelineSectionTypes.CS_NATIVE_MANAGED_CONV:
                    CopyAsFixedSize<NativeModuleIndexToManaged>(sectionLifetimeDefinition, section, false, stream, progress);
                    break;

                  case TimelineSectionTypes.CS_DATA_V0:
                  case TimelineSectionTypes.CS_DATA_V1:
                  case TimelineSectionTypes.CS_DATA_V2:
                  case TimelineSectionTypes.CS_DATA_V3:
                  case TimelineSectionTypes.CS_DATA_V4:
                  case TimelineSectionTypes.CS_DATA_V5:
                  case TimelineSectionTypes.CS_BUFFER_V2:
                  case TimelineSectionTypes.CS_BUFFER:
                  case TimelineSectionTypes.CS_BUFFER_V1:
                  case TimelineSectionTypes.CS_TL_DIALOGS_BLOCK:
                  case TimelineSectionTypes.CS_PROPERTIES_V0:
                  case TimelineSectionTypes.CS_PROPERTIES_V1:
                  case TimelineSectionTypes.CS_PROPERTIES_V2:
                  case TimelineSectionTypes.CS_PROPERTIES_V3:
                  case TimelineSectionTypes.CS_STRING_CACHE_V0:
                  case TimelineSectionTypes.CS_INFO_ENV_INFO:
                  case TimelineSectionTypes.CS_STRING_CACHE_V1:
                  case TimelineSectionTypes.CS_FUNC_V2:
                  case TimelineSectionTypes.CS_FUNC_V3:
                  case TimelineSectionTypes.CS_FUNC_V4:
                  case TimelineSectionTypes.CS_TL_FUNCTION_PROPERTIES_BLOCK:
                  case TimelineSectionTypes.CS_INFO_END_TIME:
                  case TimelineSectionTypes.CS_BUFFER_V3:
                  case TimelineSectionTypes.CS_INFO_SOURCE_STATS:
                  case TimelineSectionTypes.CS_TL_FUNCTION_PERF_COUNTER_BLOCK:
                    CopyAsStream(sectionLifetimeDefinition, section, stream, progress);
                    break;

                  default:
                    // Nothing is written for these types, yet the entry below still records them
                    // with size 0.
                    ourLog.Verbose($"Skipping section: {sectionType} ({sectionType:X}), Version: {section.Version}, Size: {section.GetSize()} ");
                    break;
                }

                sectionsBag.Add(new Section((ushort)sectionType, (ushort)version, stream.Length, (ushort)i));
              }
            }
          }
        });

        // This runs after Parallel.ForEach returns, so all satellite streams are closed before the
        // index is written.
        using var sectionLifetime = new TransientLifetime(stageLifetime);
        
        var snapshotWriter = new MultiFileSnapshotWriter(outputIndexFile, 0x4D455444u, 0, sectionLifetime);
        foreach (var (type, version, size, sectionNo) in sectionsBag)
        {
          snapshotWriter.AddCompleteSection(type, version, size, sectionNo);
        }
      }
      finally
      {
        stageLifetime.Dispose();
      }
    }

    /// <summary>
    /// Writes a rebuilt call-tree header ahead of a CS_INFO body and returns the prefix size.
    /// Version 0 sections get no header and 0 is returned. The prefix size is HeaderSize rounded up
    /// to a multiple of the pointer size; for instance, a header size of 28 with 8-byte pointers
    /// gives 32.
    /// </summary>
    private static long CopyUnresolvedCallTreeHeaderToStream(IReadonlyMemoryMappedSection section, Stream outStream)
    {
      if (section.Version < 1)
      {
        return 0;
      }

      // The source section must carry a header of exactly CallTreeConstants.HeaderSize bytes,
      // because fields are read from fixed offsets inside it.
      Assertion.Assert(section.HasHeader, "section.HasHeader");
      Assertion.Assert(section.HeaderSize == CallTreeConstants.HeaderSize, "section.HeaderSize == CallTreeConstants.HeaderSize");

      const int headerSize = CallTreeConstants.HeaderSize;
      int prefixSize = ((headerSize + IntPtr.Size - 1) / IntPtr.Size) * IntPtr.Size;
      section.WithHeader((ptr) =>
      {
        // leaveOpen keeps the satellite stream open after the writer is disposed, so the caller
        // can append the section body to it.
        using (BinaryWriter wr = new BinaryWriter(outStream, Encoding.UTF8, leaveOpen: true))
        {
          // Both the first field (prefixSize) and the current tree size are derived from the
          // section itself, not copied from the source header. The remaining fields are read from
          // header offsets 8 through 20.
          var CurrentCallTreeSize = (uint)section.GetSize();
          wr.Write((uint)prefixSize);
          wr.Write(CurrentCallTreeSize);
          wr.Write((uint)Marshal.ReadInt32(ptr, 8)); //CallTreeNodeSize
          wr.Write((uint)Marshal.ReadInt32(ptr, 12)); //CallTreeLeafSize
          var NodePageSize = (uint)Marshal.ReadInt32(ptr, 16);
          wr.Write(NodePageSize); //NodePageSize
          wr.Write((uint)Marshal.ReadInt32(ptr, 20)); //NumberOfLeafPages
          // The node page count is the ceiling of tree size over page size. For example, 10000
          // bytes with 4096-byte pages gives (10000 + 4095) / 4096 = 3. A page size of 0 yields 0
          // instead of dividing by zero.
          wr.Write(NodePageSize == 0 ? 0u : (CurrentCallTreeSize + NodePageSize - 1) / NodePageSize); //NumberOfNodePages
          // Zero bytes fill the gap between HeaderSize and the rounded-up prefix size.
          wr.Write(new byte[prefixSize - headerSize]); // prefix positioning data out of call tree struct
        }
      }, 0);
      return prefixSize;
    }

    /// <summary>
    /// Copies a section's structured items as raw memory, reading at most 4096 items per batch into
    /// a typed array and block-copying them into a byte buffer. The destination must start empty,
    /// because the final check compares its total length with the source size plus the optional
    /// 4-byte count.
    /// </summary>
    private static unsafe void CopyAsFixedSize<TItem>(Lifetime lifetime, IReadonlyMemoryMappedSection sourceSection,
      bool writeCountFirst, Stream destinationStream, IProgressIndicator progress)
      where TItem : struct
    {
      var storage = sourceSection.GetStructuredMemory<TItem>(lifetime);
      var count = storage.Count;
      // An empty section writes nothing at all, not even the count prefix, and returns before the
      // length check.
      if (count <= 0)
      {
        return;
      }

      using var np = new NormalizedProgress(progress, count, 100, "CopyAsFixedSize");

      if (writeCountFirst)
      {
        // The count is written with BitConverter, so its byte order is that of the host.
        destinationStream.Write(BitConverter.GetBytes(count), 0, sizeof(int));
      }

      var temp = new TItem[4096];
      var buff = new byte[temp.Length * Unsafe.SizeOf<TItem>()];

      var itemsWritten = 0;

      // i moves forward by the full batch size while toWrite is capped by the items left. For
      // example, 10000 items are written as batches of 4096, 4096 and 1808.
      for (var i = 0; i < count;)
      {
        lifetime.ThrowIfNotAlive();

        var toWrite = Math.Min(temp.Length, count - itemsWritten);
        itemsWritten += toWrite;

        var bytesToWrite = toWrite * Unsafe.SizeOf<TItem>();

        storage.GetItems(i, toWrite, temp);

        fixed (void* src = &temp[0])
        fixed (void* dest = &buff[0])
        {
          // The copy does not depend on alignment, and it reinterprets the items as bytes in their
          // in-memory layout, padding included.
          Unsafe.CopyBlockUnaligned(dest, src, (uint)bytesToWrite);
        }

        destinationStream.Write(buff, 0, bytesToWrite);

        // Progress is reported with the batch's starting index, before i advances.
        np.AdvanceProgress(i);

        i += temp.Length;
      }

      // A total length different from the source section size (plus 4 when the count was written)
      // throws ApplicationException.
      if (sourceSection.GetSize() + (writeCountFirst ? sizeof(int) : 0) != destinationStream.Length)
      {
        throw new ApplicationException("CopyAsFixedSize failed");
      }
    }

    /// <summary>
    /// Appends one section's stream to the destination and returns the number of bytes added. The
    /// check measures the destination's growth rather than its total length, so it still holds
    /// after a header has already been written to the same stream.
    /// </summary>
    private static long CopyAsStream(Lifetime lifetime, IReadonlyMemoryMappedSection sourceSection, Stream destinationStream, IProgressIndicator progress)
    {
      var sourceStream = sourceSection.GetStream(lifetime, true);
      var expectedLength = sourceStream.Length;

      var startLength = destinationStream.Length;

      StreamUtils.Copy(lifetime, sourceStream, destinationStream, expectedLength, progress);

      var actualCopiedSize = destinationStream.Length - startLength;
      if (expectedLength != actualCopiedSize)
      {
        throw new ApplicationException("CopyAsStream failed");
      }

      return actualCopiedSize;
    }

    /// <summary>
    /// Concatenates chunk sections into one stream, in array order, and returns the total bytes
    /// copied. The byte total is the sum of the reported section sizes. Each section's stream
    /// contributes at most its own length and never more than what remains of that total. For
    /// example, sizes 100 and 50 give a total of 150, copied as 100 then 50.
    /// </summary>
    private static long CopyChunkStreams(Lifetime lifetime, IReadonlyMemoryMappedSection[] chunkSections, Stream destinationStream, IProgressIndicator progress)
    {
      var totalSize = chunkSections.Sum(s => s.GetSize());

      // Progress is normalized against the byte total and advanced with the running copied count.
      using var np = new NormalizedProgress(progress, totalSize, 100, "Copy chunk streams");

      using var usingBuffer = MemoryUtil.UsingBuffer();

      var buffer = usingBuffer.Buffer;

      long copied = 0;

      foreach (var section in chunkSections)
      {
        // Each chunk stream has its own lifetime, so it is released as soon as that chunk has been
        // copied.
        using var sectionLifetimeDefinition = new TransientLifetime(lifetime, "sectionLt");
        var sectionSourceStream = section.GetStream(sectionLifetimeDefinition, true);

        var totalFromThisSection = Math.Min(sectionSourceStream.Length, totalSize - copied);
        while (totalFromThisSection > 0)
        {
          lifetime.ThrowIfNotAlive();

          var toRead = totalFromThisSection < buffer.Length ? (int)totalFromThisSection : buffer.Length;

          var read = sectionSourceStream.Read(buffer, 0, toRead);
          // A stream that ends before its share has been read throws, so a truncated chunk cannot
          // silently shorten the output.
          if (read == 0)
          {
            throw new ApplicationException("Not enough data to read from chunk section");
          }

          destinationStream.Write(buffer, 0, read);

          totalFromThisSection -= read;
          copied += read;

          np.AdvanceProgress(copied);
        }
      }

      destinationStream.Flush();

      return copied;
    }

    /// <summary>
    /// Finds files named "&lt;index name&gt;.chunk.&lt;suffix&gt;" in the index file's directory,
    /// without descending into subdirectories. They are sorted by the numeric value of the suffix,
    /// and maxIndex is set to the largest suffix, or -1 when none are found.
    /// </summary>
    public static FileSystemPath[] DiscoverChunkStorages(FileSystemPath indexFilePath, out int maxIndex)
    {
      var directory = indexFilePath.Directory;
      var baseNamePrefix = $"{indexFilePath.Name}.chunk.";

      int ParseChunkIndex(FileSystemPath p)
      {
        // A suffix that is not an integer parses as 0, so such files sort together with chunk 0.
        if (!int.TryParse(p.Name.Substring(baseNamePrefix.Length), out var chunkIndex))
        {
          return default(int);
        }

        return chunkIndex;
      }

      // Sorting numerically puts chunk.2 before chunk.10, which plain name order would not.
      var result = directory.GetChildFiles(SearchOption.TopDirectoryOnly, $"{baseNamePrefix}*").OrderBy(ParseChunkIndex).ToArray();
      ourLog.Verbose("Discovered {0} chunk storages for {1}", result.Length, indexFilePath);

      // maxIndex comes from the last sorted file and is not a count. With chunks 0, 2 and 10,
      // three files are returned and maxIndex is 10, which lets a caller notice missing chunks.
      maxIndex = result.Length > 0 ? ParseChunkIndex(result[result.Length - 1]) : -1;

      return result;
    }
  }
}
